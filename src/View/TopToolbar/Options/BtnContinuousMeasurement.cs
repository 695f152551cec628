/*
 * Sets up a 44 by 44 toolbar button from its resource images for the active, inactive and selected
 * states, then runs the inherited Init.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace ATSII.View.TopToolbar.Options
{
    /// <summary>
    /// Button capable of toggling continuous measurement on and off.
    /// </summary>
    public class BtnContinuousMeasurement : ScalableButton
    {
        /// <summary>
        /// Standard constructor.
        /// </summary>
        public BtnContinuousMeasurement()
        {
            // Images and sizes are loaded here, before Init runs.
            InitializeComponent();

            Init();
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null, so the container is disposed only when it exists, and base
            // cleanup runs in either case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BtnContinuousMeasurement));
            ((ISupportInitialize)(this.m_pictureboxActive)).BeginInit();
            ((ISupportInitialize)(this.m_pictureboxInactive)).BeginInit();
            ((ISupportInitialize)(this.m_pictureboxSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pictureboxActive
            // 
            this.m_pictureboxActive.Anchor = AnchorStyles.None;
            this.m_pictureboxActive.Image = ((Image)(resources.GetObject("m_pictureboxActive.Image")));
            this.m_pictureboxActive.Size = new Size(44, 44);
            // 
            // m_pictureboxInactive
            // 
            this.m_pictureboxInactive.Anchor = AnchorStyles.None;
            this.m_pictureboxInactive.Image = ((Image)(resources.GetObject("m_pictureboxInactive.Image")));
            this.m_pictureboxInactive.Size = new Size(44, 44);
            // 
            // m_pictureboxSelected
            // 
            this.m_pictureboxSelected.Anchor = AnchorStyles.None;
            this.m_pictureboxSelected.Image = ((Image)(resources.GetObject("m_pictureboxSelected.Image")));
            this.m_pictureboxSelected.Size = new Size(44, 44);
            // 
            // BtnContinuousMeasurement
            // 
            this.Size = new Size(44, 44);
            ((ISupportInitialize)(this.m_pictureboxActive)).EndInit();
            ((ISupportInitialize)(this.m_pictureboxInactive)).EndInit();
            ((ISupportInitialize)(this.m_pictureboxSelected)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
