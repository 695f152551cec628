using System.Windows.Forms;
using ATSIICore.Targets;

namespace ATSII.SaveToLibrary
{
    /// <summary>
    /// Interface for saving paper colors to the ColorLib
    /// </summary>
    public interface ISavePaperToLibrary
    {
        /// <summary>
        /// This method will save the selected paper to the specified targetlibrary. 
        /// </summary>
        /// <param name="info">The IWin32 object</param>
        /// <param name="selection">The targetlibrary name</param>
        /// <param name="paper">The paper</param>
        /// <param name="isTop">Paper's side</param>
        void SavePaperToLibrary(IWin32Window info, string selection, TargetColor paper, bool isTop);
    }
}
