/*
 * Collects zone-control errors in a list and delivers them to subscribers on request. AddError
 * appends, BroadcastErrors passes the list to ErrorBroadcasterListeners, and ClearErrors empties
 * it and notifies ClearErrorsListeners. Errors build up across broadcasts until ClearErrors runs,
 * so a second broadcast repeats the earlier errors.
 */
using System;
using System.Collections.Generic;
using ATSIICore.Errors;
using ATSIICore;
using ATSIICore.Sheets;

namespace ATSII.Measurement.ZoneControl
{
    internal class ZoneControlError
    {
        internal string ErrorMsg { get; set; }
        internal string DetailMsg { get; set; }
    }

    internal class ZoneControlErrorBroadcaster : IZoneControlErrorBroadcaster
    {
        public event Action<IEnumerable<ZoneControlError>> ErrorBroadcasterListeners;
        public event Action ClearErrorsListeners;

        public bool HasErrors()
        {
            return _errorList.Count > 0;
        }

        public void BroadcastErrors(bool bIsScanError)
        {
            if (ErrorBroadcasterListeners != null)
            {
                // Listeners get the live list, not a copy, so a later ClearErrors also empties any
                // list a listener kept.
                ErrorBroadcasterListeners(_errorList);
            }
        }

        public void ClearErrors()
        {
            _errorList.Clear();
            if (ClearErrorsListeners != null)
            {
                ClearErrorsListeners();
            }
        }

        public void AddError(string errorMsg, string details)
        {
            _errorList.Add(new ZoneControlError { ErrorMsg = errorMsg, DetailMsg = details });
        }

        public Exception GetLastError()
        {
            if (_errorList == null || _errorList.Count == 0)
            {
                return null;
            }

            // Wraps only the newest entry's ErrorMsg and drops DetailMsg. After adding "A" and
            // then "B", the exception message is "B".
            return new Exception(_errorList[_errorList.Count - 1].ErrorMsg);
        }

        private readonly List<ZoneControlError> _errorList = new List<ZoneControlError>();
    }
}
