// Replacement for the maker's PressToolMessaging.TLockPatch, written from this program's calls.
using System.Runtime.InteropServices;

namespace PressToolMessaging
{
    /// <summary>
    /// The lock patch pattern recognition found on a colour bar (0 or 1) and where it lay (mm).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TLockPatch
    {
        public uint uiCBNum;
        public uint uiLockPatchIndex;
        public double dXPos;
    }
}
