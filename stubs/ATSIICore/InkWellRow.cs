// Part of the replacement for the maker's ATSIICore ink well panels (PnlPressInkWells, PnlPressSideInkWells): one row of ink well buttons, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.ColorContainer;

namespace ATSIICore
{
    /// <summary>
    /// A row of ink wells, numbered from a start number: each shows its ink's colour, number and
    /// name, can be selected (highlighted) and enabled or not, and reports clicks.
    /// </summary>
    internal class InkWellRow : Panel
    {
        private readonly List<InkWellButton> m_buttons = new List<InkWellButton>();
        private int m_iStartInkWell = 1;
        private bool m_bSelectionAllowed = true;
        private bool m_bShowNames = true;

        public event Action<int, IColorContainer> InkWellButtonClicked;

        public InkWellRow()
        {
            BackColor = Color.Transparent;
        }

        public int StartInkWell
        {
            get { return m_iStartInkWell; }
        }

        public void Load(int iStartInkWell, IColorContainer[] inks, bool bShowNames)
        {
            SuspendLayout();
            foreach (InkWellButton button in m_buttons)
            {
                Controls.Remove(button);
                button.Dispose();
            }
            m_buttons.Clear();
            m_iStartInkWell = iStartInkWell;
            m_bShowNames = bShowNames;
            if (inks != null)
            {
                for (int i = 0; i < inks.Length; i++)
                {
                    InkWellButton button = new InkWellButton(iStartInkWell + i, inks[i], bShowNames);
                    button.Click += OnButtonClick;
                    m_buttons.Add(button);
                    Controls.Add(button);
                }
            }
            LayoutButtons();
            ResumeLayout();
        }

        /// <summary>Shows another ink in one well (nothing when the row has no such well).</summary>
        public void LoadInkWell(int iInkWellNumber, IColorContainer ink)
        {
            InkWellButton button = Find(iInkWellNumber);
            if (button != null)
            {
                button.Ink = ink;
                button.Invalidate();
            }
        }

        public IColorContainer GetInk(int iInkWellNumber)
        {
            InkWellButton button = Find(iInkWellNumber);
            return button == null ? null : button.Ink;
        }

        public void Select(int iInkWellNumber, bool bSelect)
        {
            InkWellButton button = Find(iInkWellNumber);
            if (button != null && (!bSelect || (m_bSelectionAllowed && button.Selectable)))
            {
                button.IsSelected = bSelect;
                button.Invalidate();
            }
        }

        public void SelectAll(bool bSelect)
        {
            foreach (InkWellButton button in m_buttons)
            {
                Select(button.InkWellNumber, bSelect);
            }
        }

        public bool IsSelected(int iInkWellNumber)
        {
            InkWellButton button = Find(iInkWellNumber);
            return button != null && button.IsSelected;
        }

        public IEnumerable<int> GetSelected()
        {
            foreach (InkWellButton button in m_buttons)
            {
                if (button.IsSelected)
                {
                    yield return button.InkWellNumber;
                }
            }
        }

        /// <summary>Whether the well can be selected and clicked.</summary>
        public void SetSelectable(int iInkWellNumber, bool bSelectable)
        {
            InkWellButton button = Find(iInkWellNumber);
            if (button != null)
            {
                button.Selectable = bSelectable;
                if (!bSelectable)
                {
                    button.IsSelected = false;
                }
                button.Invalidate();
            }
        }

        /// <summary>Whether wells may show a selection at all (clicks are reported either way).</summary>
        public void SetSelectionAllowed(bool bAllowed)
        {
            m_bSelectionAllowed = bAllowed;
            if (!bAllowed)
            {
                SelectAll(false);
            }
        }

        public void SetWellsEnabled(bool bEnabled)
        {
            foreach (InkWellButton button in m_buttons)
            {
                button.Enabled = bEnabled;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutButtons();
        }

        private void LayoutButtons()
        {
            if (m_buttons.Count == 0)
            {
                return;
            }
            const int GAP = 2;
            int iWidth = Math.Max(8, (ClientSize.Width - GAP * (m_buttons.Count - 1)) / m_buttons.Count);
            for (int i = 0; i < m_buttons.Count; i++)
            {
                m_buttons[i].SetBounds(i * (iWidth + GAP), 0, iWidth, Math.Max(8, ClientSize.Height));
            }
        }

        private InkWellButton Find(int iInkWellNumber)
        {
            int i = iInkWellNumber - m_iStartInkWell;
            return i >= 0 && i < m_buttons.Count ? m_buttons[i] : null;
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            InkWellButton button = (InkWellButton)sender;
            if (!button.Selectable)
            {
                return;
            }
            Action<int, IColorContainer> clicked = InkWellButtonClicked;
            if (clicked != null)
            {
                clicked(button.InkWellNumber, button.Ink);
            }
        }

        /// <summary>One ink well: its ink's colour with the well number (and name), a frame when selected.</summary>
        private class InkWellButton : Control
        {
            private readonly bool m_bShowName;

            public InkWellButton(int iInkWellNumber, IColorContainer ink, bool bShowName)
            {
                InkWellNumber = iInkWellNumber;
                Ink = ink;
                Selectable = true;
                m_bShowName = bShowName;
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            public int InkWellNumber { get; private set; }
            public IColorContainer Ink { get; set; }
            public bool IsSelected { get; set; }
            public bool Selectable { get; set; }

            protected override void OnPaint(PaintEventArgs e)
            {
                Graphics g = e.Graphics;
                Rectangle rect = ClientRectangle;
                Color inkColor = Ink == null ? Color.Gainsboro : Ink.GetColor();
                if (!Enabled || !Selectable)
                {
                    inkColor = ControlPaint.Light(inkColor.A == 0 ? Color.Gainsboro : inkColor);
                }
                using (Brush brush = new SolidBrush(inkColor.A == 0 ? Color.White : inkColor))
                {
                    g.FillRectangle(brush, rect);
                }
                Color textColor = inkColor.GetBrightness() > 0.5f || inkColor.A == 0 ? Color.Black : Color.White;
                string strText = InkWellNumber.ToString();
                if (m_bShowName && Ink != null && !string.IsNullOrEmpty(Ink.GetColorName()))
                {
                    strText += Environment.NewLine + Ink.GetColorName();
                }
                TextRenderer.DrawText(g, strText, Font, rect, textColor,
                                      TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
                using (Pen pen = new Pen(IsSelected ? Color.Blue : Color.DimGray, IsSelected ? 4 : 1))
                {
                    g.DrawRectangle(pen, rect.X + 1, rect.Y + 1, rect.Width - 3, rect.Height - 3);
                }
            }
        }
    }
}
