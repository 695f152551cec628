// Replacement for the maker's AlraLio.UI.Scalable.Form.DlgTemplate, written from this program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using WinForm = System.Windows.Forms.Form;

namespace AlraLio.UI.Scalable.Form
{
    /// <summary>
    /// The frame of the program's older dialogs: a borderless form of SizeOfDialog with its title
    /// (TitleText) at the top left, a help button at the top right (ShowHelpButton, raises
    /// eOnHelpEvent) and the Close and Cancel buttons with their labels at the bottom right
    /// (CloseMode, CancelMode). Their clicks run OnClose and OnCancel, which raise eOnCloseEvent or
    /// eOnCancelEvent and close the dialog; derived dialogs override them. AdjustFormToUsersResolution
    /// scales the dialog and its controls from the design size to the screen (ScreenResolution).
    /// </summary>
    public class DlgTemplate : WinForm, IScalable
    {
        public delegate void OnCancelEvent();

        public delegate void OnHelpEvent();

        // Design sizes of the frame, in pixels at the design resolution.
        private const int BUTTON_SIZE = 44;
        private const int MARGIN = 16;
        private const int LABEL_WIDTH = 120;
        private const int LABEL_HEIGHT = 20;
        private static readonly Size DefaultDialogSize = new Size(1240, 890);

        protected ScalableButton m_btnClose;
        protected ScalableLabel m_lblClose;
        protected ScalableButton m_btnCancel;
        protected ScalableLabel m_lblCancel;

        private readonly ScalableLabel m_lblTitle;
        private readonly ScalableButton m_btnHelp;
        private Size m_szDesign;
        private bool m_bCancelMode = true;
        private bool m_bCloseMode = true;
        private bool m_bShowHelpButton;

        /// <summary>Raised by OnCancel (the Cancel button).</summary>
        public event OnCancelEvent eOnCancelEvent;

        /// <summary>Raised by OnClose (the Close button).</summary>
        public event Action eOnCloseEvent;

        /// <summary>Raised by the help button.</summary>
        public event OnHelpEvent eOnHelpEvent;

        public DlgTemplate()
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.FromArgb(205, 205, 205);
            ClientSize = DefaultDialogSize;

            m_lblTitle = new ScalableLabel
            {
                AutoSize = true,
                BackColor = Color.Transparent,
                Location = new Point(20, 20),
                AlraLioFontSize = EFontSize.Title,
                AlraLioFontStyle = EFontStyle.Bold,
                AlraLioFontType = EFontType.Title,
            };
            m_btnHelp = new FrameButton("?") { Visible = false };
            m_btnClose = new FrameButton("\u2713");
            m_btnCancel = new FrameButton("\u2715");
            m_lblClose = NewButtonLabel("CLOSE");
            m_lblCancel = NewButtonLabel("CANCEL");
            m_btnHelp.Click += (sender, e) => FireHelpEvent();
            m_btnClose.Click += (sender, e) => OnClose(sender, e);
            m_btnCancel.Click += (sender, e) => OnCancel(sender, e);

            Controls.Add(m_lblTitle);
            Controls.Add(m_btnHelp);
            Controls.Add(m_btnClose);
            Controls.Add(m_lblClose);
            Controls.Add(m_btnCancel);
            Controls.Add(m_lblCancel);
            PlaceFrameControls(DefaultDialogSize);
            ResumeLayout(false);
        }

        #region Properties

        /// <summary>The title shown at the top left.</summary>
        public string TitleText
        {
            get { return m_lblTitle.Text; }
            set { m_lblTitle.Text = value; }
        }

        /// <summary>Design size of the dialog; the frame's buttons move to its bottom right.</summary>
        public Size SizeOfDialog
        {
            get { return m_szDesign.IsEmpty ? ClientSize : m_szDesign; }
            set
            {
                ClientSize = value;
                PlaceFrameControls(value);
            }
        }

        /// <summary>Shows the Cancel button and its label.</summary>
        public bool CancelMode
        {
            get { return m_bCancelMode; }
            set { SetCancelVisible(value); }
        }

        /// <summary>Shows the Close button and its label.</summary>
        public bool CloseMode
        {
            get { return m_bCloseMode; }
            set { SetCloseVisible(value); }
        }

        /// <summary>Shows the help button at the top right.</summary>
        public bool ShowHelpButton
        {
            get { return m_bShowHelpButton; }
            set
            {
                m_bShowHelpButton = value;
                m_btnHelp.Visible = value;
            }
        }

        #endregion

        public void SetCancelVisible(bool bVisible)
        {
            m_bCancelMode = bVisible;
            m_btnCancel.Visible = bVisible;
            m_lblCancel.Visible = bVisible;
        }

