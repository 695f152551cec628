using System;
using ATSIICore;
using TargetTolerance = ATSIICore.TargetTolerance;

namespace ATSII.Graphs
{
	/// <summary>
	/// Encapsulates the graph values.
	/// </summary>
	public struct TGraphValue
	{
		/// <summary>
		/// Values of the graph.
		/// </summary>
		public double[] dValues;

		/// <summary>
		/// Delta values of the graph.
		/// </summary>
		public double[] dDiffValues;

		/// <summary>
		/// Tolerance status per value, taken as given from the caller.
		/// </summary>
		public TargetTolerance.EToleranceStatus[] eToleranceStatuses;

		/// <summary>
		/// If true, those are not readings but placeholders that are 'grayed out'.
		/// </summary>
		public bool bDud;

		/// <summary>
		/// Defaults to false, so a default-constructed struct reports empty; only the full
		/// constructor marks it non-empty.
		/// </summary>
		private readonly bool bNotEmpty;

		public TGraphValue(double[] dvalues, double[] diffValues, TargetTolerance.EToleranceStatus[] tolerances, bool Dud)
		{
			// This array is replaced two lines below by the passed tolerances, which may be null.
			eToleranceStatuses = new TargetTolerance.EToleranceStatus[4];
			dValues = dvalues;
			dDiffValues = diffValues;
			eToleranceStatuses = tolerances;
			bDud = Dud;
			bNotEmpty = true;
		}

		public Boolean IsEmpty() { return !bNotEmpty; }
	}
}
