// Replacement for the maker's AlraLio.UI.Scalable.Control.BtnNewKMSJob, written from this
// program's calls: a ScalableButton that can blink to draw the eye.
using System;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    public class BtnNewKMSJob : ScalableButton
    {
        private const int BLINK_INTERVAL_MS = 500;
        private Timer m_blinkTimer;
        private bool m_bBlinkOn;

        /// <summary>
        /// Alternates the selected and the normal look every half second until the button is
        /// clicked.
        /// </summary>
        public void ActivateBlink()
        {
            if (m_blinkTimer == null)
            {
                m_blinkTimer = new Timer { Interval = BLINK_INTERVAL_MS };
                m_blinkTimer.Tick += OnBlink;
            }
            m_blinkTimer.Start();
        }

        private void OnBlink(object sender, EventArgs e)
        {
            m_bBlinkOn = !m_bBlinkOn;
            EControlState = m_bBlinkOn ? ScalableControl.EState.Selected
                : (InActive ? ScalableControl.EState.Inactive : ScalableControl.EState.Active);
        }

        protected override void OnClick(EventArgs e)
        {
            StopBlink();
            base.OnClick(e);
        }

        private void StopBlink()
        {
            if (m_blinkTimer != null && m_blinkTimer.Enabled)
            {
                m_blinkTimer.Stop();
                m_bBlinkOn = false;
                EControlState = Selected ? ScalableControl.EState.Selected
                    : (InActive ? ScalableControl.EState.Inactive : ScalableControl.EState.Active);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_blinkTimer != null)
            {
                m_blinkTimer.Dispose();
                m_blinkTimer = null;
            }
            base.Dispose(disposing);
        }
    }
}
