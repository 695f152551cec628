// Replacement for the maker's ATSIICore.SheetReport.SheetStateUtility, written from this program's calls.
using System.Drawing;
using ATSIICore.Sheets;

namespace ATSIICore.SheetReport
{
    /// <summary>
    /// The colour a sheet's state is shown in.
    /// </summary>
    public class SheetStateUtility
    {
        private static readonly Color MakeReadyColor = Color.FromArgb(255, 183, 77);
        private static readonly Color OkSheetColor = Color.FromArgb(102, 187, 106);
        private static readonly Color ProductionColor = Color.FromArgb(79, 195, 247);
        private static readonly Color ReprintColor = Color.FromArgb(239, 83, 80);
        private static readonly Color OtherColor = Color.FromArgb(176, 190, 197);

        public Color GetColor(ESheetState sheetState)
        {
            if (sheetState == ESheetState.MakeReady || sheetState == ESheetState.MAKE_READY ||
                sheetState == ESheetState.MAKEREADY || sheetState == ESheetState.eMakeReady ||
                sheetState == ESheetState.eMAKEREADY || sheetState == ESheetState.ESHEETSTATE_MAKE_READY ||
                sheetState == ESheetState.eSS_MakeReady || sheetState == ESheetState.CS_MakeReady ||
                sheetState == ESheetState.MakeReadySheet)
            {
                return MakeReadyColor;
            }
            if (sheetState == ESheetState.eOKSheet || sheetState == ESheetState.OkSheet ||
                sheetState == ESheetState.OKSheet || sheetState == ESheetState.OKSHEET ||
                sheetState == ESheetState.OK_SHEET || sheetState == ESheetState.eOKSHEET ||
                sheetState == ESheetState.ESHEETSTATE_OK || sheetState == ESheetState.eSS_OK)
            {
                return OkSheetColor;
            }
            if (sheetState == ESheetState.Production || sheetState == ESheetState.PRODUCTION ||
                sheetState == ESheetState.ePRODUCTION || sheetState == ESheetState.eProduction ||
                sheetState == ESheetState.ESHEETSTATE_PRODUCTION || sheetState == ESheetState.eSS_Production ||
                sheetState == ESheetState.ProductionSheet)
            {
                return ProductionColor;
            }
            if (sheetState == ESheetState.eReprint)
            {
                return ReprintColor;
            }
            return OtherColor;
        }
    }
}
