/*
 * Builds a panel with five millimetre edit boxes, for X1, X2, Y1, Y2 and the color bar gap, each
 * with a label, plus a picture and a directions label. Each property reads and writes its edit box
 * directly, so the boxes are the only store of the values. When the user edits a box, its
 * NumericValueChanged handler passes the new value into the matching property setter.
 */
using PressToolMessaging;
using AlraLio.UI.Scalable.Control;
using System.Drawing;
using AlraLio.UI.TigerStudio;
using System.ComponentModel;
using System.Windows.Forms;

namespace ATSII.XYPosition.UI
{
    /// <summary>
    /// Implements pressTool's control points UI.
    /// </summary>
    public class PnlXYPosition : ScalablePanel  //$CSPIN ($CSPIN_Subclass) Encapsulation
    {
        #region private type members
        private ScalablePictureBox m_pctrbxXYPosition;
        private ScalableLabel m_lblDirections;
        private NumericEditBox m_btnX1;
        private ScalableLabel m_lblX1;
        private NumericEditBox m_btnY1;
        private ScalableLabel m_lblY1;
        private NumericEditBox m_btnY2;
        private ScalableLabel m_lblY2;
        private NumericEditBox m_btnX2;
        private ScalableLabel m_lblX2;
        private NumericEditBox m_btnGap;
        private ScalableLabel m_lblGap; 
        #endregion

        #region Construction and Destructions
        /// <summary>
        /// Constructor.
        /// </summary>
        public PnlXYPosition()
        {
            InitializeComponent();
        }
        #endregion

        private void InitializeComponent()
        {
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlXYPosition));
            this.m_pctrbxXYPosition = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.m_lblDirections = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnX1 = new AlraLio.UI.TigerStudio.NumericEditBox();
            this.m_lblX1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnY1 = new AlraLio.UI.TigerStudio.NumericEditBox();
            this.m_lblY1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnY2 = new AlraLio.UI.TigerStudio.NumericEditBox();
            this.m_lblY2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnX2 = new AlraLio.UI.TigerStudio.NumericEditBox();
            this.m_lblX2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnGap = new AlraLio.UI.TigerStudio.NumericEditBox();
            this.m_lblGap = new AlraLio.UI.Scalable.Control.ScalableLabel();

