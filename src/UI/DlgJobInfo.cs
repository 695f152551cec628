using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using AlraLio.UI;
using AlraLio.Utility;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;
using AlraLio.UI.Scalable.Control.Editor;

using AlraLio.UI;
using ATSIICore.Help;
using AlraLio.Help.UI;

namespace ATSII.UI
{
	/// <summary>
	/// Displays the "New Job" button and controls to load an existing job.
	/// </summary>
	public class DlgJobInfo : DlgTemplate, IDlgJobInfo, IRenameDeleteView
	{
		/// <summary>
		/// Logger named after this class, used for the debug messages.
		/// </summary>
		private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private BtnRunAgainJob	m_btnRunAgainJob;
		private BtnContinueJob	m_btnContinueJob;
		private CtrlScalableListBox m_lstboxJobs;
		private ScalableLabel	m_lblWaitForJobToLoad;
		private BtnNewCIP4Job	m_btnNewCIP4Job;
		private BtnNewKMSJob	m_btnNewKMSJob;
		private CtrlScalableListBox m_lstbxProjects;
		private BtnEditorDelete m_btnProjectsDelete;
		private BtnEditorRename m_btnProjectsRename;
		private BtnEditorRename m_btnJobsRename;
		private BtnEditorDelete m_btnJobsDelete;
		private BtnNewJob	m_btnNewJob;

		private const int LISTBOX_RENAME_DELETE_VERTICAL_SPACING = 10;
		
		#region Events

		public delegate void ProjectSelected( String strProject );
		public delegate void JobSelected( String strJob, String strProject );
		public delegate void NewJobButtonClicked();
		public delegate void NewCIP4JobButtonClicked();
		public delegate void NewKMSJobButtonClicked();
		public delegate void RunAgainJobButtonClicked();
		public delegate void ConinueJobButtonClicked();
		public delegate void CancelButtonClickedDelegate();

		public event ProjectSelected			eProjectSelected;
		public event JobSelected				eJobSelected;
		public event NewJobButtonClicked		eNewJobButtonClicked;
		public event NewCIP4JobButtonClicked	eNewCIP4JobButtonClicked;
		public event NewKMSJobButtonClicked		eNewKMSJobButtonClicked;
		public event RunAgainJobButtonClicked	eRunAgainJobButtonClicked;
		public event ConinueJobButtonClicked	eContinueJobButtonClicked;
		public event CancelButtonClickedDelegate CancelButtonClicked;

		public event Action					ProjectRenameSelected;
		public event Action					ProjectDeleteSelected;
		public event Action					JobRenameSelected;
		public event Action					JobDeleteSelected;
		#endregion

		#region Properties

		public bool ProjectControlsVisible
		{ set
			{	// Launch the method on the window's thread, to be sure that our event handlers have been set up beforehand.
				// The property setters are marshalled to the window's creating thread, so callers
				// may set them from any thread.
				SynchronizedInvokeHelper.ExecuteOnCreateThread( this, 
				delegate()
				{
					m_btnProjectsDelete.Visible = value;
					m_btnProjectsRename.Visible = value;
				} );
			}
		}

		public bool JobControlsVisible
		{ set
			{	// Launch the method on the window's thread, to be sure that our event handlers have been set up beforehand.
				SynchronizedInvokeHelper.ExecuteOnCreateThread( this, 
				delegate()
				{
					m_btnJobsDelete.Visible = value;
					m_btnJobsRename.Visible = value;
				} );
			}
		}

		public bool ProjectRenameHighlight
		{ set
			{	// Launch the method on the window's thread, to be sure that our event handlers have been set up beforehand.
				SynchronizedInvokeHelper.ExecuteOnCreateThread( this, 
				delegate()
				{
					m_btnProjectsRename.Selected = value;
				} );
			}
		}

		public bool ProjectDeleteHighlight
		{ set
			{	// Launch the method on the window's thread, to be sure that our event handlers have been set up beforehand.
				SynchronizedInvokeHelper.ExecuteOnCreateThread( this, 
				delegate()
				{
					m_btnProjectsDelete.Selected = value;
				} );
			}
		}

		public bool JobRenameHighlight
		{ set
			{	// Launch the method on the window's thread, to be sure that our event handlers have been set up beforehand.
				SynchronizedInvokeHelper.ExecuteOnCreateThread( this, 
				delegate()
				{
					m_btnJobsRename.Selected = value;
				} );
			}
		}

