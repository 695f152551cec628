// Replacement for the maker's ATSIICore.Inks.InkWellsMock, written from this program's calls.
namespace ATSIICore.Inks
{
    /// <summary>Empty ink wells (16 from well 1) for the mock jobs of the tests.</summary>
    public class InkWellsMock : InkWellsInterface
    {
        public InkWellsMock()
        {
        }
    }
}
