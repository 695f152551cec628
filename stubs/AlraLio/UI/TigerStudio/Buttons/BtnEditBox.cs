// Replacement for the maker's AlraLio.UI.TigerStudio.Buttons.BtnEditBox, written from this
// program's calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.VirtualKeyboard;

namespace AlraLio.UI.TigerStudio.Buttons
{
    /// <summary>
    /// A text in a rounded frame. A touch (or FireEditBoxClick) starts an edit session on the
    /// on-screen keyboard, of at most MaxKeyboardCharacters characters: OK with a new text puts it
    /// in and raises TextChangedEvent, Cancel raises EditSessionCancelledEvent. With
    /// PreventKeyboard the text is typed in place instead and each change raises TextChangedEvent.
    /// </summary>
    public class BtnEditBox : UserControl, IScalable
    {
        private readonly TextBox m_txtText;
        private bool m_bPreventKeyboard;
        private int m_iMaxKeyboardCharacters;
        private int m_iRoundCorners;
        private bool m_bSettingText;

        /// <summary>Raised when the text changed through an edit.</summary>
        public event Action TextChangedEvent;

        /// <summary>Raised when an edit session on the keyboard was cancelled.</summary>
        public event Action EditSessionCancelledEvent;

        public BtnEditBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            m_txtText = new TextBox
            {
                BorderStyle = BorderStyle.None,
                BackColor = Color.White,
                ReadOnly = true,
            };
            m_txtText.Click += (sender, e) => OnBoxClicked();
            m_txtText.TextChanged += OnTextBoxChanged;
            Controls.Add(m_txtText);
            Font = ScalableFontFactory.CreateFont(EFontType.Regular, EFontSize.Medium, EFontStyle.Regular);
        }

        public override string Text
        {
            get { return m_txtText.Text; }
            set
            {
                m_bSettingText = true;
                try
                {
                    m_txtText.Text = value ?? string.Empty;
                }
                finally
                {
                    m_bSettingText = false;
                }
            }
        }

        public char PasswordChar
        {
            get { return m_txtText.PasswordChar; }
            set { m_txtText.PasswordChar = value; }
        }

        /// <summary>Type in place rather than on the on-screen keyboard.</summary>
        public bool PreventKeyboard
        {
            get { return m_bPreventKeyboard; }
            set
            {
                m_bPreventKeyboard = value;
                m_txtText.ReadOnly = !value;
                m_txtText.BackColor = Color.White;
            }
        }

        /// <summary>Most characters the text may have; 0 for no limit.</summary>
        public int MaxKeyboardCharacters
        {
            get { return m_iMaxKeyboardCharacters; }
            set
            {
                m_iMaxKeyboardCharacters = value;
                m_txtText.MaxLength = value > 0 ? value : 32767;
            }
        }

        /// <summary>Corner radius of the frame, in pixels.</summary>
        public int RoundCorners
        {
            get { return m_iRoundCorners; }
            set
            {
                m_iRoundCorners = value;
                LayoutText();
                Invalidate();
            }
        }

        /// <summary>Starts an edit session as a touch on the box does.</summary>
        public void FireEditBoxClick()
        {
            OnBoxClicked();
        }

        void IScalable.Scale()
        {
            ControlScaler.ScaleBounds(this);
            ControlScaler.ScaleFont(this);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            OnBoxClicked();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            m_txtText.Font = Font;
            LayoutText();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutText();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle frame = new Rectangle(0, 0, Math.Max(1, Width - 1), Math.Max(1, Height - 1));
            using (GraphicsPath path = ScalableButton.RoundedRectangle(frame, m_iRoundCorners / 2))
            using (Brush brush = new SolidBrush(m_txtText.BackColor))
            using (Pen pen = new Pen(Color.FromArgb(170, 170, 170)))
            {
                e.Graphics.FillPath(brush, path);
                e.Graphics.DrawPath(pen, path);
            }
        }

        private void LayoutText()
        {
            int margin = Math.Max(3, m_iRoundCorners / 2);
            m_txtText.Width = Math.Max(1, Width - 2 * margin);
            m_txtText.Location = new Point(margin, Math.Max(0, (Height - m_txtText.Height) / 2));
        }

        private void OnBoxClicked()
        {
            if (m_bPreventKeyboard || !Enabled)
            {
                return;
            }
            IDlgVirtualKeyboard keyboard = new VirtualKeyboardFactory().CreateVirtualKeyboard();
            ((DlgVirtualKeyboard)keyboard).MaxLength = m_iMaxKeyboardCharacters;
            keyboard.SetTitle(string.Empty);
            keyboard.SetValue(Text);
            bool accepted = keyboard.ShowDialog(FindForm()) == DialogResult.OK;
            string value = keyboard.GetValue();
            ((IDisposable)keyboard).Dispose();
            if (!accepted)
            {
                FireAction(EditSessionCancelledEvent);
                return;
            }
            if (value != Text)
            {
                Text = value;
                FireAction(TextChangedEvent);
            }
        }

        private void OnTextBoxChanged(object sender, EventArgs e)
        {
            if (m_bPreventKeyboard && !m_bSettingText)
            {
                FireAction(TextChangedEvent);
            }
        }

        private static void FireAction(Action action)
        {
            if (action != null)
            {
                action();
            }
        }
    }
}
