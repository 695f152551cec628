/*
 * Defines a 60×44 button whose active and selected picture boxes show images from the class's
 * resources, while the inactive picture box is only sized and has no image.
 */
using System.ComponentModel;
using System.Drawing;
using AlraLio.UI.Scalable.Control;

namespace ATSII.View.JobSetup.SheetInfo
{
    public class BtnKeyOffset : ScalableButton
    {
        #region Constructor

        public BtnKeyOffset()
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof (BtnKeyOffset));
            ((ISupportInitialize) (m_pictureboxActive)).BeginInit();
            ((ISupportInitialize) (m_pictureboxInactive)).BeginInit();
            ((ISupportInitialize) (m_pictureboxSelected)).BeginInit();
            SuspendLayout();
// 
// m_pictureboxActive
// 
            this.m_pictureboxActive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_pictureboxActive.Image = ((Image) (resources.GetObject("m_pictureboxActive.Image")));
            this.m_pictureboxActive.Size = new System.Drawing.Size(60, 44);
// 
// m_pictureboxInactive
// 
            this.m_pictureboxInactive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_pictureboxInactive.Size = new System.Drawing.Size(60, 44);
// 
// m_pictureboxSelected
// 
            this.m_pictureboxSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_pictureboxSelected.Image = ((Image) (resources.GetObject("m_pictureboxSelected.Image")));
            this.m_pictureboxSelected.Size = new System.Drawing.Size(60, 44);
// 
// BtnKeyOffset
// 
            this.Size = new System.Drawing.Size(60, 44);
            ((ISupportInitialize) (m_pictureboxActive)).EndInit();
            ((ISupportInitialize) (m_pictureboxInactive)).EndInit();
            ((ISupportInitialize) (m_pictureboxSelected)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
