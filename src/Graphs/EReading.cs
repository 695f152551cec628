namespace ATSII.Graphs
{
    /// <summary>
    /// Where a gray balance graph value keeps a reading: index 0 holds the range of the C, M, Y
    /// density differences, the cyan difference follows it.
    /// </summary>
    public enum EReading
    {
        CYAN = 1,
    }
}