		public bool JobDeleteHighlight
		{ set
			{	// Launch the method on the window's thread, to be sure that our event handlers have been set up beforehand.
				SynchronizedInvokeHelper.ExecuteOnCreateThread( this, 
				delegate()
				{
					m_btnJobsDelete.Selected = value;
				} );
			}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Default constructor for the dialog class.
		/// </summary>
		public DlgJobInfo()
		{
			// Required for Windows Form Designer support.
			InitializeComponent();

			// Set the initial size of the form.
			this.SizeOfDialog = new Size( 1240, 890 );

			// hook up events handlers
			m_lstbxProjects.ListBoxItemSelected					+= 	 new CtrlScalableListBox.ListBoxItemSelectedDelegate(OnProjectItemSelected);
			m_lstboxJobs.ListBoxItemSelected					+= 	 new CtrlScalableListBox.ListBoxItemSelectedDelegate(OnJobItemSelected);

			// Don't show the wait label initially
			SetLblWaitForJobToLoadVisible( false );
			
			// Set the title to use
			this.TitleText = ResourceBundlePressTool.GetResourceBundlePressTool().GetString( "JOB INFO" );

			// The localized titles set here replace the designer defaults "Projects" and "Jobs".
			SetProjectProjectTitle( );
			SetJobsTitle( );

			// Scale the form based on the user's resolution.
			AdjustFormToUsersResolution();
			// Links the help button to this screen's help page.
			HelpEvent event1 = HelpHelper.CreateHelpEvent(this.GetType(), this, "PT_ScreenHelp_JobInfo.htm");
			this.eOnHelpEvent += new OnHelpEvent(event1.DisplayHelpDialog);
			this.Load += new EventHandler(DlgJobInfo_Load);
		}

		void DlgJobInfo_Load(object sender, EventArgs e)
		{
			// Blinking starts on Load rather than in the constructor, which runs before the window
			// is shown.
			m_btnNewKMSJob.ActivateBlink();
		}
		#endregion

		/// <summary>
		/// Closes the dialog window
		/// </summary>
		/// <returns>void</returns>
		public virtual void CloseDialog()
		{
			this.Close();
			// The KMS button is disposed and set to null after Close. Later code that touches it
			// needs a null check, as KMSJobEnabled has. OnPaint, SetSelectedNewKMSJob and
			// SetKmsAndJdfButtonVisibility do not check for null.
			m_btnNewKMSJob.Dispose();
			m_btnNewKMSJob = null;
		}

		/// <summary>
		/// Sets whether the Kms new job button is enable or not
		/// </summary>
		/// <value>bool - indicate whether the Kms new job button should be enable or not</value>
		public virtual bool KMSJobEnabled
		{
			set 
			{
				if( Log.IsDebugEnabled )
				{
					Log.DebugFormat("KMSJobEnabled: Changing to {0}.", value);
				}
				// Failures while changing the button's Enabled state are caught. They are logged
				// only at debug level, so with debug logging off they go unnoticed.
				try
				{
					// Guards against calls that arrive after CloseDialog has released the button.
					if(m_btnNewKMSJob != null)
						this.m_btnNewKMSJob.Enabled = value;
				}
				catch(Exception e)
				{
					if( Log.IsDebugEnabled )
					{
						Log.DebugFormat("KMSJobEnabled: Exception when changing button{0}{1}", Environment.NewLine, e);
					}
				}
			}
		}

		/// <summary>
		/// Sets if the new click should be hightlight or not
		/// </summary>
		/// <param name="bEnabled">bool - indicate whether the new button should be selected or not</param>
		/// <returns>void</returns>
		public virtual void SetSelectedNewJob( bool bEnabled )
		{
			m_btnNewJob.Selected = bEnabled;
		}

		/// <summary>
		/// Sets if the new CIP4 job should be hightlight or not
		/// </summary>
		/// <param name="bEnabled">bool - indicate whether the new button should be selected or not</param>
		/// <returns>void</returns>
		public virtual void SetSelectedNewCIP4Job( bool bEnabled )
		{
			m_btnNewCIP4Job.Selected = bEnabled;
		}

		/// <summary>
		/// Sets if the new Kms job should be hightlight or not
		/// </summary>
		/// <param name="bEnabled">bool - indicate whether the new button should be selected or not</param>
		/// <returns>void</returns>
		public virtual void SetSelectedNewKMSJob( bool bEnabled )
		{
			m_btnNewKMSJob.Selected = bEnabled;
		}

		/// <summary>
		/// Sets if the Run Again job should be hightlight or not
		/// </summary>
		/// <param name="bEnabled">bool - indicate whether the new button should be selected or not</param>
		/// <returns>void</returns>
		public virtual void SetSelectedRunAgainJob( bool bEnabled )
		{
			m_btnRunAgainJob.Selected = bEnabled;
		}

		/// <summary>
		/// Sets if the Continue job should be hightlight or not
		/// </summary>
		/// <param name="bEnabled">bool - indicate whether the new button should be selected or not</param>
		/// <returns>void</returns>
		public virtual void SetSelectedContinueJob( bool bEnabled )
		{
			m_btnContinueJob.Selected = bEnabled;
		}
		

		/// <summary>
		/// Enables or disables the Project UI list box
		/// </summary>
		/// <param name="bEnable">true to enable</param>
		/// <returns>void</returns>
		public virtual void EnableProjectUI( bool bEnable ) 
		{
			m_lstbxProjects.EnableUI( bEnable );
		}

		/// <summary>
		/// Determine the selected Project
		/// </summary>
		/// <returns>String - name of selected Project</returns>
		public virtual String GetSelectedProject()
		{
			// Calls ToString on the selected item directly, so there must be a selection when this
			// is called.
			return m_lstbxProjects.GetSelectedItem().ToString();
		}

		/// <summary>
		/// Enables or disables the jobs list box
		/// </summary>
		/// <param name="bEnable">true to enable</param>
		/// <returns>void</returns>
		public virtual void EnableJobUI( bool bEnable ) 
		{
			m_lstboxJobs.EnableUI( bEnable );
		}

		/// <summary>
		/// Clears the list of projects
		/// </summary>
		/// <returns>void</returns>
		public virtual void ClearProjects()
		{
			m_lstbxProjects.RemoveAllItems();
		}

		/// <summary>
		/// Sets the list of projects to display
		/// </summary>
		/// <param name="strProjects">Array or projects to display</param>
		/// <returns>void</returns>
		public virtual void SetProjects( String[] strProjects ) 
		{
			// Clear the previous list
			ClearProjects();

			// Add new projects
			for( int nIndex = 0; nIndex < strProjects.Length; ++nIndex )
			{
				m_lstbxProjects.AddItem( strProjects[nIndex], AlraLio.UI.Enums.EListBoxItemType.SingleLine );
			}
		}

		/// <summary>
		/// Selects the specified project
		/// </summary>
		/// <param name="strProject">project to select</param>
		/// <returns>void</returns>
		public virtual void SelectProject( String strProject )
		{
			m_lstbxProjects.SelectListBoxObject( strProject );
		}



		/// <summary>
		/// Clears the list of jobs
		/// </summary>
		/// <returns>void</returns>
		public virtual void ClearJobs()
		{
			m_lstboxJobs.RemoveAllItems();
		}

		/// <summary>
		/// Sets the list of jobs to display
		/// </summary>
		/// <param name="strJobs">Array or jobs to display</param>
		/// <returns>void</returns>
		public virtual void SetJobs( String[] strJobs ) 
		{
			// Clear the previous list
			ClearJobs();

			// Add new jobs
			for( int nIndex = 0; nIndex < strJobs.Length; ++nIndex )
			{
				m_lstboxJobs.AddItem( strJobs[nIndex], AlraLio.UI.Enums.EListBoxItemType.SingleLine );
			}
		}

		/// <summary>
		/// Sets the visible attribute of "Please Wait For Jobs Lable"
		///		to this dialog
		/// This will cause "Please wait for Jobs to load ..."
		/// </summary>
		/// <param name="bVisible">true to make label visible, false to hide it</param>
		/// <returns>void</returns>
		public virtual void SetLblWaitForJobToLoadVisible( bool bVisible ) 
		{
			m_lblWaitForJobToLoad.Visible = bVisible;
			// Refresh repaints at once, so the wait label shows even if the UI thread is about to
			// block while loading.
			this.Refresh();
		}

		/// <summary>
		/// Sets the project list box title.
		/// </summary>
		/// <param name="strProjectTitle">Title to be used</param>
		/// <returns>nothing</returns>
		private void SetProjectTitle( string strProjectTitle )
		{
			m_lstbxProjects.ListBoxTitle = strProjectTitle;
		}

		/// <summary>
		/// Sets the project list box title with a generic message.
		/// Normal mode when just projects are shown.
		/// </summary>
		/// <returns>nothing</returns>
		public virtual void SetProjectProjectTitle( )
		{
			// Set the title
			SetProjectTitle( ResourceBundlePressTool.GetResourceBundlePressTool().GetString( "PROJECTS" ) );
		}


		/// <summary>
		/// Sets the project list box title with a message suited for project templates.
		/// </summary>
		/// <returns>nothing</returns>
		public virtual void SetTemplateProjectProjectTitle( )
		{
			// Set the title
			SetProjectTitle( ResourceBundlePressTool.GetResourceBundlePressTool().GetString( "PROJECT TEMPLATES" ) );
		}

		/// <summary>
		/// Sets the job list box title.
		/// </summary>
		/// <param name="strJobTitle">Title to be used</param>
		/// <returns>nothing</returns>
		private void SetJobTitle( string strJobTitle )
		{
			m_lstboxJobs.ListBoxTitle = strJobTitle;
		}

		/// <summary>
		/// Sets the jobs list box title with a generic message.
		/// Notmal mode when just jobs are shown.
		/// </summary>
		/// <returns>nothing</returns>
		public virtual void SetJobsTitle( )
		{
			// Set the title
			SetJobTitle( ResourceBundlePressTool.GetResourceBundlePressTool().GetString( "Jobs" ) );
		}

		/// <summary>
		/// Sets the jobs list box title with a message suited for both projects and jobs.
		/// </summary>
		/// <returns>nothing</returns>
		public virtual void SetProjectsJobsTitle( )
		{
			// Set the title
			SetJobTitle( ResourceBundlePressTool.GetResourceBundlePressTool().GetString( "PROJECTS / JOBS" ) );
		}

		/// <summary>
		/// Sets who the show job button.
		/// Both buttons can be hidden.
		/// </summary>
		/// <param name="isKmsButtonVisible">bool - true to show KMS button otherwise false</param>
		/// <param name="isJdfButtonVisible">bool - true to show JDF button otherwise false</param>
		/// <returns>nothing</returns>
		public virtual void SetKmsAndJdfButtonVisibility( bool isKmsButtonVisible, bool isJdfButtonVisible )
		{
			m_btnNewKMSJob.Visible = isKmsButtonVisible;
			m_btnNewCIP4Job.Visible = isJdfButtonVisible;

			// Arrange new job buttons location
			if( isKmsButtonVisible )
			{
				// Each visible button takes the slot of its right-hand neighbour, and the KMS
				// button takes the slot the New Job button had. This makes room for the KMS button
				// as the first in the row. The swap is not guarded, so a second call with true
				// rotates the row again.
				Point newKMSJobButtonLocation = m_btnNewJob.Location;
				m_btnNewJob.Location = m_btnRunAgainJob.Location;
				m_btnRunAgainJob.Location = m_btnContinueJob.Location;
				m_btnContinueJob.Location = m_btnNewCIP4Job.Location;
				m_btnNewCIP4Job.Location = m_btnNewKMSJob.Location;
				m_btnNewKMSJob.Location = newKMSJobButtonLocation;
			}
		}

		#region IScalable Members
		public override void Scale()
		{
			base.Scale();
			// Centering runs after base.Scale() because it reads the already scaled heights and
			// locations. Run earlier, it would place the controls from the unscaled sizes.
			CenterListBoxAndRenameDeleteItems();
		}
		#endregion

		private void CenterListBoxAndRenameDeleteItems()
		{
			// The 10 px gap is given at design scale. Multiplying by the Y scale factor keeps the
			// same proportion at other screen resolutions, and the cast truncates, so 10 * 1.25
			// gives 12.
			int verticalSpacing = ( int ) ( LISTBOX_RENAME_DELETE_VERTICAL_SPACING * ScreenResolution.GetScaleFactorY() );

			int availableSpace = Height - ( m_btnNewJob.Location.Y + m_btnNewJob.Height );
			// Only the projects list box and its rename button are measured. The jobs list box is
			// given the same Y, so both columns are assumed to have the same height.
			int totalUsedSpace = m_lstbxProjects.Height + verticalSpacing + m_btnProjectsRename.Height;
			// Centres the block of list box, spacing and rename/delete row in the height below the
			// New Job button. Example: with the button bottom at 200, a height of 890 and a used
			// space of 400, the free space is 690 and the top is 690/2 - 400/2 + 200 = 345.
			double availableSpaceForListBoxes = ( availableSpace / 2.0 - totalUsedSpace / 2.0 ) + m_btnNewJob.Location.Y + m_btnNewJob.Height;
			m_lstbxProjects.Location = new Point( m_lstbxProjects.Location.X, ( int ) availableSpaceForListBoxes );
			m_lstboxJobs.Location = new Point( m_lstboxJobs.Location.X, ( int ) availableSpaceForListBoxes );

			// The rename/delete buttons are placed after the list boxes are moved, since their Y
			// is taken from the list box's new bottom edge.
			AdjustRenameDeleteButtonsLocationToBeBelowListBoxes( m_lstbxProjects.Location.Y + m_lstbxProjects.Height + verticalSpacing );
		}

		private void AdjustRenameDeleteButtonsLocationToBeBelowListBoxes( int locationY )
		{
			m_btnProjectsRename.Location = new Point( m_lstbxProjects.Location.X, locationY );
			// Delete sits directly to the right of Rename, so Rename's width must be final before
			// this line runs.
			m_btnProjectsDelete.Location = new Point( m_btnProjectsRename.Location.X + m_btnProjectsRename.Width, locationY );
			m_btnJobsRename.Location = new Point( m_lstboxJobs.Location.X, locationY );
			m_btnJobsDelete.Location = new Point( m_btnJobsRename.Location.X + m_btnJobsRename.Width, locationY );
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );

			// The divider frame spans from the leftmost to the rightmost visible new-job button.
			// Which buttons count as first and last depends on the visibility set in
			// SetKmsAndJdfButtonVisibility.
			ScalableButton firstBtn = m_btnNewJob;
			if( m_btnNewKMSJob.Visible )
			{
				firstBtn = m_btnNewKMSJob;
			}

			ScalableButton lastBtn = m_btnContinueJob;
			if( m_btnNewCIP4Job.Visible )
			{
				lastBtn = m_btnNewCIP4Job;
			}

			Rectangle rect = Rectangle.FromLTRB( firstBtn.Location.X, firstBtn.Location.Y, lastBtn.Location.X + lastBtn.Width, lastBtn.Location.Y + lastBtn.Height );
			GraphicsDrawer.DrawDividers( e.Graphics, ForeColor, rect );
		}

