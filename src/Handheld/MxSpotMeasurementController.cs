using ATSIICore;
using ATSIICore.Connection.Exact;
using ATSIICore.Util;
using GenericGUI;
using Handheld;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Application;

namespace ATSII.Handheld
{
    /// <summary>
    /// Decides whether the connected handheld can meet a job's measurement conditions, detects a
    /// wrongly set measurement switch on Exact devices, and runs the collector dialog.
    /// </summary>
    class MxSpotMeasurementController : IMxSpotMeasurementController
    {
		/// <summary>
		/// The handheld type.
		/// </summary>
		private readonly EHandheldType _handheldType;

		/// <summary>
		/// The application type.
		/// </summary>
		private readonly EApplicationType _applicationType;

		/// <summary>
		/// The exact connection.
		/// </summary>
		private readonly IInstrumentConnectionAries _exactConnection;

		/// <summary>
		/// The constructor.
		/// </summary>
		/// <param name="handheldType">The type of handheld currently connected.</param>
		/// <param name="applicationType">The application type of PressTool that is executing.</param>
		/// <param name="exactConnection">The exact connection object.</param>
		internal MxSpotMeasurementController(EHandheldType handheldType, EApplicationType applicationType, IInstrumentConnectionAries exactConnection)
		{
			_handheldType = handheldType;
			_applicationType = applicationType;
			_exactConnection = exactConnection;
		}

		/// <summary>
		/// Gets whether the measurement condition is supported by the device.
		/// </summary>
		/// <param name="colorMeasCond">The color measurement condition to check.</param>
		/// <param name="densMeasCond">The density measurement condition.</param>
		/// <returns>True if the device support the job requirements.</returns>
		public bool DoesDeviceSupportJobRequirements(DeviceMeasurementCondition colorMeasCond, DeviceMeasurementCondition densMeasCond)
		{
			// Chart applications accept only colour M0 with density M0 or M3, whatever handheld is
			// connected.
			if (_applicationType == EApplicationType.Chart)
			{
				return (colorMeasCond == DeviceMeasurementCondition.M0
                        && (densMeasCond == DeviceMeasurementCondition.M0 || densMeasCond == DeviceMeasurementCondition.M3));
			}
			switch (_handheldType)
			{
				case EHandheldType.Exact:
					// An XP variant cannot measure M3, so any job needing M3 for colour or density
					// is unsupported on it.
					if (ExactUtility.IsExactXP())
					{
						if (colorMeasCond == DeviceMeasurementCondition.M3 || densMeasCond == DeviceMeasurementCondition.M3)
							return false;
					}
					return true;
				case EHandheldType.MX:
					return true;
				case EHandheldType.SpectroScan:
					return (colorMeasCond == DeviceMeasurementCondition.M0 && densMeasCond == DeviceMeasurementCondition.M3);
				case EHandheldType.Ripchip:
					return (colorMeasCond == DeviceMeasurementCondition.M0 && densMeasCond == DeviceMeasurementCondition.M0);
				// Unknown handheld types are treated as unsupported.
				default:
					return false;
			}
		}

		/// <summary>
		/// Gets whether the job requires additional measurements based on the last measurement the user made.
		/// </summary>
		/// <param name="eventHandheld">The last handheld measurement the used made.</param>
		/// <param name="colorMeasCond">The color measurement condition required by the job.</param>
		/// <param name="densMeasCond">The density measurement condition required by the job.</param>
		/// <returns>True if additional measurements are required to meet the job requirements.</returns>
		public bool DoesJobRequireAdditionalMeasurements(EventHandheld eventHandheld, DeviceMeasurementCondition colorMeasCond, DeviceMeasurementCondition densMeasCond)
		{
			var measuredDatas = eventHandheld.Data;
			
			// Any reading in the event may satisfy either requirement; colour and density need not
			// come from the same reading.
			var measuredColorMeasConditions = measuredDatas.Select(handheldData => handheldData.ColorimetricMeasurementCondition).ToList();
			var measuredDensMeasConditions = measuredDatas.Select(handheldData => handheldData.DensitometricMeasurementCondition).ToList();
			
			// Example: job colour M1, density M0, event holds only M1 readings; density is
			// missing, so this returns true.
			return !(measuredColorMeasConditions.Contains(colorMeasCond)) || !(measuredDensMeasConditions.Contains(densMeasCond));
		}

		/// <summary>
		/// Gets whether the device currently connected is in the wrong position for the job.
		/// </summary>
		/// <param name="eventHandheld">The last handheld measurement.</param>
		/// <param name="colorMeasCond">The job color measurement condition.</param>
		/// <param name="densMeasCond">The job density measurement condition.</param>
		/// <returns>True if the device is in the wrong position based on the last measurement and the job requirements.</returns>
		public bool IsDeviceWrongSwitchPosition(EventHandheld eventHandheld, DeviceMeasurementCondition colorMeasCond, DeviceMeasurementCondition densMeasCond)
		{
			// Only Exact devices have the switch this check concerns; other types never report a
			// wrong position.
			if (_handheldType != EHandheldType.Exact)
			{
				return false;
			}

			// Position 1 means M1; position 0 means M0 or M3. Jobs mixing positions match neither
			// branch and are never flagged here.
			if (JobRequiresOnlyPos1Data(colorMeasCond, densMeasCond))
			{
				return !HasPosition1MeasuredData(eventHandheld);
			}

			// The device counts as correctly set if any single reading has a matching condition in
			// either field.
			return JobRequiresOnlyPos0Data(colorMeasCond, densMeasCond) && !HasPosition0MeasuredData(eventHandheld);
		}

