// Replacement for the maker's AlraLio.UI.Scalable.Control.ScalableLabel, written from this
// program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A label in the font named by AlraLioFontType/Size/Style (or the design font AlraLioFont),
    /// with an optional one-pixel border in BorderColor; scaled with its form from the design size
    /// to the screen (ScreenResolution).
    /// </summary>
    public class ScalableLabel : Label, IScalable
    {
        private EFontSize m_eFontSize = EFontSize.Normal;
        private EFontType m_eFontType = EFontType.Regular;
        private EFontStyle m_eFontStyle = EFontStyle.Regular;
        private Font m_fntDesign;
        private Color m_clrBorder = Color.Black;
        private bool m_bPaintBorder;
        private static readonly bool s_bMono = Type.GetType("Mono.Runtime") != null;

        public ScalableLabel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            UpdateAlraLioFont();
        }

        public EFontSize AlraLioFontSize
        {
            get { return m_eFontSize; }
            set
            {
                m_eFontSize = value;
                m_fntDesign = null;
                UpdateAlraLioFont();
            }
        }

        public EFontType AlraLioFontType
        {
            get { return m_eFontType; }
            set
            {
                m_eFontType = value;
                m_fntDesign = null;
                UpdateAlraLioFont();
            }
        }

        public EFontStyle AlraLioFontStyle
        {
            get { return m_eFontStyle; }
            set
            {
                m_eFontStyle = value;
                m_fntDesign = null;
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

        /// <summary>A design font given directly instead of the three names; scaled like them.</summary>
        public Font AlraLioFont
        {
            get { return m_fntDesign ?? Font; }
            set
            {
                m_fntDesign = value;
                UpdateAlraLioFont();
            }
        }

        public Color BorderColor
        {
            get { return m_clrBorder; }
            set
            {
                m_clrBorder = value;
                Invalidate();
            }
        }

        /// <summary>Draws a border in BorderColor round the label while true.</summary>
        public bool PaintBorder
        {
            get { return m_bPaintBorder; }
            set
            {
                m_bPaintBorder = value;
                Invalidate();
            }
        }

        /// <summary>Runs the action on the thread that made the label (at once when already on it).</summary>
        public void InvokeIfRequired(Action action)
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

        void IScalable.Scale()
        {
            ControlScaler.ScaleBounds(this);
            UpdateAlraLioFont();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Mono's label leaves out a line of text taller than the label (the custom chart editor's
            // labels); Windows draws it, cut at the label's edges.
            if (s_bMono && Font.Height > ClientSize.Height && !string.IsNullOrEmpty(Text))
            {
                TextFormatFlags align = TextFormatFlags.SingleLine;
                string alignment = TextAlign.ToString();
                align |= alignment.EndsWith("Center") ? TextFormatFlags.HorizontalCenter
                    : alignment.EndsWith("Right") ? TextFormatFlags.Right : TextFormatFlags.Left;
                align |= alignment.StartsWith("Middle") ? TextFormatFlags.VerticalCenter
                    : alignment.StartsWith("Bottom") ? TextFormatFlags.Bottom : TextFormatFlags.Top;
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, align);
            }
            if (m_bPaintBorder)
            {
                using (Pen pen = new Pen(m_clrBorder))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        private void UpdateAlraLioFont()
        {
            if (m_fntDesign != null)
            {
                Font = new Font(m_fntDesign.FontFamily,
                    Math.Max(1f, m_fntDesign.SizeInPoints * ScalableFontFactory.GetFontScaleFactor()),
                    m_fntDesign.Style, GraphicsUnit.Point);
            }
            else
            {
                Font = ScalableFontFactory.CreateFont(m_eFontType, m_eFontSize, m_eFontStyle);
            }
        }
    }
}