        public void SetCloseVisible(bool bVisible)
        {
            m_bCloseMode = bVisible;
            m_btnClose.Visible = bVisible;
            m_lblClose.Visible = bVisible;
        }

        /// <summary>
        /// Scales the dialog and every control on it from the design size (SizeOfDialog) to the
        /// screen, with the factors for a dialog of that size, and runs Scale.
        /// </summary>
        protected void AdjustFormToUsersResolution()
        {
            if (m_szDesign.IsEmpty)
            {
                m_szDesign = ClientSize;
            }
            ScreenResolution.UpdateTargetScalingRatiosForFormSize(m_szDesign);
            Scale();
        }

        /// <summary>Sizes the dialog and its controls for the current screen factors.</summary>
        public virtual void Scale()
        {
            if (m_szDesign.IsEmpty)
            {
                m_szDesign = ClientSize;
            }
            SuspendLayout();
            ControlScaler.ScaleChildren(this);
            ClientSize = new Size((int)Math.Round(m_szDesign.Width * ScreenResolution.GetScaleFactorX()),
                                  (int)Math.Round(m_szDesign.Height * ScreenResolution.GetScaleFactorY()));
            ResumeLayout(true);
        }

        /// <summary>Cancel button: raises eOnCancelEvent and closes the dialog.</summary>
        protected virtual void OnCancel(object sender, EventArgs e)
        {
            OnCancelEvent handler = eOnCancelEvent;
            if (handler != null)
            {
                handler();
            }
            Close();
        }

        /// <summary>Close button: raises eOnCloseEvent and closes the dialog.</summary>
        protected virtual void OnClose(object sender, EventArgs e)
        {
            Action handler = eOnCloseEvent;
            if (handler != null)
            {
                handler();
            }
            Close();
        }

        /// <summary>Draws the dividing lines above and below a row of controls.</summary>
        protected static class GraphicsDrawer
        {
            public static void DrawDividers(Graphics g, Color color, Rectangle rect)
            {
                int gap = (int)Math.Max(2, 8 * ScreenResolution.GetScaleFactorY());
                using (Pen pen = new Pen(color))
                {
                    g.DrawLine(pen, rect.Left, rect.Top - gap, rect.Right, rect.Top - gap);
                    g.DrawLine(pen, rect.Left, rect.Bottom + gap, rect.Right, rect.Bottom + gap);
                }
            }
        }

        private void FireHelpEvent()
        {
            OnHelpEvent handler = eOnHelpEvent;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>Help at the top right; Cancel at the bottom right with Close to its left.</summary>
        private void PlaceFrameControls(Size size)
        {
            AnchorStyles bottomRight = AnchorStyles.Bottom | AnchorStyles.Right;
            m_btnHelp.Bounds = new Rectangle(size.Width - MARGIN - BUTTON_SIZE, MARGIN, BUTTON_SIZE, BUTTON_SIZE);
            m_btnHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            int buttonTop = size.Height - MARGIN - LABEL_HEIGHT - BUTTON_SIZE;
            int cancelCenter = size.Width - MARGIN - LABEL_WIDTH / 2;
            int closeCenter = cancelCenter - LABEL_WIDTH;
            PlaceButton(m_btnCancel, m_lblCancel, cancelCenter, buttonTop, bottomRight);
            PlaceButton(m_btnClose, m_lblClose, closeCenter, buttonTop, bottomRight);
        }

        private static void PlaceButton(ScalableButton button, ScalableLabel label, int center, int top, AnchorStyles anchor)
        {
            button.Bounds = new Rectangle(center - BUTTON_SIZE / 2, top, BUTTON_SIZE, BUTTON_SIZE);
            label.Bounds = new Rectangle(center - LABEL_WIDTH / 2, top + BUTTON_SIZE, LABEL_WIDTH, LABEL_HEIGHT);
            button.Anchor = anchor;
            label.Anchor = anchor;
        }

        private static ScalableLabel NewButtonLabel(string text)
        {
            return new ScalableLabel
            {
                Text = text,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = Color.Transparent,
                AlraLioFontSize = EFontSize.Small,
                AlraLioFontStyle = EFontStyle.Bold,
            };
        }

        /// <summary>The frame's buttons: a sign on a light face.</summary>
        private sealed class FrameButton : ScalableButton
        {
            private readonly string m_sign;

            public FrameButton(string sign)
            {
                m_sign = sign;
                TabStop = false;
            }

            private protected override string Glyph
            {
                get { return m_sign; }
            }
        }
    }
}
