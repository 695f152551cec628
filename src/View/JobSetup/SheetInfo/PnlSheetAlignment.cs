/*
 * Shows a Centered and a Non-centered button as a two-way choice and keeps the choice in
 * _isCentered. The Set methods pick either side from code without raising events. A click raises
 * CenteredButtonClicked or NonCenteredButtonClicked only when it flips _isCentered.
 */
using System;
using System.Windows.Forms;
using AlraLio.Utility;
using AlraLio.UI.Scalable.Control;

namespace ATSII.View.JobSetup.SheetInfo
{
    public partial class PnlSheetAlignment : ScalablePanel
    {
        #region Fields
        /// <summary>
        /// This starts false while neither button is highlighted, so clicking Non-centered before
        /// any Set call only marks that button and raises no event.
        /// </summary>
        private bool _isCentered;
        #endregion

        #region Constructors
        public PnlSheetAlignment()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// False does not merely clear Centered but selects Non-centered, so
        /// SetCenteredButtonAsSelected(false) has the same result as
        /// SetNonCenteredButtonAsSelected(true).
        /// </summary>
        public void SetCenteredButtonAsSelected(bool bSelected)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                if (bSelected)
                {
                    SelectCentered();
                }
                else
                {
                    SelectNotCentered();
                }
            });
        }

        public void SetNonCenteredButtonAsSelected(bool bSelected)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                if (bSelected)
                {
                    SelectNotCentered();
                }
                else
                {
                    SelectCentered();
                }
            });
        }
        #endregion

        #region Events
        public event Action CenteredButtonClicked;
        public event Action NonCenteredButtonClicked;
        #endregion

        #region Private Methods
        private void SelectCentered()
        {
            this.SuspendLayout();

            _isCentered = true;

            _btnSheetCentered.Selected = true;
            _btnSheetNonCentered.Selected = false;

            this.ResumeLayout(true);
        }

        private void SelectNotCentered()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                this.SuspendLayout();

                _isCentered = false;

                _btnSheetCentered.Selected = false;
                _btnSheetNonCentered.Selected = true;

                this.ResumeLayout(true);
            });

        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Marking the button first keeps it highlighted on a repeat click. The event fires only
        /// after SelectCentered has updated both buttons and _isCentered, and not at all when no
        /// handler is attached.
        /// </summary>
        private void OnCenteredClicked(object sender, EventArgs e)
        {
            _btnSheetCentered.Selected = true;

            if (!_isCentered)
            {
                SelectCentered();
                CenteredButtonClicked?.Invoke();
            }
        }

        private void OnNotCenteredClicked(object sender, EventArgs e)
        {
            _btnSheetNonCentered.Selected = true;

            if (_isCentered)
            {
                SelectNotCentered();
                NonCenteredButtonClicked?.Invoke();
            }
        }
        #endregion
    }
}
