/*
 * Takes one profile request through to profile generation. ProfileRequested checks calibration,
 * builds the expected chart from the job's profiling target and measures it inside a wait dialog
 * through MeasureProfileLongTask. It then reads the results from the shared data holder, lets the
 * user verify them in the profile viewer, validates them and hands them to the generator. It
 * returns false as soon as any stage fails or is cancelled. The generator's progress and finish
 * events are re-raised unchanged as this class's events.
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
using ILongTask=GenericGUI.ILongTask;

namespace ATSII.Profile
{
	public class ProfileBusinessLogic : IProfileBusinessLogic
	{
		#region Events
		public event DisplayProfileProgressDelegate eProfileProgressUpdate;
		public event DisplayProfileFinishDelegate eProfileFinished;
		#endregion

		private readonly IProfileRequest m_profileRequest;
		private readonly IProfileGenerator m_profileGenerator;
		private readonly ProfileViewLauncher m_profileLauncher;
		private readonly ShowerWaitDialog m_shower;
		private readonly IProfileDataHolder m_profileDataHolder;
		private readonly IJobProfileInfo m_jobProfileInfo;
		private readonly ProfileTargetGenerator m_profileTargetGenerator;
		private readonly ICalibrationChecker m_calibrationMonitor;
		private readonly IVacuumHotKeyHelper m_vacuumHotKeyHelper;
		private readonly ICurrentSystemCalSpaceType _currentSystemCalSpaceType;
		public ProfileBusinessLogic(IProfileRequest profileRequest, IProfileGenerator profileGenerator, IProfileDataHolder profileDataHolder, 
									ProfileViewLauncher profileLauncher, IJobProfileInfo jobProfileInfo, ProfileTargetGenerator profileTargetGenerator,
									ICalibrationChecker calibrationMonitor, ShowerWaitDialog shower, IVacuumHotKeyHelper vacuumHotKeyHelper, ICurrentSystemCalSpaceType currentSystemCalSpaceType )
		{
			m_profileRequest = profileRequest;
			m_profileGenerator = profileGenerator;
			m_profileDataHolder = profileDataHolder;
			m_profileLauncher = profileLauncher;
			m_jobProfileInfo = jobProfileInfo;
			m_profileTargetGenerator = profileTargetGenerator;
			m_calibrationMonitor = calibrationMonitor;
			m_vacuumHotKeyHelper = vacuumHotKeyHelper;
			_currentSystemCalSpaceType = currentSystemCalSpaceType;
			m_shower = shower;

			// Subscribing here ties the generator's notifications to this object for its whole
			// lifetime; the handlers below pass them on.
			m_profileGenerator.eDisplayProgress += OnProfileProgressUpdate;
			m_profileGenerator.eDisplayFinish += OnProfileFinished;
		}

		/// <summary>
		/// Leaves every field null and makes no event subscriptions. Of the interface members, only
		/// ProfileRequested and GetInstrumentApertureSize are virtual, so a subclass can replace
		/// only those two.
		/// </summary>
		protected ProfileBusinessLogic()
		{
		}

		#region IProfilingBusinessLogic Members

		public void PrioritizeProfileCancel()
		{
			m_profileGenerator.PrioritizeProfileCancel();
		}


		public virtual bool ProfileRequested(IWin32Window parent, HandheldConnectionLauncher hhConnectionLauncher, global::Handheld.IHandheldConnectionStatus hhConnectionStatus)
		{
			// Calibration is checked first, so an uncalibrated instrument ends the request before
			// any measurement dialog.
			if (!m_calibrationMonitor.CheckForCalibration())
			{
				return false;
			}

		    ProfilingTargetItem profileData = m_jobProfileInfo.ProfilingTarget;
			ProfileTarget expectedProfile = m_profileTargetGenerator.GenerateProfileTarget(profileData);

			var profileLongTask = new MeasureProfileLongTask(expectedProfile);
			// This instance is passed along with the task. DoTask casts its argument to
			// ProfileBusinessLogic and calls the private MeasureProfile on it, so the object given
			// here must be of that type.
			m_shower.ShowWaitDialog(profileLongTask, this, ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Measuring Profile Chart"));

			if (!profileLongTask.IsProfileSuccess())
			{
				// A cancelled measurement ends the request silently; only a failure that was not a
				// cancel shows the error box.
				if (!profileLongTask.IsProfileCancel())
				{
                    m_shower.PopupMessageBoxWithTitle(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("There was a problem building the profile"), ResourceBundlePressTool.GetResourceBundlePressTool().GetString("PROFILER"));
				}

				return false;
			}

            // The measured patches come from the shared data holder, not from the task, so the
            // measurement must already have stored them there.
            var measuredData = m_profileDataHolder.ProfiledData;

            // Duds only produce a warning; the request carries on into the viewer, which also
            // receives the handheld connection objects passed in.
            if (measuredData.HasDuds())
            {
                m_shower.PopupMessageBoxWithTitle(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("There are duds in the profile chart scan that will need to be fixed. Please find the duds in the Profile Viewer window, select them one at a time and scan the missing data with the handheld to be able to generate the profile."),
                    ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Profile Creation"));
            }

            // Everything after this works on the viewer's returned data, not on measuredData.
            var verifiedMeasuredData = m_profileLauncher.LaunchProfileView(measuredData, expectedProfile, parent, m_vacuumHotKeyHelper, hhConnectionLauncher, hhConnectionStatus, m_jobProfileInfo.ProfilingEnvironment);

			// Profiler's window has been exited out without a proper save (Cancel being the most common way) 
			if (verifiedMeasuredData == null)
			{
				return false;
			}

			// ValidateProfile shows its own error box before returning false, so a failed
			// validation shows that message followed by this one.
			if(!ValidateProfile(verifiedMeasuredData))
			{
                m_shower.PopupMessageBoxWithTitle(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("There was a problem building the profile"), ResourceBundlePressTool.GetResourceBundlePressTool().GetString("PROFILER"));
				return false;
			}

			// With ProfileGenerator this returns true as soon as the generation thread has
			// started; the real outcome arrives later through eProfileFinished.
			return GenerateProfile(verifiedMeasuredData);
		}

        private bool GenerateProfile(MeasuredProfile measuredProfileData)
    	{
            return m_profileGenerator.GenerateProfile(measuredProfileData, m_jobProfileInfo, _currentSystemCalSpaceType);
    	}

        private bool ValidateProfile(MeasuredProfile measuredProfileData)
    	{
            if (!m_profileGenerator.ValidateMeasuredProfile(measuredProfileData))
            {
				m_shower.PopupErrorMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Failed to validate this profile data"), ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Please confirm you are using correct profile chart and that the instrument is calibrated and try again."));
                return false;
            }

    		return true;
    	}

		/// <summary>
		/// The request can set bIsCanceled through the ref parameter, and that writes straight into
		/// the calling task's m_bCancel field.
		/// </summary>
		private bool MeasureProfile(ProfileTarget expectedProfile, ref bool bIsCanceled)
		{
			return m_profileRequest.RequestProfilePatches(expectedProfile, ref bIsCanceled);
		}

		/////////////////////////////////////////////////////////////////////
		// GetInstrumentApertureSize
		/////////////////////////////////////////////////////////////////////
		public virtual EApertureSize GetInstrumentApertureSize()
		{
			return m_profileRequest.GetEApertureSize();
		}

		#endregion IProfilingBusinessLogic Members

		#region Notification

		private bool OnProfileProgressUpdate(int nPerc, string strMessage)
		{
			// Raised without a null check, so a handler must be attached before the generator
			// reports progress; the handler's bool result is returned to the generator.
			return eProfileProgressUpdate(nPerc, strMessage);
		}

		/////////////////////////////////////////////////////////////////////
		// OnProfileFinished
		/////////////////////////////////////////////////////////////////////
		private void OnProfileFinished(bool bSuccess)
		{
			eProfileFinished(bSuccess);
		}

		#endregion Notification

		private class MeasureProfileLongTask : ILongTask
		{
			private readonly ProfileTarget m_expectedProfile;
			private bool m_bCancel;
			private bool m_bProfileSuccess;

			public MeasureProfileLongTask(ProfileTarget expectedProfile)
			{
				m_expectedProfile = expectedProfile;
			}

			public void DoTask(object obj)
			{
				ProfileBusinessLogic profileLogic = (ProfileBusinessLogic) obj;
				// Reset before measuring so that a flag left by an earlier DoTask call on the same
				// task cannot report a cancel.
				m_bCancel = false;
				m_bProfileSuccess = profileLogic.MeasureProfile(m_expectedProfile, ref m_bCancel);
			}

			public bool IsProfileSuccess()
			{
				return m_bProfileSuccess;
			}

			public bool IsProfileCancel()
			{
				return m_bCancel;
			}
		}
	}
}
