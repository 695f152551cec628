/*
 * A scalable popup form offering a help button and three video buttons. Each button click, and the
 * form losing activation, is turned into a parameterless GenericEventHandler event for the owner
 * to handle. Callers set each video button's Selected highlight through write-only properties that
 * marshal the change onto the form's creating thread. Layout and text come from the form's
 * resources.
 */
using System;
using System.ComponentModel;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;
using BtnHelp = AlraLio.UI.Scalable.Control.BtnHelp;
using BtnVideoHelp = AlraLio.UI.Scalable.Control.BtnVideoHelp;
using ScalableLabel = AlraLio.UI.Scalable.Control.ScalableLabel;
using AlraLio.Utility;

namespace ATSII
{
	public class FrmVideoTutorials : ScalableForm
	{
		private ScalableLabel m_lblHelp;
		private ScalableLabel m_lblSkewAdjustment;
		private ScalableLabel m_lblSpotMeasurement;
		private ScalableLabel m_lblLaserAlignment;
		private BtnVideoHelp m_btnVideoLaser;
		private BtnVideoHelp m_btnVideoSkew;
		private BtnVideoHelp m_btnVideoSpot;
		private BtnHelp m_btnHelp;

		public event GenericEventHandler TraditionalHelpEvent;
		public event GenericEventHandler LaserVideoEvent;
		public event GenericEventHandler SkewVideoEvent;
		public event GenericEventHandler SpotVideoEvent;
        /// <summary>
        /// Raised from the form's Deactivate event, which fires when another window becomes active.
        /// </summary>
        public event GenericEventHandler LostFocusEvent;

        public FrmVideoTutorials()
		{
			InitializeComponent();
			AdjustFormToUsersResolution();
		}

		public bool LaunchLaserVideoSelected
		{
			set
			{
				// The setter hands the change to ExecuteOnCreateThread, with the value captured in
				// the lambda; there is no getter.
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, ()=>{m_btnVideoLaser.Selected = value;});
			}
		}

