/*
 * Implements the targets-and-tolerances screen behind ITarTolsView: press ink wells on top, a
 * color bar of patches with previous/next paging, a tabbed detail panel, and two wide-tolerance
 * edit boxes for front and back. A caller drives it through the interface, and most setters run
 * their control updates on the form's creating thread through SynchronizedInvokeHelper. User
 * actions leave only as events: save, close, ink-well click and patch selection. Patch events and
 * paging do nothing until LoadColorBar has created the selector. When JobContainer reports an
 * SCS-locked job, the wide-tolerance boxes and the detail panel stay disabled.
 */
using System;
using System.Windows.Forms;
using ATSII.TarTols.UI;
using ATSIICore;
using ATSIICore.Help;
using ATSIICore.Inks;
using ATSIICore.UI;
using ATSIICore.UI.TargetDetailPanels;
using ATSIICore.WideTolerance;
using AlraLio.ColorContainer;
using AlraLio.ColorEnumerations;
using AlraLio.IconManipulation;
using AlraLio.UI;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.SeriesHolder;
using AlraLio.UI.SeriesHolder.UI;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using AlraLio.Utility;
using ColorBar;
using SelectionCustomPainter=AlraLio.UI.SeriesHolder.UI.CustomSerieSelectorPainter;
using TickPainterNone=AlraLio.UI.SeriesHolder.UI.TickPainterNone;
using ColorBar.UI;

namespace ATSII.View.JobSetup
{
	public class FrmTargetsTolerances : FrmTemplate, ITarTolsView
	{
		public event Action CloseButtonClicked;
		public event Action SaveButtonClicked;
		public event InkWellClickedDelegate eInkWellClicked;
		public event PatchSelected ePatchSelected;
		
		/// <summary>
		/// Replaced on every LoadColorBar call and null before the first one, which is why the
		/// paging and selection handlers check it.
		/// </summary>
		private OneStepSelectorBusinessLogic _selector;
        private readonly TarTolWideToleranceView _wideTolViewFront;
        private readonly TarTolWideToleranceView _wideTolViewBack;

		private System.ComponentModel.IContainer components;
		private BtnActionHighlighted _btnSave;
		private BtnAction _btnCancel;
		private PnlPressInkWells _pnlPressInkWells;
		private ScalablePanel _inkwellsDivider;
		private ScalableLabel _lblPatchType;
		private SeriesHolderUserControl _targetSelection;
		private PnlTarTolData _pnlTarTolData;
		private BtnMoveLeft _btnPrevious;
		private BtnMoveRight _btnNext;
		private ScalableLabel _lblWideToleranceTop;
		private NumericEditBox _edtbxWideToleranceTop;
		private ScalableLabel _lblWideToleranceBottom;
		private NumericEditBox _edtbxWideToleranceBottom;
		private ScalableLabel _lblColorNameLibrary;
        
		#region private Inner class TarTolWideToleranceView
		/// <summary>
		/// Adapts one NumericEditBox and its label to IWideToleranceView, so a caller can treat the
		/// front and back tolerances the same way. Setters go through the parent form's creating
		/// thread.
		/// </summary>
		private class TarTolWideToleranceView : IWideToleranceView
		{
			private readonly NumericEditBox _editbox;
			private readonly Form _parent;
			private readonly ScalableLabel _lbl;
			
			public TarTolWideToleranceView(NumericEditBox editbox, Form parent, ScalableLabel lbl)
			{
				this._editbox = editbox;
				this._parent = parent;
				this._lbl = lbl;
				// Each edit-box change raises ValueUpdated without the number, so listeners read
				// it back with GetValue.
				this._editbox.NumericValueChanged += OnValueChanged;
			}
			void OnValueChanged(double obj)
			{
				ValueUpdated?.Invoke();
			}

			#region IWideToleranceView Members

			public void SetMinValue(double d)
			{
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this._parent, delegate { this._editbox.MinValue = d; });
			}

			public void SetMaxValue(double d)
			{
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this._parent, delegate{ this._editbox.MaxValue = d; });
			}

