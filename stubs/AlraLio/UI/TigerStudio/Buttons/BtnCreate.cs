// Replacement for the maker's AlraLio.UI.TigerStudio.Buttons.BtnCreate, written from this program's calls: a ScalableButton
// that differs from it only in look (the face of BtnAction).
using System.Drawing;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.TigerStudio.Buttons
{
    public class BtnCreate : ScalableButton
    {
        private protected override Color GetFaceColor(ScalableControl.EState state)
        {
            switch (state)
            {
                case ScalableControl.EState.Selected:
                    return Color.FromArgb(70, 80, 90);
                case ScalableControl.EState.Inactive:
                    return Color.FromArgb(200, 204, 208);
                default:
                    return Color.FromArgb(110, 122, 134);
            }
        }
    }
}
