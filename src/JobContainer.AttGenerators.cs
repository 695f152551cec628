using System.Collections;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Sheets;
using ATSII.ZoneCalculationEngine;

namespace ATSII
{
    public partial class JobContainer
    {
        /// <summary>
        /// Undoes what CreateAllAttributeTraitsAndAttributeGenerators hooked up for each generator
        /// of the collection: the job's sheets model stops sending it resets, zones and finished
        /// measurements, and the out-of-tolerance tracker stops hearing from it. The collection
        /// itself is left as it is (the next create clears it).
        /// </summary>
        protected void UnLoadAttGeneratorsFor(ArrayList attributeGeneratorsTrackerCollection)
        {
            if (attributeGeneratorsTrackerCollection == null || Job == null)
            {
                return;
            }

            SheetsModel sheetsModel = Job.GetSheetsModelVisitor();
            foreach (AttributeGeneratorTrackerCollectionItem item in attributeGeneratorsTrackerCollection)
            {
                AttributeGenerator attributeGenerator = item == null ? null : item.GetAttributeGenerator() as AttributeGenerator;
                if (attributeGenerator == null)
                {
                    continue;
                }

                if (sheetsModel != null)
                {
                    sheetsModel.eSheetsModelBroadcastResetDelegate -=
                        new SheetsModel.SheetsModelBroadcastResetDelegate(attributeGenerator.OnColorBarReset);
                    sheetsModel.eSheetsModelBroadcastZoneDelegate -=
                        new SheetsModel.SheetsModelBroadcastZoneDelegate(attributeGenerator.NewZoneEvent);
                    sheetsModel.MeasurementCompleteBroadcaster.eBroadcastMeasurementCompleteCalculation -=
                        new MeasurementCompleteBroadcaster.BroadcastMeasurementCompleteCalculationDelegate(attributeGenerator.MeasurementFinishedEvent);
                    sheetsModel.eSheetsModelBroadcastSheetChangedCompleteDelegate -=
                        new SheetsModel.SheetsModelBroadcastSheetChangedCompleteDelegate(attributeGenerator.MeasurementFinishedEvent);
                }

                if (m_outOfToleranceTracker != null)
                {
                    attributeGenerator.eAttributeOutofToleranceDetected -= m_outOfToleranceTracker.OutOfToleranceDetected;
                }
            }
        }
    }
}
