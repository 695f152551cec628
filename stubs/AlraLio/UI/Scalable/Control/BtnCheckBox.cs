// Replacement for the maker's AlraLio.UI.Scalable.Control.BtnCheckBox, written from this
// program's calls: a ScalableButton that differs from it only in look (a box, ticked while
// Selected, when it has no picture).
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    public class BtnCheckBox : ScalableButton
    {
        private protected override Color GetFaceColor(ScalableControl.EState state)
        {
            return state == ScalableControl.EState.Inactive ? Color.FromArgb(220, 220, 220) : Color.White;
        }

        private protected override int FaceCornerRadius
        {
            get { return 3; }
        }

        private protected override string Glyph
        {
            get { return Selected ? "\u2713" : null; }
        }
    }
}
