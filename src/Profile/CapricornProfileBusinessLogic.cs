/*
 * Implements the profile business-logic interface without doing any profiling. A request is
 * refused by returning false, cancel prioritisation has no effect, and the aperture size is
 * reported as EApertureSize.INVALID.
 */
using System.Windows.Forms;
using ATSII.Instrument;
using ATSII.Measurement;
using ATSII.Profile.Data;
using ATSII.Profile.ProfileViewer;
using ATSIICore;
using ATSIICore.Calibration;
using ATSIICore.Connection.Handheld;
using ATSIICore.Jobs.Profile;
using ATSIICore.Profiling;
using ATSIICore.Util;
using GenericGUI;
using AlraLio.Localization;
using AlraLio.Utility;

namespace ATSII.Profile
{
	public class CapricornProfileBusinessLogic : IProfileBusinessLogic
	{
		#region Events

		public event DisplayProfileProgressDelegate eProfileProgressUpdate;
		public event DisplayProfileFinishDelegate eProfileFinished;

		#endregion

		#region Business Logic

		public void PrioritizeProfileCancel()
		{
			// do nothing 
		}

		public bool ProfileRequested(IWin32Window parent, HandheldConnectionLauncher hhConnectionLauncher, global::Handheld.IHandheldConnectionStatus hhConnectionStatus)
		{
			// A false result is the same answer ProfileBusinessLogic gives for a failed or
			// cancelled request.
			return false;
		}

		public EApertureSize GetInstrumentApertureSize()
		{
			return EApertureSize.INVALID;
		}

		#endregion
	}	
}
