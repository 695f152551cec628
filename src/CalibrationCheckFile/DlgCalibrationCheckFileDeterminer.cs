/*
 * A dialog that lists calibration check file names and reports the user's choice through events.
 * The caller fills the list by setting AvailableCCVFiles and receives eItemSelectedFired with the
 * clicked item's name. It receives eCancelFired when the close action runs. It can set the result
 * through SetDialogResult and show or close the dialog through the explicit view interface
 * members.
 */
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.ListBox;
using AlraLio.Utility;
using AlraLio.Localization;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI;

namespace ATSII.CalibrationCheckFile
{
    /// <summary>
    /// Summary description for DlgCalibrationCheckFileDeterminer.
    /// </summary>
    public class DlgCalibrationCheckFileDeterminer : FrmTemplate, ICalibrationCheckFileDeterminerView
    {	
		#region PressTool Constructors and Destructors

        #region Constructors
        public DlgCalibrationCheckFileDeterminer()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

			// Of the template's optional areas, only the close button stays visible; the center
			// panel, info and help areas are hidden.
			CloseVisible = true;
			CenterPanelVisible = false;
			InfoVisible = false;
			HelpVisible = false;

			AdjustFormToUsersResolution();

		    // set the calibration message label text alignment
            m_lblChooseFile.TextAlign = ContentAlignment.TopLeft;

            // The template's close action raises eCancelFired, if anyone has subscribed, without
            // setting a DialogResult here.
            CloseAction += () =>
                               {
                                   if (eCancelFired != null)
                                   {
                                       eCancelFired();
                                   }
                               };
        }
        #endregion
	    #endregion

		#region PressTool Private Methods

        /// <summary>
        /// Sets the result of the dialog
        /// </summary>
        /// <param name="dialogResult"></param>
        public void SetDialogResult(DialogResult dialogResult)
        {
            // Assigning DialogResult on a form shown with ShowDialog closes it with that result.
            DialogResult = dialogResult;
        }
		#endregion

		#region Events

	    public event GenericEventHandler eCancelFired;
	    public event ItemSelectedDelegate eItemSelectedFired;

	    #endregion Events

		#region ICCVFileSelector

		#region DlgImageLibrary Properties

		private string m_strSelectedCCVFile;

		public string SelectedCCVFile
		{
			get
			{
				return m_strSelectedCCVFile;
			}
			set
			{
				m_strSelectedCCVFile = value;
			}
		}

        public string[] AvailableCCVFiles
        {
            set
            {
                // The whole list rebuild runs as one action passed to ExecuteOnCreateThread. The
                // array is captured by the lambda, so a null array makes its foreach throw when
                // the action runs.
                this.ExecuteOnCreateThread(() =>
                {
                    // Clearing first means each assignment replaces the list instead of appending
                    // to it.
                    _lstbxReferenceFiles.ClearItems();
                    foreach (string strCcvFile in value)
                    {
                        var lbItem = new ListBoxItem(strCcvFile);
                        _lstbxReferenceFiles.AddItem(lbItem);
                    }
                });
            }
        }
		#endregion DlgImageLibrary Properties

        /// <summary>
        /// Wired to the list box's ListBoxItemClicked in InitializeComponent; subscribers receive
        /// the clicked item's Name.
        /// </summary>
        private void OnListBoxItemSelected(ListBoxItem obj)
        {
            FireItemSelectedFired(obj.Name);
        }

        private void FireItemSelectedFired(string strSelectedItem)
        {
            // Copying the event to a local first avoids a race in which the last subscriber
            // detaches between the null check and the call.
            var tempEvent = eItemSelectedFired;
            if (tempEvent != null)
            {
                tempEvent(strSelectedItem);
            }
        }
		#endregion ICCVFileSelector

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCalibrationCheckFileDeterminer));
            this.m_lblChooseFile = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lstbxReferenceFiles = new AlraLio.UI.TigerStudio.ListBox.ScalableListBox();
            this.SuspendLayout();
            // 
            // m_lblChooseFile
            // 
            resources.ApplyResources(this.m_lblChooseFile, "m_lblChooseFile");
            this.m_lblChooseFile.BackColor = System.Drawing.Color.Transparent;
            this.m_lblChooseFile.BorderColor = System.Drawing.Color.Red;
            this.m_lblChooseFile.CausesValidation = false;
            this.m_lblChooseFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblChooseFile.Name = "m_lblChooseFile";
            this.m_lblChooseFile.PaintBorder = false;
            this.m_lblChooseFile.AlraLioFontSize = AlraLio.UI.EFontSize.SmallText;
            this.m_lblChooseFile.AlraLioFontType = AlraLio.UI.EFontType.ControlLabel;
            // 
            // _lstbxReferenceFiles
            // 
            resources.ApplyResources(this._lstbxReferenceFiles, "_lstbxReferenceFiles");
            this._lstbxReferenceFiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lstbxReferenceFiles.BackGroundImageSelected = null;
            this._lstbxReferenceFiles.BackGroundImageUnSelected = null;
            this._lstbxReferenceFiles.Name = "_lstbxReferenceFiles";
            this._lstbxReferenceFiles.Selected = false;
            this._lstbxReferenceFiles.ListBoxItemClicked += new System.Action<AlraLio.UI.TigerStudio.ListBox.ListBoxItem>(this.OnListBoxItemSelected);
            // 
            // DlgCalibrationCheckFileDeterminer
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            resources.ApplyResources(this, "$this");
            this.CloseVisible = true;
            this.Controls.Add(this._lstbxReferenceFiles);
            this.Controls.Add(this.m_lblChooseFile);
            this.Name = "DlgCalibrationCheckFileDeterminer";
            this.Controls.SetChildIndex(this.m_lblChooseFile, 0);
            this.Controls.SetChildIndex(this._lstbxReferenceFiles, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblChooseFile;
        private ScalableListBox _lstbxReferenceFiles;
        #region ICalibrationCheckFileDeterminerView Members

        /// <summary>
        /// The explicit implementations forward the view interface's ShowDialog and Close to the
        /// form's own methods.
        /// </summary>
        DialogResult ICalibrationCheckFileDeterminerView.ShowDialog(IWin32Window parent)
        {
            return this.ShowDialog(parent);
        }

        void ICalibrationCheckFileDeterminerView.Close()
        {
            Close();
        }

        #endregion
    }
}
