using System.Collections;
using System.Collections.Generic;
using ATSII.ZoneCalculationEngine;
using ATSIICore;

namespace ATSII.TarTols.Data
{
	/// <summary>
	/// Gathers the tone values (CTV) the attribute generators calculated, zone by zone, for the
	/// output files.
	/// </summary>
	public static class CTVDataGatherer
	{
		/// <summary>
		/// One row per zone with a calculated tone value: colour name, colour group name, tint
		/// percent, zone, tone value. Zones without a value (duds) are left out.
		/// </summary>
		public static List<object[]> GatherCTVZoneData(ArrayList attributeGeneratorsTrackerCollection)
		{
			List<object[]> ctvForZones = new List<object[]>();
			if (attributeGeneratorsTrackerCollection == null)
			{
				return ctvForZones;
			}
			foreach (AttributeGeneratorTrackerCollectionItem item in attributeGeneratorsTrackerCollection)
			{
				EAttributeType eAttributeType = item.GetAttributeType();
				if (eAttributeType != EAttributeType.CTV && eAttributeType != EAttributeType.CTV_G7)
				{
					continue;
				}
				IAttributeGenerator generator = item.GetAttributeGenerator();
				string colorName = generator.ColorContainer.GetColorName();
				string colorGroupName = generator.ColorContainer.GetColorGroupName();
				int iTintPercent = generator.TPatchSignature.ITintPercent1;
				foreach (object attribute in generator.Attributes.Values)
				{
					CalculatedAttribute calculatedAttribute = attribute as CalculatedAttribute;
					if (calculatedAttribute == null || calculatedAttribute.ActualValues == null || calculatedAttribute.ActualValues.Length == 0)
					{
						continue;
					}
					ctvForZones.Add(new object[] { colorName, colorGroupName, iTintPercent, calculatedAttribute.Zone, calculatedAttribute.ActualValues[0] });
				}
			}
			return ctvForZones;
		}
	}
}
