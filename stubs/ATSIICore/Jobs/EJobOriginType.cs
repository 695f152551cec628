// Replacement for the maker's ATSIICore.Jobs.EJobOriginType, written from this program's calls.
namespace ATSIICore.Jobs
{
    /// <summary>
    /// Where a job came from: made here, from a template made on this device, imported (a job
    /// file), a control strip job, or a duplicator job. Normal and JOB_ORIGIN_NORMAL are one value.
    /// </summary>
    public enum EJobOriginType
    {
        None = 0,
        Normal = 1,
        JOB_ORIGIN_NORMAL = Normal,
        LocalJob = 2,
        TemplateWasCreatedOnLocalDevice = 3,
        Import = 4,
        CONTROL_STRIP = 5,
        EOT_Duplicator = 6,
    }
}
