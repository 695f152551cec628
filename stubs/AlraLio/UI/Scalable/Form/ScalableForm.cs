// Replacement for the maker's AlraLio.UI.Scalable.Form.ScalableForm, written from this program's
// calls.
using System;
using System.Drawing;
using AlraLio.UI.Scalable;
using WinForm = System.Windows.Forms.Form;

namespace AlraLio.UI.Scalable.Form
{
    /// <summary>
    /// A plain form whose AdjustFormToUsersResolution scales it and its controls from the design size
    /// (its size at the first call) to the screen (ScreenResolution).
    /// </summary>
    public class ScalableForm : WinForm, IKeyCallThrough
    {
        private Size m_szDesign;

        protected void AdjustFormToUsersResolution()
        {
            if (m_szDesign.IsEmpty)
            {
                m_szDesign = Size;
            }
            ScreenResolution.UpdateTargetScalingRatiosForFormSize(m_szDesign);
            SuspendLayout();
            ControlScaler.ScaleChildren(this);
            Size = new Size((int)Math.Round(m_szDesign.Width * ScreenResolution.GetScaleFactorX()),
                            (int)Math.Round(m_szDesign.Height * ScreenResolution.GetScaleFactorY()));
            ResumeLayout(true);
        }
    }
}
