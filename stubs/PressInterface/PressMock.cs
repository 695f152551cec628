// Replacement for the maker's PressInterface.PressMock, written from this program's calls: the
// single-sided press the maker's test and demonstration job loaders use.
namespace PressInterface
{
    public class PressMock : Press
    {
        public PressMock()
            : base("Press", string.Empty, EPressType.Single, 6, 32.5, 30.5, 32, true)
        {
        }
    }
}
