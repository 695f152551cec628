// Replacement for the maker's AlraLio.UI.Scalable.Control.ScalableButton, written from this
// program's calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using WinControl = System.Windows.Forms.Control;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A button drawn from three pictures (active, inactive, selected) that the derived buttons'
    /// designer code loads into m_pictureboxActive/Inactive/Selected, with pixels of
    /// TransparentColor left out. Selected and InActive choose the picture; a disabled button shows
    /// the inactive one and a pressed button the selected one while the mouse is down. Over the
    /// picture it draws Icon and Text in the font named by AlraLioFontType/Size/Style. A button with
    /// no picture draws a flat face of the state's colour. Scale sizes it, its font and icon from
    /// the design size to the screen (ScreenResolution).
    /// </summary>
    public class ScalableButton : Button, IScalable
    {
        protected IContainer components;
        protected PictureBox m_pictureboxActive;
        protected PictureBox m_pictureboxInactive;
        protected PictureBox m_pictureboxSelected;
        protected Color m_clrTransparent = Color.FromArgb(255, 0, 0);

        private ScalableControl.EState m_eState = ScalableControl.EState.Active;
        private bool m_bSelected;
        private bool m_bInActive;
        private bool m_bPressed;
        private EFontSize m_eFontSize = EFontSize.Normal;
        private EFontType m_eFontType = EFontType.Regular;
        private EFontStyle m_eFontStyle = EFontStyle.Regular;
        private Image m_icon;
        private Point m_ptIconLocation;
        private Size m_szIcon;
        private bool m_bTextCentered = true;
        private bool m_bTextVerticalCentered = true;
        private int m_iTextXOffset;
        private Size m_szDesign;

        public ScalableButton()
        {
            components = new Container();
            m_pictureboxActive = new PictureBox();
            m_pictureboxInactive = new PictureBox();
            m_pictureboxSelected = new PictureBox();
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                     ControlStyles.SupportsTransparentBackColor, true);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            UpdateAlraLioFont();
        }

        #region Properties set by the designer code

        public EFontSize AlraLioFontSize
        {
            get { return m_eFontSize; }
            set
            {
                m_eFontSize = value;
                UpdateAlraLioFont();
            }
        }

        public EFontType AlraLioFontType
        {
            get { return m_eFontType; }
            set
            {
                m_eFontType = value;
                UpdateAlraLioFont();
            }
        }

        public EFontStyle AlraLioFontStyle
        {
            get { return m_eFontStyle; }
            set
            {
                m_eFontStyle = value;
                UpdateAlraLioFont();
            }
        }

        /// <summary>The size as the name of an EFontSize value (resources keep it as text).</summary>
        public string AlraLioFontSizeString
        {
            get { return m_eFontSize.ToString(); }
            set
            {
                EFontSize size;
                if (!string.IsNullOrEmpty(value) && Enum.TryParse(value.Trim(), true, out size))
                {
                    AlraLioFontSize = size;
                }
            }
        }

        /// <summary>A picture drawn over the button at IconLocation, IconSize (its own size if empty).</summary>
        public Image Icon
        {
            get { return m_icon; }
            set
            {
                m_icon = value;
                Invalidate();
            }
        }

        public Point IconLocation
        {
            get { return m_ptIconLocation; }
            set
            {
                m_ptIconLocation = value;
                Invalidate();
            }
        }

        public Size IconSize
        {
            get { return m_szIcon; }
            set
            {
                m_szIcon = value;
                Invalidate();
            }
        }

        /// <summary>Shows the inactive picture while true (unless the button is selected).</summary>
        public virtual bool InActive
        {
            get { return m_bInActive; }
            set
            {
                m_bInActive = value;
                UpdateState();
            }
        }

        /// <summary>Shows the selected picture while true.</summary>
        public virtual bool Selected
        {
            get { return m_bSelected; }
            set
            {
                m_bSelected = value;
                UpdateState();
            }
        }

        /// <summary>Which picture the button shows; Selected and InActive set it too.</summary>
        public ScalableControl.EState EControlState
        {
            get { return m_eState; }
            set
            {
                m_eState = value;
                Invalidate();
            }
        }

        public bool TextCentered
        {
            get { return m_bTextCentered; }
            set
            {
                m_bTextCentered = value;
                Invalidate();
            }
        }

        public bool TextVerticalCentered
        {
            get { return m_bTextVerticalCentered; }
            set
            {
                m_bTextVerticalCentered = value;
                Invalidate();
            }
        }

        /// <summary>Left margin of the text when it is not centred, in design pixels.</summary>
        public int TextXOffset
        {
            get { return m_iTextXOffset; }
            set
            {
                m_iTextXOffset = value;
                Invalidate();
            }
        }

        /// <summary>Pixels of this colour in the pictures are not drawn.</summary>
        public Color TransparentColor
        {
            get { return m_clrTransparent; }
            set
            {
                m_clrTransparent = value;
                Invalidate();
            }
        }

        #endregion

        /// <summary>
        /// Called by the derived buttons after their InitializeComponent: takes the button's size
        /// as its design size when the designer code set none, and shows the pictures just loaded.
        /// </summary>
        protected void Init()
        {
            if (Size.IsEmpty && m_pictureboxActive.Image != null)
            {
                Size = m_pictureboxActive.Size;
            }
            UpdateState();
        }

        /// <summary>Scales bounds, font and icon from the design size to the screen.</summary>
        public virtual void Scale()
        {
            if (m_szDesign.IsEmpty)
            {
                m_szDesign = Size;
            }
            ControlScaler.ScaleBounds(this);
            UpdateAlraLioFont();
            Invalidate();
        }

        #region Look hooks of the derived buttons

        /// <summary>A sign drawn in the middle when the button has no text (arrows, ?, x ...).</summary>
        private protected virtual string Glyph
        {
            get { return null; }
        }

        /// <summary>Colour of the face drawn when the button has no picture for its state.</summary>
        private protected virtual Color GetFaceColor(ScalableControl.EState state)
        {
            switch (state)
            {
                case ScalableControl.EState.Selected:
                    return Color.FromArgb(0, 122, 204);
                case ScalableControl.EState.Inactive:
                    return Color.FromArgb(200, 204, 208);
                default:
                    return Color.FromArgb(228, 232, 236);
            }
        }

        /// <summary>Corner radius of the flat face, in pixels.</summary>
        private protected virtual int FaceCornerRadius
        {
            get { return 6; }
        }

        #endregion

        #region Painting

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (mevent.Button == MouseButtons.Left)
            {
                m_bPressed = true;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            m_bPressed = false;
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            Rectangle rc = ClientRectangle;
            Color back = BackColor;
            if (back.A < 255 && Parent != null)
            {
                back = Parent.BackColor;
            }
            g.Clear(back);
            if (rc.Width <= 0 || rc.Height <= 0)
            {
                return;
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;

            ScalableControl.EState state = !Enabled ? ScalableControl.EState.Inactive
                : (m_bPressed ? ScalableControl.EState.Selected : m_eState);
            Image picture = GetPicture(state);
            Color face = GetFaceColor(state);
            if (picture == null)
            {
                using (GraphicsPath path = RoundedRectangle(new Rectangle(0, 0, rc.Width - 1, rc.Height - 1), FaceCornerRadius))
                using (Brush brush = new SolidBrush(face))
                using (Pen pen = new Pen(ControlPaint.Dark(face, 0.1f)))
                {
                    g.FillPath(brush, path);
                    g.DrawPath(pen, path);
                }
            }
            else
            {
                DrawKeyed(g, picture, rc);
            }

            if (m_icon != null)
            {
                DrawKeyed(g, m_icon, GetIconRectangle());
            }

            Color textColor = picture == null ? ColorUtil.GetBestTextColorFor(face) : ForeColor;
            if (!Enabled)
            {
                textColor = Color.FromArgb(150, textColor);
            }
            string text = string.IsNullOrEmpty(Text) ? Glyph : Text;
            if (!string.IsNullOrEmpty(text))
            {
                DrawText(g, text, rc, textColor, string.IsNullOrEmpty(Text));
            }
        }

        private void DrawText(Graphics g, string text, Rectangle rc, Color color, bool isGlyph)
        {
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(color))
            {
                format.Alignment = (m_bTextCentered || isGlyph) ? StringAlignment.Center : StringAlignment.Near;
                format.LineAlignment = (m_bTextVerticalCentered || isGlyph) ? StringAlignment.Center : StringAlignment.Near;
                format.Trimming = StringTrimming.EllipsisCharacter;
                Rectangle area = rc;
                if (!m_bTextCentered && !isGlyph)
                {
                    int offset = (int)Math.Round(m_iTextXOffset * ScreenResolution.GetScaleFactorX());
                    area = new Rectangle(rc.X + offset, rc.Y, Math.Max(1, rc.Width - offset), rc.Height);
                }
                if (isGlyph)
                {
                    float size = Math.Max(6f, Math.Min(rc.Width, rc.Height) * 0.45f);
                    using (Font glyphFont = new Font(Font.FontFamily, size, FontStyle.Bold, GraphicsUnit.Pixel))
                    {
                        g.DrawString(text, glyphFont, brush, area, format);
                    }
                }
                else
                {
                    g.DrawString(text, Font, brush, area, format);
                }
            }
        }

        private Image GetPicture(ScalableControl.EState state)
        {
            Image active = m_pictureboxActive.Image;
            switch (state)
            {
                case ScalableControl.EState.Selected:
                    return m_pictureboxSelected.Image ?? active;
                case ScalableControl.EState.Inactive:
                    return m_pictureboxInactive.Image ?? active;
                default:
                    return active;
            }
        }

        private Rectangle GetIconRectangle()
        {
            double fx = m_szDesign.Width > 0 ? (double)Width / m_szDesign.Width : 1.0;
            double fy = m_szDesign.Height > 0 ? (double)Height / m_szDesign.Height : 1.0;
            Size size = m_szIcon.IsEmpty ? m_icon.Size : m_szIcon;
            return new Rectangle((int)(m_ptIconLocation.X * fx), (int)(m_ptIconLocation.Y * fy),
                (int)(size.Width * fx), (int)(size.Height * fy));
        }

        private void DrawKeyed(Graphics g, Image image, Rectangle target)
        {
            using (ImageAttributes attributes = new ImageAttributes())
            {
                if (m_clrTransparent.A == 255)
                {
                    attributes.SetColorKey(m_clrTransparent, m_clrTransparent);
                }
                g.DrawImage(image, target, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        internal static GraphicsPath RoundedRectangle(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int diameter = Math.Min(Math.Min(radius * 2, rect.Width), rect.Height);
            if (diameter <= 1)
            {
                path.AddRectangle(rect);
                return path;
            }
            path.AddArc(rect.X, rect.Y, diameter, diameter, 180, 90);
            path.AddArc(rect.Right - diameter, rect.Y, diameter, diameter, 270, 90);
            path.AddArc(rect.Right - diameter, rect.Bottom - diameter, diameter, diameter, 0, 90);
            path.AddArc(rect.X, rect.Bottom - diameter, diameter, diameter, 90, 90);
            path.CloseFigure();
            return path;
        }

        #endregion

        private void UpdateState()
        {
            m_eState = m_bSelected ? ScalableControl.EState.Selected
                : (m_bInActive ? ScalableControl.EState.Inactive : ScalableControl.EState.Active);
            Invalidate();
        }

        private void UpdateAlraLioFont()
        {
            Font = ScalableFontFactory.CreateFont(m_eFontType, m_eFontSize, m_eFontStyle);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_pictureboxActive.Dispose();
                m_pictureboxInactive.Dispose();
                m_pictureboxSelected.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
