using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using ATSII.Libraries;
using ATSIICore.Targets;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.ListBox;
using AlraLio.Utility;

namespace ATSII.View.JobSetup.SheetInfo
{
	/// <summary>
	/// Panel with two list boxes (first box is all available paper library names,
	/// second box is all available paper color in each library).
	/// Picking a library of paper and a paper will update the estimated job time.
	/// </summary>
	public class PnlSheetInfoPaper : ScalablePanel, ILibrariesView
	{
		#region [INITIALIZATION]
		/// <summary>
		/// Initialise the required components
		/// </summary>
		public PnlSheetInfoPaper()
		{
			InitializeComponent();
		}
		#endregion

		#region [PROPERTIES]
		/// <summary>
		/// An Action<> to notify interested parties that the user has made a library/paper selection
		/// Parameter is the name of the library (paper type), such as "HannoArt" and "Gloss - 350 gsm"
		/// </summary>
		public event Action<string> LibrarySelected;

		/// <summary>
		/// An Action<> to notify interested parties that the user has made a paper color selection
		/// Parameter is the name of the color, such as "White"
		/// </summary>
		public event Action<string> ColorSelected;

		/// <returns>Property value</returns>
		public virtual bool PaperSelectionVisible
		{
			set
			{
				// Uses the non-blocking begin variant, so the caller returns before both list
				// boxes change visibility.
				SynchronizedInvokeHelper.BeginExecuteOnCreateThread(this, delegate
				{
					_lstBoxLibrary.Visible = value;
					_lstBoxTargets.Visible = value;
				});
			}
		}

