/*
 * Applies an edited target and tolerance value to the job on the sheet side now selected, then
 * brings the rest of the application in line with it. A caller passes the new value;
 * StoreTarTolAndUpdateJob writes it into the job's in-memory targets and through a data source.
 * The public update methods then reload the targets toolbar, reset the TVF side, refresh the
 * graphs, write the CLF file and, when the post-scan option is on, write a TVF file. Every
 * dependency is supplied through the constructor except the error shower, which SetShower
 * supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ATSIICore.TargetTolerance;
using AlraLio.ColorEnumerations;
using ATSIICore.Jobs;
using ATSIICore.OutputGenerator;
using ATSII.UI;
using GenericGUI;
using ATSIICore;
using Handheld;

namespace ATSII.TarTols.Data
{
	public class TarTolsLogic : ITarTolsLogic, ITarTolsCurrentSideLogic
	{
		readonly JobContainer _jobContainer;
	    readonly IPostScanOptions _postScanOptions;
		readonly TarTolDataSourceFactory _tarTolDataSourceFactory;
		readonly IToolBarTargetsController _toolBarTargetsController;
		/// <summary>
		/// Stays null until SetShower is called; while it is null, WriteCLFFile rethrows write
		/// errors instead of showing them.
		/// </summary>
		Shower _shower;

		/// <summary>
		/// Leaves every dependency null, so any shown member that reads a field would dereference
		/// null on an instance built this way.
		/// </summary>
		public TarTolsLogic()
		{
		}
		
		public TarTolsLogic(JobContainer jobContainer, IPostScanOptions postScanOptions, TarTolDataSourceFactory tarTolDataSourceFactory,
		                    IToolBarTargetsController toolBarTargetsController)
		{
			_jobContainer = jobContainer;
			_postScanOptions = postScanOptions;
			_tarTolDataSourceFactory = tarTolDataSourceFactory;
			_toolBarTargetsController = toolBarTargetsController;
		}

		/// <summary>
		/// The sheet side is not passed in; it is whichever side the job definition currently
		/// resolves.
		/// </summary>
		public virtual TarTol GetTarTolForCurrentSide(string colorName, EAttributeType eAttr)
		{
			return _jobContainer.GetJobDefinition().GetTarTolsWrapper().GetTarTol(colorName, eAttr);
		}

		public virtual void UpdateApplicationTarTolDataValueForCurrentSide(string colorName, string colorGroupName,
		                                                                   EAttributeType eAttr, TarTolData ttd)
		{

			// The side is read once, so storing, the TVF reset and the TVF write all act on the
			// same side.
			bool bFront = _jobContainer.GetJobDefinition().IsSheetFront();

			// PutIntoList wraps the single value in a list; StoreTarTolAndUpdateJob then picks the
			// entry that matches the job's measurement condition.
			StoreTarTolAndUpdateJob(colorName, colorGroupName, eAttr, bFront, ttd.PutIntoList());

			// Runs after the store, so the toolbar, the TVF reset, the graphs and the CLF file all
			// see the new value.
			UpdateTargetsToolBar();
			ResetSideForTVF(bFront);
			UpdateUIGraphs();
			WriteCLFFile();
			WriteTVFChangeTargetFile(bFront);
		}

		public virtual void UpdateApplicationTarTolDataValueForInkKeyForCurrentSide(string colorName, string colorGroupName,
		                                                                            EAttributeType eAttr, TarTolData ttd)
		{

			bool bFront = _jobContainer.GetJobDefinition().IsSheetFront();

			StoreTarTolAndUpdateJob(colorName, colorGroupName, eAttr, bFront, ttd.PutIntoList());

			UpdateTargetsToolBar();
			ResetSideForTVF(bFront);
			UpdateUIGraphs();
			WriteCLFFile();
			
			// Unlike the whole-color update, the TVF file here is handled with the
			// SpecificKeyTargets activity instead of Tartols.
			if (!_postScanOptions.GetIsTVFOnAfterScan())
			{
				return;
			}

			_jobContainer.GetTVFFileHandler().Handle(ETVFStartActivity.SpecificKeyTargets, bFront);
		}

		public virtual void UpdateTargetsToolBar()
		{
			Job job = _jobContainer.GetJobDefinition();
			// A perfecting job has a separate target color map for each value of the side flag, so
			// the toolbar gets both maps.
			if (job.IsPerfecting())
			{
				_toolBarTargetsController.LoadTargets(job.GetTarTolsWrapper(),
				                                      (job as JobPerfecting).GetTargetColorMap(true),
				                                      (job as JobPerfecting).GetTargetColorMap(false));
			}
			else
			{
				_toolBarTargetsController.LoadTargets(job.GetTarTolsWrapper(), job.GetTargetColorMap());
			}
		}

		public virtual void StoreTarTolAndUpdateJob(string colorName, string colorGroupName, EAttributeType eAttr,
		                                            bool sheetSideFront, List<TarTolData> ttdList)
		{
			Job job = _jobContainer.GetJobDefinition();
			TarTolsWrapper tarTols = job.GetTarTolsWrapper();
			// The attribute type decides whether the job's colorimetric or its densitometric
			// measurement condition applies.
			var measCondition = MeasurementConditionUtility.GetMeasurementConditionForAttributeType(eAttr,
			                                                                                        job.ColorimetricMeasurementCondition,
			                                                                                        job.DensitometricMeasurementCondition);
			// First throws InvalidOperationException when no entry in the list has the chosen
			// condition.
			TarTolData ttd = ttdList.First(tt => tt.MeasurementCondition == measCondition);
			tarTols.UpdateExistingTarTol(colorName, eAttr, ttd.Target, ttd.ActionTolerance, ttd.ControlTolerance,
			                             sheetSideFront, measCondition);
			_tarTolDataSourceFactory.CreateCurrentTarTolDataSource(job.JobID).StoreTarTolData(ttdList, colorName, colorGroupName, eAttr);
		}

		public void ClearSpecificKeyTargets(string colorName, string colorGroupName)
		{
			Job job = _jobContainer.GetJobDefinition();
			TarTolsWrapper tarTols = job.GetTarTolsWrapper();
			// Returns before any database deletion when the color has no CustomTint1 target.
			if (!tarTols.HasTarTol(colorName, EAttributeType.CustomTint1))
				return;

			TarTol retarget = tarTols.GetTarTol(colorName, EAttributeType.CustomTint1);
			// Only a retarget object holds key-specific targets in memory; the database rows are
			// deleted for any CustomTint1 type.
			if (retarget is TarTolRetarget)
			{
				(retarget as TarTolRetarget).ClearSpecificKeyTargets();
			}

			var dbDataSourceFactory = new SpecificKeyTargetsDataSourceFactory();
			dbDataSourceFactory.BuildDBSpecificKeyTargetsDataSource().DeleteAllSpecificKeyTargetsForColor(colorName, colorGroupName,
			                                                                                              job.JobID, EAttributeType.CustomTint1);
		}

		public virtual void ResetSideForTVF(bool sheetSideFront)
		{
			_jobContainer.GetTVFFileHandler().ResetSide(sheetSideFront);
		}

		public virtual void UpdateUIGraphs()
		{
			GraphManager graphManager = _jobContainer.GraphManager;
			graphManager.ReCalculateAllGraphRanges();
			// When ReloadCurrent returns false, the recalculated ranges are pushed to the graphs
			// explicitly.
			if (!_jobContainer.SheetController.ReloadCurrent())
			{
				graphManager.UpdateAllGraphRanges();
			}
		}
		
		public virtual void WriteCLFFile()
		{
			try
			{
				_jobContainer.GetCLFFileWriterContainer().WriteCLFFileIfEnabled(_postScanOptions.LaunchCLCAfterTarTolChange(), true);
			}
			catch (Exception e)
			{
				// With no shower set, a bare throw rethrows the error with its original stack
				// trace.
				if (_shower == null)
					throw;
				
				_shower.PopupErrorMessageBoxAsync(e);
			}
		}

		void WriteTVFChangeTargetFile(bool bFront)
		{
			// When the post-scan TVF option is off, no TVF file is written.
			if (!_postScanOptions.GetIsTVFOnAfterScan())
			{
				return;
			}

			_jobContainer.GetTVFFileHandler().Handle(ETVFStartActivity.Tartols, bFront);
		}

		public void SetShower(Shower shower)
		{
			_shower = shower;
		}
	}
}
