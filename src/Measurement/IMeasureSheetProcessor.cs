/*
 * Measures a sheet, with listeners for abort, finish and post-measurement plus verifier handlers.
 * SetRecognitionScan chooses whether MeasureSheet is a recognition scan.
 */
namespace ATSII.Measurement
{
	public interface IMeasureSheetProcessor
	{
		void SubscribeAbort(MeasurementAbortDelegate listener);
		void SubscribeFinished(MeasurementFinishedDelegate listener);
		void SubscribePostMeasurement(PostMeasurementDelegate listener);
		event PostMeasurementVerifierDelegate MeasurementVerifiers;
		void SetRecognitionScan(bool isRecognitionScan);
		void MeasureSheet();
	}
}