		/// <summary>
		/// Gets a message for the wrong switch position.
		/// </summary>
		/// <param name="eventHandheld">The last handheld measurement.</param>
		/// <returns>A message that is suitable for presentation to the user.</returns>
		public string GetMessageForWrongSwitchPositionForMeasCondition(EventHandheld eventHandheld)
		{
			if (_handheldType != EHandheldType.Exact)
			{
				return "";
			}

			// Callers should only ask after a position problem was found; an event mixing
			// positions, or an Exact event matching neither test, throws below.
			if (HasOnlyPos1Data(eventHandheld.Data))
			{
				return AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("WrongMeasurementPositionForJobPosition1");
			}
			if (HasOnlyPos0Data(eventHandheld.Data))
			{
				return AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("WrongMeasurementPositionForJobPosition0");
			}

			throw new Exception("The handheld switch does not seem to be a problem based on the available handheld data.");
		}

		/// <summary>
		/// Gets a message that describes how the user can correct the device and get the additional data required by the job.
		/// </summary>
		/// <param name="eventHandheld">The last handheld measurement.</param>
		/// <returns>A message that is suitable for presentation to the user.</returns>
		public string GetMessageForMoveSwitchPositionForAdditionalMeasurement(EventHandheld eventHandheld)
		{
			if (_handheldType != EHandheldType.Exact)
			{
				return "";
			}

			// Same classification as the wrong-switch message, but the text asks for an additional
			// measurement in the other position.
			if (HasOnlyPos1Data(eventHandheld.Data))
			{
				return AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("NeedNewMeasurementPositionForJobPosition1");
			}
			if (HasOnlyPos0Data(eventHandheld.Data))
			{
				return AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("NeedNewMeasurementPositionForJobPosition0");
			}

			throw new Exception("The handheld switch does not seem to be a problem based on the available handheld data.");
		}

		/// <summary>
		/// Gets whether the measured datas only has Position1 (M1) measurements.
		/// </summary>
		/// <param name="datas">The data to check.</param>
		/// <returns>True if the data only includes M1 measurements.</returns>
		private static bool HasOnlyPos1Data(IEnumerable<HandheldData> datas)
		{
			foreach (var handheldData in datas)
			{
				if (handheldData.ColorimetricMeasurementCondition != DeviceMeasurementCondition.M1)
					return false;
				if (handheldData.DensitometricMeasurementCondition != DeviceMeasurementCondition.M1)
					return false;
			}

			return true;
		}

		/// <summary>
		/// Gets whether the measured datas only has Position0 (M0 or M3) measurements.
		/// </summary>
		/// <param name="datas">The data to test.</param>
		/// <returns>True if the passed datas only include Position0 measurements.</returns>
		private static bool HasOnlyPos0Data(IEnumerable<HandheldData> datas)
		{
			foreach (var handheldData in datas)
			{
				if (handheldData.ColorimetricMeasurementCondition != DeviceMeasurementCondition.M0 && handheldData.ColorimetricMeasurementCondition != DeviceMeasurementCondition.M3)
					return false;
				if (handheldData.DensitometricMeasurementCondition != DeviceMeasurementCondition.M0 && handheldData.DensitometricMeasurementCondition != DeviceMeasurementCondition.M3)
					return false;
			}

			return true;
		}

		/// <summary>
		/// Gets whether the measurement conditions require only Position0 measurements.
		/// </summary>
		/// <param name="colorMeasCond">The color measurement condition to check.</param>
		/// <param name="densMeasCond">The density measurement condition to check.</param>
		/// <returns>True if the measurement condition require only Position0 measurements.</returns>
		private static bool JobRequiresOnlyPos0Data(DeviceMeasurementCondition colorMeasCond, DeviceMeasurementCondition densMeasCond)
		{
			return (colorMeasCond == DeviceMeasurementCondition.M0 || colorMeasCond == DeviceMeasurementCondition.M3)
					&& (densMeasCond == DeviceMeasurementCondition.M0 || densMeasCond == DeviceMeasurementCondition.M3);
		}

		/// <summary>
		/// Gets whether the measurement conditions require only Position1 measurements.
		/// </summary>
		/// <param name="colorMeasCond">The color measurement condition to check.</param>
		/// <param name="densMeasCond">The density measurement condition to check.</param>
		/// <returns>True if the measurement condition require only Position1 measurements.</returns>
		private static bool JobRequiresOnlyPos1Data(DeviceMeasurementCondition colorMeasCond, DeviceMeasurementCondition densMeasCond)
		{
			return colorMeasCond == DeviceMeasurementCondition.M1 && densMeasCond == DeviceMeasurementCondition.M1;
		}

