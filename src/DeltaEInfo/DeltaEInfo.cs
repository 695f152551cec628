/*
 * Carries per-component target, actual and difference values with a tolerance color, groups six
 * such rows with a calibration space type into a read-only table, and provides a panel of four
 * labels for showing one row. InfoDataRow and InfoDataTable take all their values in their
 * constructors and only expose getters. The table's ToString builds its text from each row's
 * ToString, one line per component. PnlInfoRow exposes its label texts as plain string properties
 * and can switch on a colored border around the difference label.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;
using AlraLio.ColorEnumerations;

namespace ATSII.DeltaEInfo {
    /// <summary>
    /// Holds the difference information for Tm/Ta for one of the 6 possible values.
    /// </summary>
    public class InfoDataRow {
        /// <summary>
        /// Set once in the constructor and only read afterwards, so a row never changes even though
        /// the fields are not readonly.
        /// </summary>
        private double m_dTarget, m_dActual, m_dDifference;
        /// <summary>
        /// Supplied by the caller; nothing here derives it from the difference value.
        /// </summary>
        private Color m_clrTolerance;

		/// <summary>
        /// Ctor
        /// </summary>
        public InfoDataRow(double dTarget, double dActual, double dDifference, Color clrTolerance) {
            m_dTarget = dTarget;
            m_dActual = dActual;
            m_dDifference = dDifference;
            m_clrTolerance = clrTolerance;
        }
        public double Target { get { return m_dTarget; } }
        public double Actual { get { return m_dActual; } }
        public double Difference { get { return m_dDifference; } }
        public Color ToleranceColor { get { return m_clrTolerance; } }

        /// <summary>
        /// Example: target 50, actual 52, difference 2 and Color.Red give "Target: 50, Actual: 52,
        /// Difference 2, Color Color [Red]", with no colon after Difference.
        /// </summary>
        public override string ToString() {
            return String.Format(
                "Target: {0}, Actual: {1}, Difference {2}, Color {3}",
                Target, Actual, Difference, ToleranceColor);
        }
    }


    /// <summary>
    /// Holds six InfoDataRows.
    /// </summary>
    public class InfoDataTable {
        /// <summary>
        /// The public constructor rejects null for each of the six, so the getters never return
        /// null on a table built through it.
        /// </summary>
        private readonly InfoDataRow _dataRowL, _dataRowA, _dataRowB, _dataRowC, _dataRowH, _dataRowDE;
        private readonly ECalSpaceType _calSpaceType;

        /// <summary>
        /// Leaves all six rows null and the space type at its default, and readonly fields cannot
        /// be filled in later, so getters on such an instance return null.
        /// </summary>
        protected InfoDataTable() {
        }
        /// <summary>
        /// The a, b and h parameters are lowercase to match the component names. Checks run in
        /// order, so the first null argument names the exception; calSpaceType is not checked.
        /// </summary>
        public InfoDataTable(InfoDataRow dataRowL, InfoDataRow dataRowa, InfoDataRow dataRowb, InfoDataRow dataRowC, InfoDataRow dataRowh, InfoDataRow dataRowDE, ECalSpaceType calSpaceType) {
            if(dataRowL == null) {
                throw new ArgumentNullException("dataRowL");
            }
            if(dataRowa == null) {
                throw new ArgumentNullException("dataRowa");
            }
            if(dataRowb == null) {
                throw new ArgumentNullException("dataRowb");
            }
            if(dataRowC == null) {
                throw new ArgumentNullException("dataRowC");
            }
            if(dataRowh == null) {
                throw new ArgumentNullException("dataRowh");
            }
            if(dataRowDE == null) {
                throw new ArgumentNullException("dataRowDE");
            }

            _dataRowL = dataRowL;
            _dataRowA = dataRowa;
            _dataRowB = dataRowb;
            _dataRowC = dataRowC;
            _dataRowH = dataRowh;
            _dataRowDE = dataRowDE;
            _calSpaceType = calSpaceType;
        }
        public InfoDataRow GetCurrent_L_InfoDataRow() {
            return _dataRowL;
        }

        public InfoDataRow GetCurrent_a_InfoDataRow() {
            return _dataRowA;
        }
        public InfoDataRow GetCurrent_b_InfoDataRow() {
            return _dataRowB;
        }

        public InfoDataRow GetCurrent_C_InfoDataRow() {
            return _dataRowC;
        }

        public InfoDataRow GetCurrent_h_InfoDataRow() {
            return _dataRowH;
        }

        public InfoDataRow GetCurrent_DE_InfoDataRow() {
            return _dataRowDE;
        }
        public ECalSpaceType CalSpaceType {
            get { return _calSpaceType; }
        }

        /// <summary>
        /// Produces six lines separated by \n, each holding one row's ToString, in the order L, a,
        /// b, C, h, DE.
        /// </summary>
        public override string ToString() {
            return String.Format("L={0}\na={1}\nb={2}\nC={3}\nh={4}\nDE={5}",
                GetCurrent_L_InfoDataRow(),
                GetCurrent_a_InfoDataRow(),
                GetCurrent_b_InfoDataRow(),
                GetCurrent_C_InfoDataRow(),
                GetCurrent_h_InfoDataRow(),
                GetCurrent_DE_InfoDataRow());
        }
    }


	/// <summary>
	/// A panel holding 4 labels for Target, Actual, Difference, and Type.
	/// </summary>
    public class PnlInfoRow : ScalablePanel {
        private ScalableLabel m_lblTarget;
        private ScalableLabel m_lblActual;
        private ScalableLabel m_lblDifference;
        private ScalableLabel m_lblType;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PnlInfoRow));
            this.m_lblType = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblTarget = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblActual = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblDifference = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.SuspendLayout();

            resources.ApplyResources(this.m_lblType, "m_lblType");
            this.m_lblType.BackColor = Color.FromArgb(((int) (((byte) (196)))), ((int) (((byte) (204)))), ((int) (((byte) (210)))));
            this.m_lblType.BorderColor = Color.Red;
            this.m_lblType.CausesValidation = false;
            this.m_lblType.ForeColor = Color.FromArgb(((int) (((byte) (91)))), ((int) (((byte) (91)))), ((int) (((byte) (91)))));
            this.m_lblType.Name = "m_lblType";
            this.m_lblType.PaintBorder = false;
            this.m_lblType.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_lblType.AlraLioFontType = AlraLio.UI.EFontType.Bold;

            resources.ApplyResources(this.m_lblTarget, "m_lblTarget");
            this.m_lblTarget.BackColor = Color.FromArgb(((int) (((byte) (196)))), ((int) (((byte) (204)))), ((int) (((byte) (210)))));
            this.m_lblTarget.BorderColor = Color.Red;
            this.m_lblTarget.CausesValidation = false;
            this.m_lblTarget.ForeColor = Color.FromArgb(((int) (((byte) (91)))), ((int) (((byte) (91)))), ((int) (((byte) (91)))));
            this.m_lblTarget.Name = "m_lblTarget";
            this.m_lblTarget.PaintBorder = false;
            this.m_lblTarget.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_lblTarget.AlraLioFontType = AlraLio.UI.EFontType.Bold;

            resources.ApplyResources(this.m_lblActual, "m_lblActual");
            this.m_lblActual.BackColor = Color.FromArgb(((int) (((byte) (196)))), ((int) (((byte) (204)))), ((int) (((byte) (210)))));
            this.m_lblActual.BorderColor = Color.Red;
            this.m_lblActual.CausesValidation = false;
            this.m_lblActual.ForeColor = Color.FromArgb(((int) (((byte) (91)))), ((int) (((byte) (91)))), ((int) (((byte) (91)))));
            this.m_lblActual.Name = "m_lblActual";
            this.m_lblActual.PaintBorder = false;
            this.m_lblActual.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_lblActual.AlraLioFontType = AlraLio.UI.EFontType.Bold;

            resources.ApplyResources(this.m_lblDifference, "m_lblDifference");
            this.m_lblDifference.BackColor = Color.FromArgb(((int) (((byte) (196)))), ((int) (((byte) (204)))), ((int) (((byte) (210)))));
            this.m_lblDifference.BorderColor = Color.Red;
            this.m_lblDifference.CausesValidation = false;
            this.m_lblDifference.ForeColor = Color.FromArgb(((int) (((byte) (91)))), ((int) (((byte) (91)))), ((int) (((byte) (91)))));
            this.m_lblDifference.Name = "m_lblDifference";
            this.m_lblDifference.PaintBorder = false;
            this.m_lblDifference.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_lblDifference.AlraLioFontType = AlraLio.UI.EFontType.Bold;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.FromArgb(((int) (((byte) (196)))), ((int) (((byte) (204)))), ((int) (((byte) (210)))));
            this.Controls.Add(this.m_lblDifference);
            this.Controls.Add(this.m_lblActual);
            this.Controls.Add(this.m_lblTarget);
            this.Controls.Add(this.m_lblType);
            this.Name = "PnlInfoRow";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        #endregion

        public PnlInfoRow() {
            InitializeComponent();
        }

        /// <summary>
        /// Only this method sets PaintBorder after InitializeComponent turns it off, so once called
        /// the border stays painted and later calls only change its color.
        /// </summary>
        public void SetDifferenceBorderColor(Color color) { 
           m_lblDifference.PaintBorder = true;  
           m_lblDifference.BorderColor = color;
        }

        /// <summary>
        /// These attributes expose the label texts in the designer's property grid under the Alralio
        /// category.
        /// </summary>
        [Description("The Label Type"), Category("Alralio"), ReadOnly(false), RefreshProperties(RefreshProperties.Repaint)]
        public string LabelType {
            // Each label property reads and writes the label's Text directly with no copy kept, so
            // the designer grid and runtime code see the same value.
            get { return m_lblType.Text; }
            set { m_lblType.Text = value; }
        }
        [Description("The Label Target"), Category("Alralio"), ReadOnly(false), RefreshProperties(RefreshProperties.Repaint)]
        public string LabelTarget {
            get { return m_lblTarget.Text; }
            set { m_lblTarget.Text = value; }
        }
        [Description("The Label Actual"), Category("Alralio"), ReadOnly(false), RefreshProperties(RefreshProperties.Repaint)]
        public string LabelActual {
            get { return m_lblActual.Text; }
            set { m_lblActual.Text = value; }
        }
        [Description("The Label Difference"), Category("Alralio"), ReadOnly(false), RefreshProperties(RefreshProperties.Repaint)]
        public string LabelDifference {
            get { return m_lblDifference.Text; }
            set { m_lblDifference.Text = value; }
        }
    }
}
