// Replacement for the maker's AlraLio.UI.TigerStudio.FrmTemplate, written from this program's calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;

namespace AlraLio.UI.TigerStudio
{
    /// <summary>
    /// The frame of the program's dialogs: a borderless form with its title (TitleText) at the top
    /// left and the info, help and close buttons at the top right. The help button raises
    /// HelpAction; the close button raises CloseAction and closes the form with Cancel (unless a
    /// listener closed it). CenterPanelVisible draws the panel that frames the content below the title.
    /// AdjustFormToUsersResolution scales the form and its controls from the design size to the
    /// screen (ScreenResolution).
    /// </summary>
    public class FrmTemplate : Form, IKeyCallThrough
    {
        // Design sizes of the frame, in pixels at the design resolution.
        private const int BUTTON_SIZE = 44;
        private const int BUTTON_MARGIN = 10;
        private const int TITLE_BAR_HEIGHT = 64;
        private static readonly Color FrameColor = Color.FromArgb(196, 204, 210);

        private readonly ScalableLabel m_lblTitle;
        private readonly TemplateButton m_btnInfo;
        private readonly TemplateButton m_btnHelp;
        private readonly TemplateButton m_btnClose;
        private bool m_bCenterPanelVisible;
        private bool m_bHelpVisible;
        private bool m_bInfoVisible;
        private bool m_bCloseVisible;
        private Point m_ptTitleLocation = new Point(BUTTON_MARGIN * 2, BUTTON_MARGIN * 2);
        private Size m_szDesign;

        /// <summary>Raised by the help button.</summary>
        public event Action HelpAction;

        /// <summary>Raised by the close button.</summary>
        public event Action CloseAction;

        public FrmTemplate()
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = FrameColor;
            AutoScaleMode = AutoScaleMode.None;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);

