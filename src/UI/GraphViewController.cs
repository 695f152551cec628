namespace ATSII.UI
{
	using System.Collections;
	using System.Collections.Generic;
	using ATSIICore.Jobs;
	using AlraLio.Utility;

	/// <summary>
	/// Controls the GraphViews displaying the job data.
	/// </summary>
	public class GraphViewController : IGraphViewController
	{
		//---------------
		// Attributes
		//---------------
		private readonly IPnlGraphViews _graphViews;

		private readonly IJobAttributeTypesAndTints _jobAttributeTypesAndTints;

		private readonly ATSIICore.IDeltaEParameters _deltaEParameters;

		private readonly ATSIICore.IShowableAttributes _showableAttributes;

		private readonly IJobInfo _jobInfo;

		//---------------
		// Fields
		//---------------

		private EGraphView[] _moreViews;

		//---------------
		// Constructor
		//---------------
		public GraphViewController(IJobLoaded jobLoaded, IJobInfo jobInfo, IPnlGraphViews graphViews, IJobAttributeTypesAndTints jobAttributeTypesAndTints, ATSIICore.IDeltaEParameters deltaEParameters, ATSIICore.IShowableAttributes showableAttributes)
		{
			_jobInfo = jobInfo;
			_graphViews = graphViews;
			_jobAttributeTypesAndTints = jobAttributeTypesAndTints;
			_deltaEParameters = deltaEParameters;
			_showableAttributes = showableAttributes;

			//Register for Load Events
			jobLoaded.JobLoadedEvent += UpdateGraphViews;

			//Call to refresh the GraphViews when constructed
			UpdateGraphViews();
		}

		//---------------
		// Properties
		//---------------
		/// <summary>
		/// The more graph views adapted for the current job.
		/// </summary>
		public EGraphView[] MoreViewCollection
		{
			get
			{
				return _moreViews;
			}
		}

		//---------------
		// Methods
		//---------------
		public static readonly EGraphView[] _g7MoreList = { EGraphView.TrappingMore, EGraphView.HueError, EGraphView.Grayness, EGraphView.DeltaE, EGraphView.Paper, EGraphView.PrintContrast, EGraphView.CTV, EGraphView.DotGain };
		public static readonly EGraphView[] _defaultMoreList = { EGraphView.BestMatch, EGraphView.HueError, EGraphView.Grayness, EGraphView.DeltaE, EGraphView.Paper, EGraphView.GrayBalance, EGraphView.PrintContrast };

		//---Private methods---
		private void UpdateGraphViews()
		{
			//Check if a job is not loaded, all GraphViews should be hidden and not available.
			if (_jobInfo.GetJobID() == 0)
			{
				//Removed all the graphs from the graphViews display
				_graphViews.SetView(ATSIICore.Targets.EStandardType.Other);
				// With no job the More list is empty, never null, so callers can iterate it
				// without a check.
				_moreViews = new EGraphView[0];
				return;
			}

			if (_jobInfo.CurrentSideStandardType == ATSIICore.Targets.EStandardType.G7)
			{
				_graphViews.SetView(ATSIICore.Targets.EStandardType.G7);
				// Only the G7 standard type picks the G7 list; every other standard type uses the
				// default list.
				_moreViews = GetFilteredGraphViews(_g7MoreList, _deltaEParameters.GetDefaultDeltaECalculation());
			}
			else
			{
				_graphViews.SetView(ATSIICore.Targets.EStandardType.Other);
				_moreViews = GetFilteredGraphViews(_defaultMoreList, _deltaEParameters.GetDefaultDeltaECalculation());
			}
		}

		/// <summary>
		/// Filters the given graph view collection to only return the
		/// graph views that are acceptable for the current job.
		/// </summary>
		/// <param name="unfilteredGraphViewList">The collection of graph views to filter.</param>
		/// <param name="deltaECalculation">The type of DeltaE calculation being used.</param>
		/// <returns>An array of the EGraphViews that are valid for the current job.</returns>
		private EGraphView[] GetFilteredGraphViews(IEnumerable<EGraphView> unfilteredGraphViewList, ATSIICore.EDeltaECalculation deltaECalculation)
		{
			List<ATSIICore.EAttributeType> jobAttributeTypes = new List<ATSIICore.EAttributeType>();
			// The job's types are copied once per refresh, so the same snapshot is used for every
			// view in the loop.
			jobAttributeTypes.AddRange(_jobAttributeTypesAndTints.JobAttributeTypes);

			bool hasPaperPatch = this._jobAttributeTypesAndTints.HasPaperPatch;

			bool hasHueError = this._jobAttributeTypesAndTints.HasHueErrorCalculation;

			ArrayList outputList = new ArrayList();
			foreach (EGraphView graphView in unfilteredGraphViewList)
			{
				// Views that fail the check are dropped rather than disabled.
				if (IsGraphViewAvailableForJob(graphView, jobAttributeTypes, deltaECalculation, hasPaperPatch, hasHueError))
				{
					outputList.Add(graphView);
				}
			}

			// The ArrayList is typed as EGraphView for the array conversion; an empty result gives
			// an empty array.
			return (EGraphView[])outputList.ToArray(typeof(EGraphView));
		}

		/// <summary>
		/// Method for determining if a GraphView is available for the current job.
		/// </summary>
		/// <param name="graphView">The Graph view being checked for being available.</param>
		/// <param name="jobAttributeTypes">The attributes for the current job.</param>
		/// <param name="deltaECalculation">The current deltaE calculation method.</param>
		/// <param name="hasPaperPatch">Determines if the Paper Patch is available or not.</param>
		/// <param name="hasHueError">Determines if the current job allows HueError calculation or not.</param>
		/// <returns>True if the given EGraphView is available with the passed in parameters, false otherwise.</returns>
		private bool IsGraphViewAvailableForJob(EGraphView graphView, ICollection<ATSIICore.EAttributeType> jobAttributeTypes, ATSIICore.EDeltaECalculation deltaECalculation, bool hasPaperPatch, bool hasHueError)
		{
			//If we dont have a paper patch, then dont show paper
			if (graphView == EGraphView.Paper && hasPaperPatch == false)
			{
				return false;
			}

			//If we dont have hue error data, then dont show hue error
			if (graphView == EGraphView.HueError && hasHueError == false)
			{
				return false;
			}

			// A view is offered when the job has any one of its attribute types, not all of them.
			// For example, G7_Full needs only one of DotGainFullG7 and G7Indicators.
			ATSIICore.EAttributeType[] attributeTypes = GraphSetTypeUIUtility.GetAttributeTypesForGraphView(graphView, deltaECalculation, _showableAttributes);

			foreach (ATSIICore.EAttributeType attributeType in attributeTypes)
			{
				if (jobAttributeTypes.Contains(attributeType))
				{
					return true;
				}
			}

			return false;
		}
	}
}
