// Replacement for the maker's ColorRegionViewer.PnlColorRegionViewer, written from this program's calls.
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using AlraLio.Utility;

namespace ColorRegionViewer
{
    /// <summary>
    /// The full colour region view: the bars of PnlColorRegionViewerMinimal, and below them the
    /// values of the picked expected and measured patch (densities and/or L*a*b*C*h, as the
    /// presenter chooses), a button that finds the next dud and one that asks to close.
    /// </summary>
    public class PnlColorRegionViewer : PnlColorRegionViewerMinimal
    {
        private const int VALUES_HEIGHT = 76;

        private readonly Label m_lblExpected;
        private readonly Label m_lblMeasured;
        private readonly Button m_btnNextDud;
        private readonly Button m_btnClose;
        private readonly PatchValues m_expected = new PatchValues("Expected");
        private readonly PatchValues m_measured = new PatchValues("Measured");

        public event GenericEventHandler eCloseRequestEvent;

        public PnlColorRegionViewer()
        {
            m_lblExpected = new Label { AutoSize = false, TextAlign = ContentAlignment.TopLeft };
            m_lblMeasured = new Label { AutoSize = false, TextAlign = ContentAlignment.TopLeft };
            m_btnNextDud = new Button { Text = "Next dud", Enabled = false };
            m_btnClose = new Button { Text = "Close" };
            m_btnNextDud.Click += delegate { RaiseFindNextDud(); };
            m_btnClose.Click += delegate
            {
                GenericEventHandler handler = eCloseRequestEvent;
                if (handler != null)
                    handler();
            };
            Controls.Add(m_lblExpected);
            Controls.Add(m_lblMeasured);
            Controls.Add(m_btnNextDud);
            Controls.Add(m_btnClose);
        }

        protected override Rectangle BarArea
        {
            get
            {
                Rectangle client = ClientRectangle;
                return new Rectangle(client.Left, client.Top, client.Width, System.Math.Max(0, client.Height - VALUES_HEIGHT));
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int top = BarArea.Bottom + 4;
            int buttonsWidth = 100;
            int labelWidth = (ClientSize.Width - buttonsWidth) / 2;
            m_lblExpected.Bounds = new Rectangle(0, top, labelWidth, VALUES_HEIGHT - 4);
            m_lblMeasured.Bounds = new Rectangle(labelWidth, top, labelWidth, VALUES_HEIGHT - 4);
            m_btnNextDud.Bounds = new Rectangle(ClientSize.Width - buttonsWidth, top, buttonsWidth - 4, 30);
            m_btnClose.Bounds = new Rectangle(ClientSize.Width - buttonsWidth, top + 36, buttonsWidth - 4, 30);
        }

        public override bool FindNextDudEnabled
        {
            set { OnOwnThread(delegate { m_btnNextDud.Enabled = value; }); }
        }

        public override bool ExpectedDensityPanelVisible { set { m_expected.DensityVisible = value; Show(); } }
        public override bool MeasuredDensityPanelVisible { set { m_measured.DensityVisible = value; Show(); } }
        public override bool ExpectedLABCHPanelVisible { set { m_expected.ColorVisible = value; Show(); } }
        public override bool MeasuredLABCHPanelVisible { set { m_measured.ColorVisible = value; Show(); } }
        public override int ExpectedPatchNumber { set { m_expected.PatchNumber = value; Show(); } }
        public override int MeasuredPatchNumber { set { m_measured.PatchNumber = value; Show(); } }

        public override void SetExpectedDensities(double v, double c, double m, double y)
        {
            m_expected.Densities = new[] { v, c, m, y };
            Show();
        }

        public override void SetMeasuredDensities(double v, double c, double m, double y)
        {
            m_measured.Densities = new[] { v, c, m, y };
            Show();
        }

        public override double ExpectedLval { set { m_expected.Color[0] = value; Show(); } }
        public override double Expectedaval { set { m_expected.Color[1] = value; Show(); } }
        public override double Expectedbval { set { m_expected.Color[2] = value; Show(); } }
        public override double ExpectedCval { set { m_expected.Color[3] = value; Show(); } }
        public override double ExpectedHval { set { m_expected.Color[4] = value; Show(); } }
        public override double MeasuredLval { set { m_measured.Color[0] = value; Show(); } }
        public override double Measuredaval { set { m_measured.Color[1] = value; Show(); } }
        public override double Measuredbval { set { m_measured.Color[2] = value; Show(); } }
        public override double MeasuredCval { set { m_measured.Color[3] = value; Show(); } }
        public override double MeasuredHval { set { m_measured.Color[4] = value; Show(); } }

        private new void Show()
        {
            OnOwnThread(delegate
            {
                m_lblExpected.Text = m_expected.ToString();
                m_lblMeasured.Text = m_measured.ToString();
            });
        }

        /// <summary>The values shown for one picked patch.</summary>
        private class PatchValues
        {
            private readonly string m_strTitle;

            public PatchValues(string strTitle)
            {
                m_strTitle = strTitle;
                PatchNumber = -1;
            }

            public bool DensityVisible;
            public bool ColorVisible;
            public int PatchNumber;
            public double[] Densities;
            public readonly double[] Color = { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN };

            public override string ToString()
            {
                var text = new System.Text.StringBuilder(m_strTitle);
                if (PatchNumber >= 0)
                    text.AppendFormat(CultureInfo.CurrentCulture, " patch {0}", PatchNumber);
                if (DensityVisible && Densities != null)
                    text.AppendFormat(CultureInfo.CurrentCulture, "\nV {0:F2}  C {1:F2}  M {2:F2}  Y {3:F2}", Densities[0], Densities[1], Densities[2], Densities[3]);
                if (ColorVisible && !double.IsNaN(Color[0]))
                    text.AppendFormat(CultureInfo.CurrentCulture, "\nL* {0:F1}  a* {1:F1}  b* {2:F1}\nC* {3:F1}  h {4:F1}", Color[0], Color[1], Color[2], Color[3], Color[4]);
                return text.ToString();
            }
        }
    }
}
