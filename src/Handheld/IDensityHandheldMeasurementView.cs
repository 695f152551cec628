/*
 * Describes a density handheld measurement screen from its presenter's side. The view raises load,
 * print, standard-setting, clear-standard and new-measurement events. The presenter pushes trial
 * and standard colours and readings back in, and sets which controls show. Every visibility
 * property is set-only, so the presenter keeps that state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.Utility;

namespace Handheld
{
    public interface IDensityHandheldMeasurementView
    {
        event EventHandler Load;
        event GenericEventHandler PrintClicked;
        event GenericEventHandler SetAutoStandardClicked;
        event GenericEventHandler SetStandardClicked;
        event GenericEventHandler ClearStandardClicked;
        void SetTrialColorAndData(Color trialColor, string v, string c, string m, string y);
        void SetStandardColorAndData(Color standardColor, string v, string c, string m, string y);
        bool AreStandardControlsVisible { set; }
        /// <summary>
        /// Hands out the underlying WinForms control so the screen can be hosted inside another
        /// container.
        /// </summary>
        Control GetControl();
        event GenericEventHandler NewHHMeasurementReceived;
        int InstalledPrintersCount { get; }
        bool AutoStandardVisible { set; }
        bool TrialColorBoxVisible { set; }
        bool StandardColorBoxVisible { set; }
        bool TrialXRGALogoVisible { set; }
        bool StandardXRGALogoVisible { set; }
    }
}
