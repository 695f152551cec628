/*
 * Declares a 100x100 scalable button whose active picture comes from resources. Inherited
 * initialization runs after the designer setup.
 */
namespace ATSII.View.TopToolbarTools
{
    /// <summary>
    /// Summary description for BtnRightSlider.
    /// </summary>
    public class BtnRightSlider : AlraLio.UI.Scalable.Control.ScalableButton
    {
        /// <summary>
        /// Default Contructor
        /// </summary>
        public BtnRightSlider()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Dispose of the object
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The three picture boxes and the components container come from the base button. Only the
        /// active picture gets an image here, and all three are 100x100.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BtnRightSlider));
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pictureboxActive
            // 
            this.m_pictureboxActive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_pictureboxActive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxActive.Image")));
            this.m_pictureboxActive.Size = new System.Drawing.Size(100, 100);
            // 
            // m_pictureboxInactive
            // 
            this.m_pictureboxInactive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_pictureboxInactive.Size = new System.Drawing.Size(100, 100);
            // 
            // m_pictureboxSelected
            // 
            this.m_pictureboxSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_pictureboxSelected.Size = new System.Drawing.Size(100, 100);
            // 
            // BtnRightSlider
            // 
            this.Size = new System.Drawing.Size(100, 100);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
