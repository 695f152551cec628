using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSII.Measurement.ZoneControl.JobSettings;

namespace ATSII.Measurement.ZoneControl.PatternRecognition
{
	/// <summary>
	/// taskIndex selects which of the expected patch groups is compared with the scan data.
	/// </summary>
	internal interface IAlignmentEvaluator
	{
		/// <summary>
		/// Test pattern recognition is turned off: good data but could be
		/// misaligned.
		/// Found pattern: good data and aligned
		/// Not found: failure condition.
		/// 
		/// The expected number of patches matching is also a failure condition.
		/// </summary>
		/// <param name="taskIndex">the index for the patches we should expect</param>
		/// <param name="expectedPatches">The expected patch groups for the current
		/// task progression.</param>
		/// <param name="scanData">The recognized patches</param>
		/// <param name="illumObs">The locator-dependent illum-obs variable</param>
		/// <returns></returns>
		PatternRecognitionResult PerformRecognition(int taskIndex, ExpectedPatches expectedPatches, IList<TExactPatchMeasurement> scanData, EIllumObs illumObs);
	}
}
