// Replacement for the maker's ProxyPort.mgPatchData, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// The measured (or computed) values of one patch, and what kind they are.
    /// </summary>
    public struct mgPatchData
    {
        public mgPatchType type;
        public mgPatchValues vals;
    }
}
