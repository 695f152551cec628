// Replacement for the maker's AlraLio.Utility.Logging.ICBRLogFileOutput, written from this program's calls.
namespace AlraLio.Utility.Logging
{
    /// <summary>Where the instrument writes its colour bar recognition (CBR) log.</summary>
    public interface ICBRLogFileOutput
    {
        void SetCBRLogFileOutputSpec(string fileSpec);
    }
}
