using ATSIICore.Inks;

namespace ATSII
{
    public partial class JobMock
    {
        /// <summary>
        /// An empty job whose ink wells are the ones given; the default constructor gives it a
        /// fresh InkWellsMock.
        /// </summary>
        private JobMock(InkWellsInterface inkWells)
        {
            SetInkWellsInterface(inkWells);
        }
    }
}
