/*
 * Toolbar slider button sized 100 by 100 where only the active picture box gets a resource image,
 * on a transparent background; the inactive and selected boxes are only sized here.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ATSII.View.TopToolbar
{
	public class BtnLeftSlider  : AlraLio.UI.Scalable.Control.ScalableButton
	{
		public BtnLeftSlider()
		{
			InitializeComponent();
			// Base Init is called after the sizes and the single image are in place.
			base.Init();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BtnLeftSlider));
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).BeginInit();
			this.SuspendLayout();
			// 
			// m_pictureboxActive
			// 
			this.m_pictureboxActive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxActive.BackColor = System.Drawing.Color.Transparent;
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
			// ButtonGroup1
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
