/*
 * Hosts an ActiveX Lab difference graph in a ScalablePanel and drives it for one measurement.
 * SetStandard places the reference Lab value, and SetDeltaESample replaces the plotted sample with
 * one square marker. SetDETolarance draws two tolerance rings whose kind depends on the ΔE mode
 * and the CMC l and c, which a constructor or SetDEInfo stores. OnLoad fills the graph with fixed
 * sample content. LAB is a small read-only holder for an L, a, b triple.
 */
using System;
using System.Drawing;
using System.Resources;
using ATSIICore;
using AlraLio.ColorEnumerations;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// Panel hosting a Lab difference graph.
    /// </summary>
    public class PnlLabGraph : ScalablePanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private AxLABGRAPHLib.AxLabGraph m_LabGraph;


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlLabGraph));
            this.m_LabGraph = new AxLABGRAPHLib.AxLabGraph();
            ((System.ComponentModel.ISupportInitialize)(this.m_LabGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // m_LabGraph
            // 
            this.m_LabGraph.AccessibleDescription = resources.GetString("m_LabGraph.AccessibleDescription");
            this.m_LabGraph.AccessibleName = resources.GetString("m_LabGraph.AccessibleName");
            this.m_LabGraph.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_LabGraph.Anchor")));
            this.m_LabGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_LabGraph.BackgroundImage")));
            this.m_LabGraph.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_LabGraph.Dock")));
            this.m_LabGraph.Enabled = ((bool)(resources.GetObject("m_LabGraph.Enabled")));
            this.m_LabGraph.Font = ((System.Drawing.Font)(resources.GetObject("m_LabGraph.Font")));
            this.m_LabGraph.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_LabGraph.ImeMode")));
            this.m_LabGraph.Location = ((System.Drawing.Point)(resources.GetObject("m_LabGraph.Location")));
            this.m_LabGraph.Name = "m_LabGraph";
            this.m_LabGraph.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_LabGraph.OcxState")));
            this.m_LabGraph.RightToLeft = ((bool)(resources.GetObject("m_LabGraph.RightToLeft")));
            this.m_LabGraph.Size = ((System.Drawing.Size)(resources.GetObject("m_LabGraph.Size")));
            this.m_LabGraph.TabIndex = ((int)(resources.GetObject("m_LabGraph.TabIndex")));
            this.m_LabGraph.Text = resources.GetString("m_LabGraph.Text");
            this.m_LabGraph.Visible = ((bool)(resources.GetObject("m_LabGraph.Visible")));
            // 
            // PnlLabGraph
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.m_LabGraph);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PnlLabGraph";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            ((System.ComponentModel.ISupportInitialize)(this.m_LabGraph)).EndInit();
            this.ResumeLayout(false);
		}

        /// <summary>
        /// Runs after base.OnLoad and resets GraphColor to red, replaces the standard and rings,
        /// and adds two points, so a BackColor, standard or tolerance set before load is replaced.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e); // Call the base class with the unmodified args

            // Set sample values onto the display to test
            m_LabGraph.GraphBorderColor = Color.White;
            m_LabGraph.GraphColor = Color.Red;

            // Adornment and hue-angle colours are ARGB values cast to uint, while tolerance
            // colours go through ColorTranslator.ToWin32; the two byte orders differ, so keep each
            // call's conversion.
            m_LabGraph.SetAdornmentColor( (uint) Color.Black.ToArgb() );

            m_LabGraph.SetHueAngleLineColor( (uint) Color.Black.ToArgb() );

            m_LabGraph.SetStandardByLab( 28.9, -1.88, -4.78 );
            m_LabGraph.RemoveTolerance();
            m_LabGraph.AddCMCTolerance( 1, 1, 1, (uint) ColorTranslator.ToWin32(Color.Red) );

            m_LabGraph.AddCMCTolerance( 1, 1, 2,(uint) ColorTranslator.ToWin32(Color.Red) );

            double dL = 3.8700000000000045;
            double dA = 3.88;
            double dB = 4.37;
            
            // This point call takes an ARGB int, unlike AddPointByDeltaLabSquare in
            // SetDeltaESample, which takes a Win32 colour.
            m_LabGraph.AddPointByDeltaLab( dL, dA, dB, "Filled Square", Color.Green.ToArgb(), 1);
            dL = 4.8700000000000045;
            dA = 2.88;
            dB = 3.37;
    
            m_LabGraph.AddPointByDeltaLab( dL, dA, dB, "Filled Square", (Color.Red).ToArgb(), 1);
        }

        /// <summary>
        /// We need to override BackColor so that we can set the background
        /// of the chart to a solid color. If we don't anti-aliasing adds 
        /// a horrible white border around the bar.
        /// </summary>
        public override Color BackColor 
        {
            get 
            {
                return base.BackColor;
            }
            set 
            {
                base.BackColor = value;
                // m_LabGraph is null until InitializeComponent creates it, so a BackColor set
                // before then only reaches the panel.
                if ( m_LabGraph != null ) 
                {
                    m_LabGraph.GraphColor = value;
                }
            }
        }
        
        /// <summary>
        /// Sets the standard value
        /// </summary>
        public void SetStandard( double dL, double dA, double dB)
        {
            m_LabGraph.SetStandardByLab( dL, dA, dB );
        }

        public void SetDeltaESample( double dL, double dA, double dB, Color markerColor )
        {
            // Earlier series are removed first, so the new square replaces previous sample points
            // rather than adding to them.
            m_LabGraph.RemoveSeries();
            m_LabGraph.AddPointByDeltaLabSquare( dL, dA, dB, (uint) ColorTranslator.ToWin32( markerColor ), 0.075);
        }

        /// <summary>
        /// SetDETolarance reads these fields. Both constructors set them, and SetDEInfo can change
        /// them afterwards.
        /// </summary>
        private EDeltaECalculation m_deCalculation = EDeltaECalculation.UNDEFINED;
        private double m_cmcLValue = 1.0;
        private double m_cmcCValue = 1.0;

        /// <summary>
        /// Win32 colour values passed with the first and second tolerance rings.
        /// </summary>
        private readonly uint m_iRed = (uint)ColorTranslator.ToWin32(Color.Red);
        private readonly uint m_iYellow = (uint)ColorTranslator.ToWin32(Color.DarkGoldenrod);

        /// <summary>
        /// Throws while the calculation is UNDEFINED. tolarance1 draws the DarkGoldenrod ring and
        /// tolarance2 the red one. DELTA_E_CMC_1_1 and DELTA_E_CMC_2_1 use CMC rings with the
        /// stored l and c; every other value draws plain ΔE rings.
        /// </summary>
        public void SetDETolarance( double tolarance1, double tolarance2)
        {
            if( m_deCalculation == EDeltaECalculation.UNDEFINED)
                throw new ApplicationException("Calculation not set" );

            m_LabGraph.RemoveTolerance();
            // Example: after the parameterless constructor (CMC 2:1, l = 2, c = 1),
            // SetDETolarance(1.0, 2.0) adds a CMC(2, 1) ring at 1.0 in DarkGoldenrod and another
            // at 2.0 in red.
            if(m_deCalculation == EDeltaECalculation.DELTA_E_CMC_1_1 || m_deCalculation == EDeltaECalculation.DELTA_E_CMC_2_1 )
            {
                //CMC L:C
                m_LabGraph.AddCMCTolerance( m_cmcLValue, m_cmcCValue, tolarance1, m_iYellow );
                m_LabGraph.AddCMCTolerance( m_cmcLValue, m_cmcCValue, tolarance2, m_iRed );
            }
            else
            {
                m_LabGraph.AddDETolerance(tolarance1, m_iYellow );
                m_LabGraph.AddDETolerance(tolarance2, m_iRed );
            }
        }

        /// <summary>
        /// Removes both plotted series and tolerance rings, and leaves the stored calculation mode
        /// and CMC l and c unchanged.
        /// </summary>
        public void Clear()
        {
            m_LabGraph.RemoveSeries();
            m_LabGraph.RemoveTolerance();
        }
       
        public void ScaleUp()
        {
           m_LabGraph.ZoomIn();
        }
        public void ScaleDown()
        {
            m_LabGraph.ZoomOut();
        }

        /// <summary>
        /// Note the order: kc comes before kl here, whereas SetDEInfo takes kl before kc.
        /// </summary>
        public PnlLabGraph(EDeltaECalculation deltaECalculation, double deltaCMCkcValue, double deltaCMCklValue)
        {
            m_deCalculation = deltaECalculation;
            m_cmcCValue = deltaCMCkcValue;
            m_cmcLValue = deltaCMCklValue ;
            // If InitializeComponent throws, the catch only resumes the layout it suspended, and
            // ShadowSize may be left unset.
            try
            {
                InitializeComponent();
                m_LabGraph.ShadowSize = 0;
            }
            catch ( Exception )
            {
                // Since the designer will not build without this instantiated
                // We give something that works.
                ResumeLayout();
            }
        }

        /// <summary>
        /// Defaults to CMC 2:1 with l = 2 and c = 1.
        /// </summary>
        public PnlLabGraph()
        {
            m_deCalculation = EDeltaECalculation.DELTA_E_CMC_2_1;
            m_cmcCValue = 1d;
            m_cmcLValue = 2d;
            try
            {
                InitializeComponent();
                m_LabGraph.ShadowSize = 0;
            }
            catch ( Exception )
            {
                // Since the designer will not build without this instantiated
                // We give something that works.
                ResumeLayout();
            }
        }

        /// <summary>
        /// Only the next SetDETolarance call uses these values; rings already drawn keep the old
        /// mode.
        /// </summary>
        public void SetDEInfo(EDeltaECalculation deltaECalculation, double klValueForDeltaECMC, double kcValueForDeltaECMC)
        {
            m_deCalculation = deltaECalculation;
            m_cmcCValue = kcValueForDeltaECMC;
            m_cmcLValue = klValueForDeltaECMC ;
        }
    }
     /// <summary>
    /// Defines a new type, LAB. It used to pass the data value between the test
    /// and library like a big teather ball.
    /// </summary>
    public struct LAB
    {
        private double m_L;
        private double m_A;
        private double m_B;
        /// <summary>
        /// The fields are set only here, so a LAB is read-only; default(LAB) holds zero in all
        /// three.
        /// </summary>
        public LAB(double l, double a, double b)
        {
            m_L = l;
            m_A = a;
            m_B = b;
        }

        public double L
        {
            get { return m_L; }
        }

        public double a
        {
            get { return m_A; }
        }

        public double b
        {
            get { return m_B; }
        }
    }
}
