// Replacement for the maker's AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted, written from this program's calls: a ScalableButton
// that differs from it only in look (a blue face with light text, for the main action).
using System.Drawing;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.TigerStudio.Buttons
{
    public class BtnActionHighlighted : ScalableButton
    {
        private protected override Color GetFaceColor(ScalableControl.EState state)
        {
            switch (state)
            {
                case ScalableControl.EState.Selected:
                    return Color.FromArgb(0, 84, 150);
                case ScalableControl.EState.Inactive:
                    return Color.FromArgb(200, 204, 208);
                default:
                    return Color.FromArgb(0, 122, 204);
            }
        }
    }
}