		/// <summary>
		/// Handles a projects item being selected
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">event arguments</param>
		/// <returns>void</returns>
		private void OnProjectItemSelected( object sender, EventArgs e ) 
		{
			if( eProjectSelected != null ) 
			{
				// Assumes the projects list box has a selected item whenever it raises its
				// selection event.
				eProjectSelected( ((object) m_lstbxProjects.GetSelectedItem()).ToString() );
			}
		}

		/// <summary>
		/// Handles a job item being selected
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">event arguments</param>
		/// <returns>void</returns>
		private void OnJobItemSelected( object sender, EventArgs e ) 
		{
			if( eJobSelected != null ) 
			{
				// A job event carries both the job and the currently selected project, so a
				// project must still be selected when a job is picked.
				eJobSelected( ((object) m_lstboxJobs.GetSelectedItem()).ToString(),
					((object) m_lstbxProjects.GetSelectedItem()).ToString() );
			}
		}

		/// <summary>
		/// Handles the new job button click
		/// </summary>
		/// <param name="sender">The button that was clicked</param>
		/// <param name="e">Event arguments</param>
		/// <returns>void</returns>
		private void OnBtnNewJobClick( object sender, EventArgs e )
		{
			if ( eNewJobButtonClicked != null )
			{
				eNewJobButtonClicked();
			}
		}