		public bool LaunchSpotMeasurementVideoSelected
		{
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => { m_btnVideoSpot.Selected = value; });
            }
		}

		public bool LaunchSkewVideoSelected
		{
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => { m_btnVideoSkew.Selected = value; });
            }
		}

		/// <summary>
		/// Sets Form.TransparencyKey to red, so red areas of the form are drawn transparent; the
		/// buttons' TransparentColor uses the same red.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVideoTutorials));
			m_btnHelp = new AlraLio.UI.Scalable.Control.BtnHelp();
			m_lblHelp = new AlraLio.UI.Scalable.Control.ScalableLabel();
			m_lblSkewAdjustment = new AlraLio.UI.Scalable.Control.ScalableLabel();
			m_lblSpotMeasurement = new AlraLio.UI.Scalable.Control.ScalableLabel();
			m_lblLaserAlignment = new AlraLio.UI.Scalable.Control.ScalableLabel();
			m_btnVideoLaser = new AlraLio.UI.Scalable.Control.BtnVideoHelp();
			m_btnVideoSkew = new AlraLio.UI.Scalable.Control.BtnVideoHelp();
			m_btnVideoSpot = new AlraLio.UI.Scalable.Control.BtnVideoHelp();
			this.SuspendLayout();
			// 
			// m_btnHelp
			// 
			resources.ApplyResources(this.m_btnHelp, "m_btnHelp");
			this.m_btnHelp.BackColor = System.Drawing.Color.Transparent;
			this.m_btnHelp.Icon = null;
			this.m_btnHelp.IconLocation = new System.Drawing.Point(0, 0);
			this.m_btnHelp.IconSize = new System.Drawing.Size(0, 0);
			this.m_btnHelp.InActive = false;
			this.m_btnHelp.Name = "m_btnHelp";
			this.m_btnHelp.Selected = false;
			this.m_btnHelp.TextVerticalCentered = true;
			this.m_btnHelp.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this.m_btnHelp.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this.m_btnHelp.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
			this.m_btnHelp.AlraLioFontType = AlraLio.UI.EFontType.SimHei;
			this.m_btnHelp.Click += new System.EventHandler(this.OnHelpClicked);
			// 
			// m_lblHelp
			// 
			resources.ApplyResources(this.m_lblHelp, "m_lblHelp");
			this.m_lblHelp.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_lblHelp.BorderColor = System.Drawing.Color.Red;
			this.m_lblHelp.CausesValidation = false;
			this.m_lblHelp.ForeColor = System.Drawing.SystemColors.Window;
			this.m_lblHelp.Name = "m_lblHelp";
			this.m_lblHelp.PaintBorder = false;
			this.m_lblHelp.AlraLioFontSize = AlraLio.UI.EFontSize.Smallest;
			this.m_lblHelp.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
			this.m_lblHelp.AlraLioFontType = AlraLio.UI.EFontType.SimHei;
			// 
			// m_lblSkewAdjustment
			// 
			resources.ApplyResources(this.m_lblSkewAdjustment, "m_lblSkewAdjustment");
			this.m_lblSkewAdjustment.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_lblSkewAdjustment.BorderColor = System.Drawing.Color.Red;
			this.m_lblSkewAdjustment.CausesValidation = false;
			this.m_lblSkewAdjustment.ForeColor = System.Drawing.SystemColors.Window;
			this.m_lblSkewAdjustment.Name = "m_lblSkewAdjustment";
			this.m_lblSkewAdjustment.PaintBorder = false;
			this.m_lblSkewAdjustment.AlraLioFontSize = AlraLio.UI.EFontSize.Smallest;
			this.m_lblSkewAdjustment.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
			this.m_lblSkewAdjustment.AlraLioFontType = AlraLio.UI.EFontType.SimHei;
			// 
			// m_lblSpotMeasurement
			// 
			resources.ApplyResources(this.m_lblSpotMeasurement, "m_lblSpotMeasurement");
			this.m_lblSpotMeasurement.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_lblSpotMeasurement.BorderColor = System.Drawing.Color.Red;
			this.m_lblSpotMeasurement.CausesValidation = false;
			this.m_lblSpotMeasurement.ForeColor = System.Drawing.SystemColors.Window;
			this.m_lblSpotMeasurement.Name = "m_lblSpotMeasurement";
			this.m_lblSpotMeasurement.PaintBorder = false;
			this.m_lblSpotMeasurement.AlraLioFontSize = AlraLio.UI.EFontSize.Smallest;
			this.m_lblSpotMeasurement.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
			this.m_lblSpotMeasurement.AlraLioFontType = AlraLio.UI.EFontType.SimHei;
			// 
			// m_lblLaserAlignment
			// 
			resources.ApplyResources(this.m_lblLaserAlignment, "m_lblLaserAlignment");
			this.m_lblLaserAlignment.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_lblLaserAlignment.BorderColor = System.Drawing.Color.Red;
			this.m_lblLaserAlignment.CausesValidation = false;
			this.m_lblLaserAlignment.ForeColor = System.Drawing.SystemColors.Window;
			this.m_lblLaserAlignment.Name = "m_lblLaserAlignment";
			this.m_lblLaserAlignment.PaintBorder = false;
			this.m_lblLaserAlignment.AlraLioFontSize = AlraLio.UI.EFontSize.Smallest;
			this.m_lblLaserAlignment.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic;
			this.m_lblLaserAlignment.AlraLioFontType = AlraLio.UI.EFontType.SimHei;
			// 
			// m_btnVideoLaser
			// 
			resources.ApplyResources(this.m_btnVideoLaser, "m_btnVideoLaser");
			this.m_btnVideoLaser.BackColor = System.Drawing.Color.Transparent;
			this.m_btnVideoLaser.Icon = null;
			this.m_btnVideoLaser.IconLocation = new System.Drawing.Point(0, 0);
			this.m_btnVideoLaser.IconSize = new System.Drawing.Size(0, 0);
			this.m_btnVideoLaser.InActive = false;
			this.m_btnVideoLaser.Name = "m_btnVideoLaser";
			this.m_btnVideoLaser.Selected = false;
			this.m_btnVideoLaser.TextVerticalCentered = true;
			this.m_btnVideoLaser.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this.m_btnVideoLaser.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this.m_btnVideoLaser.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
			this.m_btnVideoLaser.AlraLioFontType = AlraLio.UI.EFontType.SimHei;
			this.m_btnVideoLaser.Click += new System.EventHandler(this.OnLaserVideo);
			// 
			// m_btnVideoSkew
			// 
			resources.ApplyResources(this.m_btnVideoSkew, "m_btnVideoSkew");
			this.m_btnVideoSkew.BackColor = System.Drawing.Color.Transparent;
			this.m_btnVideoSkew.Icon = null;
			this.m_btnVideoSkew.IconLocation = new System.Drawing.Point(0, 0);
			this.m_btnVideoSkew.IconSize = new System.Drawing.Size(0, 0);
			this.m_btnVideoSkew.InActive = false;
			this.m_btnVideoSkew.Name = "m_btnVideoSkew";
			this.m_btnVideoSkew.Selected = false;
			this.m_btnVideoSkew.TextVerticalCentered = true;
			this.m_btnVideoSkew.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this.m_btnVideoSkew.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this.m_btnVideoSkew.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
			this.m_btnVideoSkew.AlraLioFontType = AlraLio.UI.EFontType.SimHei;
			this.m_btnVideoSkew.Click += new System.EventHandler(this.OnSkewVideo);
			// 
			// m_btnVideoSpot
			// 
			resources.ApplyResources(this.m_btnVideoSpot, "m_btnVideoSpot");
			this.m_btnVideoSpot.BackColor = System.Drawing.Color.Transparent;
			this.m_btnVideoSpot.Icon = null;
			this.m_btnVideoSpot.IconLocation = new System.Drawing.Point(0, 0);
			this.m_btnVideoSpot.IconSize = new System.Drawing.Size(0, 0);
			this.m_btnVideoSpot.InActive = false;
			this.m_btnVideoSpot.Name = "m_btnVideoSpot";
			this.m_btnVideoSpot.Selected = false;
			this.m_btnVideoSpot.TextVerticalCentered = true;
			this.m_btnVideoSpot.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this.m_btnVideoSpot.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this.m_btnVideoSpot.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
			this.m_btnVideoSpot.AlraLioFontType = AlraLio.UI.EFontType.SimHei;
			this.m_btnVideoSpot.Click += new System.EventHandler(this.OnSpotVideo);
			// 
			// this
			// 
			this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_btnVideoSpot);
			this.Controls.Add(this.m_btnVideoSkew);
			this.Controls.Add(this.m_btnVideoLaser);
			this.Controls.Add(this.m_lblLaserAlignment);
			this.Controls.Add(this.m_lblSpotMeasurement);
			this.Controls.Add(this.m_lblSkewAdjustment);
			this.Controls.Add(this.m_lblHelp);
			this.Controls.Add(this.m_btnHelp);
			this.Name = "FrmVideoTutorials";
			this.ShowInTaskbar = false;
			this.TransparencyKey = System.Drawing.Color.Red;
			this.Deactivate += new EventHandler(OnFormDeactivated);
			this.ResumeLayout(false);
		}

		private void OnHelpClicked(object sender, EventArgs e)
		{
			GenericEventHandlerHelper.FireEvent(this.TraditionalHelpEvent);
		}

		private void OnFormDeactivated(object sender, EventArgs e)
		{
			GenericEventHandlerHelper.FireEvent(this.LostFocusEvent);
		}

		private void OnLaserVideo(object sender, EventArgs e)
		{
			GenericEventHandlerHelper.FireEvent(this.LaserVideoEvent);
		}

		private void OnSpotVideo(object sender, EventArgs e)
		{
			GenericEventHandlerHelper.FireEvent(this.SpotVideoEvent);
		}

		private void OnSkewVideo(object sender, EventArgs e)
		{
			GenericEventHandlerHelper.FireEvent(this.SkewVideoEvent);
		}
	}
}
