// Replacement for the maker's AlraLio.Help.UI.FrmTemplateMaxSizeHack, written from this program's calls.
using System.Drawing;

namespace AlraLio.Help.UI
{
    /// <summary>A FrmTemplate without a maximum size, so a dialog laid out for a larger design
    /// screen is not cut to the size it was given at design time.</summary>
    public class FrmTemplateMaxSizeHack : AlraLio.UI.TigerStudio.FrmTemplate
    {
        public FrmTemplateMaxSizeHack()
        {
            MaximumSize = Size.Empty;
        }
    }
}
