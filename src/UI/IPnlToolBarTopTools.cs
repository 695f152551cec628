using System;
using AlraLio.ColorEnumerations;

namespace ATSII.UI
{
    /// <summary>
    /// Delegate for clicks.
    /// </summary>
    public delegate void ColorBarsPanelClickedDelegate();

    /// <summary>
    /// Interface dictating a Mocking interface for pnlToolbarTopTools
    /// </summary>
    public interface IPnlToolBarTopTools
    {
		/// <summary>
		/// Called when any panel has been clicked, which are represented by buttons.
		/// These will each switch to different options along the right half side of the
		/// color hub.
		/// </summary>
		event System.Action ColorBarsPanelClicked;

		/// <summary>
		/// Called when any panel has been clicked, which are represented by buttons.
		/// These will each switch to different options along the right half side of the
		/// color hub.
		/// </summary>
		event System.Action JobInfoPanelClicked;

		/// <summary>
		/// Called when any panel has been clicked, which are represented by buttons.
		/// These will each switch to different options along the right half side of the
		/// color hub.
		/// </summary>
		event System.Action PressAndInksPanelClicked;

		/// <summary>
		/// Called when any panel has been clicked, which are represented by buttons.
		/// These will each switch to different options along the right half side of the
		/// color hub.
		/// </summary>
		event System.Action SheetInfoPanelClicked;

		/// <summary>
		/// Called when any panel has been clicked, which are represented by buttons.
		/// These will each switch to different options along the right half side of the
		/// color hub.
		/// </summary>
		event System.Action TargetsPanelClicked;

		/// <summary>
		/// Sets the enable/disable state for the back or front
		/// </summary>
		bool PnlToolBarPressAndInksEnabled{ set;}

		/// <summary>
		/// Sets the enable/disable state for the measurement (front side) button
		/// </summary>
		bool PnlToolBarColorBarsEnabled{ set;}

		/// <summary>
		/// Sets the enable/disable state for the goal (back side) button
		/// </summary>
		bool PnlToolBarTargetsEnabled{ set;}

		
		/// <summary>
		/// Sets the enable/disable for the sheet info button
		/// </summary>
		bool PnlToolBarSheetInfoEnabled { set;}

		
		/// <summary>
		/// Sets the enable/disable for the job info button
		/// </summary>
		bool PnlToolBarJobInfoEnabled { set;}

		/// <summary>
		/// Set PressAndInks selected state
		/// </summary>
		bool PnlToolBarPressAndInksSelected{ set;}

		/// <summary>
		/// Set measurement (front side) is selected
		/// </summary>
		bool PnlToolBarColorBarsSelected{ set;}
		
        /// <summary>
        /// Set goal (back side) is selected
        /// </summary>
        bool PnlToolBarTargetsSelected { set;}

        /// <summary>
        /// Set the buttons selected state to sheet info
        /// </summary>
        bool PnlToolBarSheetInfoSelected { set;}

		
        /// <summary>
        /// Set the buttons selected state to Job Info
        /// </summary>
        bool PnlToolBarJobInfoSelected { set;}

        /// <summary>
        /// This method sets the color mapping icon on the toolbar to the specified UI condition.
        /// </summary>
        /// <param name="eCondition">DeviceMeasurementCondition</param>
        DeviceMeasurementCondition JobColorimetricMeasurementCondition { set;}

        /// <summary>
        /// This method sets the density mapping icon on the toolbar to the specified UI condition.
        /// </summary>
        /// <param name="eCondition">DeviceMeasurementCondition</param>
        DeviceMeasurementCondition JobDensitometricMeasurementCondition { set;}

		/// <summary>
		/// Notifies the toolbar that a measurement has begun.
		/// </summary>
		void OnMeasurementStarted();
    }
}
