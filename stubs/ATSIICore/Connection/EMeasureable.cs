// Replacement for the maker's ATSIICore.Connection.EMeasureable, written from this program's calls.
namespace ATSIICore.Connection
{
    /// <summary>
    /// Whether the connected eXact can measure a job, and if not, why.
    /// </summary>
    public enum EMeasureable
    {
        MeasureableOkay,
        MeasureableNoConnection,
        MeasureableToolIncorrectForJob,
        MeasureableFilterIncorrectForJob,
        SideIncorrectForJob,
        SideIncorrectForJob0,
    }
}
