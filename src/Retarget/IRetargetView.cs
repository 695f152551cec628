using System.Windows.Forms;
using AlraLio.ColorContainer;
using AlraLio.Utility;

namespace ATSII.Retarget
{
	/// <summary>
	/// Raised with the well number and its new selection state.
	/// </summary>
	public delegate void InkWellSelectedDelegate(int iInkWellNumber, bool bSelected);
	public delegate void SaveViewDelegate();
	public delegate void AllInkWellSelectedDelegate();

	/// <summary>
	/// IRetargetView
	/// </summary>
	public  interface IRetargetView
	{
		/// <summary>
		///  Adds a listener for the request for the view,  thus showing the view so that
		/// the controller listens instead of associating the events with the private method show.
		/// 
		/// show will still be public just not private on the view
		/// </summary>
		/// <param name="listener"></param>
		void AddShowViewRequestedListener(GenericEventHandler listener);

		/// <summary>
		/// Show the view as a modal window
		/// </summary>
		/// <param name="owner"></param>
		void ShowViewAsDialog(IWin32Window owner);

		/// <summary>
		/// Show the view
		/// </summary>
		void ShowView();

		/// <summary>
		/// The dialog result
		/// </summary>
		DialogResult DialogResult{set;get;}

		/// <summary>
		/// Close the retarget view.
		/// </summary>
		void Close();

		/// <summary>
		/// Initialize the visible ink wells based on the available ink wells.
		/// </summary>
		/// <param name="inkDescriptors">IColorContainer array of ink wells</param>
		/// <param name="selectedInkWells">Selected ink wells bool array</param>
		/// <param name="iStartInkwellUnit">The starting ink unit to display.</param>
		void InitializeVisibleInkWells(IColorContainer[] inkDescriptors, bool[] selectedInkWells, int iStartInkwellUnit);

		/// <summary>
		/// Sets the callback delegate for when an ink well is selected.
		/// </summary>
		/// <param name="del">InkWellSelectedDelegate.</param>
		void AddInkWellSelectedListener(InkWellSelectedDelegate del);

		/// <summary>
		/// Sets the callback delegate for when all ink wells are selected.
		/// </summary>
		/// <param name="del">AllInkWellSelectedDelegate</param>
		void AddAllInkWellSelectedListener(AllInkWellSelectedDelegate del);

		/// <summary>
		/// Sets the callback delegate for when the view is saved.
		/// </summary>
		/// <param name="del">SaveViewDelegate</param>
		void AddSaveViewListener(SaveViewDelegate del);

		/// <summary>
		/// Set the enabled status of the Select All Ink Wells button
		/// </summary>
		/// <param name="bEnabled">enabled status - True or False</param>
		void SetSelectAllInkWellsButtonEnabled(bool bEnabled);

		/// <summary>
		/// Set the enabled status of the OK button
		/// </summary>
		/// <param name="bEnabled">enabled status - True or failse</param>
		void SetOKButtonEnabled(bool bEnabled);

		/// <summary>
		/// Set the selection state of the ink well indicated by iInkWellNumber.
		/// </summary>
		/// <param name="iInkWellNumber">ink well number</param>
		/// <param name="bSelect">state of expected selection</param>
		void SelectInkWell(int iInkWellNumber, bool bSelect);

		/// <summary>
		/// Set the Instructions text area label
		/// </summary>
		/// <param name="strInstructionsText"></param>
		void SetInstructionsText(string strInstructionsText);
	}
}
