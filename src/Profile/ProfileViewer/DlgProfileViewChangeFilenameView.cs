/*
 * A dialog for editing two names, a profile file name and a measured-data file name, each in its
 * own edit box and group, with a save button and a button that applies the profile name to the
 * measured data. When an edit box is clicked, its text is passed to
 * BtnEditBoxHelper.CheckForValidName along with the box and the last accepted name, and the name
 * is remembered if the check returns true. Save and apply clicks go to handlers registered through
 * the interface methods. Outside code sets the texts and enabled states through write-only
 * properties, and opens and closes the dialog through explicit interface members.
 */
using ATSII.Profile.Data;
using ColorRegionViewer;
using System;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;
using AlraLio.Utility;

namespace ATSII.Profile.ProfileViewer
{
		/// <summary>
		/// Summary description for DlgProfileViewChangeFilenameView.
		/// </summary>
		public class DlgProfileViewChangeFilenameView : DlgTemplate, IProfileViewChangeFilenameView
		{
			private ScalableGroupBox m_gpbProfileFileName;
			private ScalableLabel m_lblFileName;
			private BtnEditBox m_btnEditFileName;
			private ScalableGroupBox m_gpbProfileMeasuredData;
			private BtnEditBox m_btnProfileMeasuredData;
			private ScalableLabel m_lblProfileMeasuredDataFileName;
			private BtnKeyDoubleWidthGray m_btnSave;
			/// <summary>
			/// Last profile name that passed the check. It starts empty, so the first check gets an
			/// empty previous name.
			/// </summary>
			private string m_LastValidFileName;
			private BtnLargeWidth m_btnApplyToMeasuredData;
			/// <summary>
			/// Last measured-data name that passed the check. It also goes into the apply button's
			/// caption.
			/// </summary>
			private string m_LastValidMeasuredDataFileName;

			public DlgProfileViewChangeFilenameView() : base()
			{
				InitializeComponent();
				AdjustFormToUsersResolution();

				m_LastValidFileName = string.Empty;
				m_LastValidMeasuredDataFileName = string.Empty;
			}