            m_lblTitle = new ScalableLabel
            {
                AutoSize = true,
                BackColor = Color.Transparent,
                AlraLioFontSize = EFontSize.Title,
                AlraLioFontStyle = EFontStyle.Bold,
                AlraLioFontType = EFontType.Title,
            };
            m_btnInfo = new TemplateButton("i");
            m_btnHelp = new TemplateButton("?");
            m_btnClose = new TemplateButton("\u2715");
            m_btnInfo.Visible = false;
            m_btnHelp.Visible = false;
            m_btnClose.Visible = false;
            m_btnHelp.Click += OnHelpClicked;
            m_btnClose.Click += OnCloseClicked;
            Controls.Add(m_lblTitle);
            Controls.Add(m_btnInfo);
            Controls.Add(m_btnHelp);
            Controls.Add(m_btnClose);
            LayoutFrame();
            ResumeLayout(false);
        }

        #region Properties

        /// <summary>The title shown at the top left.</summary>
        public string TitleText
        {
            get { return m_lblTitle.Text; }
            set { m_lblTitle.Text = value; }
        }

        /// <summary>Draws the panel that frames the content below the title bar.</summary>
        public bool CenterPanelVisible
        {
            get { return m_bCenterPanelVisible; }
            set
            {
                m_bCenterPanelVisible = value;
                Invalidate();
            }
        }

        public bool HelpVisible
        {
            get { return m_bHelpVisible; }
            set
            {
                m_bHelpVisible = value;
                m_btnHelp.Visible = value;
                LayoutFrame();
            }
        }

        public bool InfoVisible
        {
            get { return m_bInfoVisible; }
            set
            {
                m_bInfoVisible = value;
                m_btnInfo.Visible = value;
                LayoutFrame();
            }
        }

        public bool CloseVisible
        {
            get { return m_bCloseVisible; }
            set
            {
                m_bCloseVisible = value;
                m_btnClose.Visible = value;
                LayoutFrame();
            }
        }

        #endregion

        /// <summary>Places the title at a design location (the default is 20, 20).</summary>
        public void SetTitleTextLocation(Point location)
        {
            m_ptTitleLocation = location;
            LayoutFrame();
        }

        /// <summary>
        /// Scales the form and every control on it from the design size (the size the form has when
        /// this is first called) to the screen, with the factors for a form of that size.
        /// </summary>
        protected void AdjustFormToUsersResolution()
        {
            if (m_szDesign.IsEmpty)
            {
                m_szDesign = Size;
            }
            InitializeScalingSettingsForForm();
            SuspendLayout();
            ControlScaler.ScaleChildren(this);
            Size = new Size((int)Math.Round(m_szDesign.Width * ScreenResolution.GetScaleFactorX()),
                            (int)Math.Round(m_szDesign.Height * ScreenResolution.GetScaleFactorY()));
            LayoutFrame();
            ResumeLayout(true);
        }

        /// <summary>Sets the screen factors back to the ones this form was scaled with.</summary>
        protected void InitializeScalingSettingsForForm()
        {
            ScreenResolution.UpdateTargetScalingRatiosForFormSize(m_szDesign.IsEmpty ? Size : m_szDesign);
        }

        /// <summary>Runs the action on the thread that made the form, waiting for it.</summary>
        public void ExecuteOnCreateThread(Action action)
        {
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>Queues the action on the thread that made the form (runs it at once before the
        /// form has a window).</summary>
        public void BeginExecuteOnCreateThread(Action action)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        #region Frame

        private void OnHelpClicked(object sender, EventArgs e)
        {
            Action handler = HelpAction;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// As in .NET, a dialog shown modally starts without a DialogResult (Mono keeps the last
        /// one), and hiding it ends its ShowDialog (Mono ends the loop but leaves the forms it
        /// disabled for the dialog disabled, so the dialog is closed with Cancel instead).
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (value && Modal)
            {
                DialogResult = DialogResult.None;
            }
            if (!value && Modal && DialogResult == DialogResult.None)
            {
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                base.SetVisibleCore(value);
            }
        }

        private void OnCloseClicked(object sender, EventArgs e)
        {
            Action handler = CloseAction;
            if (handler != null)
            {
                handler();
            }
            // The form closes with Cancel unless a listener has closed it already.
            if (!IsDisposed && !(Modal && DialogResult != DialogResult.None))
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutFrame();
        }

        /// <summary>Title and buttons keep their design size and margins, scaled, at the top.</summary>
        private void LayoutFrame()
        {
            if (m_btnClose == null)
            {
                return;
            }
            double fx = ScreenResolution.GetScaleFactorX();
            double fy = ScreenResolution.GetScaleFactorY();
            // Round buttons: one size from the smaller factor.
            int side = (int)(BUTTON_SIZE * Math.Min(fx, fy));
            Size buttonSize = new Size(side, side);
            int x = ClientSize.Width - (int)(BUTTON_MARGIN * fx);
            int y = (int)(BUTTON_MARGIN * fy);
            // Visible reads false until the form is shown, so the buttons' own flags decide.
            TemplateButton[] buttons = { m_btnClose, m_btnHelp, m_btnInfo };
            bool[] shown = { m_bCloseVisible, m_bHelpVisible, m_bInfoVisible };
            for (int i = 0; i < buttons.Length; i++)
            {
                TemplateButton button = buttons[i];
                if (!shown[i])
                {
                    continue;
                }
                x -= buttonSize.Width;
                button.Bounds = new Rectangle(new Point(x, y), buttonSize);
                x -= (int)(BUTTON_MARGIN * fx);
            }
            m_lblTitle.Location = new Point((int)(m_ptTitleLocation.X * fx), (int)(m_ptTitleLocation.Y * fy));
            m_btnClose.BringToFront();
            m_btnHelp.BringToFront();
            m_btnInfo.BringToFront();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_bCenterPanelVisible)
            {
                return;
            }
            double fx = ScreenResolution.GetScaleFactorX();
            double fy = ScreenResolution.GetScaleFactorY();
            int margin = (int)(BUTTON_MARGIN * fx);
            int top = (int)(TITLE_BAR_HEIGHT * fy);
            Rectangle panel = new Rectangle(margin, top, ClientSize.Width - 2 * margin - 1,
                ClientSize.Height - top - (int)(BUTTON_MARGIN * fy) - 1);
            if (panel.Width <= 0 || panel.Height <= 0)
            {
                return;
            }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = ScalableButton.RoundedRectangle(panel, (int)(10 * fx)))
            using (Pen pen = new Pen(Color.White, 2f))
            {
                e.Graphics.DrawPath(pen, path);
            }
        }

        /// <summary>The round buttons of the frame: a sign on a white disc.</summary>
        private sealed class TemplateButton : Button
        {
            private readonly string m_sign;
            private bool m_bPressed;

            public TemplateButton(string sign)
            {
                m_sign = sign;
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                         ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
                FlatStyle = FlatStyle.Flat;
                FlatAppearance.BorderSize = 0;
                TabStop = false;
            }

            protected override void OnMouseDown(MouseEventArgs mevent)
            {
                base.OnMouseDown(mevent);
                m_bPressed = true;
                Invalidate();
            }

            protected override void OnMouseUp(MouseEventArgs mevent)
            {
                base.OnMouseUp(mevent);
                m_bPressed = false;
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs pevent)
            {
                Graphics g = pevent.Graphics;
                g.Clear(Parent != null ? Parent.BackColor : BackColor);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                Rectangle disc = new Rectangle(1, 1, Width - 3, Height - 3);
                Color face = m_bPressed ? Color.FromArgb(0, 122, 204) : Color.White;
                using (Brush brush = new SolidBrush(face))
                using (Brush text = new SolidBrush(m_bPressed ? Color.White : Color.FromArgb(60, 70, 80)))
                using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(6f, Height * 0.4f), FontStyle.Bold, GraphicsUnit.Pixel))
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    g.FillEllipse(brush, disc);
                    g.DrawString(m_sign, font, text, disc, format);
                }
            }
        }

        #endregion
    }
}
