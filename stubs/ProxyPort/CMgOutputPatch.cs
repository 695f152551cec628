// Replacement for the maker's ProxyPort.CMgOutputPatch, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// A patch of a profiling chart: the device colour printed (SrcData) and what was measured on
    /// it (DstData).
    /// </summary>
    public class CMgOutputPatch
    {
        public CMgOutputPatch(mgColor srcData)
        {
            SrcData = srcData;
        }

        public mgColor SrcData { get; private set; }

        public mgPatchData DstData { get; set; }
    }
}
