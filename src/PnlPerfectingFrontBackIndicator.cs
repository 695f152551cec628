/*
 * A small panel that shows one of four images to indicate make-ready versus production and front
 * versus back for perfecting. All four picture boxes are placed at the same location, and Refresh
 * makes exactly one of them visible for each combination of the two flags.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace ATSII
{
    public partial class PnlPerfectingFrontBackIndicator : ScalablePanel
    {
        /// <summary>
        /// Both flags start false, which selects bottom make-ready, the only image left visible by
        /// the constructor.
        /// </summary>
        private bool m_bProduction;
        private bool m_bFront;
        
        public PnlPerfectingFrontBackIndicator()
        {
            InitializeComponent();      
  
            // The designer places each image at a different point. These lines stack them all on
            // the bottom make-ready box and hide the other three until Refresh picks one.
            m_pboxTopMakeReady.Location = m_pboxBottomMakeReady.Location;
            m_pboxTopMakeReady.Visible = false;
            m_pboxTopProduction.Location = m_pboxBottomMakeReady.Location;
            m_pboxTopProduction.Visible = false;
            m_pboxBottomProduction.Location = m_pboxBottomMakeReady.Location;
            m_pboxBottomProduction.Visible = false;
        }
    
        /// <summary>
        /// Write-only. Each set immediately updates which image is shown.
        /// </summary>
        public bool ProductionMode 
        {
            set
            {
                m_bProduction = value;
                Refresh();
            }
        }

        public bool Front 
        { 
            set
            {
                m_bFront = value;
                Refresh();
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void Refresh()
        {
            if( !m_bProduction )
            {
                if( m_bFront )
                {
                    m_pboxTopMakeReady.Visible = true;               
                    m_pboxBottomMakeReady.Visible = false;
                    m_pboxTopProduction.Visible = false; 
                    m_pboxBottomProduction.Visible = false;
                }
                else
                {
                    m_pboxTopMakeReady.Visible = false;               
                    m_pboxBottomMakeReady.Visible = true;
                    m_pboxTopProduction.Visible = false; 
                    m_pboxBottomProduction.Visible = false;
                }
            }
            else
            {
                if( m_bFront )
                {
                    m_pboxTopMakeReady.Visible = false;               
                    m_pboxBottomMakeReady.Visible = false;
                    m_pboxTopProduction.Visible = true; 
                    m_pboxBottomProduction.Visible = false;
                }
                else
                {
                    m_pboxTopMakeReady.Visible = false;               
                    m_pboxBottomMakeReady.Visible = false;
                    m_pboxTopProduction.Visible = false; 
                    m_pboxBottomProduction.Visible = true;
                }
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose( bool disposing )
        {
            // components is only disposed when it was created and disposal comes from Dispose
            // rather than a finalizer.
            if( disposing && null != components )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlPerfectingFrontBackIndicator));
            this.m_pboxBottomMakeReady = new System.Windows.Forms.PictureBox();
            this.m_pboxBottomProduction = new System.Windows.Forms.PictureBox();
            this.m_pboxTopMakeReady = new System.Windows.Forms.PictureBox();
            this.m_pboxTopProduction = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pboxBottomMakeReady)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pboxBottomProduction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pboxTopMakeReady)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pboxTopProduction)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pboxBottomMakeReady
            // 
            this.m_pboxBottomMakeReady.Image = ((System.Drawing.Image)(resources.GetObject("m_pboxBottomMakeReady.Image")));
            this.m_pboxBottomMakeReady.Location = new System.Drawing.Point(0, 0);
            this.m_pboxBottomMakeReady.Name = "m_pboxBottomMakeReady";
            this.m_pboxBottomMakeReady.Size = new System.Drawing.Size(40, 34);
            this.m_pboxBottomMakeReady.TabIndex = 0;
            this.m_pboxBottomMakeReady.TabStop = false;
            // 
            // m_pboxBottomProduction
            // 
            this.m_pboxBottomProduction.Image = ((System.Drawing.Image)(resources.GetObject("m_pboxBottomProduction.Image")));
            this.m_pboxBottomProduction.Location = new System.Drawing.Point(33, 4);
            this.m_pboxBottomProduction.Name = "m_pboxBottomProduction";
            this.m_pboxBottomProduction.Size = new System.Drawing.Size(42, 34);
            this.m_pboxBottomProduction.TabIndex = 1;
            this.m_pboxBottomProduction.TabStop = false;
            // 
            // m_pboxTopMakeReady
            // 
            this.m_pboxTopMakeReady.Image = ((System.Drawing.Image)(resources.GetObject("m_pboxTopMakeReady.Image")));
            this.m_pboxTopMakeReady.Location = new System.Drawing.Point(37, 19);
            this.m_pboxTopMakeReady.Name = "m_pboxTopMakeReady";
            this.m_pboxTopMakeReady.Size = new System.Drawing.Size(38, 31);
            this.m_pboxTopMakeReady.TabIndex = 2;
            this.m_pboxTopMakeReady.TabStop = false;
            // 
            // m_pboxTopProduction
            // 
            this.m_pboxTopProduction.Image = ((System.Drawing.Image)(resources.GetObject("m_pboxTopProduction.Image")));
            this.m_pboxTopProduction.Location = new System.Drawing.Point(46, 4);
            this.m_pboxTopProduction.Name = "m_pboxTopProduction";
            this.m_pboxTopProduction.Size = new System.Drawing.Size(38, 30);
            this.m_pboxTopProduction.TabIndex = 3;
            this.m_pboxTopProduction.TabStop = false;
            // 
            // PnlPerfectingFrontBackIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_pboxTopProduction);
            this.Controls.Add(this.m_pboxTopMakeReady);
            this.Controls.Add(this.m_pboxBottomProduction);
            this.Controls.Add(this.m_pboxBottomMakeReady);
            this.Name = "PnlPerfectingFrontBackIndicator";
            this.Size = new System.Drawing.Size(41, 34);
            ((System.ComponentModel.ISupportInitialize)(this.m_pboxBottomMakeReady)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pboxBottomProduction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pboxTopMakeReady)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pboxTopProduction)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        
        private System.Windows.Forms.PictureBox m_pboxBottomMakeReady;
        private System.Windows.Forms.PictureBox m_pboxBottomProduction;
        private System.Windows.Forms.PictureBox m_pboxTopMakeReady;
        private System.Windows.Forms.PictureBox m_pboxTopProduction;
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
