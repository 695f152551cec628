// Replacement for the maker's ATSIICore.PnlActualDifference, written from this program's calls.
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace ATSIICore
{
    /// <summary>Two buttons that switch the graphs between actual values and differences from target; the current mode shows pressed.</summary>
    public class PnlActualDifference : ScalablePanel
    {
        public delegate void ActualButtonClickedDelegate();
        public delegate void DifferenceButtonClickedDelegate();

        public event ActualButtonClickedDelegate ActualButtonClicked;
        public event DifferenceButtonClickedDelegate DifferenceButtonClicked;

        private readonly CheckBox m_btnActual = new CheckBox();
        private readonly CheckBox m_btnDifference = new CheckBox();

        public PnlActualDifference()
        {
            InitButton(m_btnActual, "Actual", DockStyle.Left);
            InitButton(m_btnDifference, "Difference", DockStyle.Fill);
            m_btnActual.Click += (sender, e) =>
            {
                SetGraphMode(EGraphMode.Actual);
                ActualButtonClickedDelegate clicked = ActualButtonClicked;
                if (clicked != null)
                {
                    clicked();
                }
            };
            m_btnDifference.Click += (sender, e) =>
            {
                SetGraphMode(EGraphMode.Difference);
                DifferenceButtonClickedDelegate clicked = DifferenceButtonClicked;
                if (clicked != null)
                {
                    clicked();
                }
            };
            Controls.Add(m_btnDifference);
            Controls.Add(m_btnActual);
            SetGraphMode(EGraphMode.Actual);
        }

        public bool ActualDifferenceButtonsEnabled
        {
            set
            {
                m_btnActual.Enabled = value;
                m_btnDifference.Enabled = value;
            }
        }

        /// <summary>Shows which mode the graphs are in (difference for the difference modes, else actual).</summary>
        public void SetGraphMode(EGraphMode eGraphMode)
        {
            bool bDifference = eGraphMode == EGraphMode.Difference || eGraphMode == EGraphMode.Relative;
            m_btnActual.Checked = !bDifference;
            m_btnDifference.Checked = bDifference;
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            m_btnActual.Width = ClientSize.Width / 2;
        }

        private static void InitButton(CheckBox button, string strText, DockStyle dock)
        {
            button.Appearance = Appearance.Button;
            button.AutoCheck = false;
            button.Text = strText;
            button.TextAlign = ContentAlignment.MiddleCenter;
            button.Dock = dock;
        }
    }
}
