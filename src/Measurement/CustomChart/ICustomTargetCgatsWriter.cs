using AlraLio.ColorEnumerations;

namespace ATSII.Measurement.CustomChart
{
    /// <summary>
    /// The file is written in CGATS format; writeSpectral chooses whether spectral data goes into
    /// it as well as the measured patches.
    /// </summary>
    public interface ICustomTargetCgatsWriter
    {
        /// <summary>
        /// Write the custom measurement results to a cgats file
        /// </summary>
        /// <param name="targetName">The name of the target that was measured</param>
        /// <param name="eMeasCondition">The measurement condition for the custom target</param>
        /// <param name="measurementIterator">Returned list of measurements to write to disk</param>
        /// <param name="writeSpectral">Should spectral data be written to the CGATS file</param>
        /// <returns>The fully qualified file path of the file</returns>
        string Write(string targetName, DeviceMeasurementCondition eMeasCondition, MeasuredPatchIterator measurementIterator, bool writeSpectral);
    }
}
