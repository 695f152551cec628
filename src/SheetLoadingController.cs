/*
 * Forwards sheet-loaded notifications, with the timestamp, sheet state and sheet counts, to every
 * SheetLoaded subscriber. With no subscribers, OnLoadSheet does nothing.
 */
using System;
using ATSIICore.Sheets;

namespace ATSII
{
    public class SheetLoadingController
    {
        public delegate void SheetLoadedDelegate(DateTime timeStamp, ESheetState sheetState, int iCurrentSheetNumber, int iNumberOfSheets);
        public event SheetLoadedDelegate SheetLoaded;
        public void OnLoadSheet(DateTime timeStamp, ESheetState sheetState, int iCurrentSheetNumber, int iNumberOfSheets)
        {
            // Copies the event to a local first, so a handler removed between the null check and
            // the call cannot cause a null invocation.
            SheetLoadedDelegate del = SheetLoaded;
            if (del != null)
            {
                del.Invoke(timeStamp, sheetState, iCurrentSheetNumber, iNumberOfSheets);
            }
        }
    }
}
