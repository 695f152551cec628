using ATSIICore.Inks;
using ATSIICore.Jobs;

namespace ATSII
{
    public partial class JobPerfectingMock : JobPerfecting
    {
        /// <summary>
        /// An empty perfecting job with the ink wells given for each side; the default constructor
        /// gives each side a fresh InkWellsMock.
        /// </summary>
        private JobPerfectingMock(InkWellsInterface inkWellsFront, InkWellsInterface inkWellsBack)
        {
            SetInkWellsInterface(inkWellsFront, true);
            SetInkWellsInterface(inkWellsBack, false);
        }
    }
}
