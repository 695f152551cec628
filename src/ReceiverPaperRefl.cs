/*
 * Takes the paper reflectance measured ahead of the colorbar, which arrives in a
 * USER_PAPER_REFL_MEASURED event, and stores it as ColorData in the IPaperRefls target.
 * SetReceiverParam must run first, because it supplies that target along with the
 * illuminant/observer and density status used to build the ColorData. ReceivePaperRefls unpacks
 * the payload into TPaperReflMeasured and passes the paper on only when the target asks for paper
 * before the first patch.
 */
using System;
using System.IO;
using ATSII.Errors;
using ATSII.ModuleFramework.Modules;
using ATSIICore.Jobs;
using AlraLio.ColorEnumerations;
using AlraLio.ColorLibIII;
using AlraLio.Utility;
using AlraLio.Utility.Logging;

namespace ATSII
{
	/// <summary>
	/// Receives the paper reflectances measured before the colorbar.
	/// </summary>
	public class ReceiverPaperRefl
	{
		#region Private Members
		private IPaperRefls m_PaperRefls;
		/// <summary>
		/// The stored settings, not values from the message, set the illuminant/observer and
		/// density status of each ColorData that is created.
		/// </summary>
		private EIllumObs m_eIllumObs;
		private EDensityStatus m_eDensityStatus;
		#endregion

		public ReceiverPaperRefl()
		{ }

		public void SetReceiverParam( IPaperRefls PaperRefls, EIllumObs eIllumObs, EDensityStatus eDensityStatus )
		{
			m_PaperRefls = PaperRefls;
			m_eIllumObs = eIllumObs;
			m_eDensityStatus = eDensityStatus;
		}

		#region EVENT LISTENERS
		public void UserListener( AlraLio.XdsIII.UserEvent userEvent )
		{
			try
			{
				if ( userEvent.Id == EventFilter.USER_PAPER_REFL_MEASURED )
				{
					AlraLio.XdsIII.EventByteData ebyteEvent = (AlraLio.XdsIII.EventByteData)userEvent;
					ReceivePaperRefls( ebyteEvent.Data );
				}
			}
			//Log Any Exceptions that get missed by the Events and Logs.
			catch (Exception ex)
			{
				ATSIIScanLogger.LogException("An Exception was thrown while processing the userEvent for ReceiverPaperRefls", ex);
			}
		}
		#endregion

		#region COMMUNICATION UTILITIES
        // Structure used to unmarshal the note This structure was defined based on the comvierter from managed to unmanaged code
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        struct TPaperReflMeasured
		{
			/// <summary>
			/// Pack = 1 with sequential layout places the fields back to back with no padding,
			/// matching the byte order of the incoming message. Reordering or resizing any field
			/// shifts every later offset.
			/// </summary>
			public uint uiSize;
            /// <summary>
            /// Exactly 31 reflectance values are read inline. A different count would move the
            /// density, Lab and cal space fields that follow.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 31)]
			public double[] dRefls;
            public AlraLio.ColorEnumerations.ColorStructs.DENSITYSTRUCT tDensity;
			public AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD tLab;
			public AlraLio.ColorEnumerations.TMeasuredCalSpaceType MeasuredCalSpaceType;
		};

		private bool ReceivePaperRefls(byte[] bytes)
		{
			// With no target set, the message is rejected before any decoding takes place.
			if (m_PaperRefls == null)
			{
				return false;
			}
			MemoryStream ms = new MemoryStream(bytes);
			BinaryReader r = new BinaryReader(ms);

			TPaperReflMeasured tPaperReflMeasured;

			try
			{
				// Read in the paper reflectance data -- 
				tPaperReflMeasured = ((TPaperReflMeasured) ( AlraLio.Utility.Marshal.RawDeserializeEx( bytes, typeof(TPaperReflMeasured) )));
			}
			catch ( Exception ex )
			{
				ATSIIScanLogger.LogException("Exception while Deserializing Paper from Pattern Recognition", ex);
				throw;
			}

			// Get the REAL length of the data
			int length = System.Runtime.InteropServices.Marshal.SizeOf(tPaperReflMeasured);

			// A payload shorter than the marshalled size of TPaperReflMeasured is treated as an
			// incomplete message. Nothing is stored, yet the method still returns true.
			if (bytes.Length < length)
			{	// Data small... not complete message
				return true;
			}

			// Create a cdPaper
			ATSIICore.ColorData cdPaper = new ATSIICore.ColorData(tPaperReflMeasured.dRefls,
														   m_eIllumObs,
														   m_eDensityStatus,
														   MeasuredCalSpaceTypeUtility.GetCalSpaceType(tPaperReflMeasured.MeasuredCalSpaceType));

			// When the configuration does not ask for paper before the first patch, the decoded
			// data is discarded with a warning and false is returned.
			if (m_PaperRefls.UsePaperBeforeFirstPatch())
			{
				UpdateColorBarWithNewPaperRefls( cdPaper );
			}
			else
			{
				ATSIIScanLogger.LogWarning("Configuration Settings did not request PaperRefls before the first patch.  Instrument should not have broadcasted a USER_PAPER_REFL_MEASURED message!");
				return false;
			}

			return true;
		}
		#endregion

		#region PROTECTED METHODS
		protected void UpdateColorBarWithNewPaperRefls( ATSIICore.ColorData cdPaper )
		{
			ATSIIScanLogger.LogEvent("Received paper colordata from before Colorbar from the instrument/pattern recognition");
			if (m_PaperRefls != null)
			{
				m_PaperRefls.SetPaperColorDataFromBeforeColorBar( cdPaper );
			}
		}
		#endregion
	}
}
