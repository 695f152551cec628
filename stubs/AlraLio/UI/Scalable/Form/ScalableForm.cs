// Replacement for the maker's AlraLio.UI.Scalable.Form.ScalableForm, written from this program's
// calls.
using System;
using System.Drawing;
using System.Linq;
using AlraLio.UI.Scalable;
using WinForm = System.Windows.Forms.Form;

namespace AlraLio.UI.Scalable.Form
{
    /// <summary>
    /// A plain form whose AdjustFormToUsersResolution scales it and its controls from the design size
    /// (its size at the first call) to the screen (ScreenResolution).
    /// Without a window manager Mono makes no form active and raises no Deactivate, so a pop-up that
    /// closes on Deactivate stayed open. While no form is active, a form shown is taken as the
    /// active one and gets Deactivate as in .NET: when it is hidden or closed, when a mouse button
    /// goes down in another window of the program, or when a modal dialog has disabled it (once the
    /// dialog has ended: Mono closes no disabled form).
    /// </summary>
    public class ScalableForm : WinForm, IKeyCallThrough
    {
        private static LostFocusFilter s_lostFocusFilter;
        private Size m_szDesign;
        private bool m_bActive;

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

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
            {
                LoseFocus();
                return;
            }
            m_bActive = ActiveForm == null;
            if (m_bActive && s_lostFocusFilter == null)
            {
                s_lostFocusFilter = new LostFocusFilter();
                System.Windows.Forms.Application.AddMessageFilter(s_lostFocusFilter);
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Enabled && m_bActive)
            {
                BeginInvoke((System.Windows.Forms.MethodInvoker)LoseFocus);
            }
        }

        protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            LoseFocus();
        }

        private void LoseFocus()
        {
            if (m_bActive && Enabled && ActiveForm == null)
            {
                m_bActive = false;
                OnDeactivate(EventArgs.Empty);
            }
        }

        private sealed class LostFocusFilter : System.Windows.Forms.IMessageFilter
        {
            public bool PreFilterMessage(ref System.Windows.Forms.Message m)
            {
                // A left, right or middle button down, in a window's client area or on its frame.
                if (m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0x207 || m.Msg == 0xA1 || m.Msg == 0xA4 || m.Msg == 0xA7)
                {
                    System.Windows.Forms.Control touched = System.Windows.Forms.Control.FromChildHandle(m.HWnd);
                    WinForm form = touched == null ? null : touched.FindForm();
                    foreach (ScalableForm shown in System.Windows.Forms.Application.OpenForms.OfType<ScalableForm>().ToArray())
                    {
                        if (shown != form && !shown.InvokeRequired)
                        {
                            shown.LoseFocus();
                        }
                    }
                }
                return false;
            }
        }
    }
}
