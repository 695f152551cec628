namespace ATSII.View.JobSetup
{
    /// <summary>
    /// Where jobs made outside the program come from, as PressTool.ini names it ([ExternalJobs]
    /// ExternalJobType): none, the Belrero link, a CIP4 (JDF) inbox or a ColorCert inbox.
    /// </summary>
    public enum EExternalJobType
    {
        Belrero,
        CIP4,
        ColorCert,
        None,
    }
}
