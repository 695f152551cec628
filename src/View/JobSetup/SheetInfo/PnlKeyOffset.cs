/*
 * Shows four offset buttons (0, 1/4, 1/2, 3/4) as a single-choice group and records the chosen
 * offset in _currentOffset. A click marks its own button, and only when that offset differs from
 * _currentOffset does the matching Select method make it the sole selected button and then raise
 * that offset's event. The Set...AsSelected methods let code change one button from outside,
 * running inside SynchronizedInvokeHelper.ExecuteOnCreateThread and raising no events.
 */
using System;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using ATSII.SheetInfo.UI;
using AlraLio.Utility;

namespace ATSII.View.JobSetup.SheetInfo
{
    public partial class PnlKeyOffset : ScalablePanel
    {
        #region Fields
        /// <summary>
        /// The click handlers compare against this to decide whether the offset changed and an
        /// event is due.
        /// </summary>
        private ESheetOffset _currentOffset;
        #endregion

        #region Constructor
        public PnlKeyOffset()
        {
            InitializeComponent();
            // The designer leaves every button unselected while this is already ZERO, so a first
            // click on 0 only highlights that button and raises no event.
            _currentOffset = ESheetOffset.ZERO;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Only the 0 button changes and the other three are left untouched. True also records
        /// ZERO, so a later click on 0 raises nothing, while false keeps _currentOffset unchanged.
        /// The next three Set methods follow this pattern for their own offsets.
        /// </summary>
        public void SetZeroOffsetButtonAsSelected(bool bSelected)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                _btnKeyZero.Selected = bSelected;
                if (bSelected)
                {
                    _currentOffset = ESheetOffset.ZERO;
                }
            });
        }

        public void SetOneQuarterOffsetButtonAsSelected(bool bSelected)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                _btnKeyQuarter.Selected = bSelected;
                if (bSelected)
                {
                    _currentOffset = ESheetOffset.ONE_QUARTER;
                }
            });
        }

        public void SetOneHalfOffsetButtonAsSelected(bool bSelected)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                _btnKeyHalf.Selected = bSelected;
                if (bSelected)
                {
                    _currentOffset = ESheetOffset.ONE_HALF;
                }
            });
        }

        public void SetThreeQuartersOffsetButtonAsSelected(bool bSelected)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                _btnKeyThreeQuarter.Selected = bSelected;
                if (bSelected)
                {
                    _currentOffset = ESheetOffset.THREE_QUARTERS;
                }
            });
        }
        #endregion

        #region Events
        public event Action ZeroOffsetButtonClicked;
        public event Action OneQuarterOffsetButtonClicked;
        public event Action OneHalfOffsetButtonClicked;
        public event Action ThreeQuartersOffsetButtonClicked;
        #endregion

        #region Event Handlers
        /// <summary>
        /// Marking the button first keeps it highlighted when the current offset is clicked again.
        /// Example: with ONE_QUARTER current, clicking 0 runs SelectZero, which sets ZERO and
        /// clears the other three buttons, then raises ZeroOffsetButtonClicked. A second click on 0
        /// stops at the check. The other handlers work the same way.
        /// </summary>
        private void OnZeroClicked(object sender, EventArgs e)
        {
            _btnKeyZero.Selected = true;

            if (_currentOffset != ESheetOffset.ZERO)
            {
                SelectZero();

                // The event fires only after the buttons and _currentOffset show the new offset,
                // and it is skipped when nothing is subscribed.
                if (ZeroOffsetButtonClicked != null)
                {
                    ZeroOffsetButtonClicked();
                }
            }
        }

        private void OnQuarterClicked(object sender, EventArgs e)
        {
            _btnKeyQuarter.Selected = true;

            if (_currentOffset != ESheetOffset.ONE_QUARTER)
            {
                SelectQuarter();

                if (OneQuarterOffsetButtonClicked != null)
                {
                    OneQuarterOffsetButtonClicked();
                }
            }
        }

        private void OnHalfClicked(object sender, EventArgs e)
        {
            _btnKeyHalf.Selected = true;

            if (_currentOffset != ESheetOffset.ONE_HALF)
            {
                SelectHalf();

                if (OneHalfOffsetButtonClicked != null)
                {
                    OneHalfOffsetButtonClicked();
                }
            }
        }

        private void OnThreeQuarterClicked(object sender, EventArgs e)
        {
            _btnKeyThreeQuarter.Selected = true;

            if (_currentOffset != ESheetOffset.THREE_QUARTERS)
            {
                SelectThreeQuarters();

                if (ThreeQuartersOffsetButtonClicked != null)
                {
                    ThreeQuartersOffsetButtonClicked();
                }
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Suspending layout batches the four Selected changes until ResumeLayout(true). Each
        /// Select method leaves exactly one button selected.
        /// </summary>
        private void SelectZero()
        {
            this.SuspendLayout();

            _currentOffset = ESheetOffset.ZERO;
            _btnKeyZero.Selected = true;

            _btnKeyQuarter.Selected = false;
            _btnKeyHalf.Selected = false;
            _btnKeyThreeQuarter.Selected = false;

            this.ResumeLayout(true);
        }

        private void SelectQuarter()
        {
            this.SuspendLayout();

            _currentOffset = ESheetOffset.ONE_QUARTER;

            _btnKeyZero.Selected = false;
            _btnKeyQuarter.Selected = true;

            _btnKeyHalf.Selected = false;
            _btnKeyThreeQuarter.Selected = false;

            this.ResumeLayout(true);
        }

        private void SelectHalf()
        {
            this.SuspendLayout();

            _currentOffset = ESheetOffset.ONE_HALF;

            _btnKeyZero.Selected = false;
            _btnKeyQuarter.Selected = false;
            _btnKeyHalf.Selected = true;

            _btnKeyThreeQuarter.Selected = false;

            this.ResumeLayout(true);
        }

        private void SelectThreeQuarters()
        {
            this.SuspendLayout();

            _currentOffset = ESheetOffset.THREE_QUARTERS;

            _btnKeyZero.Selected = false;
            _btnKeyQuarter.Selected = false;
            _btnKeyHalf.Selected = false;
            _btnKeyThreeQuarter.Selected = true;

            this.ResumeLayout(true);
        }
        #endregion
    }
}
