/*
 * A project-chooser dialog that serves as the view behind IProjectChooserView. A listener
 * registers through the Add methods, and the form raises those private events when a list item is
 * selected, the New button is clicked or the form loads. The listener sends data back through
 * Label, Instructions, Title, SetProjects and SetSelectedProject, and can ask the user for text
 * with PopupVirtualKeyboard. Showing, closing and the dialog result are reached through explicit
 * interface members, so code that holds only the interface can drive the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.VirtualKeyboard;
using AlraLio.UI.Scalable.Form;
using AlraLio.UI.Scalable.Control;
using System.Resources;
using AlraLio.UI.Enums;
using AlraLio.Utility;

namespace ATSII.UI
{
	/// <summary>
	/// Summary description for DlgProjectChooser.
	/// </summary>
	public class DlgProjectChooser :  DlgTemplate, IProjectChooserView
	{
		#region Controls
		private System.ComponentModel.Container components;
		private CtrlScalableListBox m_lbxProjects;
		private ScalableLabel m_lblInstructions;
		private BtnMediumWidth m_btnNew;
		#endregion

		#region Delegates
		public delegate void ProjectSelected(string strProject);
		#endregion

		#region Events
		/// <summary>
		/// These events are private, so subscribers can attach only through
		/// AddProjectSelectedListener, AddNewButtonClickedListener and AddOnLoadView, and this
		/// class offers them no way to detach.
		/// </summary>
		private event ProjectSelected eProjectSelected;
		private event GenericEventHandler eNewButtonClicked;
		private event GenericEventHandler eOnLoadView;
		#endregion
	
		//----------------------------------
		// Constructors
		//----------------------------------
		public DlgProjectChooser()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			AdjustFormToUsersResolution();			
			// The hooks must come after InitializeComponent, which creates the controls they
			// attach to. The title line then replaces the designer's literal PROJECTS with the
			// resource bundle's text.
			AddListeners();
			m_lbxProjects.ListBoxTitle = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("PROJECTS");
		}
	
		
		/// <summary>
		/// Add the listeners to the controls
		/// </summary>
		private void AddListeners()
		{
			m_lbxProjects.ListBoxItemSelected += new CtrlScalableListBox.ListBoxItemSelectedDelegate(this.OnProjectItemSelected);
			m_btnNew.Click += new System.EventHandler(this.OnNewButtonClicked);			
			this.Load += new System.EventHandler(this.OnLoadView);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	
		#region Window Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgProjectChooser));
            this.m_lbxProjects = new CtrlScalableListBox();
            this.m_btnNew = new BtnMediumWidth();
            this.m_lblInstructions = new ScalableLabel();
            this.SuspendLayout();
            // 
            // m_lblClose
            // 
            this.m_lblClose.Location = ((System.Drawing.Point)(resources.GetObject("m_lblClose.Location")));
            this.m_lblClose.Name = "m_lblClose";
            // 
            // m_btnClose
            // 
            this.m_btnClose.Location = ((System.Drawing.Point)(resources.GetObject("m_btnClose.Location")));
            this.m_btnClose.Name = "m_btnClose";
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("m_btnCancel.Location")));
            this.m_btnCancel.Name = "m_btnCancel";
            // 
            // m_lblCancel
            // 
            this.m_lblCancel.Location = ((System.Drawing.Point)(resources.GetObject("m_lblCancel.Location")));
            this.m_lblCancel.Name = "m_lblCancel";
            // 
            // m_lbxProjects
            // 
            this.m_lbxProjects.AccessibleDescription = resources.GetString("m_lbxProjects.AccessibleDescription");
            this.m_lbxProjects.AccessibleName = resources.GetString("m_lbxProjects.AccessibleName");
            this.m_lbxProjects.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lbxProjects.Anchor")));
            this.m_lbxProjects.AutoScroll = ((bool)(resources.GetObject("m_lbxProjects.AutoScroll")));
            this.m_lbxProjects.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_lbxProjects.AutoScrollMargin")));
            this.m_lbxProjects.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_lbxProjects.AutoScrollMinSize")));
            this.m_lbxProjects.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lbxProjects.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_lbxProjects.BackgroundImage")));
            this.m_lbxProjects.BackGroundImageSelected = null;
            this.m_lbxProjects.BackGroundImageUnSelected = null;
            this.m_lbxProjects.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lbxProjects.Dock")));
            this.m_lbxProjects.Enabled = ((bool)(resources.GetObject("m_lbxProjects.Enabled")));
            this.m_lbxProjects.FindComponentsLocation = new System.Drawing.Point(352, 34);
            this.m_lbxProjects.Font = ((System.Drawing.Font)(resources.GetObject("m_lbxProjects.Font")));
            this.m_lbxProjects.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lbxProjects.ImeMode")));
            this.m_lbxProjects.ListBoxTitle = "PROJECTS";
            this.m_lbxProjects.Location = ((System.Drawing.Point)(resources.GetObject("m_lbxProjects.Location")));
            this.m_lbxProjects.Name = "m_lbxProjects";
            this.m_lbxProjects.PageComponentsLocation = new System.Drawing.Point(352, 144);
            this.m_lbxProjects.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lbxProjects.RightToLeft")));
            this.m_lbxProjects.Selected = false;
            this.m_lbxProjects.Size = ((System.Drawing.Size)(resources.GetObject("m_lbxProjects.Size")));
            this.m_lbxProjects.TabIndex = ((int)(resources.GetObject("m_lbxProjects.TabIndex")));
            this.m_lbxProjects.Visible = ((bool)(resources.GetObject("m_lbxProjects.Visible")));
            this.m_lbxProjects.VisibleItems = 7;
            // 
            // m_btnNew
            // 
            this.m_btnNew.AccessibleDescription = resources.GetString("m_btnNew.AccessibleDescription");
            this.m_btnNew.AccessibleName = resources.GetString("m_btnNew.AccessibleName");
            this.m_btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnNew.Anchor")));
            this.m_btnNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnNew.BackgroundImage")));
            this.m_btnNew.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnNew.Dock")));
            this.m_btnNew.Enabled = ((bool)(resources.GetObject("m_btnNew.Enabled")));
            this.m_btnNew.Font = ((System.Drawing.Font)(resources.GetObject("m_btnNew.Font")));
            this.m_btnNew.Icon = null;
            this.m_btnNew.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnNew.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnNew.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnNew.ImeMode")));
            this.m_btnNew.InActive = false;
            this.m_btnNew.Location = ((System.Drawing.Point)(resources.GetObject("m_btnNew.Location")));
            this.m_btnNew.Name = "m_btnNew";
            this.m_btnNew.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnNew.RightToLeft")));
            this.m_btnNew.Selected = false;
            this.m_btnNew.Size = ((System.Drawing.Size)(resources.GetObject("m_btnNew.Size")));
            this.m_btnNew.TabIndex = ((int)(resources.GetObject("m_btnNew.TabIndex")));
            this.m_btnNew.Text = resources.GetString("m_btnNew.Text");
            this.m_btnNew.TextCentered = ((bool)(resources.GetObject("m_btnNew.TextCentered")));
            this.m_btnNew.TextXOffset = ((int)(resources.GetObject("m_btnNew.TextXOffset")));
            this.m_btnNew.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnNew.Visible = ((bool)(resources.GetObject("m_btnNew.Visible")));
            this.m_btnNew.AlraLioFontSize = AlraLio.UI.EFontSize.HeaderSize;
            this.m_btnNew.AlraLioFontSizeString = resources.GetString("m_btnNew.AlraLioFontSizeString");
            this.m_btnNew.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnNew.AlraLioFontType = AlraLio.UI.EFontType.Compact;
            // 
            // m_lblInstructions
            // 
            this.m_lblInstructions.AccessibleDescription = resources.GetString("m_lblInstructions.AccessibleDescription");
            this.m_lblInstructions.AccessibleName = resources.GetString("m_lblInstructions.AccessibleName");
            this.m_lblInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblInstructions.Anchor")));
            this.m_lblInstructions.AutoSize = ((bool)(resources.GetObject("m_lblInstructions.AutoSize")));
            this.m_lblInstructions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblInstructions.BorderColor = System.Drawing.Color.Red;
            this.m_lblInstructions.CausesValidation = false;
            this.m_lblInstructions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblInstructions.Dock")));
            this.m_lblInstructions.Enabled = ((bool)(resources.GetObject("m_lblInstructions.Enabled")));
            this.m_lblInstructions.Font = ((System.Drawing.Font)(resources.GetObject("m_lblInstructions.Font")));
            this.m_lblInstructions.ForeColor = System.Drawing.Color.Black;
            this.m_lblInstructions.Image = ((System.Drawing.Image)(resources.GetObject("m_lblInstructions.Image")));
            this.m_lblInstructions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblInstructions.ImageAlign")));
            this.m_lblInstructions.ImageIndex = ((int)(resources.GetObject("m_lblInstructions.ImageIndex")));
            this.m_lblInstructions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblInstructions.ImeMode")));
            this.m_lblInstructions.Location = ((System.Drawing.Point)(resources.GetObject("m_lblInstructions.Location")));
            this.m_lblInstructions.Name = "m_lblInstructions";
            this.m_lblInstructions.PaintBorder = false;
            this.m_lblInstructions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblInstructions.RightToLeft")));
            this.m_lblInstructions.Size = ((System.Drawing.Size)(resources.GetObject("m_lblInstructions.Size")));
            this.m_lblInstructions.TabIndex = ((int)(resources.GetObject("m_lblInstructions.TabIndex")));
            this.m_lblInstructions.Text = resources.GetString("m_lblInstructions.Text");
            this.m_lblInstructions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblInstructions.TextAlign")));
            this.m_lblInstructions.Visible = ((bool)(resources.GetObject("m_lblInstructions.Visible")));
            this.m_lblInstructions.AlraLioFontSize = AlraLio.UI.EFontSize.CondensedSize;
            this.m_lblInstructions.AlraLioFontSizeString = resources.GetString("m_lblInstructions.AlraLioFontSizeString");
            this.m_lblInstructions.AlraLioFontType = AlraLio.UI.EFontType.Compact;
            // 
            // DlgProjectChooser
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelMode = true;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.CloseMode = false;
            this.Controls.Add(this.m_lblInstructions);
            this.Controls.Add(this.m_btnNew);
            this.Controls.Add(this.m_lbxProjects);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "DlgProjectChooser";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.SizeOfDialog = new System.Drawing.Size(700, 728);
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.TitleText = resources.GetString("$this.TitleText");
            this.Controls.SetChildIndex(this.m_lbxProjects, 0);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_lblClose, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_lblCancel, 0);
            this.Controls.SetChildIndex(this.m_btnNew, 0);
            this.Controls.SetChildIndex(this.m_lblInstructions, 0);
            this.ResumeLayout(false);

		}
		#endregion

		#region IProjectChooserView
		public void AddProjectSelectedListener(DlgProjectChooser.ProjectSelected listener)
		{
			eProjectSelected += listener;
		}

		public void AddNewButtonClickedListener(GenericEventHandler listener)
		{
			eNewButtonClicked += listener;
		}

		public void AddOnLoadView(GenericEventHandler listener)
		{
			eOnLoadView += listener;
		}

		public string Label
		{
			set
			{
				m_lbxProjects.ListBoxTitle = value;
			}
		}
		
		public string Instructions
		{
			set
			{
				m_lblInstructions.Text = value;
			}
		}

		public string Title
		{
			set
			{
				TitleText = value;
			}
		}

		public void SetProjects(string[] strProjects)
		{
			ClearProjects();
			// Clearing first makes each call replace the list rather than add to it. An empty
			// array leaves the list empty, and each name is added as a two-line item without an
			// icon.
			for( int i = 0 ; i < strProjects.Length ; i++ )
			{
				m_lbxProjects.AddItem(strProjects[i],EListBoxItemType.TwoLineNoIcon);
			}
		}

		public virtual string PopupVirtualKeyboard(string strTitle, string strDefaultValue)
		{
			IDlgVirtualKeyboard virtualKeyboard = new VirtualKeyboardFactory().CreateVirtualKeyboard();
			virtualKeyboard.SetTitle(strTitle);
			virtualKeyboard.SetValue(strDefaultValue);

			virtualKeyboard.ShowDialog(this);
			// The keyboard is modal, so its value is read only after it closes (null when it was
			// cancelled).
			return virtualKeyboard.GetValue();
		}

		public void SetSelectedProject(String name)
		{
			// A null name leaves the current selection unchanged.
			if (name != null)
			{
				m_lbxProjects.SelectListBoxObject(name);
			}

		}
		#endregion

		#region Screen Methods
		private void ClearProjects()
		{
			m_lbxProjects.RemoveAllItems();
		}
		#endregion

		#region EventHandlers
		private void OnProjectItemSelected(Object sender, System.EventArgs e)
		{
			if( eProjectSelected != null )
			{
				// Listeners receive the selected item's text, not the item object.
				eProjectSelected(m_lbxProjects.GetSelectedItem().ToString());
			}
		}

		private void OnNewButtonClicked(Object sender, System.EventArgs e)
		{
			if( eNewButtonClicked != null)
			{
				eNewButtonClicked();
			}
			// This is reset after the listeners return, so the New button's Selected state is
			// cleared once they have run.
			m_btnNew.Selected = false;
		}

		private void OnLoadView(Object sender, System.EventArgs e)
		{
			if( eOnLoadView != null )
			{
				eOnLoadView();
			}
		}

		#endregion


		#region Methods for mocking
		/// <summary>
		/// These explicit implementations forward to the Form's own ShowDialog, DialogResult and
		/// Close, so they are reached only through an IProjectChooserView reference.
		/// </summary>
		DialogResult IProjectChooserView.ShowDialog(IWin32Window parent)
		{
			return this.ShowDialog(parent);
		}
		DialogResult IProjectChooserView.DialogResult
		{
			get
			{
				return this.DialogResult;
			}
			set
			{
				this.DialogResult = value;
			}
		}

		void IProjectChooserView.Close()
		{
			this.Close();
		}

		#endregion
	}
}
