/*
 * Lets the user edit a target through a numeric keypad dialog, either for a whole color or for one
 * ink key, and can also copy a best-match target into the spot target. Each edit reads the current
 * target through TarTolsLogic, works on a clone, and highlights the item while the dialog is open.
 * It then hands the result back to TarTolsLogic, which stores it and refreshes the application.
 * The methods return false and change nothing when the attribute is not editable, the target is
 * running to the OK sheet, or the dialog is cancelled.
 */
using System;
using Handheld;
using AlraLio.ColorEnumerations;
using ATSII;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.TargetTolerance;
using AlraLio.UI;
using System.Linq;
using ATSIICore.Targets;

namespace ATSII.TarTols
{
	public class TarTolsModifier
	{
		readonly ATSII.TarTols.Data.TarTolsLogic _logic;
		readonly IEditableTargetDeterminer editableTargetDeterminer;
        readonly INumericKeyPadShower _shower;
		/// <summary>
		/// Stores and deletes CustomTint1 key-specific targets, keyed by the job ID that
		/// _jobContainer supplies.
		/// </summary>
		readonly DBSpecificKeyTargetsDataSource _dbSpecificKeyTargetDataSource;
		readonly IJobInfoDB _jobContainer;

		public TarTolsModifier(ATSII.TarTols.Data.TarTolsLogic logic,
		                       IEditableTargetDeterminer editableTargetDeterminer,
		                       INumericKeyPadShower shower, DBSpecificKeyTargetsDataSource dbSpecificKeyTargetDataSource, IJobInfoDB jobContainer)
		{
			_logic = logic;
			this.editableTargetDeterminer = editableTargetDeterminer;
			_shower = shower;
			_dbSpecificKeyTargetDataSource = dbSpecificKeyTargetDataSource;
			_jobContainer = jobContainer;
		}

		/// <summary>
		/// Returns true only after the new value has been passed to the logic; false means nothing
		/// was stored.
		/// </summary>
		public virtual bool Modify(string colorName, string colorGroupName, EAttributeType eAttr,
		                           IHighlightable highlight, EStandardType standardType, DeviceMeasurementCondition measCond)
		{
			if (!IsTargetEditable(eAttr, standardType))
			{
				return false;
			}

			TarTol tarTol = _logic.GetTarTolForCurrentSide(colorName, eAttr);
			if (tarTol.RunningToOKSheet)
			{
				return false;
			}
			// Edits a clone that is narrowed to measCond, so a cancelled dialog leaves the job's
			// target untouched.
			TarTolData tarTolData = tarTol.GetTarTolDataClone().ForMeasCondition(measCond);
			highlight.Highlight = true;
			try
			{
				double target = tarTolData.Target;
				// Formats with the "N" specifier; for example, with two digits, 1.5 is shown as
				// "1.50".
				string origValue = target.ToString("N" + ATSIIConstants.NUM_SIG_DIGITS);
				NumbericKeyPadShowerResult showerResult = _shower.ShowDialog(origValue);
				if (!showerResult.HasResult)
				{
					return false;
				}
				tarTolData.Target = showerResult.Result;

				// A new whole-color target removes every key-specific override, both in the
				// database and on a retarget object, before the update runs.
				ClearSpecificKeyTargets(colorName, colorGroupName, tarTol);
			}
			finally
			{
				// Clears the highlight even if the dialog throws, and before the update on the
				// next lines runs.
				highlight.Highlight = false;
			}

			_logic.UpdateApplicationTarTolDataValueForCurrentSide(colorName, colorGroupName, eAttr, tarTolData);
			return true;
		}
		
		void ClearSpecificKeyTargets(string colorName, string colorGroupName, TarTol tarTol)
		{
			// Always deletes the CustomTint1 rows, whatever eAttr was edited.
			_dbSpecificKeyTargetDataSource.DeleteAllSpecificKeyTargetsForColor(colorName, colorGroupName, _jobContainer.GetJobID(),
			                                                                   EAttributeType.CustomTint1);
			if (tarTol is TarTolRetarget)
			{
				(tarTol as TarTolRetarget).ClearSpecificKeyTargets();
			}
		}
		