			public void SetValue(double d)
			{
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this._parent, delegate { this._editbox.SetValue(d); });
			}

            public event GenericEventHandler ValueUpdated;
            /// <summary>
            /// Empty body, so this adapter never changes the label text.
            /// </summary>
            public void SetWideToleranceLabelBasedOnBackAndFront(string strFrontOrBack) {}
			/// <summary>
			/// Reads the box directly on the calling thread, unlike the setters.
			/// </summary>
			public double GetValue()
			{
				return this._editbox.GetValue();
			}

			/// <summary>
			/// The getter reports only the edit box, while the setter shows or hides the box and
			/// its label together.
			/// </summary>
			public bool Visible
			{
				get
				{
					return this._editbox.Visible;
				}
				set
				{
					SynchronizedInvokeHelper.ExecuteOnCreateThread(this._parent, delegate
					{
						this._editbox.Visible = value;
                        this._lbl.Visible = value; ;
					});
				}
			}

			#endregion
		}
		#endregion

		#region Disable Constructor

		/// <summary>
		/// The public constructor always builds the UI. Passing false to the protected one returns
		/// before InitializeComponent, so no controls or wide-tolerance views are created.
		/// </summary>
		public FrmTargetsTolerances() : this(true)
		{
		}
		
		protected FrmTargetsTolerances(bool bBuildUI)
		{
		    if (!bBuildUI) return;
 
		    InitializeComponent();
		    // Runs after InitializeComponent so these hard-coded positions override whatever
		    // ApplyResources loaded.
		    FixLayoutOfForeignResources();
		    this._targetSelection.SetDoubleBufferingOn(true);
		    this.CenterPanelVisible = true;
		    this.HelpVisible = true;
		    this.InfoVisible = false;
		    this.CloseVisible = false;
		    var helpEvent = HelpHelper.CreateHelpEvent(this.GetType(), this, "PT_ScreenHelp_Targets.htm");
		    this.HelpAction += helpEvent.DisplayHelpDialog;
		    // Built after InitializeComponent because each adapter wraps controls created there
		    // and subscribes to their value events.
		    this._wideTolViewFront = new TarTolWideToleranceView(this._edtbxWideToleranceTop, this, this._lblWideToleranceTop);
		    this._wideTolViewBack = new TarTolWideToleranceView(this._edtbxWideToleranceBottom, this, this._lblWideToleranceBottom);
            AdjustFormToUsersResolution();
            // Only disables editing. Whether the boxes are visible is decided later, in
            // OnTarTolFormLoaded.
            if(JobContainer.GetInstance().GetSCSLockJob())
            {
                this._edtbxWideToleranceTop.Enabled = false;
                this._edtbxWideToleranceBottom.Enabled = false;
            }
        }

		private void FixLayoutOfForeignResources()
		{
			// All coordinates below assume this fixed 1240x900 client. For example, Cancel spans x
			// 850 to 1036 and Save spans x 1042 to 1228, leaving a 6 px gap between them.
			this.Size = new System.Drawing.Size(1240, 900);
            
			this._lblColorNameLibrary.Location = new System.Drawing.Point(37, 80);
			this._lblColorNameLibrary.Size = new System.Drawing.Size(340, 15);

		    this._lblWideToleranceBottom.Location = new System.Drawing.Point(396, 846);
		    this._lblWideToleranceBottom.Size = new System.Drawing.Size(250, 40);
		    this._edtbxWideToleranceBottom.Location = new System.Drawing.Point(652, 848);
		    this._edtbxWideToleranceBottom.Size = new System.Drawing.Size(100, 36);
		    this._lblWideToleranceTop.Location = new System.Drawing.Point(20, 846);
		    this._lblWideToleranceTop.Size = new System.Drawing.Size(250, 40);
		    this._edtbxWideToleranceTop.Location = new System.Drawing.Point(276, 848);
		    this._edtbxWideToleranceTop.Size = new System.Drawing.Size(100, 36);

		    this._btnNext.Location = new System.Drawing.Point(1135, 357);
		    this._btnNext.Size = new System.Drawing.Size(44, 44);
		    this._btnPrevious.Location = new System.Drawing.Point(71, 357);
		    this._btnPrevious.Size = new System.Drawing.Size(44, 44);
		    this._pnlTarTolData.Location = new System.Drawing.Point(33, 435);
		    this._pnlTarTolData.Size = new System.Drawing.Size(1184, 392);
		    this._lblPatchType.Location = new System.Drawing.Point(37, 313);
		    this._lblPatchType.Size = new System.Drawing.Size(340, 22);
		    this._targetSelection.Location = new System.Drawing.Point(121, 339);
		    this._targetSelection.Size = new System.Drawing.Size(1008, 80);
		    this._inkwellsDivider.Location = new System.Drawing.Point(12, 283);
		    this._inkwellsDivider.Size = new System.Drawing.Size(1216, 20);
		    this._pnlPressInkWells.Location = new System.Drawing.Point(33, 102);
		    this._pnlPressInkWells.Size = new System.Drawing.Size(1174, 180);
            this._btnSave.Location = new System.Drawing.Point(1042, 844);
		    this._btnSave.Size = new System.Drawing.Size(186, 44);
		    this._btnCancel.Location = new System.Drawing.Point(850, 844);
		    this._btnCancel.Size = new System.Drawing.Size(186, 44);
		    this.SetTitleTextLocation(new System.Drawing.Point(20, 20));
      	}
		
		#endregion

		#region ITarTolView Members

		public void SetSaveEnabled(bool enabled)
		{
            this._btnSave.Enabled = enabled;
		}
		
		public virtual ITabbedControl PnlTarTolData
		{
			get
			{
				return this._pnlTarTolData;
			}
		}

		public virtual bool TargetDetailsEnabled
		{
			get
			{
				return this._pnlTarTolData.Enabled;
			}
			set
			{
				// Under an SCS lock a request to enable becomes Enabled = !true, which is false,
				// so the panel stays disabled. A request to disable is always applied.
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
				{
				    if (value && JobContainer.GetInstance().GetSCSLockJob())
				        this._pnlTarTolData.Enabled = !JobContainer.GetInstance().GetSCSLockJob();
				    else
				        this._pnlTarTolData.Enabled = value;
				});
			}
		}

        public virtual IWideToleranceView GetWideToleranceViewFront()
        {
            return this._wideTolViewFront;
        }

        public virtual IWideToleranceView GetWideToleranceViewBack()
        {
            return this._wideTolViewBack;
        }

        public virtual void SetBackWideToleranceVisible(bool bIsVisible)
        {
            // Only the back pair can be toggled through the interface. The front pair is set once,
            // on Load.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate { WideToleranceBottomVisible = bIsVisible; });
        }
		public virtual void SelectInkWell(int iInkWellNumber, bool bTop)
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate { this._pnlPressInkWells.SelectInkWell(iInkWellNumber, bTop, true); });
		}

		public virtual void UnSelectAllInkWells()
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate { this._pnlPressInkWells.UnSelectAllInkWells(); });
		}

		public virtual void LoadColorBar(ColorBarSegment cbSegment, InkWellsInterface inkWells, ColorData paperColor, EIllumObs illumOBS, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
		{
			// Clears the old selection before the selector it belongs to is replaced.
			UnselectPatch();

			// Unlike most members here, this method and UnselectPatch touch the controls on the
			// calling thread.
			this._selector = new OneStepSelectorBusinessLogic(cbSegment.Count, 1);
			this._targetSelection.InitializeMembers(cbSegment, new PainterPatch(inkWells, paperColor, illumOBS, densityStatus, calSpaceType), new SelectionCustomPainter(2, 2, System.Drawing.Color.Red, 4), new TickPainterNone(), this._selector, 0, 8);
			// Enables Next and Previous to match the new selector's position.
			UpdateButtons();
		}

		public void SelectPatchInColorBar(int iIndex)
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate { this._targetSelection.Select(iIndex); });
		}

		public virtual void UnselectPatch()
		{
		    this._targetSelection.Deselect();
		}

		/// <summary>
		/// This overload loads both ink-well rows, while the one below loads only the top row.
		/// </summary>
		public virtual void LoadInkWells(int iStartInkWellTop, IColorContainer[] inkDescriptorsTop, int iStartInkWellBottom, IColorContainer[] inkDescriptorsBottom)
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate { this._pnlPressInkWells.LoadInkWells(iStartInkWellTop, inkDescriptorsTop, iStartInkWellBottom, inkDescriptorsBottom); });
		}

		public virtual void LoadInkWells(int iStartInkWellTop, IColorContainer[] inkDescriptorsTop)
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate { this._pnlPressInkWells.LoadInkWells(iStartInkWellTop, inkDescriptorsTop); });
		}

        public virtual void SetColorNameAndColorGroupName(string strColorNameGroupNameCombo)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate { this._lblColorNameLibrary.Text = strColorNameGroupNameCombo; });
        }
		/// <summary>
		/// Explicit implementation, so the interface's Close goes to the base form's Close.
		/// </summary>
		void ITarTolsView.Close()
		{
			base.Close();
		}

		#endregion

		#region Event Handling

		private void ElementSelectedHandler()
		{
			// Copies the event to a local so a handler removed after the null check cannot cause a
			// null call. It reports the selector's start position, not an index taken from the
			// control.
			var ePatchSelected1 = ePatchSelected;
			if (ePatchSelected1 != null && this._selector != null)
			{
				ePatchSelected1(this._selector.GetStartSelection());
			}
		}

		/// <summary>
		/// Without a loaded color bar this does nothing, and the buttons keep their designer state.
		/// </summary>
		private void UpdateButtons()
		{
			if (this._selector != null)
			{
				this._btnNext.Enabled = this._selector.CanShiftRight();
				this._btnPrevious.Enabled = this._selector.CanShiftLeft();
			}
		}
		/// <summary>
		/// Moves the selection one step, then refreshes both buttons, because reaching an end
		/// disables that side.
		/// </summary>
		private void NextButtonClicked(object sender, EventArgs e)
		{
			if (this._selector != null) 
				this._selector.ShiftRight();
			UpdateButtons();
		}

		private void PreviousButtonClicked(object sender, EventArgs e)
		{
			if (this._selector != null)
				this._selector.ShiftLeft();
			UpdateButtons();
		}

		/// <summary>
		/// Removes all tabs before raising the event, then clears the button's selected state after
		/// the handlers have run.
		/// </summary>
		private void OnCancelClicked(object sender, EventArgs e)
		{
            this._pnlTarTolData.RemoveAllTabs();
            if (null != this.CloseButtonClicked)
            {
                this.CloseButtonClicked();
            }
            this._btnCancel.Selected = false;
		}

	    /// <summary>
	    /// Write-only: sets the label and the edit box together so they never disagree.
	    /// </summary>
	    private bool WideToleranceFrontVisible
	    {
	        set
	        {
                this._lblWideToleranceTop.Visible = value;
                this._edtbxWideToleranceTop.Visible = value;
            }
	    }

        private bool WideToleranceBottomVisible
        {
            set
            {
                this._lblWideToleranceBottom.Visible = value;
                this._edtbxWideToleranceBottom.Visible = value;
            }
        }

	    /// <summary>
	    /// Each pair stays visible only if it is already visible and the application type is not
	    /// eRX, so under eRX both pairs are hidden. The front check reads the label's visibility,
	    /// while the back check reads the edit box's.
	    /// </summary>
	    private void OnTarTolFormLoaded(object sender, EventArgs e)
	    {
            WideToleranceFrontVisible = this._lblWideToleranceTop.Visible && ApplicationOptions.ApplicationType != AlraLio.Utility.Application.EApplicationType.eRX;
            WideToleranceBottomVisible = this._edtbxWideToleranceBottom.Visible && ApplicationOptions.ApplicationType != AlraLio.Utility.Application.EApplicationType.eRX;
	    }

		/// <summary>
		/// Same order as Cancel: the tabs are removed, the save handlers run, and then the button
		/// is deselected.
		/// </summary>
		private void OnSaveClicked(object sender, EventArgs e)
		{
            this._pnlTarTolData.RemoveAllTabs();
            if (null != this.SaveButtonClicked)
            {
                this.SaveButtonClicked();
            }
            this._btnSave.Selected = false;
         }
		
		/// <summary>
		/// Snapshots the event before invoking it, as ElementSelectedHandler does, and passes the
		/// panel's arguments through unchanged.
		/// </summary>
		private void InkWellClickedFired(int iInkWellNumber, string strColorName, string strColorGroupName, bool bTop)
		{
			var eInkWellClicked1 = eInkWellClicked;
			if (eInkWellClicked1 != null) eInkWellClicked1(iInkWellNumber, strColorName, strColorGroupName, bTop);
		}


		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Disposes only the container, and only on an explicit dispose, before base cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every control, applies its resources and wires the Save, Cancel, ink-well,
		/// patch-selection, paging and Load handlers. Each control is then moved to child index 0
		/// in turn, so the color-name label, moved last, ends up frontmost.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTargetsTolerances));
			this._btnSave = new BtnActionHighlighted();
			this._btnCancel = new BtnAction();
			this._pnlPressInkWells = new PnlPressInkWells();
			this._inkwellsDivider = new ScalablePanel();
			this._lblPatchType = new ScalableLabel();
			this._targetSelection = new SeriesHolderUserControl();
			this._pnlTarTolData = new PnlTarTolData();
			this._lblWideToleranceTop = new ScalableLabel();
			this._edtbxWideToleranceTop = new NumericEditBox();
			this._lblWideToleranceBottom = new ScalableLabel();
			this._edtbxWideToleranceBottom = new NumericEditBox();
			this._lblColorNameLibrary = new ScalableLabel();
			this._btnNext = new BtnMoveRight();
			this._btnPrevious = new BtnMoveLeft();
			this.SuspendLayout();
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
			this._btnSave.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this._btnSave.AlraLioFontSize = EFontSize.eXLarge;
			this._btnSave.AlraLioFontStyle = EFontStyle.eBold;
			this._btnSave.AlraLioFontType = EFontType.eNormal;
			this._btnSave.Click += OnSaveClicked;
			// 
			// _btnCancel
			// 
			resources.ApplyResources(this._btnCancel, "_btnCancel");
			this._btnCancel.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
			this._btnCancel.ForeColor = System.Drawing.Color.White;
			this._btnCancel.Icon = null;
			this._btnCancel.IconLocation = new System.Drawing.Point(0, 0);
			this._btnCancel.IconSize = new System.Drawing.Size(0, 0);
			this._btnCancel.InActive = false;
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Selected = false;
			this._btnCancel.TextVerticalCentered = true;
			this._btnCancel.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this._btnCancel.AlraLioFontSize = EFontSize.eXLarge;
			this._btnCancel.AlraLioFontStyle = EFontStyle.eBold;
			this._btnCancel.AlraLioFontType = EFontType.eNormal;
			this._btnCancel.Click += OnCancelClicked;
			// 
			// _pnlPressInkWells
			// 
			resources.ApplyResources(this._pnlPressInkWells, "_pnlPressInkWells");
			this._pnlPressInkWells.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
			this._pnlPressInkWells.BackGroundImageSelected = null;
			this._pnlPressInkWells.BackGroundImageUnSelected = null;
			this._pnlPressInkWells.Name = "_pnlPressInkWells";
			this._pnlPressInkWells.Selected = false;
			this._pnlPressInkWells.InkWellClicked += InkWellClickedFired;
			// 
			// _inkwellsDivider
			// 
			resources.ApplyResources(this._inkwellsDivider, "_inkwellsDivider");
			this._inkwellsDivider.BackColor = System.Drawing.Color.White;
			this._inkwellsDivider.BackGroundImageSelected = null;
			this._inkwellsDivider.BackGroundImageUnSelected = null;
			this._inkwellsDivider.Name = "_inkwellsDivider";
			this._inkwellsDivider.Selected = false;
			// 
			// _lblPatchType
			// 
			resources.ApplyResources(this._lblPatchType, "_lblPatchType");
			this._lblPatchType.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
			this._lblPatchType.BorderColor = System.Drawing.Color.Red;
			this._lblPatchType.CausesValidation = false;
			this._lblPatchType.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
			this._lblPatchType.Name = "_lblPatchType";
			this._lblPatchType.PaintBorder = false;
			this._lblPatchType.AlraLioFontSize = EFontSize.eXXLarge;
			this._lblPatchType.AlraLioFontType = EFontType.eNormal;
			// 
			// _targetSelection
			// 
			resources.ApplyResources(this._targetSelection, "_targetSelection");
			this._targetSelection.BackColor = System.Drawing.Color.FromArgb(205, 205, 205);
			this._targetSelection.BackGroundImageSelected = null;
			this._targetSelection.BackGroundImageUnSelected = null;
			this._targetSelection.ForeColor = System.Drawing.Color.FromArgb(205, 205, 205);
			this._targetSelection.IsASmallColorBar = false;
			this._targetSelection.Name = "_targetSelection";
			this._targetSelection.Selected = false;
			this._targetSelection.eElementSelected += ElementSelectedHandler;
			// 
			// _pnlTarTolData
			// 
			resources.ApplyResources(this._pnlTarTolData, "_pnlTarTolData");
			this._pnlTarTolData.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
			this._pnlTarTolData.BackGroundImageSelected = null;
			this._pnlTarTolData.BackGroundImageUnSelected = null;
			this._pnlTarTolData.Name = "_pnlTarTolData";
			this._pnlTarTolData.Selected = false;
			// 
			// _lblWideToleranceTop
			// 
			resources.ApplyResources(this._lblWideToleranceTop, "_lblWideToleranceTop");
			this._lblWideToleranceTop.BackColor = System.Drawing.Color.White;
			this._lblWideToleranceTop.BorderColor = System.Drawing.Color.Red;
			this._lblWideToleranceTop.CausesValidation = false;
			this._lblWideToleranceTop.Name = "_lblWideToleranceTop";
			this._lblWideToleranceTop.PaintBorder = false;
			this._lblWideToleranceTop.AlraLioFontSize = EFontSize.eLarge;
			this._lblWideToleranceTop.AlraLioFontStyle = EFontStyle.eBold;
			this._lblWideToleranceTop.AlraLioFontType = EFontType.eNormal;
			// 
			// _edtbxWideToleranceTop
			// 
			resources.ApplyResources(this._edtbxWideToleranceTop, "_edtbxWideToleranceTop");
			this._edtbxWideToleranceTop.BackColor = System.Drawing.Color.White;
			this._edtbxWideToleranceTop.DisplayValueAsInteger = false;
			this._edtbxWideToleranceTop.Name = "_edtbxWideToleranceTop";
			this._edtbxWideToleranceTop.RoundCorners = 10;
			this._edtbxWideToleranceTop.Suffix = null;
			// 
			// _lblWideToleranceBottom
			// 
			resources.ApplyResources(this._lblWideToleranceBottom, "_lblWideToleranceBottom");
			this._lblWideToleranceBottom.BackColor = System.Drawing.Color.White;
			this._lblWideToleranceBottom.BorderColor = System.Drawing.Color.Red;
			this._lblWideToleranceBottom.CausesValidation = false;
			this._lblWideToleranceBottom.Name = "_lblWideToleranceBottom";
			this._lblWideToleranceBottom.PaintBorder = false;
			this._lblWideToleranceBottom.AlraLioFontSize = EFontSize.eLarge;
			this._lblWideToleranceBottom.AlraLioFontStyle = EFontStyle.eBold;
			this._lblWideToleranceBottom.AlraLioFontType = EFontType.eNormal;
			// 
			// _edtbxWideToleranceBottom
			// 
			resources.ApplyResources(this._edtbxWideToleranceBottom, "_edtbxWideToleranceBottom");
			this._edtbxWideToleranceBottom.BackColor = System.Drawing.Color.White;
			this._edtbxWideToleranceBottom.DisplayValueAsInteger = false;
			this._edtbxWideToleranceBottom.Name = "_edtbxWideToleranceBottom";
			this._edtbxWideToleranceBottom.RoundCorners = 10;
			this._edtbxWideToleranceBottom.Suffix = null;
			// 
			// _lblColorNameLibrary
			// 
			resources.ApplyResources(this._lblColorNameLibrary, "_lblColorNameLibrary");
			this._lblColorNameLibrary.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
			this._lblColorNameLibrary.BorderColor = System.Drawing.Color.Red;
			this._lblColorNameLibrary.CausesValidation = false;
			this._lblColorNameLibrary.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
			this._lblColorNameLibrary.Name = "_lblColorNameLibrary";
			this._lblColorNameLibrary.PaintBorder = false;
			this._lblColorNameLibrary.AlraLioFontSize = EFontSize.eXXLarge;
			this._lblColorNameLibrary.AlraLioFontType = EFontType.eNormal;
			// 
			// _btnNext
			// 
			resources.ApplyResources(this._btnNext, "_btnNext");
			this._btnNext.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
			this._btnNext.Icon = null;
			this._btnNext.IconLocation = new System.Drawing.Point(0, 0);
			this._btnNext.IconSize = new System.Drawing.Size(0, 0);
			this._btnNext.InActive = false;
			this._btnNext.Name = "_btnNext";
			this._btnNext.Selected = false;
			this._btnNext.TextVerticalCentered = true;
			this._btnNext.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this._btnNext.AlraLioFontSize = EFontSize.eSmall;
			this._btnNext.AlraLioFontStyle = EFontStyle.eRegular;
			this._btnNext.AlraLioFontType = EFontType.eNormal;
			this._btnNext.Click += NextButtonClicked;
			// 
			// _btnPrevious
			// 
			resources.ApplyResources(this._btnPrevious, "_btnPrevious");
			this._btnPrevious.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
			this._btnPrevious.Icon = null;
			this._btnPrevious.IconLocation = new System.Drawing.Point(0, 0);
			this._btnPrevious.IconSize = new System.Drawing.Size(0, 0);
			this._btnPrevious.InActive = false;
			this._btnPrevious.Name = "_btnPrevious";
			this._btnPrevious.Selected = false;
			this._btnPrevious.TextVerticalCentered = true;
			this._btnPrevious.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this._btnPrevious.AlraLioFontSize = EFontSize.eSmall;
			this._btnPrevious.AlraLioFontStyle = EFontStyle.eRegular;
			this._btnPrevious.AlraLioFontType = EFontType.eNormal;
			this._btnPrevious.Click += PreviousButtonClicked;
			// 
			// FrmTargetsTolerances
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.CenterPanelVisible = true;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._lblColorNameLibrary);
			this.Controls.Add(this._lblWideToleranceBottom);
			this.Controls.Add(this._edtbxWideToleranceBottom);
			this.Controls.Add(this._lblWideToleranceTop);
			this.Controls.Add(this._edtbxWideToleranceTop);
			this.Controls.Add(this._btnNext);
			this.Controls.Add(this._btnPrevious);
			this.Controls.Add(this._pnlTarTolData);
			this.Controls.Add(this._lblPatchType);
			this.Controls.Add(this._targetSelection);
			this.Controls.Add(this._inkwellsDivider);
			this.Controls.Add(this._pnlPressInkWells);
			this.Controls.Add(this._btnSave);
			this.Controls.Add(this._btnCancel);
			this.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
			this.Name = "FrmTargetsTolerances";
			this.Load += OnTarTolFormLoaded;
			this.Controls.SetChildIndex(this._btnCancel, 0);
			this.Controls.SetChildIndex(this._btnSave, 0);
			this.Controls.SetChildIndex(this._pnlPressInkWells, 0);
			this.Controls.SetChildIndex(this._inkwellsDivider, 0);
			this.Controls.SetChildIndex(this._targetSelection, 0);
			this.Controls.SetChildIndex(this._lblPatchType, 0);
			this.Controls.SetChildIndex(this._pnlTarTolData, 0);
			this.Controls.SetChildIndex(this._btnPrevious, 0);
			this.Controls.SetChildIndex(this._btnNext, 0);
			this.Controls.SetChildIndex(this._edtbxWideToleranceTop, 0);
			this.Controls.SetChildIndex(this._lblWideToleranceTop, 0);
			this.Controls.SetChildIndex(this._edtbxWideToleranceBottom, 0);
			this.Controls.SetChildIndex(this._lblWideToleranceBottom, 0);
			this.Controls.SetChildIndex(this._lblColorNameLibrary, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
