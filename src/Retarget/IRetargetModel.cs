using System;
using AlraLio.ColorContainer;
using ATSIICore;

namespace ATSII.Retarget
{
	/// <summary>
	/// InitializeModel must run before any query. The selection arrays are indexed by ink well, and
	/// GetStartInkWellUnit gives the well shown in the first box.
	/// </summary>
	public interface IRetargetModel
	{
		/// <summary>
		/// Initialize the model
		/// </summary>
		void InitializeModel();

		/// <summary>
		/// Save any model changes
		/// </summary>
		void SaveModelChanges();

		/// <summary>
		/// Retrieve an IColorContainer Array that contains the available ink wells.
		/// </summary>
		/// <returns>the available ink wells</returns>
		IColorContainer[] GetAvailableInkWells();

		/// <summary>
		/// Gets the ink well number associated with the first view box on the upper left hand corner.
		/// </summary>
		/// <returns>the ink well number associated with the first view box</returns>
		int GetStartInkWellUnit();

		/// <summary>
		/// Get the current sheet number
		/// </summary>
		/// <returns>The sheet number</returns>
		int GetCurrentSheetNumber();

		/// <summary>
		/// Set the selection state of the ink well.
		/// </summary>
		/// <param name="iInkWellNumber">- the ink well number</param>
		/// <param name="bSelected">the selection state</param>
		void SetSelectedInkWell(int iInkWellNumber, bool bSelected);

		/// <summary>
		/// Select all of the ink wells.
		/// </summary>
		void SelectAllInkWells();

		/// <summary>
		/// Get an array containing the selected ink wells where the selected ink wells are
		/// marked true and the unselected ink wells are marked false.
		/// </summary>
		/// <returns>the array of selected ink wells</returns>
		bool[] GetSelectedInkWells();

		/// <summary>
		/// Check to see if the given ink well is selected or not
		/// </summary>
		/// <param name="iInkWellNumber">ink well number</param>
		/// <returns>true if the ink well is selected, false if not</returns>
		bool IsInkWellSelected(int iInkWellNumber);

		/// <summary>
		/// Check to see if any ink wells are selected
		/// </summary>
		/// <returns>true if any of the ink wells are selected, false otherwise</returns>
		bool AreAnyInkWellsSelected();

		/// <summary>
		/// Check to see if all ink wells are selected
		/// </summary>
		/// <returns>true if all the ink wells are selected, false otherwise</returns>
		bool AreAllInkWellsSelected();

		/// <summary>
		/// returns if TVF is shown on After Scan
		/// </summary>
		/// <returns></returns>
		bool GetIsTVFOnAfterScan();
	}
}
