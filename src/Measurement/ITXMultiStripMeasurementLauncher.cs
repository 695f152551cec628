/*
 * Shows the multi-strip measurement dialog on the owner's UI thread. Only if the user accepted
 * does it write the edited starting zones and rotated flags back to the job's color strip zone
 * info. LaunchDialog marshals through Control.Invoke, which blocks the caller until the modal
 * dialog closes. The dialog is seeded from the current side's starting zones and rotated strips
 * before it is shown.
 */
using System.Windows.Forms;
using ATSIICore.Jobs;
using System.Collections.Concurrent;

namespace ATSII.Measurement
{
    class ITXMultiStripMeasurementLauncher : IITXMultiStripMeasurementLauncher
    {
        #region Implementation of IITXMultiStripMeasurementLauncher

        /// <summary>
        /// The owner must be a UserControl; any other IWin32Window makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public void LaunchDialog(IWin32Window owner, ColorBar.ColorBarDefinition[] cbDefs,
            ATSIICore.Inks.InkWellsInterface inkWells, ATSIICore.ColorData paperColor, AlraLio.ColorEnumerations.EIllumObs illumObs,
            double pressWidth, IJobColorStripZoneInfo colorStripZoneInfo)
        {
            ((UserControl)owner).Invoke((MethodInvoker)(() => LaunchDialogImpl(owner, cbDefs, inkWells,
                paperColor, illumObs, pressWidth, colorStripZoneInfo)));
        }

        private void LaunchDialogImpl(IWin32Window owner, ColorBar.ColorBarDefinition[] cbDefs,
            ATSIICore.Inks.InkWellsInterface inkWells, ATSIICore.ColorData paperColor, AlraLio.ColorEnumerations.EIllumObs illumObs,
            double pressWidth, IJobColorStripZoneInfo colorStripZoneInfo)
        {
            // Set by the accept handler, and it stays false if the dialog is closed any other way.
            bool applyChanges = false;

            FrmMultiStripMeasurement dialog = new FrmMultiStripMeasurement();
            dialog.AcceptChangesEvent += () =>
            {
                applyChanges = true;
            };

            dialog.SetColorBarSegments(cbDefs, inkWells, paperColor, illumObs, pressWidth, colorStripZoneInfo.CurrentSideStartingZones, 
                colorStripZoneInfo.RotatedStrips);

            // ShowDialog returns only after the form closes, so the check below sees the final
            // choice.
            LaunchMeasurementInProgressDialogImpl(owner, dialog);

            if (applyChanges)
            {
                // Both lists hold one entry per dialog row and replace the previous lists instead
                // of being merged into them.
                colorStripZoneInfo.CurrentSideStartingZones = dialog.GetStartingZones(); 
                colorStripZoneInfo.RotatedStrips = dialog.GetRotatedColorStripsList();
            }
        }

        private void LaunchMeasurementInProgressDialog(IWin32Window parent, FrmMultiStripMeasurement view)
        {
            if (!view.IsHandleCreated)
            {
                var handle = view.Handle;
            }
            ((UserControl)parent).Invoke((MethodInvoker)(() => LaunchMeasurementInProgressDialogImpl(parent, view)));
        }

        private void LaunchMeasurementInProgressDialogImpl(IWin32Window parent, FrmMultiStripMeasurement view)
        {
            view.ShowDialog(parent);
        }

        #endregion
    }
}
