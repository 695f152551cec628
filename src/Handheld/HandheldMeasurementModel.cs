/*
 * Holds a trial reading from the handheld and a standard to compare it with. From these it derives
 * differences, delta E, display colors and clipboard text under the job's colorimetric and
 * densitometric measurement conditions. Handheld events replace the trial data and then call the
 * registered listener. The standard is set from the trial, cleared, or picked automatically as the
 * used ink closest to the trial. The calculator, delta E parameters, density status and
 * illuminant/observer are read from the JobContainer on each call, so they follow its current
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using AlraLio.ColorEnumerations;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.Utility.Logging;
using AlraLio.Utility.Printing;

using ATSIICore;
using ATSIICore.Inks;

using ATSII;

using Util;

namespace Handheld {
	public class HandheldMeasurementModel {
		/// <summary>
		/// Null until a standard is set; GetDifference and GetDeltaEValue need both this and
		/// m_trialData.
		/// </summary>
		private HandheldMeasurementData m_standardData;
		private HandheldMeasurementData m_trialData;

		/// <summary>
		/// Called by HandleHandheldEvent after each event; only one listener is kept, and setting a
		/// new one replaces the old.
		/// </summary>
		private TrialDataUpdatedDelegate m_trialDelegate;

		private JobContainer m_jobContainer;
		private readonly AlraLioClipboard m_clipboard;

		public HandheldMeasurementModel( JobContainer jobContainer ) {
			if ( jobContainer == null ) {
				throw new ArgumentNullException( "jobContainer" );
			}

			m_jobContainer = jobContainer;
			m_clipboard = new AlraLioClipboard();
		}

		/// <summary>
		/// This constructor is only for serialization purposes
		/// </summary>
		protected HandheldMeasurementModel() {}

		public virtual DeviceMeasurementCondition DensJobMeasurementCondition {
			get { return m_jobContainer.DensitometricMeasurementCondition; }
		}

		public virtual DeviceMeasurementCondition ColorimetricJobMeasurementCondition {
			get { return m_jobContainer.ColorimetricMeasurementCondition; }
		}

		public virtual void SetTrialDataUpdatedListener( TrialDataUpdatedDelegate del ) {
			m_trialDelegate = del;
		}

		public virtual bool HasStandard() {
			return m_standardData != null;
		}

		public virtual void SetStandardFromTrial() {
			m_standardData = m_trialData;
		}

		/// <summary>
		/// Returns null unless both trial and standard are present.
		/// </summary>
		public virtual HandheldDifferenceData GetDifference() {
			if ( m_trialData != null && m_standardData != null ) {
				return m_standardData.DifferenceFrom( m_trialData, ColorimetricJobMeasurementCondition, DensJobMeasurementCondition);
			}

			return null;
		}

		/// <summary>
		/// Returns NaN unless both trial and standard are present, so callers can tell "no value"
		/// from a delta E of zero.
		/// </summary>
		public virtual double GetDeltaEValue() {
			if ( m_trialData != null && m_standardData != null ) {
				return HandheldMeasurementCalculator.CalculateDeltaE( m_trialData, m_standardData, GetDeltaEParameters(), ColorimetricJobMeasurementCondition);
			}

			return Double.NaN;
		}

		public virtual void ClearStandard() {
			m_standardData = null;
		}
	
		/// <summary>
		/// Chooses the used ink whose stored color is closest to the current trial by absolute
		/// delta E. Inks without color data for both job conditions are skipped, and if none remain
		/// the standard is left unchanged. Throws ApplicationException when the job has no ink
		/// wells interface or no used inks.
		/// </summary>
		public virtual void SetAutoStandard() {
			InkWellsInterface mInksInterface = m_jobContainer.GetJobDefinition().GetInkWellsInterface();
			int numInks = mInksInterface == null ? 0 : mInksInterface.GetAllUsedInks().Length;
			if ( mInksInterface == null || 0 == numInks ) {
				throw new ApplicationException( ResourceBundlePressTool.GetResourceBundlePressTool().GetString( "no inkwells found in job" ) );
			}

			Ink[] allInks = mInksInterface.GetAllUsedInks();

			HandheldMeasurementData tmpStandard;
			HandheldMeasurementCalculator calc = GetHandheldMeasurementCalculator();

			double smallestDeltaEDiff = Double.NaN;
			bool bStandardFound = false;
			int i = 0;
			while ( i < numInks ) {

				// wrong switch position, try next ink
				if ( !allInks[i].HasColorDataFor( ColorimetricJobMeasurementCondition ) ) {
					i++;
					continue;
				}
				if ( !allInks[i].HasColorDataFor( DensJobMeasurementCondition ) ) {
					i++;
					continue;
				}
				ColorData colorimetricInk = allInks[i].GetInkColor( ColorimetricJobMeasurementCondition );
				ColorData densInk = allInks[i].GetInkColor( DensJobMeasurementCondition );

				double tmpDiff;

				// With reflectances, the candidate is built from spectral data, plus a second
				// entry when the densitometric condition differs, and compared as full data.
				// Otherwise it is built from Lab and density, and delta E is taken against the Lab
				// value only.
				if ( colorimetricInk.IsReflsAvailable() ) {
					List<HandheldData> datas = new List<HandheldData>() {
						new HandheldData( colorimetricInk.GetRefls(), colorimetricInk.GetCalibrationSpaceType(), colorimetricInk.ColorimetricMeasurementCondition , colorimetricInk.DensitometricMeasurementCondition)
					};
					if ( ColorimetricJobMeasurementCondition != DensJobMeasurementCondition ) {
						datas.Add( new HandheldData( densInk.GetRefls(), densInk.GetCalibrationSpaceType(), densInk.ColorimetricMeasurementCondition, densInk.DensitometricMeasurementCondition ) );
					}
					tmpStandard = new HandheldMeasurementData( datas, calc, m_jobContainer.IsCapricorn() );
					tmpDiff = Math.Abs( HandheldMeasurementCalculator.CalculateDeltaE(
						m_trialData, tmpStandard, GetDeltaEParameters(), ColorimetricJobMeasurementCondition ));
				} else {
					tmpStandard = new HandheldMeasurementData(
						colorimetricInk.GetLab(), densInk.GetDensity(), colorimetricInk.GetCalibrationSpaceType(), colorimetricInk.ColorimetricMeasurementCondition, densInk.DensitometricMeasurementCondition);
					tmpDiff = Math.Abs( HandheldMeasurementCalculator.CalculateDeltaE( m_trialData, colorimetricInk.GetLab(), GetDeltaEParameters(), ColorimetricJobMeasurementCondition ) );
				}
				// Strict less-than keeps the earlier ink on a tie: with delta E 3.2, 1.5, 1.5 for
				// inks 0, 1, 2, ink 1 becomes the standard.
				if ( !bStandardFound || tmpDiff < smallestDeltaEDiff ) {
					// take the fist ink we detected, so we take the first one from the top of the inkwells list
					bStandardFound = true;
					smallestDeltaEDiff = tmpDiff;
					m_standardData = tmpStandard;
				}
				i++;
			}
		}

		public virtual HandheldMeasurementData GetTrialData() {
			return m_trialData;
		}

		public virtual HandheldMeasurementData GetStandardData() {
			return m_standardData;
		}

		public virtual void CopyTrialToClipboard() {
			if ( m_trialData != null )
			{
				CopyDataToClipboard( m_trialData );
			}
		}

		public virtual void CopyStandardToClipboard() {
			if ( m_standardData != null ) {
				CopyDataToClipboard( m_standardData );
			}
		}

		/// <summary>
		/// The text is a localized heading, a blank line and the current local time, followed by
		/// one reflectance per line formatted by FormatDoubleString, all with CRLF line ends.
		/// </summary>
		protected virtual void CopyDataToClipboard( HandheldMeasurementData data ) {
			DateTime now = DateTime.Now;

			StringBuilder builder = new StringBuilder();
			builder.Append( ResourceBundlePressTool.GetResourceBundlePressTool().GetString( "MEASUREMENT" )+"\r\n\r\n" );
			builder.Append( now + "\r\n" );
			foreach ( double refl in data.GetReflectanceData( ColorimetricJobMeasurementCondition) ) {
				builder.Append( FormatDoubleString( refl ) );
				builder.Append( "\r\n" );
			}

			m_clipboard.SetText( builder.ToString() );

		}

		/// <summary>Updates the internal measurement data from this event.</summary>
		/// <seealso cref="AlraLio.Utility.AlraLioClipboard"/>
		/// <seealso cref="AlraLio.Utility.Logging.MeasurementLogger"/>
		/// <seealso cref="Handheld.HandheldMeasurementData"/>
		[SuppressMessage( "Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "In this case we want to expicitly ignore it, not completly swallow it." )]
		public virtual void UpdateHandheldMeasurementData( EventHandheld hEvent )
		{
			try {
					m_trialData = new HandheldMeasurementData( hEvent.Data, GetHandheldMeasurementCalculator(),
						m_jobContainer.IsCapricorn() );
			}
			catch ( Exception ) {
				//we got a bad measurement, just leave the TrialData as it is
			}
		}

		/// <summary>
		/// The listener is called even when UpdateHandheldMeasurementData kept the old trial data
		/// after a bad reading. Always returns true.
		/// </summary>
		public bool HandleHandheldEvent(EventHandheld hEvent)  { 
			ATSIIScanLogger.LogEvent( "HandheldMeasurementModel: received data from HandheldDevice");
			UpdateHandheldMeasurementData( hEvent );
			if (m_trialDelegate != null)
			  { 
				  m_trialDelegate();
			   }
		
			return true; 
		}

		/// <summary>
		/// Requires trial data; with none, reading m_trialData's members throws
		/// NullReferenceException.
		/// </summary>
		public virtual Color GetTrialColor() {
			return ColorUtility.GetDisplayColor(
				new ColorData( m_trialData.GetReflectanceData( ColorimetricJobMeasurementCondition ), GetIllumObs(), GetDensityStatus(), m_trialData.CalSpaceType, null, 0, null, null, null ));
		}

		public virtual Color GetStandardColor() {
			ColorData col;
			// Falls back to Lab coordinates when the standard has no reflectances, as for a
			// standard built from an ink's Lab value in SetAutoStandard.
			if ( m_standardData.IsReflAvailable() ) {
				col = new ColorData( m_standardData.GetReflectanceData( ColorimetricJobMeasurementCondition ), GetIllumObs(), GetDensityStatus(), m_standardData.CalSpaceType, null, 0, null, null, null );
			}
			else {
				col = new ColorData( m_standardData.GetLabCoord( ColorimetricJobMeasurementCondition ), GetIllumObs(), GetDensityStatus(), m_standardData.CalSpaceType );
			}
			return ColorUtility.GetDisplayColor( col );
		}

		/// <summary>
		/// Paper reflectances are passed only for minus-paper jobs and null otherwise. A new
		/// calculator is built on each call, so it reflects the current job settings.
		/// </summary>
		protected virtual HandheldMeasurementCalculator GetHandheldMeasurementCalculator() {
			return new HandheldMeasurementCalculator( m_jobContainer.MinusPaperJob ? m_jobContainer.CurrentSideJobPaper.GetRefls() : null, GetDensityStatus(), GetIllumObs() );
		}

		protected virtual IDeltaEParameters GetDeltaEParameters() {
			return m_jobContainer.GetDeltaEParameters();
		}

		protected virtual EDensityStatus GetDensityStatus() {
			// to make sure the calculations from the lib for the trial color and the std 
			// color are done with the same density status, we don't use the trial density status anymore, 
			// as for QA colors: the data coming from the heA can be with 07, whereas the data stored in
			// the color library is date with AT because of a false calculation in the heA that calculates
			// the density always with AT.
			return m_jobContainer.GetJobColorSettings().GetDensityStatus();
		}

		public virtual ECalSpaceType GetTrialCalSpace() {
			return m_trialData.CalSpaceType;
		}

		public virtual ECalSpaceType GetStandardCalSpace() {
			return m_standardData.CalSpaceType;
		}
		protected virtual EIllumObs GetIllumObs() {
			return m_jobContainer.GetJobColorSettings().GetIllumOBS();
		}

		protected virtual double[] GetPaperValues() {
			return null;
		}

		/// <summary>
		/// Builds a fixed-point format with ATSIIConstants.NUM_SIG_DIGITS decimals; if that were 3,
		/// 0.12345 would give "0.123". Uses the current culture's decimal separator.
		/// </summary>
		public virtual string FormatDoubleString( double d ) {
			return String.Format( "{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", d );
		}

		/// <summary>
		/// The printer is disposed after PrintFitToPage returns.
		/// </summary>
		public virtual void Print( Control controlToPrint ) {
			using ( ControlPrinter printer = new ControlPrinter() ) {
				printer.PrintFitToPage( controlToPrint, true );
			}
		}
	}
}
