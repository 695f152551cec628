/*
 * Tracks whether a scan is running and whether its data has been stored, so an error or abort can
 * remove the sheet entry a failed scan left behind. OnScanStarted marks a scan in progress, and
 * OnDataStored marks it stored and finished. CleanupScanData deletes the sheets controller's last
 * element only when a scan is in progress and its data is unstored. DisplayScanErrors shows each
 * error in a popup and then runs the same cleanup.
 */
using System;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Sheets;

namespace ATSII.Measurement.ZoneControl
{
    internal class ZoneControlErrorHandler : IScanAbortCleanup
    {
        private readonly ApplicationLoader _appLoader;
        private readonly IteratorLoaderController _sheetsController;
        private bool _wasScanDataStored;
        private bool _isScanInProgress;

        public ZoneControlErrorHandler(ApplicationLoader appLoader, IteratorLoaderController sheetsController)
        {
            _appLoader = appLoader;
            _sheetsController = sheetsController;
        }

        public void OnDataStored()
        {
            _wasScanDataStored = true;
            _isScanInProgress = false;
        }

        /// <summary>
        /// Resets only the stored flag. A scan that was already finished by OnDataStored stays
        /// not-in-progress, so a later cleanup does nothing.
        /// </summary>
        public void OnClearErrors()
        {
            _wasScanDataStored = false;
        }

        public bool OnScanStarted()
        {
            _isScanInProgress = true;
            // Always reports that the scan may start.
            return true;
        }

        public void CleanupScanData()
        {
            // Data that was stored, or no scan in progress, means there is nothing to remove. This
            // guard keeps a successful sheet from being deleted.
            if (_isScanInProgress && !_wasScanDataStored)
            {
                try
                {
                    // If this throws, both flags stay set, so a later cleanup call tries the
                    // deletion again. The failure is shown in a popup rather than propagated.
                    _sheetsController.DeleteLastElement();
                    _isScanInProgress = false;
                    _wasScanDataStored = false;
                }
                catch (Exception e)
                {
                    ((GenericGUI.Shower)_appLoader.Shower).PopupErrorMessageBox(
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString("ErrorCleaningUpScan"), e.Message, _appLoader.AppWindow);
                }
            }
        }

        public void DisplayScanErrors(IEnumerable<ZoneControlError> errors)
        {
            // Each error gets its own popup, shown in list order, before any cleanup happens.
            foreach (var error in errors)
            {
                ((GenericGUI.Shower)_appLoader.Shower).PopupErrorMessageBox(error.ErrorMsg, error.DetailMsg, _appLoader.AppWindow);
            }

            // Need to clean up the scan if it is the error that will cause scan errors
            CleanupScanData();
        }
    }
}
