using System.Collections.Generic;
using System.Windows.Forms;
using ATSIICore.TargetTolerance;
using ATSIICore;

namespace ATSII.TarTols.Data
{
	/// <summary>
	/// StoreTarTolAndUpdateJob takes a side flag; the other methods act on the data already on the
	/// job.
	/// </summary>
	public interface ITarTolsLogic
	{
		/// <summary>
		/// Stores the TarTol on the job
		/// </summary>
		/// <param name="colorName">name of color to store</param>
		/// <param name="eAttr">attribute type to store TarTol into</param>
		/// <param name="sheetSideFront">illum obs of the TarTol</param>
		/// <param name="ttdList">actual TarTol to store</param>
		void StoreTarTolAndUpdateJob(string colorName, string colorGroupName, EAttributeType eAttr, bool sheetSideFront, List<TarTolData> ttdList);

		void UpdateTargetsToolBar();

		/// <summary>
		/// Resets the stored target and tolerance data for one side.
		/// </summary>
		void ResetSideForTVF(bool sheetSideFront);
		/// <summary>
		/// Takes whats on the job and update the Targets tab with new tartol info
		/// </summary>
		void UpdateUIGraphs();

		void WriteCLFFile();

		/// <summary>
		/// Clears specific (key) targets and readings from colorName and attributes by group
		/// </summary>
		/// <param name="colorName">Target to clear</param>
		/// <param name="colorGroupName">Color group for this target</param>
		void ClearSpecificKeyTargets(string colorName, string colorGroupName);
	}
}
