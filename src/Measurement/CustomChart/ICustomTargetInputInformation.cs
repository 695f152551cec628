/*
 * Read-only description of a custom target: name, profile parameters, patch count, width and
 * height, mapping and spectral-output flags, and patches keyed by an integer.
 */
using System.Collections.Generic;

namespace ATSII.Measurement.CustomChart
{
    public interface ICustomTargetInputInformation
    {
        string TargetName { get; }
        TProfileParameters ProfileParams { get; }
        int NumberOfPatches { get; }
        double TargetWidth { get; }
        double TargetHeight { get; }
        bool HasCustomMapping { get; }
        Dictionary<int,CustomTargetPatch> CustomTargetPatches { get; }
        bool OutputSpectralData { get; }
    }
}
