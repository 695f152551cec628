namespace ATSII.JobLoading.CCJ
{
    /// <summary>
    /// How a colour-certification job works out dot gain: from densities, or as the spot colour
    /// tone value from colour.
    /// </summary>
    public enum CCJDGType
    {
        Density,
        SpotColorToneValue,
    }
}
