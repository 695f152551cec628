/*
 * Defines a 186×44 button, laid out the same way as the centered variant, whose active and
 * selected picture boxes show images from resources and whose inactive picture box has no image.
 */
using System.ComponentModel;
using System.Drawing;
using AlraLio.UI.Scalable.Control;

namespace ATSII.View.JobSetup.SheetInfo
{
    public class BtnSheetNonCentered : ScalableButton
    {
        #region Constructor

        public BtnSheetNonCentered()
        {
            InitializeComponent();
            // Init runs only after the designer code has sized the picture boxes and loaded their
            // images.
            Init();
        }

        #endregion

        #region Design Code

       
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BtnSheetNonCentered));
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pictureboxActive
            // 
            this.m_pictureboxActive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_pictureboxActive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxActive.Image")));
            this.m_pictureboxActive.Size = new System.Drawing.Size(186, 44);
            // 
            // m_pictureboxInactive
            // 
            this.m_pictureboxInactive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_pictureboxInactive.Size = new System.Drawing.Size(186, 44);
            // 
            // m_pictureboxSelected
            // 
            this.m_pictureboxSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_pictureboxSelected.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxSelected.Image")));
            this.m_pictureboxSelected.Size = new System.Drawing.Size(186, 44);
            // 
            // BtnSheetNonCentered
            // 
            this.Size = new System.Drawing.Size(186, 44);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