			#region Windows Form Designer generated code

			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				System.ComponentModel.ComponentResourceManager resourceManager = 
					new System.ComponentModel.ComponentResourceManager(typeof(DlgProfileViewChangeFilenameView));
				this.m_btnSave = new BtnKeyDoubleWidthGray();
				this.m_lblFileName = new ScalableLabel();
				this.m_gpbProfileFileName = new ScalableGroupBox();
				this.m_btnApplyToMeasuredData = new BtnLargeWidth();
				this.m_btnEditFileName = new BtnEditBox();
				this.m_gpbProfileMeasuredData = new ScalableGroupBox();
				this.m_btnProfileMeasuredData = new BtnEditBox();
				this.m_lblProfileMeasuredDataFileName = new ScalableLabel();
				this.m_gpbProfileFileName.SuspendLayout();
				this.m_gpbProfileMeasuredData.SuspendLayout();
				this.SuspendLayout();
				// 
				// m_lblClose
				// 
				resourceManager.ApplyResources(this.m_lblClose, "m_lblClose");
				// 
				// m_btnClose
				// 
				resourceManager.ApplyResources(this.m_btnClose, "m_btnClose");
				// 
				// m_btnCancel
				// 
				resourceManager.ApplyResources(this.m_btnCancel, "m_btnCancel");
				// 
				// m_lblCancel
				// 
				resourceManager.ApplyResources(this.m_lblCancel, "m_lblCancel");
				// 
				// m_btnSave
				// 
				resourceManager.ApplyResources(this.m_btnSave, "m_btnSave");
				this.m_btnSave.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)),
					((System.Byte)(205)), ((System.Byte)(205)));
				this.m_btnSave.Icon = null;
				this.m_btnSave.IconLocation = new System.Drawing.Point(0, 0);
				this.m_btnSave.IconSize = new System.Drawing.Size(0, 0);
				this.m_btnSave.InActive = false;
				this.m_btnSave.Name = "m_btnSave";
				this.m_btnSave.Selected = false;
				this.m_btnSave.TextVerticalCentered = true;
				this.m_btnSave.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)),
					((System.Byte)(0)), ((System.Byte)(0)));
				this.m_btnSave.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
				this.m_btnSave.AlraLioFontStyle = ((AlraLio.UI.EFontStyle)(0));
				this.m_btnSave.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
				this.m_btnSave.Click += new System.EventHandler(this.m_btnSave_Click);
				// 
				// m_lblFileName
				// 
				this.m_lblFileName.BackColor = System.Drawing.Color.Transparent;
				this.m_lblFileName.BorderColor = System.Drawing.Color.Red;
				this.m_lblFileName.CausesValidation = false;
				resourceManager.ApplyResources(this.m_lblFileName, "m_lblFileName");
				this.m_lblFileName.Name = "m_lblFileName";
				this.m_lblFileName.PaintBorder = false;
				this.m_lblFileName.AlraLioFontSize = ((AlraLio.UI.EFontSize)(9));
				this.m_lblFileName.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
				// 
				// m_gpbProfileFileName
				// 
				this.m_gpbProfileFileName.Controls.Add(this.m_btnEditFileName);
				this.m_gpbProfileFileName.Controls.Add(this.m_lblFileName);
				resourceManager.ApplyResources(this.m_gpbProfileFileName, "m_gpbProfileFileName");
				this.m_gpbProfileFileName.ForeColor = System.Drawing.Color.Black;
				this.m_gpbProfileFileName.Name = "m_gpbProfileFileName";
				this.m_gpbProfileFileName.TabStop = false;
				this.m_gpbProfileFileName.AlraLioFontSize = ((AlraLio.UI.EFontSize)(9));
				this.m_gpbProfileFileName.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
				// 
				// m_btnApplyToMeasuredData
				// 
				resourceManager.ApplyResources(this.m_btnApplyToMeasuredData, "m_btnApplyToMeasuredData");
				this.m_btnApplyToMeasuredData.BackColor = System.Drawing.Color.Transparent;
				this.m_btnApplyToMeasuredData.ForeColor = System.Drawing.Color.White;
				this.m_btnApplyToMeasuredData.Icon = null;
				this.m_btnApplyToMeasuredData.IconLocation = new System.Drawing.Point(0, 0);
				this.m_btnApplyToMeasuredData.IconSize = new System.Drawing.Size(0, 0);
				this.m_btnApplyToMeasuredData.InActive = false;
				this.m_btnApplyToMeasuredData.Name = "m_btnApplyToMeasuredData";
				this.m_btnApplyToMeasuredData.Selected = false;
				this.m_btnApplyToMeasuredData.TextVerticalCentered = true;
				this.m_btnApplyToMeasuredData.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)),
					((System.Byte)(0)), ((System.Byte)(0)));
				this.m_btnApplyToMeasuredData.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
				this.m_btnApplyToMeasuredData.AlraLioFontStyle = ((AlraLio.UI.EFontStyle)(0));
				this.m_btnApplyToMeasuredData.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
				this.m_btnApplyToMeasuredData.Click += new System.EventHandler(this.m_btnApplyToMeasuredData_Click);
				// 
				// m_btnEditFileName
				// 
				resourceManager.ApplyResources(this.m_btnEditFileName, "m_btnEditFileName");
				this.m_btnEditFileName.BackColor = System.Drawing.Color.Transparent;
				this.m_btnEditFileName.Icon = null;
				this.m_btnEditFileName.IconLocation = new System.Drawing.Point(0, 0);
				this.m_btnEditFileName.IconSize = new System.Drawing.Size(0, 0);
				this.m_btnEditFileName.InActive = false;
				this.m_btnEditFileName.KeyboardTitle = null;
				this.m_btnEditFileName.Name = "m_btnEditFileName";
				this.m_btnEditFileName.PasswordChar = '\x0000';
				this.m_btnEditFileName.Selected = false;
				this.m_btnEditFileName.TextVerticalCentered = true;
				this.m_btnEditFileName.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)),
					((System.Byte)(0)), ((System.Byte)(0)));
				this.m_btnEditFileName.AlraLioFontSize = ((AlraLio.UI.EFontSize)(7));
				this.m_btnEditFileName.AlraLioFontStyle = ((AlraLio.UI.EFontStyle)(0));
				this.m_btnEditFileName.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
				this.m_btnEditFileName.Click += new System.EventHandler(this.OnFileNameChanged);
				// 
				// m_gpbProfileMeasuredData
				// 
				this.m_gpbProfileMeasuredData.Controls.Add(this.m_btnApplyToMeasuredData);
				this.m_gpbProfileMeasuredData.Controls.Add(this.m_btnProfileMeasuredData);
				this.m_gpbProfileMeasuredData.Controls.Add(this.m_lblProfileMeasuredDataFileName);
				resourceManager.ApplyResources(this.m_gpbProfileMeasuredData, "m_gpbProfileMeasuredData");
				this.m_gpbProfileMeasuredData.ForeColor = System.Drawing.Color.Black;
				this.m_gpbProfileMeasuredData.Name = "m_gpbProfileMeasuredData";
				this.m_gpbProfileMeasuredData.TabStop = false;
				this.m_gpbProfileMeasuredData.AlraLioFontSize = ((AlraLio.UI.EFontSize)(9));
				this.m_gpbProfileMeasuredData.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
				// 
				// m_btnProfileMeasuredData
				// 
				resourceManager.ApplyResources(this.m_btnProfileMeasuredData, "m_btnProfileMeasuredData");
				this.m_btnProfileMeasuredData.BackColor = System.Drawing.Color.Transparent;
				this.m_btnProfileMeasuredData.Icon = null;
				this.m_btnProfileMeasuredData.IconLocation = new System.Drawing.Point(0, 0);
				this.m_btnProfileMeasuredData.IconSize = new System.Drawing.Size(0, 0);
				this.m_btnProfileMeasuredData.InActive = false;
				this.m_btnProfileMeasuredData.KeyboardTitle = null;
				this.m_btnProfileMeasuredData.Name = "m_btnProfileMeasuredData";
				this.m_btnProfileMeasuredData.PasswordChar = '\x0000';
				this.m_btnProfileMeasuredData.Selected = false;
				this.m_btnProfileMeasuredData.TextVerticalCentered = true;
				this.m_btnProfileMeasuredData.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)),
					((System.Byte)(0)), ((System.Byte)(0)));
				this.m_btnProfileMeasuredData.AlraLioFontSize = ((AlraLio.UI.EFontSize)(7));
				this.m_btnProfileMeasuredData.AlraLioFontStyle = ((AlraLio.UI.EFontStyle)(0));
				this.m_btnProfileMeasuredData.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
				this.m_btnProfileMeasuredData.Click += new System.EventHandler(this.OnProfileMeasuredDataFileNameChanged);
				// 
				// m_lblProfileMeasuredDataFileName
				// 
				this.m_lblProfileMeasuredDataFileName.BackColor = System.Drawing.Color.Transparent;
				this.m_lblProfileMeasuredDataFileName.BorderColor = System.Drawing.Color.Red;
				this.m_lblProfileMeasuredDataFileName.CausesValidation = false;
				resourceManager.ApplyResources(this.m_lblProfileMeasuredDataFileName, "m_lblProfileMeasuredDataFileName");
				this.m_lblProfileMeasuredDataFileName.Name = "m_lblProfileMeasuredDataFileName";
				this.m_lblProfileMeasuredDataFileName.PaintBorder = false;
				this.m_lblProfileMeasuredDataFileName.AlraLioFontSize = ((AlraLio.UI.EFontSize)(9));
				this.m_lblProfileMeasuredDataFileName.AlraLioFontType = ((AlraLio.UI.EFontType)(0));

				// 
				// DlgProfileViewChangeFilenameView
				// 
				this.CancelMode = true;
				resourceManager.ApplyResources(this, "$this");
				this.CloseMode = false;
				this.Controls.Add(this.m_gpbProfileMeasuredData);
				this.Controls.Add(this.m_gpbProfileFileName);
				this.Controls.Add(this.m_btnSave);
				this.Name = "DlgProfileViewChangeFilenameView";
				this.SizeOfDialog = new System.Drawing.Size(800, 664);
				this.Controls.SetChildIndex(this.m_btnClose, 0);
				this.Controls.SetChildIndex(this.m_lblClose, 0);
				this.Controls.SetChildIndex(this.m_btnCancel, 0);
				this.Controls.SetChildIndex(this.m_lblCancel, 0);
				this.Controls.SetChildIndex(this.m_btnSave, 0);
				this.Controls.SetChildIndex(this.m_gpbProfileFileName, 0);
				this.Controls.SetChildIndex(this.m_gpbProfileMeasuredData, 0);
				this.m_gpbProfileFileName.ResumeLayout(false);
				this.m_gpbProfileMeasuredData.ResumeLayout(false);
				this.ResumeLayout(false);
			}
			#endregion

			private void m_btnSave_Click(object sender, EventArgs e)
			{
				try
				{
					// Copying the delegate to a local first means a handler removed between the
					// null test and the call cannot lead to calling null.
					GenericEventHandler tmpEvent = eOkEventHandler;
					if (tmpEvent != null)
						tmpEvent();                    
				}
				finally
				{
					// Runs in finally, so the button's Selected state is cleared even when a
					// handler throws.
					m_btnSave.Selected = false;                 
				}
			}

			#region IProfileViewChangeFilenameView implementation
			public event GenericEventHandler eOkEventHandler; 
			public void AddOkEventHandler(GenericEventHandler handler)
			{
				eOkEventHandler += handler;
			}

			public void AddApplyToMeasuredDataEventHandler(GenericEventHandler handler)
			{
				eApplyToMeasuredDataEventHandler += handler;
			}

			/// <summary>
			/// Enables or disables the group, label and edit box together.
			/// </summary>
			public bool ProfileFileNameEditable
			{
				set
				{
					m_lblFileName.Enabled = value;
					m_gpbProfileFileName.Enabled = value;
					m_btnEditFileName.Enabled = value;
				}
			}

			public bool ProfileMeasuredFileNameEditable
			{
				set
				{
					m_lblProfileMeasuredDataFileName.Enabled = value;
					m_gpbProfileMeasuredData.Enabled = value;
					m_btnProfileMeasuredData.Enabled = value;
				}
			}

			/// <summary>
			/// Only the apply button changes here; the measured-data box is controlled by
			/// ProfileMeasuredFileNameEditable.
			/// </summary>
			public bool ApplyToMeasuredDataEditable 
			{
				set
				{
					m_btnApplyToMeasuredData.Enabled = value;
				}
			}

			public string ProfileFileName
			{
				get
				{
					return this.m_btnEditFileName.Text;
				}
				set
				{
					// Sets the text directly without running the name check, so
					// m_LastValidFileName is not updated here.
					this.m_btnEditFileName.Text = value;
				}
			}

			public string ProfileMeasuredDataFileName
			{
				get
				{
					return this.m_btnProfileMeasuredData.Text;
				}
				set
				{
					this.m_btnProfileMeasuredData.Text = value;
				}
			}

			#endregion

			/// <summary>
			/// This handler is wired to the edit box's Click event. The remembered name changes
			/// only when the check returns true.
			/// </summary>
			private void OnFileNameChanged(object sender, EventArgs e)
			{
				if (BtnEditBoxHelper.CheckForValidName(this.m_btnEditFileName.Text, this.m_btnEditFileName, this.m_LastValidFileName))
				{
					m_LastValidFileName = this.m_btnEditFileName.Text;
				}
			}

			private void OnProfileMeasuredDataFileNameChanged(object sender, EventArgs e)
			{
				if (BtnEditBoxHelper.CheckForValidName(this.m_btnProfileMeasuredData.Text, this.m_btnProfileMeasuredData, this.m_LastValidMeasuredDataFileName))
				{
					m_LastValidMeasuredDataFileName = this.m_btnProfileMeasuredData.Text;
					// The localized "Use Profile {0}" format has the accepted name substituted for
					// {0}. For example, accepting "Run7" puts "Run7" into the caption.
					this.m_btnApplyToMeasuredData.Text = string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Use Profile {0}"), this.m_LastValidMeasuredDataFileName);
				}
			}

			/// <summary>
			/// A plain delegate field that is only added to through
			/// AddApplyToMeasuredDataEventHandler.
			/// </summary>
			GenericEventHandler eApplyToMeasuredDataEventHandler;

			private void m_btnApplyToMeasuredData_Click(object sender, EventArgs e)
			{
				try
				{
					// The call goes through FireEvent, so the case of no registered handler is
					// left to that helper.
					GenericEventHandlerHelper.FireEvent(eApplyToMeasuredDataEventHandler);
				}
				finally
				{
					m_btnApplyToMeasuredData.Selected = false; 
				}
			}

			/// <summary>
			/// this method just forwards to Form.ShowDialog so that ProfileViewChangeFilenameLauncher
			/// can be tested like ProfileViewLauncher
			/// </summary>
			/// <param name="parent"></param>
			/// <returns></returns>
			System.Windows.Forms.DialogResult IProfileViewChangeFilenameView.ShowDialog(System.Windows.Forms.IWin32Window parent)
			{
				// Forwards to Form.ShowDialog so callers can reach it through the interface.
				return base.ShowDialog(parent);
			}

			/// <summary>
			/// we have to expose Form.Close to present ProfileViewChangeFilenamePresenter
			/// </summary>
			void IProfileViewChangeFilenameView.Close()
			{
				base.Close();
			}
		}
}
