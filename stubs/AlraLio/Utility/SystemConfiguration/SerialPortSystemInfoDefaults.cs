// Replacement for the maker's AlraLio.Utility.SystemConfiguration.SerialPortSystemInfoDefaults, written from this
// program's calls: handed to the handheld connection model, which the program asks nothing of it through.
namespace AlraLio.Utility.SystemConfiguration
{
    public class SerialPortSystemInfoDefaults
    {
    }
}
