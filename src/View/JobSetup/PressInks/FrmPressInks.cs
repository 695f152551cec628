/*
 * A Windows Forms view for setting up a press's inks. It shows ink wells in a top and a bottom
 * row, a list of ink libraries and a list of colours, and turns each button, list or well click
 * into an event for a controller. The controller pushes state back through the setters and Load
 * methods, most of which run their work through ExecuteOnCreateThread or
 * BeginExecuteOnCreateThread. Two dictionaries link the list items back to a library index or a
 * TargetColor. Libraries must be loaded before SelectLibraryIndex, LibrarySelection or
 * SelectedLibrary can find anything, because each of them searches that dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Help;
using ATSIICore.Targets;
using ATSII.Libraries;
using ATSII.SaveToLibrary;
using ATSII.View.JobSetup.Colorbars;
using AlraLio.ColorContainer;
using AlraLio.Help;
using AlraLio.Help.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using AlraLio.UI.TigerStudio.ListBox;
using AlraLio.Utility;

namespace ATSII.View.JobSetup.PressInks
{
    public class FrmPressInks : FrmTemplate, ISaveTargetToLibraryView, ILibrariesView
    {
        /// <summary>
        /// Keyed by the item object, with the value being the item's position in the array last
        /// given to LoadAvailableLibraries. Because the key is the item object, two libraries with
        /// the same name still get separate entries.
        /// </summary>
        private readonly IDictionary<ListBoxItem, int> _availableLibraries = new Dictionary<ListBoxItem, int>();
        /// <summary>
        /// Keyed by the item object, with the value being the TargetColor that item was built from.
        /// SelectColorInListBox matches on that colour's ColorName rather than on the item.
        /// </summary>
        private readonly IDictionary<ListBoxItem, TargetColor> _availableColors = new Dictionary<ListBoxItem, TargetColor>();

        #region --designer code--
        private System.ComponentModel.IContainer components = null;
        private ScalablePanel _middlePanel;
        private BtnActionHighlighted _btnSave;
        private BtnAction _btnCancel;
        private PnlPressInkWells _pnlPressInkWells;
        private BtnRenameTarget _btnRenameTarget;
        private ScalableLabel _lblRenameTarget;
        private BtnSaveTarget _btnSaveTarget;
        private BtnMoveLeft _btnMoveLeft;
        private BtnMoveRight _btnMoveRight;
        private BtnFlop _btnSwap;
        private BtnDelete _btnDelete;
        private BtnReset _btnReset;
        private ScalableLabel _lblSaveTarget;
        private ScalableLabel _lblMove;
        private ScalableLabel _lblSwap;
        private ScalableLabel _lblDelete;
        private ScalableLabel _lblReset;
        private ScalableLabel _lblNameOfPressLabel;
        private ScalableLabel _lblInk;
        private ScalableLabel _lblColorNameLibrary;
        private ScalableListBox _lstBoxLibrary;
        private ScalableListBox _lstBoxTargets;


        #endregion --designer code--

        public event Action MoveLeftButtonClicked;
        public event Action MoveRightButtonClicked;
        public event Action SwapButtonClicked;
        public event Action DeleteButtonClicked;
        public event Action ResetButtonClicked;
        public event Action<string> LibrarySelected;
        public event Action<string> ColorSelected;
        /// <summary>
        /// Carries the well number, colour name, colour group name and whether the well is in the
        /// top row, unchanged from the ink-well panel.
        /// </summary>
        public event InkWellClickedDelegate InkWellClicked;
        public event Action CancelButtonClicked;
        public event Action DoneButtonClicked;
        public event Action SaveTargetToLibraryButtonClicked;
        public event Action SelectedLibraryChanged;
        public event Action RenameTargetClicked;

        public FrmPressInks()
            : this(true)
        {
        }

        /// <summary>
        /// When buildUI is false the constructor returns at once, so every control field stays null
        /// and the help hook is not attached. The public constructor always passes true.
        /// </summary>
        protected FrmPressInks(bool buildUI)
        {
            if (!buildUI)
            {
                return;
            }

            InitializeComponent();
            CenterPanelVisible = false;
            HelpVisible = true;
            InfoVisible = false;
            CloseVisible = false;

            HelpEvent helpEvent = ATSIICore.Help.HelpHelper.CreateHelpEvent(GetType(), this, "PT_ScreenHelp_PressInks.htm");
            HelpAction += helpEvent.DisplayHelpDialog;

            // If the job container reports the lock, Save starts disabled. A later
            // EnableSave(true) still turns it back on, because that method writes Enabled without
            // checking the lock.
            if (JobContainer.GetInstance().GetSCSLockJob())
                _btnSave.Enabled = false;
            AdjustFormToUsersResolution();
        }

        public string SelectedLibrary
        {
            get
            {
                // The selection is read from the Selected flags of the items rather than from the
                // list box.
                var librariesSelected = _availableLibraries.Where(availableLibrary => availableLibrary.Key.Selected)
                                                            .Select(availableLibrary => availableLibrary.Value);
                // FirstOrDefault on ints yields 0 when no item is selected. "No selection"
                // therefore comes back as "0", the same text as selecting the first library.
                return librariesSelected.FirstOrDefault().ToString();
            }
        }

        public IWin32Window ParentWindow
        {
            get
            {
                return this;
            }
        }

        public bool SaveTargetAvailability
        {
            set
            {
                this.ExecuteOnCreateThread(() =>
                {
                    // The &= means this setter can only switch the button off. For example,
                    // Enabled true with value false gives false, and a later value true leaves it
                    // false. Only EnableSave or SelectInkWell, which assign Enabled directly, can
                    // turn it back on.
                    _btnSaveTarget.Enabled &= value;
                });
            }
        }

        /// <summary>
        /// The button and its caption label are shown or hidden together, because the label's click
        /// is wired to the same save-target handler.
        /// </summary>
        public virtual bool SaveTargetVisible
        {
            set
            {
                this.ExecuteOnCreateThread(() =>
                {
                    _btnSaveTarget.Visible = value;
                    _lblSaveTarget.Visible = value;
                });
            }
        }

        public virtual bool RenameTargetVisible
        {
            set
            {
                this.BeginExecuteOnCreateThread(() =>
                {
                    _lblRenameTarget.Visible = value;
                    _btnRenameTarget.Visible = value;
                });
            }
        }

        public virtual bool SelectInkLibraryVisible
        {
            set
            {
                this.BeginExecuteOnCreateThread(() =>
                {
                    _lstBoxLibrary.Visible = value;
                });
            }
        }
        public virtual bool SelectInkColorVisible
        {
            set
            {
                this.BeginExecuteOnCreateThread(() => _lstBoxTargets.Visible = value);
            }
        }

        public virtual bool RenameTargetEnabled
        {
            set
            {
                // Like SaveTargetAvailability, the &= can only clear Enabled. SelectInkWell is
                // what sets it again.
                this.ExecuteOnCreateThread(() => _btnRenameTarget.Enabled &= value);
            }
        }
        /// <summary>
        /// Unlike most members here, this writes the label directly on the calling thread instead
        /// of going through ExecuteOnCreateThread.
        /// </summary>
        public virtual void SetPressName(string strPressName)
        {
            _lblNameOfPressLabel.Text = "";
            _lblNameOfPressLabel.Text = strPressName;
        }

        /// <summary>
        /// Rebuilds the dictionary and the list box together, storing each name's array index. For
        /// example, ["A","B"] maps A to 0 and B to 1. Any earlier selection is lost because every
        /// item is new, and a null array throws when Length is read.
        /// </summary>
        public virtual void LoadAvailableLibraries(string[] libraries)
        {
            this.ExecuteOnCreateThread(() =>
            {
                ClearAvailableLibraries();
                for (int i = 0; i < libraries.Length; i++)
                {
                    ListBoxItem newItem = new ListBoxItem(libraries[i]);
                    _availableLibraries.Add(newItem, i);
                    _lstBoxLibrary.AddItem(newItem);
                }
            });
        }

        /// <summary>
        /// Marks each item whose stored index equals libraryIndex as selected and clears all the
        /// others. LibrarySelected and SelectedLibraryChanged are raised once per match. An index
        /// with no match leaves every item unselected and raises nothing.
        /// </summary>
        public virtual void SelectLibraryIndex(int libraryIndex)
        {
            this.ExecuteOnCreateThread(() =>
            {
                foreach (KeyValuePair<ListBoxItem,int> availableLibrary in _availableLibraries)
                {
                    if (availableLibrary.Value == libraryIndex)
                    {
                        availableLibrary.Key.Selected = true;
                        OnLibrarySelected(availableLibrary.Key);
                    }
                    else
                    {
                        availableLibrary.Key.Selected = false;
                    }
                }
            });
        }
        /// <summary>
        /// Both collections are cleared together so the dictionary never refers to items the list
        /// box no longer holds.
        /// </summary>
        private void ClearAvailableLibraries()
        {
            _availableLibraries.Clear();
            _lstBoxLibrary.ClearItems();
        }

        /// <summary>
        /// Replaces the colour list. The Name later sent with ColorSelected is the one the
        /// ListBoxItem takes from the TargetColor it was built from.
        /// </summary>
        public virtual void LoadAvailableColors(IList<TargetColor> colors)
        {
            this.ExecuteOnCreateThread(() =>
            {
                ClearAvailableColors();
                foreach (var currentColor in colors)
                {
                    ListBoxItem newItem = new ListBoxItem(currentColor);
                    _availableColors.Add(newItem, currentColor);
                    _lstBoxTargets.AddItem(newItem);
                }
            });
        }

        /// <summary>
        /// Reloads the full list through LoadAvailableLibraries, so the previously selected library
        /// has to be set again afterwards.
        /// </summary>
        public void UpdateLibraries(string[] libraries)
        {
            LoadAvailableLibraries(libraries);
        }

        public virtual void SetEnabledInkWells(bool bIsTop, bool bIsEnabled)
        {
            this.ExecuteOnCreateThread(() =>
            {
                _pnlPressInkWells.SetEnabledInkWells(bIsTop, bIsEnabled);
            });
        }

        public virtual void EnableMoveLeft(bool bEnable)
        {
            this.ExecuteOnCreateThread(() =>
            {
                _btnMoveLeft.Enabled = bEnable;
            });
        }

        public virtual void EnableMoveRight(bool bEnable)
        {
            this.ExecuteOnCreateThread(() =>
            {
                _btnMoveRight.Enabled = bEnable;
            });
        }

        public virtual void EnableSwap(bool bEnable)
        {
            this.ExecuteOnCreateThread(() =>
            {
                _btnSwap.Enabled = bEnable;
            });
        }

        public virtual void EnableDelete(bool bEnable)
        {
            this.ExecuteOnCreateThread(() =>
            {
                _btnDelete.Enabled = bEnable;
            });
        }

        public virtual void EnableReset(bool bEnable)
        {
            this.ExecuteOnCreateThread(() =>
            {
                _btnReset.Enabled = bEnable;
            });
        }

        /// <summary>
        /// Writes both buttons directly. This is the one path that re-enables Save Target after
        /// SaveTargetAvailability has cleared it.
        /// </summary>
        public virtual void EnableSave(bool bEnable)
        {
            this.ExecuteOnCreateThread(() =>
            {
                _btnSave.Enabled = bEnable;
                _btnSaveTarget.Enabled = bEnable;
            });
        }

        public virtual bool SwapSelected
        {
            set
            {
                this.ExecuteOnCreateThread(() =>
                {
                    _btnSwap.Selected = value;
                });
            }
        }

        public virtual bool DeleteSelected
        {
            set 
            {
                this.ExecuteOnCreateThread(() =>
                {
                    _btnDelete.Selected = value;
                });
            }
        }

        /// <summary>
        /// Reads the panel's current selection directly, without going through
        /// ExecuteOnCreateThread.
        /// </summary>
        public ATSIICore.InkWellInfo[] Selection
        {
            get
            {
                return _pnlPressInkWells.SelectedInkWells;
            }
        }

        /// <summary>
        /// After loading, every well is unselected, so a reload never keeps a selection that
        /// belonged to the previous ink layout.
        /// </summary>
        public virtual void LoadInkWells(int iStartInkWellTop, IColorContainer[] inkDescriptorsTop, int iStartInkWellBottom, IColorContainer[] inkDescriptorsBottom)
        {
            this.ExecuteOnCreateThread(() =>
            {
                _pnlPressInkWells.LoadInkWells(iStartInkWellTop, inkDescriptorsTop, iStartInkWellBottom, inkDescriptorsBottom);
                _pnlPressInkWells.UnSelectAllInkWells();
            });
        }

        /// <summary>
        /// Single-row form. It passes 0 and null for the bottom row to the four-argument overload,
        /// which routes through ExecuteOnCreateThread again.
        /// </summary>
        public virtual void LoadInkWells(int iStartInkWell, IColorContainer[] inkDescriptors)
        {
            this.ExecuteOnCreateThread(() => { LoadInkWells(iStartInkWell, inkDescriptors, 0, null); });
        }

        public virtual void LoadInkWell(int iInkWellNumber, bool bTop, IColorContainer inkDescriptor)
        {
            this.ExecuteOnCreateThread(() =>
            {
                _pnlPressInkWells.LoadInkWell(iInkWellNumber, bTop, inkDescriptor);
            });
        }

        /// <summary>
        /// After the selection changes, Save Target and Rename are both disabled when the panel's
        /// IsFromPantoneLive reports true for that well, and enabled otherwise. This happens
        /// whether bSelect is true or false.
        /// </summary>
        public virtual void SelectInkWell(int iInkwellNum, bool bTop, bool bSelect)
        {
            this.ExecuteOnCreateThread(() =>
            {
                _pnlPressInkWells.SelectInkWell(iInkwellNum, bTop, bSelect);
                _btnSaveTarget.Enabled = !_pnlPressInkWells.IsFromPantoneLive(iInkwellNum, bTop);
                _btnRenameTarget.Enabled = !_pnlPressInkWells.IsFromPantoneLive(iInkwellNum, bTop);
            });
        }

        /// <summary>
        /// Only the Selected flags are cleared. The list box is not told, and no event is raised.
        /// </summary>
        public virtual void UnSelectAllItemsInColorLibraryListBox()
        {
            this.ExecuteOnCreateThread(() =>
            {
                foreach (var availableLibrary in _availableLibraries.Keys)
                {
                    availableLibrary.Selected = false;
                }
            });
        }

        public string LibrarySelection
        {
            set 
            { 
                // Other library items are unselected first, so the event is raised for the item
                // matching the name given, if any.
                UnSelectAllItemsInColorLibraryListBox();
                SelectColorLibraryInListBox(value);
                // FirstOrDefault on the dictionary returns a default pair with a null Key when
                // nothing is selected, which is why the null check is needed before the events are
                // raised.
                ListBoxItem selectedLibrary = _availableLibraries.FirstOrDefault(availableLibrary => availableLibrary.Key.Selected).Key;
                if (selectedLibrary != null)
                {
                    OnLibrarySelected(selectedLibrary);
                }
            }
        }

        /// <summary>
        /// Selects the first item whose Name equals strLibraryName by case-sensitive comparison,
        /// then scrolls to it. Other items keep their state and no event is raised. It returns
        /// false when nothing matches or when any exception is thrown, for example by an item with
        /// a null Name.
        /// </summary>
        public virtual bool SelectColorLibraryInListBox(string strLibraryName)
        {
            try
            {
                foreach (var availableLibrary in _availableLibraries)
                {
                    if (availableLibrary.Key.Name.Equals(strLibraryName))
                    {
                        availableLibrary.Key.Selected = true;
                        _lstBoxLibrary.ScrollToFirstSelected();
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same search over the colours, matching TargetColor.ColorName. ColorSelected is not
        /// raised here; that event comes only from a click in the list.
        /// </summary>
        public bool SelectColorInListBox(string strColorName)
        {
            try
            {
                foreach (var availableColor in _availableColors)
                {
                    if (availableColor.Value.ColorName.Equals(strColorName))
                    {
                        availableColor.Key.Selected = true;
                        _lstBoxTargets.ScrollToFirstSelected();
                        return true;
                    }
                }
            }
            catch
            {
            }

            return false;
        }

        public virtual void SetColorGroupNameAndColorName(string strColorGroupAndColorName)
        {
            this.ExecuteOnCreateThread(() => _lblColorNameLibrary.Text = strColorGroupAndColorName);
        }

        /// <summary>
        /// Public and not routed through ExecuteOnCreateThread. LoadAvailableColors calls it from
        /// inside its own ExecuteOnCreateThread block.
        /// </summary>
        public virtual void ClearAvailableColors()
        {
            _availableColors.Clear();
            _lstBoxTargets.ClearItems();
        }

        /// <summary>
        /// The finally clears the button's Selected state even when a DoneButtonClicked handler
        /// throws. The rename and save-target handlers below follow the same pattern.
        /// </summary>
        private void OnSaveClicked(object sender, EventArgs e)
        {
            try
            {
                DoneButtonClicked?.Invoke();
            }
            finally
            {
                _btnSave.Selected = false;
            }
        }

        private void OnRenameTarget(object sender, EventArgs e)
        {
            try
            {
                RenameTargetClicked?.Invoke();
            }
            finally
            {
                _btnRenameTarget.Selected = false;
            }
        }

        private void OnSaveTarget(object sender, EventArgs e)
        {
            try
            {
                SaveTargetToLibraryButtonClicked?.Invoke();
            }
            finally
            {
                _btnSaveTarget.Selected = false;
            }
        }

        /// <summary>
        /// Move, swap, delete and reset leave their button's Selected state alone. SwapSelected and
        /// DeleteSelected let the controller set it for swap and delete.
        /// </summary>
        private void OnMoveLeft(object sender, EventArgs e)
        {
            MoveLeftButtonClicked?.Invoke();
        }

        private void OnMoveRight(object sender, EventArgs e)
        {
            MoveRightButtonClicked?.Invoke();
        }

        private void OnSwap(object sender, EventArgs e)
        {
            SwapButtonClicked?.Invoke();
        }

        private void OnDelete(object sender, EventArgs e)
        {
            DeleteButtonClicked?.Invoke();
        }

        private void OnReset(object sender, EventArgs e)
        {
            ResetButtonClicked?.Invoke();
        }

        /// <summary>
        /// Subscribed to the ink-well panel's InkWellClicked in InitializeComponent. It passes all
        /// four values through unchanged.
        /// </summary>
        public void OnInkWellClicked(int iInkWellNumber, string strColorName, string strColorGroupName, bool bTop)
        {
            InkWellClicked?.Invoke(iInkWellNumber, strColorName, strColorGroupName, bTop);
        }

        /// <summary>
        /// Raises LibrarySelected with the item's Name first and then SelectedLibraryChanged. It is
        /// reached from a list click, from SelectLibraryIndex and from the LibrarySelection setter.
        /// </summary>
        private void OnLibrarySelected(ListBoxItem obj)
        {
            LibrarySelected?.Invoke(obj.Name);
            SelectedLibraryChanged?.Invoke();
        }

        /// <summary>
        /// Wired to clicks in the colour list and forwards the clicked item's Name.
        /// </summary>
        private void OnInkSelected(ListBoxItem obj)
        {
            ColorSelected?.Invoke(obj.Name);
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            CancelButtonClicked?.Invoke();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, takes their layout from the form's resources, and wires the
        /// clicks. The rename and save-target labels share their buttons' handlers. Each control is
        /// then moved to child index 0 in turn, so _lstBoxTargets, moved last, ends up in front and
        /// _middlePanel stays at the back.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmPressInks)) ;
            _middlePanel = new AlraLio.UI.Scalable.Control.ScalablePanel();
            _btnSave = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            _btnCancel = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            _pnlPressInkWells = new ATSIICore.PnlPressInkWells();
            _btnRenameTarget = new BtnRenameTarget();
            _lblRenameTarget = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _btnSaveTarget = new BtnSaveTarget();
            _btnMoveLeft = new BtnMoveLeft();
            _btnMoveRight = new BtnMoveRight();
            _btnSwap = new ATSII.View.JobSetup.Colorbars.BtnFlop();
            _btnDelete = new BtnDelete();
            _btnReset = new BtnReset();
            _lblSaveTarget = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblMove = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblSwap = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblDelete = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblReset = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblNameOfPressLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblInk = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblColorNameLibrary = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lstBoxLibrary = new ScalableListBox();
            _lstBoxTargets = new ScalableListBox();
            this.SuspendLayout();
            // 
            // _middlePanel
            // 
            resources.ApplyResources(this._middlePanel, "_middlePanel");
            this._middlePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._middlePanel.BackGroundImageSelected = null;
            this._middlePanel.BackGroundImageUnSelected = null;
            this._middlePanel.Name = "_middlePanel";
            this._middlePanel.Selected = false;
            // 
            // _btnSave
            // 
            resources.ApplyResources(this._btnSave, "_btnSave");
            this._btnSave.BackColor = System.Drawing.Color.White;
            this._btnSave.ForeColor = System.Drawing.Color.White;
            this._btnSave.Icon = null;
            this._btnSave.IconLocation = new System.Drawing.Point(0, 0);
            this._btnSave.IconSize = new System.Drawing.Size(0, 0);
            this._btnSave.InActive = false;
            this._btnSave.Name = "_btnSave";
            this._btnSave.Selected = false;
            this._btnSave.TextVerticalCentered = true;
            this._btnSave.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnSave.AlraLioFontSize = AlraLio.UI.EFontSize.Big;
            this._btnSave.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnSave.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            this._btnSave.Click += new System.EventHandler(this.OnSaveClicked);
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnCancel.ForeColor = System.Drawing.Color.White;
            this._btnCancel.Icon = null;
            this._btnCancel.IconLocation = new System.Drawing.Point(0, 0);
            this._btnCancel.IconSize = new System.Drawing.Size(0, 0);
            this._btnCancel.InActive = false;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Selected = false;
            this._btnCancel.TextVerticalCentered = true;
            this._btnCancel.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnCancel.AlraLioFontSize = AlraLio.UI.EFontSize.Big;
            this._btnCancel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnCancel.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            this._btnCancel.Click += new System.EventHandler(this.OnCancelClicked);
            // 
            // _pnlPressInkWells
            // 
            resources.ApplyResources(this._pnlPressInkWells, "_pnlPressInkWells");
            this._pnlPressInkWells.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._pnlPressInkWells.BackGroundImageSelected = null;
            this._pnlPressInkWells.BackGroundImageUnSelected = null;
            this._pnlPressInkWells.Name = "_pnlPressInkWells";
            this._pnlPressInkWells.Selected = false;
            this._pnlPressInkWells.InkWellClicked += OnInkWellClicked;
            // 
            // _btnRenameTarget
            // 
            resources.ApplyResources(this._btnRenameTarget, "_btnRenameTarget");
            this._btnRenameTarget.BackColor = System.Drawing.Color.White;
            this._btnRenameTarget.Icon = null;
            this._btnRenameTarget.IconLocation = new System.Drawing.Point(0, 0);
            this._btnRenameTarget.IconSize = new System.Drawing.Size(0, 0);
            this._btnRenameTarget.InActive = false;
            this._btnRenameTarget.Name = "_btnRenameTarget";
            this._btnRenameTarget.Selected = false;
            this._btnRenameTarget.TextVerticalCentered = true;
            this._btnRenameTarget.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnRenameTarget.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this._btnRenameTarget.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this._btnRenameTarget.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            this._btnRenameTarget.Click += new System.EventHandler(this.OnRenameTarget);
            //
            // _lblRenameTarget
            //
            resources.ApplyResources(this._lblRenameTarget, "_lblRenameTarget");
            this._lblRenameTarget.BackColor = System.Drawing.Color.White;
            this._lblRenameTarget.BorderColor = System.Drawing.Color.Red;
            this._lblRenameTarget.CausesValidation = false;
            this._lblRenameTarget.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblRenameTarget.Name = "_lblRenameTarget";
            this._lblRenameTarget.PaintBorder = false;
            this._lblRenameTarget.AlraLioFontSize = AlraLio.UI.EFontSize.Fontsize13px;
            this._lblRenameTarget.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._lblRenameTarget.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            this._lblRenameTarget.Click += new System.EventHandler(this.OnRenameTarget);
            // 
            // _btnSaveTarget
            // 
            resources.ApplyResources(this._btnSaveTarget, "_btnSaveTarget");
            this._btnSaveTarget.BackColor = System.Drawing.Color.White;
            this._btnSaveTarget.Icon = null;
            this._btnSaveTarget.IconLocation = new System.Drawing.Point(0, 0);
            this._btnSaveTarget.IconSize = new System.Drawing.Size(0, 0);
            this._btnSaveTarget.InActive = false;
            this._btnSaveTarget.Name = "_btnSaveTarget";
            this._btnSaveTarget.Selected = false;
            this._btnSaveTarget.TextVerticalCentered = true;
            this._btnSaveTarget.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnSaveTarget.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this._btnSaveTarget.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this._btnSaveTarget.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            this._btnSaveTarget.Click += new System.EventHandler(this.OnSaveTarget);
            // 
            // _btnMoveLeft
            // 
            resources.ApplyResources(this._btnMoveLeft, "_btnMoveLeft");
            this._btnMoveLeft.BackColor = System.Drawing.Color.White;
            this._btnMoveLeft.Icon = null;
            this._btnMoveLeft.IconLocation = new System.Drawing.Point(0, 0);
            this._btnMoveLeft.IconSize = new System.Drawing.Size(0, 0);
            this._btnMoveLeft.InActive = false;
            this._btnMoveLeft.Name = "_btnMoveLeft";
            this._btnMoveLeft.Selected = false;
            this._btnMoveLeft.TextVerticalCentered = true;
            this._btnMoveLeft.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnMoveLeft.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this._btnMoveLeft.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this._btnMoveLeft.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            this._btnMoveLeft.Click += new System.EventHandler(this.OnMoveLeft);
            // 
            // _btnMoveRight
            // 
            resources.ApplyResources(this._btnMoveRight, "_btnMoveRight");
            this._btnMoveRight.BackColor = System.Drawing.Color.White;
            this._btnMoveRight.Icon = null;
            this._btnMoveRight.IconLocation = new System.Drawing.Point(0, 0);
            this._btnMoveRight.IconSize = new System.Drawing.Size(0, 0);
            this._btnMoveRight.InActive = false;
            this._btnMoveRight.Name = "_btnMoveRight";
            this._btnMoveRight.Selected = false;
            this._btnMoveRight.TextVerticalCentered = true;
            this._btnMoveRight.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnMoveRight.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this._btnMoveRight.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this._btnMoveRight.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            this._btnMoveRight.Click += new System.EventHandler(this.OnMoveRight);
            // 
            // _btnSwap
            // 
            resources.ApplyResources(this._btnSwap, "_btnSwap");
            this._btnSwap.BackColor = System.Drawing.Color.White;
            this._btnSwap.Icon = null;
            this._btnSwap.IconLocation = new System.Drawing.Point(0, 0);
            this._btnSwap.IconSize = new System.Drawing.Size(0, 0);
            this._btnSwap.InActive = false;
            this._btnSwap.Name = "_btnSwap";
            this._btnSwap.Selected = false;
            this._btnSwap.TextVerticalCentered = true;
            this._btnSwap.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnSwap.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this._btnSwap.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this._btnSwap.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            this._btnSwap.Click += new System.EventHandler(this.OnSwap);
            // 
            // _btnDelete
            // 
            resources.ApplyResources(this._btnDelete, "_btnDelete");
            this._btnDelete.BackColor = System.Drawing.Color.White;
            this._btnDelete.Icon = null;
            this._btnDelete.IconLocation = new System.Drawing.Point(0, 0);
            this._btnDelete.IconSize = new System.Drawing.Size(0, 0);
            this._btnDelete.InActive = false;
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Selected = false;
            this._btnDelete.TextVerticalCentered = true;
            this._btnDelete.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnDelete.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this._btnDelete.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this._btnDelete.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            this._btnDelete.Click += new System.EventHandler(this.OnDelete);
            // 
            // _btnReset
            // 
            resources.ApplyResources(this._btnReset, "_btnReset");
            this._btnReset.BackColor = System.Drawing.Color.White;
            this._btnReset.Icon = null;
            this._btnReset.IconLocation = new System.Drawing.Point(0, 0);
            this._btnReset.IconSize = new System.Drawing.Size(0, 0);
            this._btnReset.InActive = false;
            this._btnReset.Name = "_btnReset";
            this._btnReset.Selected = false;
            this._btnReset.TextVerticalCentered = true;
            this._btnReset.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnReset.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this._btnReset.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this._btnReset.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            this._btnReset.Click += new System.EventHandler(this.OnReset);
            //
            // _lblSaveTarget
            //
            resources.ApplyResources(this._lblSaveTarget, "_lblSaveTarget");
            this._lblSaveTarget.BackColor = System.Drawing.Color.White;
            this._lblSaveTarget.BorderColor = System.Drawing.Color.Red;
            this._lblSaveTarget.CausesValidation = false;
            this._lblSaveTarget.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblSaveTarget.Name = "_lblSaveTarget";
            this._lblSaveTarget.PaintBorder = false;
            this._lblSaveTarget.AlraLioFontSize = AlraLio.UI.EFontSize.Fontsize13px;
            this._lblSaveTarget.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._lblSaveTarget.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            this._lblSaveTarget.Click += new System.EventHandler(this.OnSaveTarget);
            //
            // _lblMove
            //
            resources.ApplyResources(this._lblMove, "_lblMove");
            this._lblMove.BackColor = System.Drawing.Color.White;
            this._lblMove.BorderColor = System.Drawing.Color.Red;
            this._lblMove.CausesValidation = false;
            this._lblMove.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblMove.Name = "_lblMove";
            this._lblMove.PaintBorder = false;
            this._lblMove.AlraLioFontSize = AlraLio.UI.EFontSize.Fontsize13px;
            this._lblMove.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._lblMove.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            //
            // _lblSwap
            resources.ApplyResources(this._lblSwap, "_lblSwap");
            this._lblSwap.BackColor = System.Drawing.Color.White;
            this._lblSwap.BorderColor = System.Drawing.Color.Red;
            this._lblSwap.CausesValidation = false;
            this._lblSwap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblSwap.Name = "_lblSwap";
            this._lblSwap.PaintBorder = false;
            this._lblSwap.AlraLioFontSize = AlraLio.UI.EFontSize.Fontsize13px;
            this._lblSwap.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._lblSwap.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            //
            // _lblDelete
            //
            resources.ApplyResources(this._lblDelete, "_lblDelete");
            this._lblDelete.BackColor = System.Drawing.Color.White;
            this._lblDelete.BorderColor = System.Drawing.Color.Red;
            this._lblDelete.CausesValidation = false;
            this._lblDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblDelete.Name = "_lblDelete";
            this._lblDelete.PaintBorder = false;
            this._lblDelete.AlraLioFontSize = AlraLio.UI.EFontSize.Fontsize13px;
            this._lblDelete.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._lblDelete.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            //
            // _lblReset
            //
            resources.ApplyResources(this._lblReset, "_lblReset");
            this._lblReset.BackColor = System.Drawing.Color.White;
            this._lblReset.BorderColor = System.Drawing.Color.Red;
            this._lblReset.CausesValidation = false;
            this._lblReset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblReset.Name = "_lblReset";
            this._lblReset.PaintBorder = false;
            this._lblReset.AlraLioFontSize = AlraLio.UI.EFontSize.Fontsize13px;
            this._lblReset.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._lblReset.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            //
            // _lblNameOfPressLabel
            //
            resources.ApplyResources(this._lblNameOfPressLabel, "_lblNameOfPressLabel");
            this._lblNameOfPressLabel.BackColor = System.Drawing.Color.White;
            this._lblNameOfPressLabel.BorderColor = System.Drawing.Color.Red;
            this._lblNameOfPressLabel.CausesValidation = false;
            this._lblNameOfPressLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblNameOfPressLabel.Name = "_lblNameOfPressLabel";
            this._lblNameOfPressLabel.PaintBorder = false;
            this._lblNameOfPressLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Fontsize25px;
            this._lblNameOfPressLabel.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            //
            // _lblInk
            //
            resources.ApplyResources(this._lblInk, "_lblInk");
            this._lblInk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblInk.BorderColor = System.Drawing.Color.Red;
            this._lblInk.CausesValidation = false;
            this._lblInk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblInk.Name = "_lblInk";
            this._lblInk.PaintBorder = false;
            this._lblInk.AlraLioFontSize = AlraLio.UI.EFontSize.Fontsize16px;
            this._lblInk.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._lblInk.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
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
            this._lblColorNameLibrary.AlraLioFontSize = AlraLio.UI.EFontSize.Fontsize16px;
            this._lblColorNameLibrary.AlraLioFontType = AlraLio.UI.EFontType.THermometric;
            //
            // _lstBoxLibrary
            //
            resources.ApplyResources(this._lstBoxLibrary, "_lstBoxLibrary");
            this._lstBoxLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lstBoxLibrary.BackGroundImageSelected = null;
            this._lstBoxLibrary.BackGroundImageUnSelected = null;
            this._lstBoxLibrary.Name = "_lstBoxLibrary";
            this._lstBoxLibrary.Selected = false;
            this._lstBoxLibrary.ListBoxItemClicked += OnLibrarySelected;
            // 
            // _lstBoxTargets
            //
            resources.ApplyResources(this._lstBoxTargets, "_lstBoxTargets");
            this._lstBoxTargets.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lstBoxTargets.BackGroundImageSelected = null;
            this._lstBoxTargets.BackGroundImageUnSelected = null;
            this._lstBoxTargets.Name = "_lstBoxTargets";
            this._lstBoxTargets.Selected = false;
            this._lstBoxTargets.ListBoxItemClicked += OnInkSelected;
            // 
            // FrmPressInks
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._lstBoxTargets);
            this.Controls.Add(this._lstBoxLibrary);
            this.Controls.Add(this._lblColorNameLibrary);
            this.Controls.Add(this._lblInk);
            this.Controls.Add(this._lblNameOfPressLabel);
            this.Controls.Add(this._lblReset);
            this.Controls.Add(this._lblDelete);
            this.Controls.Add(this._lblSwap);
            this.Controls.Add(this._lblMove);
            this.Controls.Add(this._lblSaveTarget);
            this.Controls.Add(this._btnReset);
            this.Controls.Add(this._btnDelete);
            this.Controls.Add(this._btnSwap);
            this.Controls.Add(this._btnMoveRight);
            this.Controls.Add(this._btnMoveLeft);
            this.Controls.Add(this._btnSaveTarget);
            this.Controls.Add(this._lblRenameTarget);
            this.Controls.Add(this._btnRenameTarget);
            this.Controls.Add(this._pnlPressInkWells);
            this.Controls.Add(this._btnSave);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._middlePanel);
            this.Name = "FrmPressInks";
            this.Controls.SetChildIndex(this._middlePanel, 0);
            this.Controls.SetChildIndex(this._btnCancel, 0);
            this.Controls.SetChildIndex(this._btnSave, 0);
            this.Controls.SetChildIndex(this._pnlPressInkWells, 0);
            this.Controls.SetChildIndex(this._btnRenameTarget, 0);
            this.Controls.SetChildIndex(this._lblRenameTarget, 0);
            this.Controls.SetChildIndex(this._btnSaveTarget, 0);
            this.Controls.SetChildIndex(this._btnMoveLeft, 0);
            this.Controls.SetChildIndex(this._btnMoveRight, 0);
            this.Controls.SetChildIndex(this._btnSwap, 0);
            this.Controls.SetChildIndex(this._btnDelete, 0);
            this.Controls.SetChildIndex(this._btnReset, 0);
            this.Controls.SetChildIndex(this._lblSaveTarget, 0);
            this.Controls.SetChildIndex(this._lblMove, 0);
            this.Controls.SetChildIndex(this._lblSwap, 0);
            this.Controls.SetChildIndex(this._lblDelete, 0);
            this.Controls.SetChildIndex(this._lblReset, 0);
            this.Controls.SetChildIndex(this._lblNameOfPressLabel, 0);
            this.Controls.SetChildIndex(this._lblInk, 0);
            this.Controls.SetChildIndex(this._lblColorNameLibrary, 0);
            this.Controls.SetChildIndex(this._lstBoxLibrary, 0);
            this.Controls.SetChildIndex(this._lstBoxTargets, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public delegate void CancelButtonClickedDelegate();

        public delegate void DoneButtonClickedDelegate();

        /// <summary>
        /// The parameters match OnInkWellClicked, so the form can forward the panel's clicks into
        /// the InkWellClicked event unchanged.
        /// </summary>
        public delegate void InkWellClickedDelegate(int iInkWellNumber, string strColorName, string strColorGroupName, bool bTop);
    }
}
