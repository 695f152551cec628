using ATSIICore.Inks;

namespace ATSII
{
    public partial class JobPerfectingMock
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
