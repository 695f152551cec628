// Replacement for the maker's AlraLio.UI.Scalable.Control.BtnNumericEditable, written from this
// program's calls.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using AlraLio.UI.VirtualKeyboard;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A button that shows a number. While Editable, a click opens the number pad; a number typed
    /// there is kept within the minimum and maximum (and above zero unless NegativeMode), shown,
    /// and reported through eValueChanged. PaintBorder draws a frame in BorderColor.
    /// </summary>
    public class BtnNumericEditable : ScalableButton
    {
        public delegate void ValueChangedDelegate(float fValue);

        private float m_fValue;
        private float m_fMinValue = float.MinValue;
        private float m_fMaxValue = float.MaxValue;
        private bool m_bEditable = true;
        private bool m_bNegativeMode = true;
        private bool m_bDisplayValueAsInteger;
        private bool m_bPaintBorder;
        private Color m_clrBorder = Color.Black;

        /// <summary>Raised with the new value after the user entered one.</summary>
        public event ValueChangedDelegate eValueChanged;

        public BtnNumericEditable()
        {
            UpdateText();
        }

        public bool Editable
        {
            get { return m_bEditable; }
            set { m_bEditable = value; }
        }

        /// <summary>Negative numbers are accepted while true.</summary>
        public bool NegativeMode
        {
            get { return m_bNegativeMode; }
            set { m_bNegativeMode = value; }
        }

        /// <summary>Shows the value without decimals while true, with two otherwise.</summary>
        public bool DisplayValueAsInteger
        {
            get { return m_bDisplayValueAsInteger; }
            set
            {
                m_bDisplayValueAsInteger = value;
                UpdateText();
            }
        }

        public bool PaintBorder
        {
            get { return m_bPaintBorder; }
            set
            {
                m_bPaintBorder = value;
                Invalidate();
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

        public float GetValue()
        {
            return m_fValue;
        }

        /// <summary>Shows the value as given (no range check, no event).</summary>
        public void SetValue(float fValue)
        {
            m_fValue = fValue;
            UpdateText();
        }

        public float GetMinValue()
        {
            return m_fMinValue;
        }

        public void SetMinValue(float fValue)
        {
            m_fMinValue = fValue;
        }

        public float GetMaxValue()
        {
            return m_fMaxValue;
        }

        public void SetMaxValue(float fValue)
        {
            m_fMaxValue = fValue;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (m_bEditable && Enabled)
            {
                EditValue();
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (m_bPaintBorder)
            {
                using (Pen pen = new Pen(m_clrBorder))
                {
                    pevent.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        private void EditValue()
        {
            using (DlgVirtualKeyboard keyboard = new DlgVirtualKeyboard(true))
            {
                keyboard.SetValue(Text);
                if (keyboard.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }
                float fValue;
                if (!float.TryParse(keyboard.GetValue(), NumberStyles.Float, CultureInfo.CurrentCulture, out fValue) &&
                    !float.TryParse(keyboard.GetValue(), NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
                {
                    return;
                }
                if (!m_bNegativeMode && fValue < 0)
                {
                    fValue = 0;
                }
                fValue = Math.Max(m_fMinValue, Math.Min(m_fMaxValue, fValue));
                SetValue(fValue);
                ValueChangedDelegate handler = eValueChanged;
                if (handler != null)
                {
                    handler(fValue);
                }
            }
        }

        private void UpdateText()
        {
            Text = m_fValue.ToString(m_bDisplayValueAsInteger ? "0" : "0.00", CultureInfo.CurrentCulture);
        }
    }
}
