// Replacement for the maker's ATSIICore.UI.PnlPerfecting, written from this program's calls: the top/bottom side
// selector of a perfecting job (the program's own ATSII.View.BottomToolbar.PnlPerfecting is its twin).
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace ATSIICore.UI
{
    /// <summary>
    /// Two buttons, one of them selected. A click on the other side's button selects it and raises
    /// that side's event; SelectPerfectingSide selects a side without raising an event.
    /// </summary>
    public class PnlPerfecting : ScalablePanel
    {
        public delegate void PerfectingTopButtonClickedDelegate();

        public delegate void PerfectingBottomButtonClickedDelegate();

        public event PerfectingTopButtonClickedDelegate PerfectingTopButtonClicked;

        public event PerfectingBottomButtonClickedDelegate PerfectingBottomButtonClicked;

        private readonly ScalableButton _btnTop;
        private readonly ScalableButton _btnBottom;
        private bool _topActive;

        public PnlPerfecting()
        {
            BackColor = Color.FromArgb(51, 51, 51);
            Size = new Size(160, 80);
            var resources = AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool();
            _btnTop = CreateButton(resources.GetString("Top"), new Point(0, 0));
            _btnBottom = CreateButton(resources.GetString("Bottom"), new Point(0, 40));
            _btnTop.Click += OnTopClicked;
            _btnBottom.Click += OnBottomClicked;
            Controls.Add(_btnTop);
            Controls.Add(_btnBottom);
            SelectPerfectingSide(true);
        }

        /// <summary>Shows the front (top) or back (bottom) side as the selected one.</summary>
        public void SelectPerfectingSide(bool bIsFront)
        {
            _topActive = bIsFront;
            _btnTop.Selected = bIsFront;
            _btnBottom.Selected = !bIsFront;
        }

        private ScalableButton CreateButton(string text, Point location)
        {
            return new ScalableButton
            {
                Text = text,
                Location = location,
                Size = new Size(160, 40),
                Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top,
                BackColor = Color.FromArgb(51, 51, 51),
                ForeColor = Color.White
            };
        }

        private void OnTopClicked(object sender, EventArgs e)
        {
            _btnTop.Selected = true;
            if (!_topActive)
            {
                SelectPerfectingSide(true);
                PerfectingTopButtonClickedDelegate handler = PerfectingTopButtonClicked;
                if (handler != null)
                {
                    handler();
                }
            }
        }

        private void OnBottomClicked(object sender, EventArgs e)
        {
            _btnBottom.Selected = true;
            if (_topActive)
            {
                SelectPerfectingSide(false);
                PerfectingBottomButtonClickedDelegate handler = PerfectingBottomButtonClicked;
                if (handler != null)
                {
                    handler();
                }
            }
        }
    }
}
