// Replacement for the maker's ATSIICore.Standards.G7.EAverageCalculatedValueType, written from this program's calls.
namespace ATSIICore.Standards.G7
{
    /// <summary>
    /// What an average of calculated values holds: a value, or nothing to draw (no data, or a
    /// substrate patch whose average is not a scored value).
    /// </summary>
    public enum EAverageCalculatedValueType
    {
        eValue = 0,
        eNoValue = 1,
        eSubstrate = 2,
    }
}
