// Replacement for the maker's PressInterface.PressPerfectedMock, written from this program's
// calls: the perfected press the maker's test job loaders use.
namespace PressInterface
{
    public class PressPerfectedMock : PressSuperPerfected
    {
        public PressPerfectedMock()
            : base("Perfecting press", string.Empty, EPressType.Perfected, 8, 32.5, 30.5, 32, true, true, 4)
        {
        }
    }
}