            this.m_pctrbxXYPosition.BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this.m_pctrbxXYPosition, "m_pctrbxXYPosition");
            this.m_pctrbxXYPosition.Name = "m_pctrbxXYPosition";
            this.m_pctrbxXYPosition.TabStop = false;
            this.m_pctrbxXYPosition.TransparentColor = Color.Purple;

            resources.ApplyResources(this.m_lblDirections, "m_lblDirections");
            this.m_lblDirections.BackColor = Color.FromArgb(196, 204, 210);
            this.m_lblDirections.BorderColor = Color.Red; 
            this.m_lblDirections.CausesValidation = false;
            this.m_lblDirections.ForeColor = Color.FromArgb(91, 91, 91);
            this.m_lblDirections.Name = "m_lblDirections";
            this.m_lblDirections.PaintBorder = false;
            this.m_lblDirections.AlraLioFontSize = AlraLio.UI.EFontSize.Large_Largest;
            this.m_lblDirections.AlraLioFontType = AlraLio.UI.EFontType.R1;

            resources.ApplyResources(this.m_btnX1, "m_btnX1");
            this.m_btnX1.BackColor = Color.FromArgb(196, 204, 210);
            this.m_btnX1.DisplayValueAsInteger = false;
            this.m_btnX1.Name = "m_btnX1";
            this.m_btnX1.RoundCorners = 10;
            this.m_btnX1.Suffix = "mm";
            this.m_btnX1.NumericValueChanged += OnX1ValueChanged;

			resources.ApplyResources(this.m_lblX1, "m_lblX1");
            this.m_lblX1.BackColor = Color.Transparent;
            this.m_lblX1.BorderColor = Color.Red;
            this.m_lblX1.CausesValidation = false;
            this.m_lblX1.ForeColor = Color.FromArgb(91, 91, 91);
            this.m_lblX1.Name = "m_lblX1";
            this.m_lblX1.PaintBorder = false;
            this.m_lblX1.AlraLioFontSize = AlraLio.UI.EFontSize.Medium_Large;
            this.m_lblX1.AlraLioFontType = AlraLio.UI.EFontType.R1;

			resources.ApplyResources(this.m_btnY1, "m_btnY1");
            this.m_btnY1.BackColor = Color.FromArgb(196, 204, 210);
            this.m_btnY1.DisplayValueAsInteger = false;
            this.m_btnY1.Name = "m_btnY1";
            this.m_btnY1.RoundCorners = 10;
            this.m_btnY1.Suffix = "mm";
            this.m_btnY1.NumericValueChanged += OnY1ValueChanged;

			resources.ApplyResources(this.m_lblY1, "m_lblY1");
            this.m_lblY1.BackColor = Color.Transparent;
            this.m_lblY1.BorderColor = Color.Red; 
            this.m_lblY1.CausesValidation = false;
            this.m_lblY1.ForeColor = Color.FromArgb(91, 91, 91);
            this.m_lblY1.Name = "m_lblY1";
            this.m_lblY1.PaintBorder = false;
            this.m_lblY1.AlraLioFontSize = AlraLio.UI.EFontSize.Medium_Large;
            this.m_lblY1.AlraLioFontType = AlraLio.UI.EFontType.R1;

			resources.ApplyResources(this.m_btnY2, "m_btnY2");
            this.m_btnY2.BackColor = Color.FromArgb(196, 204, 210);
            this.m_btnY2.DisplayValueAsInteger = false;
            this.m_btnY2.Name = "m_btnY2";
            this.m_btnY2.RoundCorners = 10;
            this.m_btnY2.Suffix = "mm";
            this.m_btnY2.NumericValueChanged += OnY2ValueChanged;

			resources.ApplyResources(this.m_lblY2, "m_lblY2");
            this.m_lblY2.BackColor = Color.Transparent;
            this.m_lblY2.BorderColor = Color.Red;
            this.m_lblY2.CausesValidation = false;
            this.m_lblY2.ForeColor = Color.FromArgb(91, 91, 91);
            this.m_lblY2.Name = "m_lblY2";
            this.m_lblY2.PaintBorder = false;
            this.m_lblY2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium_Large;
            this.m_lblY2.AlraLioFontType = AlraLio.UI.EFontType.R1;

			resources.ApplyResources(this.m_btnX2, "m_btnX2");
            this.m_btnX2.BackColor = Color.FromArgb(196, 204, 210);
            this.m_btnX2.DisplayValueAsInteger = false;
            this.m_btnX2.Name = "m_btnX2";
            this.m_btnX2.RoundCorners = 10;
            this.m_btnX2.Suffix = "mm";
            this.m_btnX2.NumericValueChanged += OnX2ValueChanged;

			resources.ApplyResources(this.m_lblX2, "m_lblX2");
            this.m_lblX2.BackColor = Color.Transparent;
            this.m_lblX2.BorderColor = Color.Red;
            this.m_lblX2.CausesValidation = false;
            this.m_lblX2.ForeColor = Color.FromArgb(91, 91, 91);
            this.m_lblX2.Name = "m_lblX2";
            this.m_lblX2.PaintBorder = false;
            this.m_lblX2.AlraLioFontSize = AlraLio.UI.EFontSize.Medium_Large;
            this.m_lblX2.AlraLioFontType = AlraLio.UI.EFontType.R1;

			resources.ApplyResources(this.m_btnGap, "m_btnGap");
            this.m_btnGap.BackColor = Color.FromArgb(196, 204, 210);
            this.m_btnGap.DisplayValueAsInteger = false;
            this.m_btnGap.Name = "m_btnGap";
            this.m_btnGap.RoundCorners = 10;
            this.m_btnGap.Suffix = "mm";
            this.m_btnGap.NumericValueChanged += OnGapValueChanged;

			resources.ApplyResources(this.m_lblGap, "m_lblGap");
            this.m_lblGap.BackColor = Color.Transparent;
            this.m_lblGap.BorderColor = Color.Red;
            this.m_lblGap.CausesValidation = false;
            this.m_lblGap.ForeColor = Color.FromArgb(91, 91, 91);
            this.m_lblGap.Name = "m_lblGap";
            this.m_lblGap.PaintBorder = false;
            this.m_lblGap.AlraLioFontSize = AlraLio.UI.EFontSize.Medium_Large;
            this.m_lblGap.AlraLioFontType = AlraLio.UI.EFontType.R1;

            this.BackColor = Color.FromArgb(196, 204, 210);
            this.Controls.Add(this.m_btnGap);
            this.Controls.Add(this.m_lblGap);
            this.Controls.Add(this.m_btnY2);
            this.Controls.Add(this.m_lblY2);
            this.Controls.Add(this.m_btnX2);
            this.Controls.Add(this.m_lblX2);
            this.Controls.Add(this.m_btnY1);
            this.Controls.Add(this.m_lblY1);
            this.Controls.Add(this.m_btnX1);
            this.Controls.Add(this.m_lblX1);
            this.Controls.Add(this.m_lblDirections);
            this.Controls.Add(this.m_pctrbxXYPosition);
            this.Name = "PnlXYPosition";
            resources.ApplyResources(this, "$this");
            this.m_pctrbxXYPosition.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Each of these handlers feeds the value reported by a box back into that same box through
        /// its property setter. This keeps the property and the box holding one value.
        /// </summary>
        private void OnX2ValueChanged(double value)
        {
            X2Position = value;
        }

        private void OnX1ValueChanged(double obj)
        {
            X1Position = obj;
        }

        private void OnY1ValueChanged(double value)
        {
            Y1Position = value;
        }

        private void OnY2ValueChanged(double value)
        {
            Y2Position = value;
        }

        private void OnGapValueChanged(double value)
        {
            ColorBarGap = value;
        }

        #region IXYPositionView
        /// <summary>
        /// Getters return the box's current value. Because DisplayValueAsInteger is false, the box
        /// shows decimals with the mm suffix.
        /// </summary>
        public double X1Position
        {
            get { return this.m_btnX1.GetValue(); }
            set { m_btnX1.SetValue( value); }
        }
        public double X2Position
        {
            get { return this.m_btnX2.GetValue(); }
            set { this.m_btnX2.SetValue( value); }
        }
        public double Y1Position
        {
            get { return this.m_btnY1.GetValue(); }
            set { this.m_btnY1.SetValue( value); }
        }
        public double Y2Position
        {
            get { return this.m_btnY2.GetValue(); }
            set { this.m_btnY2.SetValue(value); }
        }
        public double ColorBarGap
        {
            get { return this.m_btnGap.GetValue(); }
            set { this.m_btnGap.SetValue(value); }
        }
        /// <summary>
        /// Write-only. The gap box and its label are shown or hidden together, and the other four
        /// boxes stay visible either way.
        /// </summary>
        public bool ColorBarVisible
        {
            set {
                this.m_btnGap.Visible = value;
                this.m_lblGap.Visible = value;
            }
        }
        #endregion
    }
}
