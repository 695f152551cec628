namespace ATSII.ContinuousMeasurement
{
    /// <summary>
    /// The side of the sheet a measurement is of. Only the older misalignment detector test, which
    /// stays out of the build, names it.
    /// </summary>
    public enum EMeasurementSide
    {
        FRONT_SIDE,
    }
}
