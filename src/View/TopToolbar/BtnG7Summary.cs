/*
 * Square 44 by 44 toolbar button. It loads its active, inactive and selected images from this
 * type's resources and sets Magenta as the button's TransparentColor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace ATSII.View.TopToolbar
{
    public class BtnG7Summary : ScalableButton
    {
        #region Constructors
        /// <summary constr="Initializes the BtnG7Summary instance">
        /// Initializes the BtnG7Summary instance
        /// </summary>
        public BtnG7Summary()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the images, sizes and transparent color are
            // already set.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BtnG7Summary));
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
            this.TransparentColor = Color.Magenta;
            ((ISupportInitialize)(this.m_pictureboxActive)).EndInit();
            ((ISupportInitialize)(this.m_pictureboxInactive)).EndInit();
            ((ISupportInitialize)(this.m_pictureboxSelected)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
