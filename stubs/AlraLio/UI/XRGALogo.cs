// Replacement for the maker's AlraLio.UI.XRGALogo, written from this program's calls: the XRGA
// calibration logo, drawn as a ScalableButton with the word XRGA on a dark blue badge when it has
// no picture.
using System.ComponentModel;
using System.Drawing;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI
{
    public class XRGALogo : ScalableButton, ISupportInitialize
    {
        public XRGALogo()
        {
            TabStop = false;
        }

        private protected override Color GetFaceColor(ScalableControl.EState state)
        {
            return Color.FromArgb(0, 56, 112);
        }

        private protected override string Glyph
        {
            get { return "XRGA"; }
        }

        // The ΔE dialog's designer code brackets the logo with BeginInit/EndInit; nothing to defer.
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
