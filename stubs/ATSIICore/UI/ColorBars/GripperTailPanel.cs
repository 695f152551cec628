// Part of the replacement for the maker's ATSIICore.UI.ColorBars: what the gripper/tail panels of the colour bar pages
// share (PnlGripperTail, PnlGripperTailCapricorn, PnlGripperTailZoneControl, PnlColorBarGripperTail).
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using ATSIICore.Jobs;

namespace ATSIICore.UI.ColorBars
{
    /// <summary>
    /// A sheet drawn between its gripper edge and its tail edge, with a button at each edge; the
    /// selected button is where the colour bar is printed. The keys run from 1 to MaximumKey
    /// along the bar. A click on a button selects it (the other one no longer) and raises its
    /// event; SetColorbarLocation only shows.
    /// </summary>
    public abstract class GripperTailPanel : ScalablePanel, IGripperTailView
    {
        private readonly ScalableButton _btnGripper;
        private readonly ScalableButton _btnTail;
        private readonly ScalableLabel _lblFirstKey;
        private readonly ScalableLabel _lblLastKey;
        private readonly Panel _sheet;

        public event Action GripperButtonClicked;

        public event Action TailButtonClicked;

        protected GripperTailPanel(string title)
        {
            var resources = AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool();
            Size = new Size(300, 200);
            Controls.Add(new ScalableLabel { Text = title, Location = new Point(0, 0), Size = new Size(300, 24), TextAlign = ContentAlignment.MiddleCenter });
            _btnGripper = new ScalableButton { Text = resources.GetString("Gripper"), Location = new Point(10, 30), Size = new Size(280, 36) };
            _sheet = new Panel { Location = new Point(10, 70), Size = new Size(280, 60), BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
            _lblFirstKey = new ScalableLabel { Text = "1", Location = new Point(2, 18), Size = new Size(40, 20) };
            _lblLastKey = new ScalableLabel { Location = new Point(236, 18), Size = new Size(40, 20), TextAlign = ContentAlignment.TopRight };
            _sheet.Controls.Add(_lblFirstKey);
            _sheet.Controls.Add(_lblLastKey);
            _btnTail = new ScalableButton { Text = resources.GetString("Tail"), Location = new Point(10, 134), Size = new Size(280, 36) };
            _btnGripper.Click += (sender, e) => { SetColorbarLocation(EColorbarLocation.Gripper); Fire(GripperButtonClicked); };
            _btnTail.Click += (sender, e) => { SetColorbarLocation(EColorbarLocation.Tail); Fire(TailButtonClicked); };
            Controls.Add(_btnGripper);
            Controls.Add(_sheet);
            Controls.Add(_btnTail);
        }

        public string MaximumKey
        {
            get { return _lblLastKey.Text; }
            set { _lblLastKey.Text = value ?? string.Empty; }
        }

        public void SetColorbarLocation(EColorbarLocation colorbarLocation)
        {
            bool atGripper = colorbarLocation == EColorbarLocation.Gripper || colorbarLocation == EColorbarLocation.GRIPPER
                             || colorbarLocation == EColorbarLocation.ELoc_Gripper;
            bool atTail = colorbarLocation == EColorbarLocation.Tail || colorbarLocation == EColorbarLocation.TAIL
                          || colorbarLocation == EColorbarLocation.ELoc_Tail;
            _btnGripper.Selected = atGripper;
            _btnTail.Selected = atTail;
        }

        private static void Fire(Action handler)
        {
            if (handler != null)
            {
                handler();
            }
        }
    }
}