		/// <summary>
		/// Gets whether the measured data has Position0 measurements.
		/// </summary>
		/// <param name="eventHandheld">The last handheld measurement.</param>
		/// <returns>True if the last handheld measurement has Position0 measurements.</returns>
		private static bool HasPosition0MeasuredData(EventHandheld eventHandheld)
		{
			// Unlike HasOnlyPos0Data, one matching field in any reading is enough.
			var hasPosition0Data = false;
			foreach (var handheldData in eventHandheld.Data)
			{
				if (handheldData.ColorimetricMeasurementCondition == DeviceMeasurementCondition.M0 ||
				    handheldData.ColorimetricMeasurementCondition == DeviceMeasurementCondition.M3 ||
				    handheldData.DensitometricMeasurementCondition == DeviceMeasurementCondition.M0 ||
				    handheldData.DensitometricMeasurementCondition == DeviceMeasurementCondition.M3)
				{
					hasPosition0Data = true;
				}
			}
			return hasPosition0Data;
		}

		/// <summary>
		/// Gets whether the measured data has Position1 measurements.
		/// </summary>
		/// <param name="eventHandheld">The last handheld measurement.</param>
		/// <returns>True if the last handheld measurement has Position1 measurements.</returns>
		private static bool HasPosition1MeasuredData(EventHandheld eventHandheld)
		{
			var hasPosition1Data = false;
			foreach (var handheldData in eventHandheld.Data)
			{
				if (handheldData.ColorimetricMeasurementCondition == DeviceMeasurementCondition.M1 ||
					handheldData.DensitometricMeasurementCondition == DeviceMeasurementCondition.M1)
				{
					hasPosition1Data = true;
				}
			}
			return hasPosition1Data;
		}

		/// <summary>
		/// Launches the handheld measurement collector. This is called in the case that the job and the device require different measurement conditions.
		/// </summary>
		/// <param name="parent">The parent window to make this window modal over.</param>
		/// <param name="eventHandheld">The event handheld to show to the user.</param>
		/// <param name="mcHolder">The current measurement condition holder.</param>
		/// <param name="systemIllumObs">The system illumination observer.</param>
		/// <param name="systemDensityStatus">The system density status.</param>
		/// <param name="handheldEventHelper">The handheld event helper used to register the handheld callbacks.</param>
		/// <param name="instrumentOptions">The instrument options that we are using.</param>
		/// <param name="ats2INIFile">The ats2ini cache object.</param>
		/// <param name="currentSystemCalSpaceType">The current system calibration space type.</param>
		/// <param name="titleText">The title to show at the top of the dialog.</param>
		/// <returns>The combined event handheld.</returns>
		public EventHandheld LaunchHandheldMeasurementCollector(IWin32Window parent, EventHandheld eventHandheld, ICurrentMeasurementConditionHolder mcHolder, EIllumObs systemIllumObs, EDensityStatus systemDensityStatus, IHandheldEventHelper handheldEventHelper, InstrumentOptions instrumentOptions, ATS2IniFile ats2INIFile, ICurrentSystemCalSpaceType currentSystemCalSpaceType, string titleText)
		{
            // Required conditions come from the current holder, while illumination and density
            // status come from the system values passed in.
            var model = new HandheldMeasurementCollectorModel(eventHandheld?.Data, systemIllumObs, systemDensityStatus, mcHolder.ColorimetricMeasurementCondition, mcHolder.DensitometricMeasurementCondition);
            // Made on the parent's thread, not the handheld's worker thread: a form lays out text.
            FrmHandheldMeasurementCollector form = null;
            AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(parent as System.ComponentModel.ISynchronizeInvoke, () =>
            {
                form = new FrmHandheldMeasurementCollector();
                form.SetTitle(titleText);
            });
            // The form is passed twice to the helper as two different parameters.
            handheldEventHelper.ConfigureHandheldListener(model.OnHandheldMeasurement,
			     model.OnHandheldError,
			     form,
			     form,
			     instrumentOptions,
			     currentSystemCalSpaceType,
			     mcHolder,
			     ats2INIFile);
            // The presenter is kept alive only by the event subscriptions it attaches to the model
            // and form.
            new HandheldMeasurementCollectorPresenter(model, form, new Shower(form));
            var result = Shower.ShowSafeDlg(form, parent);

            // The listener is removed after the modal dialog returns whatever the result, so later
            // device events no longer reach this model.
            handheldEventHelper.RemoveHandheldListener(model.OnHandheldMeasurement);

            // Any result other than OK, including a failed save or a closed window, returns null
            // rather than partial data.
            if (result != DialogResult.OK)
            {
                return null;
            }
            return model.CombinedHandheldData;
		}
	}
}
