/*
 * Listening starts for a given density status and ends with StopListening; meanwhile
 * UpdateDensities signals new Densities and HandheldError reports failures.
 */
using AlraLio.Utility;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement.CustomChart.Edit
{
    public interface ICustomChartEditorHandheldModel
    {
        void StartListening(EDensityStatus densityStatus);
        void StopListening();
        DENSITYSTRUCT Densities { get; }
        event GenericEventHandler UpdateDensities;
        event GenericErrorEventHandler HandheldError;
    }
}
