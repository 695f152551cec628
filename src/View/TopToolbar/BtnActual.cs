/*
 * Toolbar button, 60 by 44. Its active, inactive and selected picture boxes come from the base
 * class, and this type loads their images from its own resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace ATSII.View.TopToolbar
{
    public class BtnActual : ScalableButton
    {
        #region Constructors
        /// <summary constr="Initializes the BtnActual instance">
        /// Initializes the BtnActual instance
        /// </summary>
        public BtnActual()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so it sees the images and sizes already loaded.
            this.Init();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BtnActual));
            ((ISupportInitialize)(this.m_pictureboxActive)).BeginInit();
            ((ISupportInitialize)(this.m_pictureboxInactive)).BeginInit();
            ((ISupportInitialize)(this.m_pictureboxSelected)).BeginInit();
            this.SuspendLayout();
            this.m_pictureboxActive.Anchor = AnchorStyles.None;
            this.m_pictureboxActive.Image = ((Image)(resources.GetObject("m_pictureboxActive.Image")));
            this.m_pictureboxActive.Size = new Size(60, 44);
            this.m_pictureboxInactive.Anchor = AnchorStyles.None;
            this.m_pictureboxInactive.Image = ((Image)(resources.GetObject("m_pictureboxInactive.Image")));
            this.m_pictureboxInactive.Size = new Size(60, 44);
            this.m_pictureboxSelected.Anchor = AnchorStyles.None;
            this.m_pictureboxSelected.Image = ((Image)(resources.GetObject("m_pictureboxSelected.Image")));
            this.m_pictureboxSelected.Size = new Size(60, 44);
            this.Size = new Size(60, 44);
            ((ISupportInitialize)(this.m_pictureboxActive)).EndInit();
            ((ISupportInitialize)(this.m_pictureboxInactive)).EndInit();
            ((ISupportInitialize)(this.m_pictureboxSelected)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
