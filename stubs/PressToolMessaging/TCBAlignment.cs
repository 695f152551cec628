// Replacement for the maker's PressToolMessaging.TCBAlignment, written from this program's calls.
using System.Runtime.InteropServices;

namespace PressToolMessaging
{
    /// <summary>
    /// The colour bar alignment pattern recognition found (a ColorBar.EAlignment value).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TCBAlignment
    {
        public int iCBAlignment;
    }
}