		private void OnBtnNewJDFJob(  object sender, EventArgs e )
		{
			if ( eNewCIP4JobButtonClicked != null )
			{
				eNewCIP4JobButtonClicked();
			}
		}

		private void OnBtnNewKMSJob(  object sender, EventArgs e )
		{
			if ( eNewKMSJobButtonClicked != null )
			{
				eNewKMSJobButtonClicked();
			}
		}

		/// <summary>
		/// Handles the run again job button click
		/// </summary>
		/// <param name="sender">The button that was clicked</param>
		/// <param name="e">Event arguments</param>
		/// <returns>void</returns>
		private void OnBtnRunAgainJobClick( object sender, EventArgs e )
		{
			if ( eRunAgainJobButtonClicked != null )
			{
				eRunAgainJobButtonClicked();
			}
		}

		/// <summary>
		/// Handles the Continue Job button click
		/// </summary>
		/// <param name="sender">The button that was clicked</param>
		/// <param name="e">Event arguments</param>
		/// <returns>void</returns>
		private void OnBtnContinueJobClick( object sender, EventArgs e )
		{
			if ( eContinueJobButtonClicked != null )
			{
				eContinueJobButtonClicked();
			}
		}

		/// <summary>
		/// Calls the cancel button okay clicked delegate.
		/// </summary>
		/// <returns>void</returns>
		private void OnCancelButtonClicked()
		{
			// The handler is copied to a local first, so it cannot become null between the check
			// and the call if it is unsubscribed on another thread.
			CancelButtonClickedDelegate temp = CancelButtonClicked;
			if( temp != null )
			{
				temp();
			}
		}
		/// <summary>
		/// Calls OnCancelButtonClicked
		/// </summary>
		/// <param name="sender"> Cancel Button </param>
		/// <param name="e">Event Arguments</param>
		/// <returns>void</returns>
		protected override void OnCancel( object sender, EventArgs e )
		{
			OnCancelButtonClicked();
		}
		/// <summary>
		/// Calls ProjectRenameSelected event handler
		/// </summary>
		/// <param name="sender"> Rename Project Button </param>
		/// <param name="e">Generic Event Arguments</param>
		/// <returns>void</returns>
		private void OnRenameProjectClicked( object sender, EventArgs e )
		{
			if ( ProjectRenameSelected != null )
			{
				ProjectRenameSelected();
			}
		}
		/// <summary>
		/// Calls ProjectDeleteSelected event handler
		/// </summary>
		/// <param name="sender"> Delete Project Button </param>
		/// <param name="e">Generic Event Arguments</param>
		/// <returns>void</returns>
		private void OnDeleteProjectClicked( object sender, EventArgs e )
		{
			if ( ProjectDeleteSelected != null )
			{
				ProjectDeleteSelected();
			}
		}
		/// <summary>
		/// Calls JobRenameSelected event handler
		/// </summary>
		/// <param name="sender"> Rename Job Button </param>
		/// <param name="e">Generic Event Arguments</param>
		/// <returns>void</returns>
		private void OnRenameJobClicked( object sender, EventArgs e )
		{
			if ( JobRenameSelected != null )
			{
				JobRenameSelected();
			}
		}
		/// <summary>
		/// Calls JobDeleteSelected event handler
		/// </summary>
		/// <param name="sender"> Delete Job Button </param>
		/// <param name="e">Generic Event Arguments</param>
		/// <returns>void</returns>
		private void OnDeleteJobClicked( object sender, EventArgs e )
		{
			if ( JobDeleteSelected != null )
			{
				JobDeleteSelected();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DlgJobInfo ) );
			this.m_btnNewJob = new AlraLio.UI.Scalable.Control.BtnNewJob();
			this.m_btnRunAgainJob = new AlraLio.UI.Scalable.Control.BtnRunAgainJob();
			this.m_btnContinueJob = new AlraLio.UI.Scalable.Control.BtnContinueJob();
			this.m_lstboxJobs = new AlraLio.UI.Scalable.Control.CtrlScalableListBox();
			this.m_lblWaitForJobToLoad = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this.m_btnNewCIP4Job = new AlraLio.UI.Scalable.Control.BtnNewCIP4Job();
			this.m_btnNewKMSJob = new AlraLio.UI.Scalable.Control.BtnNewKMSJob();
			this.m_lstbxProjects = new AlraLio.UI.Scalable.Control.CtrlScalableListBox();
			this.m_btnProjectsDelete = new AlraLio.UI.Scalable.Control.Editor.BtnEditorDelete();
			this.m_btnProjectsRename = new AlraLio.UI.Scalable.Control.Editor.BtnEditorRename();
			this.m_btnJobsRename = new AlraLio.UI.Scalable.Control.Editor.BtnEditorRename();
			this.m_btnJobsDelete = new AlraLio.UI.Scalable.Control.Editor.BtnEditorDelete();
			this.SuspendLayout();
			// 
			// m_btnNewJob
			// 
			resources.ApplyResources( this.m_btnNewJob, "m_btnNewJob" );
			this.m_btnNewJob.BackColor = System.Drawing.Color.FromArgb( 205, 205, 205 );
			this.m_btnNewJob.CausesValidation = false;
			this.m_btnNewJob.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_btnNewJob.Icon = null;
			this.m_btnNewJob.IconLocation = new System.Drawing.Point( 0, 0 );
			this.m_btnNewJob.IconSize = new System.Drawing.Size( 0, 0 );
			this.m_btnNewJob.InActive = false;
			this.m_btnNewJob.Name = "m_btnNewJob";
			this.m_btnNewJob.Selected = false;
			this.m_btnNewJob.TextVerticalCentered = true;
			this.m_btnNewJob.TransparentColor = System.Drawing.Color.FromArgb( 255, 0, 0 );
			this.m_btnNewJob.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
			this.m_btnNewJob.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this.m_btnNewJob.AlraLioFontType = AlraLio.UI.EFontType.Bold;
			this.m_btnNewJob.Click += new System.EventHandler( this.OnBtnNewJobClick );
			// 
			// m_btnRunAgainJob
			// 
			resources.ApplyResources( this.m_btnRunAgainJob, "m_btnRunAgainJob" );
			this.m_btnRunAgainJob.BackColor = System.Drawing.Color.FromArgb( 205, 205, 205 );
			this.m_btnRunAgainJob.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_btnRunAgainJob.Icon = null;
			this.m_btnRunAgainJob.IconLocation = new System.Drawing.Point( 0, 0 );
			this.m_btnRunAgainJob.IconSize = new System.Drawing.Size( 0, 0 );
			this.m_btnRunAgainJob.InActive = false;
			this.m_btnRunAgainJob.Name = "m_btnRunAgainJob";
			this.m_btnRunAgainJob.Selected = false;
			this.m_btnRunAgainJob.TextVerticalCentered = true;
			this.m_btnRunAgainJob.TransparentColor = System.Drawing.Color.FromArgb( 255, 0, 0 );
			this.m_btnRunAgainJob.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
			this.m_btnRunAgainJob.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this.m_btnRunAgainJob.AlraLioFontType = AlraLio.UI.EFontType.Bold;
			this.m_btnRunAgainJob.Click += new System.EventHandler( this.OnBtnRunAgainJobClick );
			// 
			// m_btnContinueJob
			// 
			resources.ApplyResources( this.m_btnContinueJob, "m_btnContinueJob" );
			this.m_btnContinueJob.BackColor = System.Drawing.Color.FromArgb( 205, 205, 205 );
			this.m_btnContinueJob.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_btnContinueJob.Icon = null;
			this.m_btnContinueJob.IconLocation = new System.Drawing.Point( 0, 0 );
			this.m_btnContinueJob.IconSize = new System.Drawing.Size( 0, 0 );
			this.m_btnContinueJob.InActive = false;
			this.m_btnContinueJob.Name = "m_btnContinueJob";
			this.m_btnContinueJob.Selected = false;
			this.m_btnContinueJob.TextVerticalCentered = true;
			this.m_btnContinueJob.TransparentColor = System.Drawing.Color.FromArgb( 255, 0, 0 );
			this.m_btnContinueJob.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
			this.m_btnContinueJob.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this.m_btnContinueJob.AlraLioFontType = AlraLio.UI.EFontType.Bold;
			this.m_btnContinueJob.Click += new System.EventHandler( this.OnBtnContinueJobClick );
			// 
			// m_lstboxJobs
			// 
			resources.ApplyResources( this.m_lstboxJobs, "m_lstboxJobs" );
			this.m_lstboxJobs.BackColor = System.Drawing.Color.FromArgb( 205, 205, 205 );
			this.m_lstboxJobs.BackGroundImageSelected = null;
			this.m_lstboxJobs.BackGroundImageUnSelected = null;
			this.m_lstboxJobs.FindComponentsLocation = new System.Drawing.Point( 352, 53 );
			this.m_lstboxJobs.ListBoxTitle = "Jobs";
			this.m_lstboxJobs.Name = "m_lstboxJobs";
			this.m_lstboxJobs.PageComponentsLocation = new System.Drawing.Point( 352, 180 );
			this.m_lstboxJobs.Selected = false;
			this.m_lstboxJobs.VisibleItems = 7;
			// 
			// m_lblWaitForJobToLoad
			// 
			resources.ApplyResources( this.m_lblWaitForJobToLoad, "m_lblWaitForJobToLoad" );
			this.m_lblWaitForJobToLoad.BackColor = System.Drawing.Color.DimGray;
			this.m_lblWaitForJobToLoad.BorderColor = System.Drawing.Color.Red;
			this.m_lblWaitForJobToLoad.CausesValidation = false;
			this.m_lblWaitForJobToLoad.Name = "m_lblWaitForJobToLoad";
			this.m_lblWaitForJobToLoad.PaintBorder = false;
			this.m_lblWaitForJobToLoad.AlraLioFontSize = AlraLio.UI.EFontSize.ExtraLarge;
			this.m_lblWaitForJobToLoad.AlraLioFontType = AlraLio.UI.EFontType.Regular;
			// 
			// m_btnNewCIP4Job
			// 
			resources.ApplyResources( this.m_btnNewCIP4Job, "m_btnNewCIP4Job" );
			this.m_btnNewCIP4Job.BackColor = System.Drawing.Color.FromArgb( 205, 205, 205 );
			this.m_btnNewCIP4Job.ForeColor = System.Drawing.Color.Black;
			this.m_btnNewCIP4Job.Icon = null;
			this.m_btnNewCIP4Job.IconLocation = new System.Drawing.Point( 0, 0 );
			this.m_btnNewCIP4Job.IconSize = new System.Drawing.Size( 0, 0 );
			this.m_btnNewCIP4Job.InActive = false;
			this.m_btnNewCIP4Job.Name = "m_btnNewCIP4Job";
			this.m_btnNewCIP4Job.Selected = false;
			this.m_btnNewCIP4Job.TextVerticalCentered = true;
			this.m_btnNewCIP4Job.TransparentColor = System.Drawing.Color.FromArgb( 255, 0, 0 );
			this.m_btnNewCIP4Job.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
			this.m_btnNewCIP4Job.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this.m_btnNewCIP4Job.AlraLioFontType = AlraLio.UI.EFontType.Bold;
			this.m_btnNewCIP4Job.Click += new System.EventHandler( this.OnBtnNewJDFJob );
			// 
			// m_btnNewKMSJob
			// 
			resources.ApplyResources( this.m_btnNewKMSJob, "m_btnNewKMSJob" );
			this.m_btnNewKMSJob.BackColor = System.Drawing.Color.FromArgb( 205, 205, 205 );
			this.m_btnNewKMSJob.ForeColor = System.Drawing.Color.Black;
			this.m_btnNewKMSJob.Icon = null;
			this.m_btnNewKMSJob.IconLocation = new System.Drawing.Point( 0, 0 );
			this.m_btnNewKMSJob.IconSize = new System.Drawing.Size( 0, 0 );
			this.m_btnNewKMSJob.InActive = false;
			this.m_btnNewKMSJob.Name = "m_btnNewKMSJob";
			this.m_btnNewKMSJob.Selected = false;
			this.m_btnNewKMSJob.TextVerticalCentered = true;
			this.m_btnNewKMSJob.TransparentColor = System.Drawing.Color.FromArgb( 255, 0, 0 );
			this.m_btnNewKMSJob.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
			this.m_btnNewKMSJob.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this.m_btnNewKMSJob.AlraLioFontType = AlraLio.UI.EFontType.Bold;
			this.m_btnNewKMSJob.Click += new System.EventHandler( this.OnBtnNewKMSJob );
			// 
			// m_lstbxProjects
			// 
			resources.ApplyResources( this.m_lstbxProjects, "m_lstbxProjects" );
			this.m_lstbxProjects.BackColor = System.Drawing.Color.FromArgb( 205, 205, 205 );
			this.m_lstbxProjects.BackGroundImageSelected = null;
			this.m_lstbxProjects.BackGroundImageUnSelected = null;
			this.m_lstbxProjects.FindComponentsLocation = new System.Drawing.Point( 352, 53 );
			this.m_lstbxProjects.ListBoxTitle = "Projects";
			this.m_lstbxProjects.Name = "m_lstbxProjects";
			this.m_lstbxProjects.PageComponentsLocation = new System.Drawing.Point( 352, 180 );
			this.m_lstbxProjects.Selected = false;
			this.m_lstbxProjects.VisibleItems = 7;
			// 
			// m_btnProjectsDelete
			// 
			resources.ApplyResources( this.m_btnProjectsDelete, "m_btnProjectsDelete" );
			this.m_btnProjectsDelete.BackColor = System.Drawing.Color.FromArgb( 205, 205, 205 );
			this.m_btnProjectsDelete.ForeColor = System.Drawing.Color.White;
			this.m_btnProjectsDelete.Icon = null;
			this.m_btnProjectsDelete.IconLocation = new System.Drawing.Point( 0, 0 );
			this.m_btnProjectsDelete.IconSize = new System.Drawing.Size( 0, 0 );
			this.m_btnProjectsDelete.InActive = false;
			this.m_btnProjectsDelete.Name = "m_btnProjectsDelete";
			this.m_btnProjectsDelete.Selected = false;
			this.m_btnProjectsDelete.TextVerticalCentered = true;
			this.m_btnProjectsDelete.TransparentColor = System.Drawing.Color.FromArgb( 255, 0, 0 );
			this.m_btnProjectsDelete.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this.m_btnProjectsDelete.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this.m_btnProjectsDelete.AlraLioFontType = AlraLio.UI.EFontType.Regular;
			this.m_btnProjectsDelete.Click += new System.EventHandler( this.OnDeleteProjectClicked );
			// 
			// m_btnProjectsRename
			// 
			resources.ApplyResources( this.m_btnProjectsRename, "m_btnProjectsRename" );
			this.m_btnProjectsRename.BackColor = System.Drawing.Color.FromArgb( 205, 205, 205 );
			this.m_btnProjectsRename.Icon = null;
			this.m_btnProjectsRename.IconLocation = new System.Drawing.Point( 0, 0 );
			this.m_btnProjectsRename.IconSize = new System.Drawing.Size( 0, 0 );
			this.m_btnProjectsRename.InActive = false;
			this.m_btnProjectsRename.Name = "m_btnProjectsRename";
			this.m_btnProjectsRename.Selected = false;
			this.m_btnProjectsRename.TextVerticalCentered = true;
			this.m_btnProjectsRename.TransparentColor = System.Drawing.Color.FromArgb( 255, 0, 0 );
			this.m_btnProjectsRename.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this.m_btnProjectsRename.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this.m_btnProjectsRename.AlraLioFontType = AlraLio.UI.EFontType.Regular;
			this.m_btnProjectsRename.Click += new System.EventHandler( this.OnRenameProjectClicked );
			// 
			// m_btnJobsRename
			// 
			resources.ApplyResources( this.m_btnJobsRename, "m_btnJobsRename" );
			this.m_btnJobsRename.BackColor = System.Drawing.Color.FromArgb( 205, 205, 205 );
			this.m_btnJobsRename.Icon = null;
			this.m_btnJobsRename.IconLocation = new System.Drawing.Point( 0, 0 );
			this.m_btnJobsRename.IconSize = new System.Drawing.Size( 0, 0 );
			this.m_btnJobsRename.InActive = false;
			this.m_btnJobsRename.Name = "m_btnJobsRename";
			this.m_btnJobsRename.Selected = false;
			this.m_btnJobsRename.TextVerticalCentered = true;
			this.m_btnJobsRename.TransparentColor = System.Drawing.Color.FromArgb( 255, 0, 0 );
			this.m_btnJobsRename.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this.m_btnJobsRename.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this.m_btnJobsRename.AlraLioFontType = AlraLio.UI.EFontType.Regular;
			this.m_btnJobsRename.Click += new System.EventHandler( this.OnRenameJobClicked );
			// 
			// m_btnJobsDelete
			// 
			resources.ApplyResources( this.m_btnJobsDelete, "m_btnJobsDelete" );
			this.m_btnJobsDelete.BackColor = System.Drawing.Color.FromArgb( 205, 205, 205 );
			this.m_btnJobsDelete.ForeColor = System.Drawing.Color.White;
			this.m_btnJobsDelete.Icon = null;
			this.m_btnJobsDelete.IconLocation = new System.Drawing.Point( 0, 0 );
			this.m_btnJobsDelete.IconSize = new System.Drawing.Size( 0, 0 );
			this.m_btnJobsDelete.InActive = false;
			this.m_btnJobsDelete.Name = "m_btnJobsDelete";
			this.m_btnJobsDelete.Selected = false;
			this.m_btnJobsDelete.TextVerticalCentered = true;
			this.m_btnJobsDelete.TransparentColor = System.Drawing.Color.FromArgb( 255, 0, 0 );
			this.m_btnJobsDelete.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this.m_btnJobsDelete.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this.m_btnJobsDelete.AlraLioFontType = AlraLio.UI.EFontType.Regular;
			this.m_btnJobsDelete.Click += new System.EventHandler( this.OnDeleteJobClicked );
			// 
			// DlgJobInfo
			// 
			this.CancelMode = true;
			resources.ApplyResources( this, "$this" );
			this.CloseMode = false;
			this.Controls.Add( this.m_lblWaitForJobToLoad );
			this.Controls.Add( this.m_btnJobsRename );
			this.Controls.Add( this.m_btnJobsDelete );
			this.Controls.Add( this.m_btnProjectsRename );
			this.Controls.Add( this.m_btnProjectsDelete );
			this.Controls.Add( this.m_lstbxProjects );
			this.Controls.Add( this.m_btnNewKMSJob );
			this.Controls.Add( this.m_btnNewCIP4Job );
			this.Controls.Add( this.m_lstboxJobs );
			this.Controls.Add( this.m_btnContinueJob );
			this.Controls.Add( this.m_btnRunAgainJob );
			this.Controls.Add( this.m_btnNewJob );
			this.Name = "DlgJobInfo";
			this.ShowHelpButton = true;
			this.Controls.SetChildIndex( this.m_btnCancel, 0 );
			this.Controls.SetChildIndex( this.m_lblCancel, 0 );
			this.Controls.SetChildIndex( this.m_btnClose, 0 );
			this.Controls.SetChildIndex( this.m_lblClose, 0 );
			this.Controls.SetChildIndex( this.m_btnNewJob, 0 );
			this.Controls.SetChildIndex( this.m_btnRunAgainJob, 0 );
			this.Controls.SetChildIndex( this.m_btnContinueJob, 0 );
			this.Controls.SetChildIndex( this.m_lstboxJobs, 0 );
			this.Controls.SetChildIndex( this.m_btnNewCIP4Job, 0 );
			this.Controls.SetChildIndex( this.m_btnNewKMSJob, 0 );
			this.Controls.SetChildIndex( this.m_lstbxProjects, 0 );
			this.Controls.SetChildIndex( this.m_btnProjectsDelete, 0 );
			this.Controls.SetChildIndex( this.m_btnProjectsRename, 0 );
			this.Controls.SetChildIndex( this.m_btnJobsDelete, 0 );
			this.Controls.SetChildIndex( this.m_btnJobsRename, 0 );
			this.Controls.SetChildIndex( this.m_lblWaitForJobToLoad, 0 );
			this.ResumeLayout( false );
		}
		#endregion
	}
}
