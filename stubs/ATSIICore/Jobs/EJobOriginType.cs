// P4: a replacement for the maker's type, written from this program's calls (skeleton; P4 fills it in).
namespace ATSIICore.Jobs
{
    public enum EJobOriginType
    {
        CONTROL_STRIP,
        EOT_Duplicator,
        Import,
        JOB_ORIGIN_NORMAL,
        LocalJob,
        None,
        Normal,
        TemplateWasCreatedOnLocalDevice,
    }
}
