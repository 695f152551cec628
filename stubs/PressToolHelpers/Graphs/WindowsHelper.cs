// Replacement for the maker's PressToolHelpers.Graphs.WindowsHelper, written from this program's calls.
using System;

namespace PressToolHelpers.Graphs
{
    public static class WindowsHelper
    {
        public static bool Is64BitOperatingSystem()
        {
            return Environment.Is64BitOperatingSystem;
        }
    }
}
