namespace ATSII.ContinuousMeasurement
{
  /// <summary>
  /// The side of a perfecting sheet being measured.
  /// </summary>
  public enum EMeasurementSide
  {
    FRONT_SIDE,
  }
}
