/*
 * Square 44 by 44 toolbar button. It loads its three state images from resources, and SetImage can
 * replace the active and selected ones at run time.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace ATSII.View.TopToolbar
{
    public class BtnSheetScore : ScalableButton
    {
        #region Constructors
        /// <summary constr="Initializes the BtnSheetScore instance">
        /// Initializes the BtnSheetScore instance
        /// </summary>
        public BtnSheetScore()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so it sees the images and sizes already loaded.
            this.Init();
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Puts the same image into both the active and the selected picture box. The inactive
        /// picture box keeps the image loaded from resources, and the images being replaced are not
        /// disposed here.
        /// </summary>
        public void SetImage(Image image)
        {
            this.m_pictureboxActive.Image = image;
            this.m_pictureboxSelected.Image = image;
        }
        #endregion
        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BtnSheetScore));
            ((ISupportInitialize)(this.m_pictureboxActive)).BeginInit();
            ((ISupportInitialize)(this.m_pictureboxInactive)).BeginInit();
            ((ISupportInitialize)(this.m_pictureboxSelected)).BeginInit();
            this.SuspendLayout();
            this.m_pictureboxActive.Anchor = AnchorStyles.None;
            this.m_pictureboxActive.Image = ((Image)(resources.GetObject("m_pictureboxActive.Image")));
            this.m_pictureboxActive.Size = new Size(44, 44);
            this.m_pictureboxInactive.Anchor = AnchorStyles.None;
            this.m_pictureboxInactive.Image = ((Image)(resources.GetObject("m_pictureboxInactive.Image")));
            this.m_pictureboxInactive.Size = new Size(44, 44);
            this.m_pictureboxSelected.Anchor = AnchorStyles.None;
            this.m_pictureboxSelected.Image = ((Image)(resources.GetObject("m_pictureboxSelected.Image")));
            this.m_pictureboxSelected.Size = new Size(44, 44);
            this.Size = new Size(44, 44);
            ((ISupportInitialize)(this.m_pictureboxActive)).EndInit();
            ((ISupportInitialize)(this.m_pictureboxInactive)).EndInit();
            ((ISupportInitialize)(this.m_pictureboxSelected)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
