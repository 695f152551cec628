/*
 * Sets up a 186x44 scalable button, loading its active, inactive and selected images from this
 * class's resources under each field's name plus ".Image".
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ATSII.View.JobSetup
{
   public class BtnDeleteJob : AlraLio.UI.Scalable.Control.ScalableButton
   {
      public BtnDeleteJob()
      {
         InitializeComponent();
         Init();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(BtnDeleteJob));
         ((ISupportInitialize)m_pictureboxActive).BeginInit();
         ((ISupportInitialize)m_pictureboxInactive).BeginInit();
         ((ISupportInitialize)m_pictureboxSelected).BeginInit();
         SuspendLayout();

         m_pictureboxActive.Anchor = AnchorStyles.None;
         m_pictureboxActive.Image = (Image)resources.GetObject("m_pictureboxActive.Image");
         m_pictureboxActive.Size = new Size(186, 44);

         m_pictureboxInactive.Anchor = AnchorStyles.None;
         m_pictureboxInactive.Image = (Image)resources.GetObject("m_pictureboxInactive.Image");
         m_pictureboxInactive.Size = new Size(186, 44);

         m_pictureboxSelected.Anchor = AnchorStyles.None;
         m_pictureboxSelected.Image = (Image)resources.GetObject("m_pictureboxSelected.Image");
         m_pictureboxSelected.Size = new Size(186, 44);

         Size = new Size(186, 44);
         ((ISupportInitialize)m_pictureboxActive).EndInit();
         ((ISupportInitialize)m_pictureboxInactive).EndInit();
         ((ISupportInitialize)m_pictureboxSelected).EndInit();
         ResumeLayout(false);
      }
   }
}