		/// <summary>
		/// Runs synchronously on the creating thread, so the list box holds the new libraries
		/// before this call returns; the old entries are cleared first.
		/// </summary>
		public void UpdateLibraries(string[] libraries)
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
									  {
										  LoadAvailableLibraries(libraries);
									  });

		}

		/// <summary>
		/// The paper library selection
		/// </summary>
		public string LibrarySelection
		{
			set
			{
				// The selection result is discarded; a name that matches no library simply leaves
				// every library unselected.
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
					{
						SelectColorLibraryInListBox(value);
					});

			}
		}
		#endregion

		#region [ATSII.View.JobSetup.SheetInfo.PnlSheetInfoPaper Methods]

		/// <summary>
		/// Load the given libraries into the available libraries list box (the list with the column header labeled Library)
		/// </summary>
		/// <param name="libraries">List of available library names</param>
		virtual public void LoadAvailableLibraries(string[] libraries)
		{
			// Clears before adding, so a repeated load replaces the list rather than appending.
			// The stored value is the position in the given array, so the first library maps to 0.
			// A null array throws inside this delegate.
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
				delegate
				{
					ClearAvailableLibraries();
					//
					for (int i = 0; i < libraries.Length; i++)
					{
						ListBoxItem clbiTemp = new ListBoxItem(libraries[i]);
						_availableLibraries.Add(clbiTemp, i);
						_lstBoxLibrary.AddItem(clbiTemp);
					}
				});

		}

		/// <summary>
		/// Load the given colors into the available paper colors list box (the list with the column header labeled Paper)
		/// </summary>
		/// <param name="colors">List of available color names</param>
		virtual public void LoadAvailablePaperColors(IList<TargetColor> colors)
		{
			// Clearing first means each call shows only the colours of the library most recently
			// loaded.
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
				delegate
				{
					ClearAvailableColors();
					//
					foreach (TargetColor tc in colors)
					{
						ListBoxItem clbiTemp = new ListBoxItem(tc);
						_availableColors.Add(clbiTemp, tc);
						_lstBoxTargets.AddItem(clbiTemp);
					}
				});
		}

		/// <summary>
		/// Unlike ClearAvailablePaperColors, this does not marshal to the creating thread, so
		/// callers must already be on it.
		/// </summary>
		public virtual void ClearAvailableColors()
		{
			_availableColors.Clear();
			_lstBoxTargets.ClearItems();
		}

		/// <summary>
		/// Select the specified library in the sheet panel's color library list (the list that appears in the center of the panel)
		/// </summary>
		/// <param name="strLibraryName">The category to select</param>
		/// <returns>Success/Failure</returns>
		public bool SelectColorLibraryInListBox(string strLibraryName)
		{
			try
			{
				// Every item is visited, so an earlier selection is cleared, and with duplicate
				// names every match ends up selected. The comparison is an exact, case-sensitive
				// match.
				foreach (KeyValuePair<ListBoxItem, int> clbiR in _availableLibraries)
				{
					clbiR.Key.Selected = clbiR.Key.Name.Equals(strLibraryName);
				}
				// Checked after the loop so that an empty list reports failure without scrolling.
				// A non-empty list with no match still returns true.
				if (_availableLibraries.Count == 0)
					return false;
				_lstBoxLibrary.ScrollToFirstSelected();
				_lstBoxLibrary.Refresh();
				return true;
			}
			catch
			{
				// Any exception during selection or scrolling is reported only as false.
				return false;
			}
		}

		/// <summary>
		/// Select the specified color in the sheet panel's paper list (the list that appears on the right side of the panel)
		/// </summary>
		/// <param name="strColorName">The color to select</param>
		/// <returns>Success/Failure</returns>
		public bool SelectColorInListBox(string strColorName)
		{
			try
			{
				// Same rule as the library list: an exact name match selects the item, and every
				// other item is deselected.
				foreach (KeyValuePair<ListBoxItem, TargetColor> clbiR in _availableColors)
				{
					clbiR.Key.Selected = clbiR.Key.Name.Equals(strColorName);
				}
				// An empty colour list returns false. A name that matches nothing still returns
				// true once the list has items.
				if (_availableColors.Count == 0)
					return false;
				_lstBoxTargets.ScrollToFirstSelected();
				_lstBoxTargets.Refresh();
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Set the swatch color of the sheet swatch
		/// </summary>
		/// <param name="clr">Swatch color</param>
		public void SetPaperSwatch(Color clr)
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
				{
					_paperSwatch.Color = clr;
				});
		}

		/// <summary>
		/// Set the library name and color name
		/// </summary>
		/// <param name="strColorGroupAndColorName">"libraryname-colorname", like "Standard-White"</param>
		public void SetColorGroupNameAndColorName(string strColorGroupAndColorName)
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
				{
					// The text is shown exactly as given; the library and colour are neither split
					// nor checked here.
					_lblColorNameLibrary.Text = strColorGroupAndColorName;
				});
		}

		/// <summary>
		/// Unselect previously selected color library and color in the sheet panel's library and color lists
		/// </summary>
		public void UnSelectPaperColorList()
		{
			// The delegate body is empty, so this call selects nothing and clears nothing.
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
						{
						});
		}
		#endregion

		#region [PRIVATE METHODS]
		/// <summary>
		/// Clear all available libraries
		/// </summary>
		private void ClearAvailableLibraries()
		{
			// The dictionary and the list box are cleared together so that selection lookups never
			// see items the list no longer shows.
			_availableLibraries.Clear();
			_lstBoxLibrary.ClearItems();
		}

		/// <summary>
		/// Clear all available colors of current selected library
		/// </summary>
		protected void ClearAvailablePaperColors()
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
				{
					_availableColors.Clear();
					_lstBoxTargets.ClearItems();
				});
		}
		#endregion

		#region [BUTTON]
		/// <summary>
		/// Paper library button (left side of panel) is picked, notify interested parties
		/// </summary>
		/// <param name="obj">Library button item</param>
		private void OnLibrarySelected(ListBoxItem obj)
		{
			// Raises only the item's name; when nothing is subscribed, a click does nothing.
			LibrarySelected?.Invoke(obj.Name);
		}

		/// <summary>
		/// Paper color button (right side) is picked, notify interested parties
		/// </summary>
		/// <param name="obj">Color button item</param>
		private void OnInkSelected(ListBoxItem obj)
		{
			// Fired by clicks in the colour list; the name passed is that of the clicked item, not
			// the TargetColor it maps to.
			ColorSelected?.Invoke(obj.Name);
		}
		#endregion

		#region [DESIGNER CODE]
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = 
				new System.ComponentModel.ComponentResourceManager(typeof(PnlSheetInfoPaper));
			this._lstBoxTargets = new AlraLio.UI.TigerStudio.ListBox.ScalableListBox();
			this._lstBoxLibrary = new AlraLio.UI.TigerStudio.ListBox.ScalableListBox();
			this._lblColorNameLibrary = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._paperSwatch = new AlraLio.UI.TigerStudio.ColorSwatch();
			this.SuspendLayout();
			// 
			// _lstBoxTargets
			// 
			resources.ApplyResources(this._lstBoxTargets, "_lstBoxTargets");
			this._lstBoxTargets.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
			this._lstBoxTargets.BackGroundImageSelected = null;
			this._lstBoxTargets.BackGroundImageUnSelected = null;
			this._lstBoxTargets.Name = "_lstBoxTargets";
			this._lstBoxTargets.Selected = false;
			this._lstBoxTargets.ListBoxItemClicked += new System.Action<AlraLio.UI.TigerStudio.ListBox.ListBoxItem>(this.OnInkSelected);
			// 
			// _lstBoxLibrary
			// 
			resources.ApplyResources(this._lstBoxLibrary, "_lstBoxLibrary");
			this._lstBoxLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
			this._lstBoxLibrary.BackGroundImageSelected = null;
			this._lstBoxLibrary.BackGroundImageUnSelected = null;
			this._lstBoxLibrary.Name = "_lstBoxLibrary";
			this._lstBoxLibrary.Selected = false;
			this._lstBoxLibrary.ListBoxItemClicked += new System.Action<AlraLio.UI.TigerStudio.ListBox.ListBoxItem>(this.OnLibrarySelected);
			// 
			// _lblColorNameLibrary
			// 
			resources.ApplyResources(this._lblColorNameLibrary, "_lblColorNameLibrary");
			this._lblColorNameLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this._lblColorNameLibrary.BorderColor = System.Drawing.Color.Red;
			this._lblColorNameLibrary.CausesValidation = false;
			this._lblColorNameLibrary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this._lblColorNameLibrary.Name = "_lblColorNameLibrary";
			this._lblColorNameLibrary.PaintBorder = false;
			this._lblColorNameLibrary.AlraLioFontSize = AlraLio.UI.EFontSize.Extra_Small;
			this._lblColorNameLibrary.AlraLioFontType = AlraLio.UI.EFontType.Regular;
			// 
			// _paperSwatch
			// 
			resources.ApplyResources(this._paperSwatch, "_paperSwatch");
			this._paperSwatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this._paperSwatch.BackGroundImageSelected = null;
			this._paperSwatch.BackGroundImageUnSelected = null;
			this._paperSwatch.BorderColor = System.Drawing.Color.White;
			this._paperSwatch.Color = System.Drawing.Color.Empty;
			this._paperSwatch.EmptySwatch = true;
			this._paperSwatch.Name = "_paperSwatch";
			this._paperSwatch.Selected = false;
			// 
			// PnlSheetInfoPaper
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.Controls.Add(this._paperSwatch);
			this.Controls.Add(this._lblColorNameLibrary);
			this.Controls.Add(this._lstBoxTargets);
			this.Controls.Add(this._lstBoxLibrary);
			this.Name = "PnlSheetInfoPaper";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
		}
		#endregion

		#region [MEMBERS]
		/// <summary>
		/// Scalable list box of all available colors in the given library
		/// </summary>
		private ScalableListBox _lstBoxTargets;

		/// <summary>
		/// Scalable list box of all available libraries
		/// </summary>
		private ScalableListBox _lstBoxLibrary;

		/// <summary>
		/// Full library and paper name, seen in the lower left corner of the panel, not the title bar
		/// </summary>
		private ScalableLabel _lblColorNameLibrary; 

		/// <summary>
		/// Swatch in the lower left corner
		/// </summary>
		private ColorSwatch _paperSwatch;

		/// <summary>
		/// Index of given library, ordered by output
		/// </summary>
		private readonly IDictionary<ListBoxItem, int> _availableLibraries = new Dictionary<ListBoxItem, int>();

		/// <summary>
		/// The list of colors in the currently selected library
		/// </summary>
		private readonly IDictionary<ListBoxItem, TargetColor> _availableColors = new Dictionary<ListBoxItem, TargetColor>();

		/// <summary>
		/// The components
		/// </summary>
		private IContainer components;

		#endregion
	}
}
