/*
 * Dialog contract for the handheld collector. It shows colour data for the M0, M1 and M3
 * conditions, enables or disables Next, and raises close and save actions. As an IWin32Window it
 * can act as the parent of other dialogs.
 */
using ATSIICore;
using ATSIICore.Util;
using ColorRegionViewer;
using System;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using AlraLio.UI.Scalable.Form;

namespace ATSII.Handheld
{
	interface IHandheldMeasurementCollectorView : IWin32Window
	{
		event Action CloseAction;
		event Action SaveAction;

		bool NextEnabled { set; }
		DialogResult DialogResult { get; set; }
		void Close();

		ColorData ColorDataM0 { set; }
		ColorData ColorDataM1 { set; }
		ColorData ColorDataM3 { set; }

		void SetTitle(string title);
	}
}
