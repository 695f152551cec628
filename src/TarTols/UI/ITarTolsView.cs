using System;
using System.Windows.Forms;
using AlraLio.ColorContainer;
using ColorBar;
using AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.UI;
using ATSIICore.WideTolerance;

namespace ATSII.TarTols.UI
{
    /// <summary>
    /// Represents all of the patches that are selected
    /// </summary>
    public delegate void PatchSelected(int iPatchIndex);

    /// <summary>
    /// Called when the close dialog is closed.
    /// </summary>
    public delegate void CloseButtonClickedDelegate();

    /// <summary>
    /// Called when an ink well is clicked
    /// </summary>
    public delegate void InkWellClickedDelegate(int iInkWellNumber, string strColorName, string strColorGroupName, bool bTop);

    /// <summary>
    /// View for showing a modal Target Tolerance Screen
    /// </summary>
    public interface ITarTolsView
    {
		/// <summary>
		/// Changes the front & back incrementally to allow for a global tartol to cover
		/// one or more inkwells
		/// </summary>
        event InkWellClickedDelegate eInkWellClicked;

		/// <summary>
		/// Handle a patch being picked in a dialog.
		/// </summary>
        event PatchSelected ePatchSelected;

		/// <summary>
		/// Called when the close button is clicked.
		/// </summary>
        event System.Action CloseButtonClicked;

        /// <summary>
        /// Called when OK button is clicked.
        /// </summary>
        event System.Action SaveButtonClicked;

		/// <summary>
		/// Get the tab page "control"
		/// </summary>
        ITabbedControl PnlTarTolData { get; }

		/// <summary>
		/// Set the wide tolerance read out visible or not
		/// </summary>
		/// <param name="bIsVisible"></param>
        void SetBackWideToleranceVisible(bool bIsVisible);
		
		/// <summary>
		/// Gets the front wide tolerance read out view
		/// </summary>
		/// <returns>WideToleranceView</returns>
		IWideToleranceView GetWideToleranceViewFront();
		
		/// <summary>
		/// Gets the back wide tolerance read out view
		/// </summary>
		/// <returns>WideToleranceView</returns>
		IWideToleranceView GetWideToleranceViewBack();

		/// <summary>
		/// Enables the color bar target details
		/// </summary>
		bool TargetDetailsEnabled { set;}

		/// <summary>
		/// Load the inks into the dialog
		/// </summary>
		/// <param name="iStartInkWellTop">where the dialog should start top numbering</param>
		/// <param name="inkDescriptorsTop">a collection of ink descriptors</param>
		/// <param name="iStartInkWellBottom">where the dialog should start bottom numbering</param>
		/// <param name="inkDescriptorsBottom">a collection of ink descriptors</param>
		void LoadInkWells(int iStartInkWellTop, IColorContainer[] inkDescriptorsTop, int iStartInkWellBottom, IColorContainer[] inkDescriptorsBottom );

		/// <summary>
		/// Unselect the all ink wells
		/// </summary>
		void UnSelectAllInkWells();

		/// <summary>
		/// Select the ink well
		/// </summary>
		/// <param name="iInkWellNumber">the ink well number</param>
		/// <param name="bTop">is the ink on the top of the color bar</param>
		void SelectInkWell(int iInkWellNumber, bool bTop);

        /// <summary>
        /// Load the color bar so that the dialog has all the patch information for selections.
        /// </summary>
        /// <param name="cbSegment">Color Bar Segment</param>
        /// <param name="inkWells">ink well interface</param>
        /// <param name="paperColor">paper</param>
        /// <param name="illumOBS">illum observer</param>
        /// <param name="densityStatus">density status</param>
        /// <param name="calSpaceType">cal space type</param>
        void LoadColorBar(ColorBarSegment cbSegment,InkWellsInterface inkWells,ColorData paperColor,EIllumObs illumOBS,EDensityStatus densityStatus, ECalSpaceType calSpaceType);

		/// <summary>
		///  Select a patch by its color bar index
		/// </summary>
		/// <param name="iIndex">the color bar index</param>
        void SelectPatchInColorBar(int iIndex);

		/// <summary>
		/// Takes the colour name and group name combined into a single string.
		/// </summary>
		void SetColorNameAndColorGroupName(string strColorNameGroupNameCombo);

		void Close();
    }
}
