/*
 * Toolbar button on the scalable button base that loads active, inactive and selected images from
 * its resources and sizes them and itself 60 by 44.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ATSII.View.TopToolbar
{
	public class BtnTrapping : AlraLio.UI.Scalable.Control.ScalableButton
	{
		public BtnTrapping()
		{
			InitializeComponent();
			// Init follows InitializeComponent so the state images are already in place.
			base.Init();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components is released only on explicit disposal and only if it is not null.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BtnTrapping));
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).BeginInit();
			this.SuspendLayout();
			// 
			// m_pictureboxActive
			// 
			this.m_pictureboxActive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxActive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxActive.Image")));
			this.m_pictureboxActive.Size = new System.Drawing.Size(60, 44);
			// 
			// m_pictureboxInactive
			// 
			this.m_pictureboxInactive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxInactive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxInactive.Image")));
			this.m_pictureboxInactive.Size = new System.Drawing.Size(60, 44);
			// 
			// m_pictureboxSelected
			// 
			this.m_pictureboxSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxSelected.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxSelected.Image")));
			this.m_pictureboxSelected.Size = new System.Drawing.Size(60, 44);
			// 
			// ButtonGroup1
			// 
			this.Size = new System.Drawing.Size(60, 44);
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
