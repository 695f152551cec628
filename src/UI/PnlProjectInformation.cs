/*
 * Header panel showing project name, job name, job sheet status with its colour, a timestamp and
 * two perfecting indicator pictures. Each setter passes its control change to
 * ExecuteOnCreateThread instead of touching the control directly. The two indicator pictures share
 * one location and start hidden, so FrontIndicatorVisible and BackIndicatorVisible each reveal one
 * at that spot. JobName and TimeStamp keep their own fields, while ProjectName, JobSheetStatus and
 * JobSheetStatusColor read back from the label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;
using System.Globalization;

namespace ATSII.UI
{
	public class PnlProjectInformation : ScalablePanel
	{
		private ScalableLabel m_lblProject;
		private ScalableLabel m_lblJobName;
		private ScalableLabel m_lblJobSheetStatus;
		private ScalableLabel m_lblTimeStamp;
		/// <summary>
		/// Keeps the raw value so the getter returns the DateTime rather than the label text;
		/// DateTime.MinValue stands for no timestamp.
		/// </summary>
		private DateTime m_dateTime;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlProjectInformation));
			this.m_lblProject = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblJobSheetStatus = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblTimeStamp = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this.m_lblJobName = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pctrbxPerfectingTop = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.m_pctrbxPerfectingBottom = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
			((System.ComponentModel.ISupportInitialize)(this.m_pctrbxPerfectingTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pctrbxPerfectingBottom)).BeginInit();
			this.SuspendLayout();
			// 
			// m_lblProject
			// 
			resources.ApplyResources(this.m_lblProject, "m_lblProject");
			this.m_lblProject.BackColor = System.Drawing.Color.Transparent;
            this.m_lblProject.BorderColor = System.Drawing.Color.Red;
			this.m_lblProject.CausesValidation = false;
			this.m_lblProject.ForeColor = System.Drawing.Color.White;
			this.m_lblProject.Name = "m_lblProject";
			this.m_lblProject.PaintBorder = false;
			this.m_lblProject.AlraLioFontSize = AlraLio.UI.EFontSize.f25;
			this.m_lblProject.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this.m_lblProject.AlraLioFontType = AlraLio.UI.EFontType.Arial;
			// 
			// m_lblJobSheetStatus
			// 
			resources.ApplyResources(this.m_lblJobSheetStatus, "m_lblJobSheetStatus");
            this.m_lblJobSheetStatus.BackColor = System.Drawing.Color.Transparent;
            this.m_lblJobSheetStatus.BorderColor = System.Drawing.Color.Red;
            this.m_lblJobSheetStatus.CausesValidation = false;
            this.m_lblJobSheetStatus.ForeColor = System.Drawing.Color.White;
            this.m_lblJobSheetStatus.Name = "m_lblJobSheetStatus";
            this.m_lblJobSheetStatus.PaintBorder = false;
            this.m_lblJobSheetStatus.AlraLioFontSize = AlraLio.UI.EFontSize.p12;
            this.m_lblJobSheetStatus.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_lblJobSheetStatus.AlraLioFontType = AlraLio.UI.EFontType.Arial;
			// 
			// m_lblTimeStamp
			// 
			resources.ApplyResources(this.m_lblTimeStamp, "m_lblTimeStamp");
            this.m_lblTimeStamp.BackColor = System.Drawing.Color.Transparent;
            this.m_lblTimeStamp.BorderColor = System.Drawing.Color.Red;
            this.m_lblTimeStamp.CausesValidation = false;
            this.m_lblTimeStamp.ForeColor = System.Drawing.Color.White;
            this.m_lblTimeStamp.Name = "m_lblTimeStamp";
            this.m_lblTimeStamp.PaintBorder = false;
            this.m_lblTimeStamp.AlraLioFontSize = AlraLio.UI.EFontSize.p12;
            this.m_lblTimeStamp.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_lblTimeStamp.AlraLioFontType = AlraLio.UI.EFontType.Arial;
			// 
			// m_lblJobName
			// 
			resources.ApplyResources(this.m_lblJobName, "m_lblJobName");
            this.m_lblJobName.BackColor = System.Drawing.Color.Transparent;
            this.m_lblJobName.BorderColor = System.Drawing.Color.Red;
            this.m_lblJobName.CausesValidation = false;
            this.m_lblJobName.ForeColor = System.Drawing.Color.White;
            this.m_lblJobName.Name = "m_lblJobName";
			this.m_lblJobName.PaintBorder = false;
            this.m_lblJobName.AlraLioFontSize = AlraLio.UI.EFontSize.f25;
            this.m_lblJobName.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_lblJobName.AlraLioFontType = AlraLio.UI.EFontType.Arial;
			// 
			// m_pctrbxPerfectingTop
			// 
			resources.ApplyResources(this.m_pctrbxPerfectingTop, "m_pctrbxPerfectingTop");
			this.m_pctrbxPerfectingTop.Name = "m_pctrbxPerfectingTop";
			this.m_pctrbxPerfectingTop.TabStop = false;
			this.m_pctrbxPerfectingTop.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			// 
			// m_pctrbxPerfectingBottom
			// 
			resources.ApplyResources(this.m_pctrbxPerfectingBottom, "m_pctrbxPerfectingBottom");
			this.m_pctrbxPerfectingBottom.Name = "m_pctrbxPerfectingBottom";
			this.m_pctrbxPerfectingBottom.TabStop = false;
			this.m_pctrbxPerfectingBottom.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			// 
			// PnlProjectInformation
			// 
			this.Controls.Add(m_pctrbxPerfectingBottom);
			this.Controls.Add(m_pctrbxPerfectingTop);
			this.Controls.Add(m_lblJobName);
			this.Controls.Add(m_lblTimeStamp);
			this.Controls.Add(m_lblJobSheetStatus);
			this.Controls.Add(m_lblProject);
			this.Name = "PnlProjectInformation";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.m_pctrbxPerfectingTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pctrbxPerfectingBottom)).EndInit();
			this.ResumeLayout(false);

		}

		public PnlProjectInformation():base()
		{
			InitializeComponent();
            // The bottom picture is moved onto the top one's spot, so both indicators occupy the
            // same place.
            m_pctrbxPerfectingBottom.Location = m_pctrbxPerfectingTop.Location;
            m_pctrbxPerfectingBottom.Visible = false;
            m_pctrbxPerfectingTop.Visible = false;
		}

        public bool FrontIndicatorVisible
        {
            set
            {
                this.ExecuteOnCreateThread(delegate
                                               {
                                                   m_pctrbxPerfectingTop.Visible = value;
                                               } );
            }
        }

        public bool BackIndicatorVisible
        {
            set
            {
                this.ExecuteOnCreateThread(delegate
                                               {
                                                   m_pctrbxPerfectingBottom.Visible = value;
                                               } );
            }
        }

		[Description("The Job name for this panel.")]
		[Category("Custom")]
		public virtual string JobName 
		{
			get {return m_strJobName;}
			set 
			{
				m_strJobName = value;
				// A null name is stored but leaves the label as it was. Other names show in upper
				// case: "job1" appears as "JOB1", while the getter still returns "job1".
				if (m_strJobName != null)
				{
                    this.ExecuteOnCreateThread(delegate
                                                   {
                                                       m_lblJobName.Text = m_strJobName.ToUpper();
                                                   } );
                	
				}
			}
		}
        private ScalablePictureBox m_pctrbxPerfectingTop;
        private ScalablePictureBox m_pctrbxPerfectingBottom;

        [Description("The Project Template name for this panel.")]
		[Category("Custom")]
		public virtual string ProjectName 
		{
			// Unlike JobName, this is read back from the label itself, so it reflects only what
			// the label currently shows.
			get {return m_lblProject.Text;}
			set
			{
				this.ExecuteOnCreateThread(delegate
				                           	{
				                           		m_lblProject.Text = value;
				                           	});
				
			}
		}
		[Description("The Job Sheet status for this panel.")]
		[Category("Custom")]
		public virtual string JobSheetStatus
		{
			get { return m_lblJobSheetStatus.Text; }
			set
            {
                this.ExecuteOnCreateThread(delegate
                                               {
                                                   m_lblJobSheetStatus.Text = value;
                                               });
			}
		}

        public virtual Color JobSheetStatusColor
        {
            get { return m_lblJobSheetStatus.ForeColor; }
            set
            {
                this.ExecuteOnCreateThread(delegate
                {
                    m_lblJobSheetStatus.ForeColor = value;
                });
            }
        }


		[Description("The date for this panel.")]
		[Category("Custom")]
		public virtual DateTime TimeStamp
		{
			set
			{
				m_dateTime = value;
				this.UpdateTimeStamp();
			}
			get
			{
				return m_dateTime;
			}
		}


		private void UpdateTimeStamp()
		{
			this.ExecuteOnCreateThread(
				delegate
					{
						// MinValue, the DateTime default, blanks the label. Any other value shows
						// the current culture's short date pattern ("d"), then a space and its
						// long time pattern ("T").
						if(m_dateTime == DateTime.MinValue)
						{
							m_lblTimeStamp.Text = string.Empty;
						}
						else
						{
                        	m_lblTimeStamp.Text = m_dateTime.ToString("d",DateTimeFormatInfo.CurrentInfo)
                             + " " + m_dateTime.ToString("T",DateTimeFormatInfo.CurrentInfo);
						}

					} );
		}

		string m_strJobName;
	}
}
