using System;
using ATSIICore;
using ColorBar;
using AlraLio.ColorEnumerations;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
	/// <summary>
	/// This class serves as an interface for all brightness traits.
	/// It provides basic behavior that all brightness traits have.
	/// </summary>
	public class AttributeTraitBrightness : AttributeTrait
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="ePatchType"></param>
		/// <param name="eDensityStatus"></param>
		/// <param name="eIlluminantObserver"></param>
		public AttributeTraitBrightness(EPatchType ePatchType, EDensityStatus eDensityStatus, EIllumObs eIlluminantObserver, DeviceMeasurementCondition measCond)
			: base(ePatchType, eDensityStatus, eIlluminantObserver, measCond)
		{
			m_Type = EAttributeType.Brightness;
		}

		/// <summary>
		/// returns an array holding the brightness of the patch
		/// </summary>
		/// <param name="qualifiedPatch"></param>
		/// <returns></returns>
		protected override double[] Calculate(PatchMeasured qualifiedPatch, bool bAllElementsAdded, bool isDud)
		{

			// Duds return null; the base caller discards the result and records a NullAttribute.
			if (isDud)
			{
				return null;
			}
			if (qualifiedPatch == null)
			{
				throw new ArgumentNullException();
			}
			// Single-element result, so tolerance grading and the difference step only ever look
			// at index 0.
			return new double[] { m_ColorCalculator.GetBrightness(qualifiedPatch.MeasuredColorData) };
		}
	}
}
