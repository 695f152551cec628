using ATSIICore.Sheets;
using ATSIICore.TargetTolerance;
using ATSIICore.WideTolerance;
using System;

namespace ATSII.WideTolerance 
{
    /// <summary>
    /// Updates the IWideToleranceMode used in a TargetTolerance
    /// based on a JobSheet, change.
    /// </summary>
    public class WideToleranceUpdater
    {
        private ICurrentJobSheetSide m_currentSheetSide;
        private IWideToleranceMode m_toleranceModeFront;
        private IWideToleranceMode m_toleranceModeBack;
        private bool m_bInitialized;

        public WideToleranceUpdater()
        {
            m_bInitialized = false;
        }

        /// <summary>
        /// The back mode may be null for single-sided sheets; the failure then only appears when
        /// the back side is updated.
        /// </summary>
        public void ReInit(ICurrentJobSheetSide currentSheetSide, IWideToleranceMode modeFront, IWideToleranceMode modeBack)
        {
            if (currentSheetSide == null)
            {
                throw new ArgumentNullException("currentSheetSide");
            }

            if (modeFront == null)
            {
                throw new ArgumentNullException("modeFront");
            }

            m_bInitialized = true;
			m_currentSheetSide = currentSheetSide;
			m_toleranceModeFront = modeFront;
			m_toleranceModeBack = modeBack;
        }
        
        /// <summary>
        /// Sets the WideToleranceMode in all the target tolerances
        /// </summary>
        /// <param name="eSheetState">
        ///  determines how the target tolerances will be defined.
        /// </param>
		public void SetSheetChange(ESheetState eSheetState)
		{
			if (!m_bInitialized)
			{
				throw new System.ApplicationException("WideToleranceUpdater was not Initialized.");
			}

			// Only the wide-normal state turns wide tolerance on; every other state turns it off.
			if (ESheetState.eSheetState_WideToleranceNormal == eSheetState)
			{
				UpdateWideToleranceModes(true);
				return;
			}

			UpdateWideToleranceModes(false);
		}

		/// <summary>
		///  Updates the Tolerance target modes for the tolerance targets
		///  applicable to the jobs current sheet state.
		/// </summary>
		/// <param name="bIsWide">
		///  The new mode. 
		/// </param>
        private void UpdateWideToleranceModes(bool bIsWide)
        {
            // Only the side current at call time is changed; the other side keeps its mode.
            if (m_currentSheetSide.IsSheetFront() == true)
            {
                m_toleranceModeFront.SetWideToleranceMode(bIsWide);
                return;
            }

            // Reached only on the back side, so a null back mode is fine while the front is
            // current.
            if (m_toleranceModeBack == null)
            {
                throw new System.ApplicationException("Attempting to update a ToleranceMode for the back of a sheet where the back ToleranceMode was not initialized");
            }

            m_toleranceModeBack.SetWideToleranceMode(bIsWide);
        }
    }
}
