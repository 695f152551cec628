/*
 * Scalable 44 by 44 pixel button for saving a target, loading its active, inactive and selected
 * images from its own resources before the inherited Init runs.
 */
using AlraLio.UI.Scalable.Control;

namespace ATSII.View.JobSetup.PressInks
{
	/// <summary>
	/// Save Target Button
	/// </summary>
	public class BtnSaveTarget : ScalableButton
	{
		#region [INITIALIZATION]
		/// <summary>
		/// Initialise the component
		/// </summary>
		public BtnSaveTarget()
		{
			InitializeComponent();
			// Called after InitializeComponent, once the images and size are set.
			Init();
		}
		#endregion

		#region [DESIGNER CODE]
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{	
				components.Dispose();
			}
			// The base class disposes in both cases, whatever the disposing flag.
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BtnSaveTarget));
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).BeginInit();
			this.SuspendLayout();
			// 
			// m_pictureboxActive
			// 
			this.m_pictureboxActive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxActive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxActive.Image")));
			this.m_pictureboxActive.Size = new System.Drawing.Size(44, 44);
			// 
			// m_pictureboxInactive
			// 
			this.m_pictureboxInactive.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxInactive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxInactive.Image")));
			this.m_pictureboxInactive.Size = new System.Drawing.Size(44, 44);
			// 
			// m_pictureboxSelected
			// 
			this.m_pictureboxSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_pictureboxSelected.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxSelected.Image")));
			this.m_pictureboxSelected.Size = new System.Drawing.Size(44, 44);
			// 
			// BtnSaveTarget
			// 
			this.Size = new System.Drawing.Size(44, 44);
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
