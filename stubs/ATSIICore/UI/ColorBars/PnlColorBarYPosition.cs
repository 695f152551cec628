// Replacement for the maker's ATSIICore.UI.ColorBars.PnlColorBarYPosition, written from this program's calls: whether
// the colour bar's position across the sheet (its Y position) is used for the scan.
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace ATSIICore.UI.ColorBars
{
    /// <summary>
    /// A check box: YPosSet shows whether the job has a Y position; a click raises
    /// eUseYPositionClicked and then YPositionCheckChanged with the new state.
    /// </summary>
    public class PnlColorBarYPosition : ScalablePanel
    {
        public delegate void UseYPositionClickedDelegate(object sender, EventArgs e);

        public event UseYPositionClickedDelegate eUseYPositionClicked;

        public event Action<bool> YPositionCheckChanged;

        private readonly CheckBox _chkUseYPosition;
        private bool _settingState;

        public PnlColorBarYPosition()
        {
            Size = new Size(300, 40);
            _chkUseYPosition = new CheckBox
            {
                Text = AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Use Y Position"),
                Location = new Point(8, 8),
                Size = new Size(284, 24)
            };
            _chkUseYPosition.CheckedChanged += OnCheckedChanged;
            Controls.Add(_chkUseYPosition);
        }

        public bool YPosSet
        {
            get { return _chkUseYPosition.Checked; }
            set
            {
                _settingState = true;
                try
                {
                    _chkUseYPosition.Checked = value;
                }
                finally
                {
                    _settingState = false;
                }
            }
        }

        /// <summary>Hides the choice (the application measures without a Y position).</summary>
        public void HideXYPos()
        {
            _chkUseYPosition.Visible = false;
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            if (_settingState)
            {
                return;
            }
            UseYPositionClickedDelegate clicked = eUseYPositionClicked;
            if (clicked != null)
            {
                clicked(this, e);
            }
            Action<bool> changed = YPositionCheckChanged;
            if (changed != null)
            {
                changed(_chkUseYPosition.Checked);
            }
        }
    }
}