		public virtual bool ModifyTarTolForInkKey(string colorName, string colorGroupName, EAttributeType eAttr, IHighlightable highlight,
		                                          EStandardType standardType, DeviceMeasurementCondition measCond, int keyNumber)
		{
			if (!IsTargetEditable(eAttr, standardType))
			{
				return false;
			}
			TarTolRetarget tarTol =  _logic.GetTarTolForCurrentSide(colorName, eAttr) as TarTolRetarget;
			if (tarTol == null)
			{
				return false;
			}
			// This clone is never edited; it re-stores the color's current target, while the key
			// value goes to the live retarget and the database.
			TarTolData tarTolData = tarTol.GetTarTolDataClone().ForMeasCondition(measCond);
			highlight.Highlight = true;
			try
			{
				// The dialog opens with the key's own target for measCond rather than the color's
				// target.
				string origValue = tarTol.GetTarget(keyNumber, measCond).ToString("N" + ATSIIConstants.NUM_SIG_DIGITS);
				NumbericKeyPadShowerResult showerResult = _shower.ShowDialog(origValue);
				if (!showerResult.HasResult)
				{
					return false;
				}
				// The key value is set on the in-memory retarget and then persisted for
				// CustomTint1 under the job ID.
				tarTol.SetSpecificKeyTarget(keyNumber, showerResult.Result);

				_dbSpecificKeyTargetDataSource.StoreSpecificKeyTarget(keyNumber, showerResult.Result, colorName, colorGroupName,
				                                                      _jobContainer.GetJobID(), EAttributeType.CustomTint1);
			}
			finally
			{
				highlight.Highlight = false;
			}

			_logic.UpdateApplicationTarTolDataValueForInkKeyForCurrentSide(colorName, colorGroupName, eAttr, tarTolData);
			return true;
		}
		
		public virtual bool ModifyTarTolForBestMatch(string colorName, string colorGroupName, EAttributeType eAttr, IHighlightable highlight,
		                                             EStandardType standardType, DeviceMeasurementCondition measCond)
		{
			// Only BESTFIT is accepted; any other attribute throws ArgumentException.
			if (eAttr != EAttributeType.BESTFIT)
				throw new ArgumentException("Invalid for attribute", "eAttr");

			TarTol tarTolBestMatch = _logic.GetTarTolForCurrentSide(colorName, EAttributeType.BESTFIT);
			TarTol tarTolSpot = _logic.GetTarTolForCurrentSide(colorName, EAttributeType.CustomTint1);
			if (tarTolSpot.RunningToOKSheet)
			{
				return false;
			}

			TarTolData tarTolData = tarTolSpot.GetTarTolDataClone().ForMeasCondition(measCond);
			// Only the target is copied from the best match; the spot target's tolerances stay as
			// they were in the clone.
			tarTolData.Target = tarTolBestMatch.TarTolDataForMeasurementCondition(measCond).Target;

			_logic.UpdateApplicationTarTolDataValueForCurrentSide(colorName, colorGroupName, EAttributeType.CustomTint1, tarTolData);
			return true;
		}

		bool IsTargetEditable(EAttributeType eAttr, EStandardType standardType)
		{
			// The listed types are never editable, even when the determiner returns them for the
			// standard type.
			return !AttributeTracker.IsDeltaEAttributeType(eAttr)
				&& eAttr != EAttributeType.PROCESS
				&& eAttr != EAttributeType.BESTFIT
				&& eAttr != EAttributeType.BlackControlBar
				&& eAttr != EAttributeType.GammaBasedTrapping
				&& editableTargetDeterminer.GetEditableTargets(standardType).Contains(eAttr);
		}
	}
}
