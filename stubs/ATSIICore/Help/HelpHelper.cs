// Replacement for the maker's ATSIICore.Help.HelpHelper, written from this program's calls.
using System;
using System.IO;
using System.Windows.Forms;
using AlraLio.Help.UI;

namespace ATSIICore.Help
{
    /// <summary>
    /// Makes the help of a screen. Help pages lie in the folder "Help" beside the program: the
    /// program's own pages in a subfolder named after the program, pages shared with other
    /// programs (such as the target editor's) directly under "Help".
    /// </summary>
    public static class HelpHelper
    {
        private const string HelpFolder = "Help";

        /// <param name="type">A type of the program the screen belongs to.</param>
        /// <param name="owner">The screen.</param>
        /// <param name="helpPage">The page, relative to the program's help folder.</param>
        public static HelpEvent CreateHelpEvent(Type type, IWin32Window owner, string helpPage)
        {
            return new HelpEvent(owner, Path.Combine(GetHelpFolder(), type.Assembly.GetName().Name, ToLocalPath(helpPage)));
        }

        /// <param name="helpPage">The page, relative to the help folder itself.</param>
        public static HelpEvent CreateHelpEventWithOutApplicationName(Type type, IWin32Window owner, string helpPage)
        {
            return new HelpEvent(owner, Path.Combine(GetHelpFolder(), ToLocalPath(helpPage)));
        }

        private static string GetHelpFolder()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, HelpFolder);
        }

        private static string ToLocalPath(string helpPage)
        {
            return (helpPage ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
