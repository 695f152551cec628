using ATSIICore.Inks;
using ATSIICore.Jobs;

namespace ATSII
{
    public partial class JobMock : Job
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
