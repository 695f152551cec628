// Replacement for the maker's ATSIICore.SheetReport.ISheetReportOptionsShower, written from this program's calls.
using System.Windows.Forms;
using ATSIICore.Jobs;

namespace ATSIICore.SheetReport
{
    /// <summary>
    /// Shows the options of a sheet report of the current job.
    /// </summary>
    public interface ISheetReportOptionsShower
    {
        void Show(IWin32Window parent, IJobInfo jobInfo, bool isSheetFront);
    }
}
