/*
 * Shows a scanned sheet's measured and expected colour-bar series side by side in a dialog, each
 * as a detailed bar and a zoomed-out global bar, with per-patch value readouts. Each bar is driven
 * by its own OneStepSelectorBusinessLogic, built when LoadColorBarExpected and
 * LoadColorBarMeasured run. Most later calls dereference those selectors, so both loads must come
 * first. User clicks on buttons and bars are turned into the public events for a subscriber to
 * handle, and most view setters pass their work as a delegate to
 * SynchronizedInvokeHelper.ExecuteOnCreateThread. A single _densityVisible flag, set by the Show*
 * helpers, decides whether the density setters write anything.
 */
using System;
using System.ComponentModel;

namespace ATSII.View.SheetInformation
{
    using ATSII.MeasurementDiagnosticView;
    using ColorRegionViewer;
    using AlraLio.Localization;
    using AlraLio.Utility;
    using System.Windows.Forms;

    using ATSIICore.Help;
    using AlraLio.Help.UI;

    using AlraLio.UI.Scalable.Control.ColorRegion;
    using ColorRegionViewer.ShiftToExpected;

    /// <summary>
    /// Summary description for FrmScanMeasurementView.
    /// </summary>
    public class FrmScanMeasurementView : AlraLio.UI.TigerStudio.FrmTemplate, IMeasurementDiagnosticViewView, IColorRegionViewerView, IShiftToExpectedView
    {
        #region Events
        /// <summary>
        /// Raised only through NotifyOfClose, which the Cancel handler calls just before closing
        /// the form.
        /// </summary>
        public event Action CloseViewEvent;
        /// <summary>
        /// Raised only through RequestClose; raising it does not close the form here.
        /// </summary>
        public event Action CloseRequestEvent;

        /// <summary>
        /// Raised by the left arrow button; the form does not shift the bars itself when it fires.
        /// </summary>
        public event Action ShiftLeftEvent;
        public event Action ShiftRightEvent;
        /// <summary>
        /// Raised by the next-dud button after the button's Selected state has been cleared.
        /// </summary>
        public event Action FindNextDudEvent;

        /// <summary>
        /// Carries the start index of the global selection, taken from whichever global selector
        /// the user clicked, or from the measured one after a reload.
        /// </summary>
        public event Action<int> GlobalRegionSelection;
        /// <summary>
        /// Carries _measuredBL's start selection after a click on the detailed measured bar or a
        /// set of SelectedMeasuredPatchIndex.
        /// </summary>
        public event Action<int> MeasuredPatchSelectionEvent;
        /// <summary>
        /// Carries _expectedBL's start selection, and ExpectedSelectionChanged is always raised
        /// right after it.
        /// </summary>
        public event Action<int> ExpectedPatchSelectionEvent;
        public event Action ShiftToExpectedRequest;
        public event Action SaveRequest;
        /// <summary>
        /// Raised with no argument after ExpectedPatchSelectionEvent, on both user clicks and
        /// programmatic selection of an expected patch.
        /// </summary>
        public event Action ExpectedSelectionChanged;
        #endregion

        #region Variable declaration

        /// <summary>
        /// interface object that draws measurements using an IMeasurementDrawingCanvas control.
        /// </summary>
        readonly ColorRegionSeriesPainter _cbrRegionPainter;

        /// <summary>
        /// Selector for the detailed measured bar, built with the patch count and 1. It stays null
        /// until LoadColorBarMeasured runs.
        /// </summary>
        AlraLio.UI.SeriesHolder.OneStepSelectorBusinessLogic _measuredBL;
        /// <summary>
        /// Selector for the zoomed-out measured bar. LoadColorBarMeasured checks it for null to
        /// tell a first load from a reload.
        /// </summary>
        AlraLio.UI.SeriesHolder.OneStepSelectorBusinessLogic _measuredGlobalBL;
        /// <summary>
        /// Selector for the zoomed-out expected bar. SetGlobalBarSelection writes it together with
        /// _measuredGlobalBL, so both must exist.
        /// </summary>
        AlraLio.UI.SeriesHolder.OneStepSelectorBusinessLogic _expectedGlobalBL;
        /// <summary>
        /// Selector for the detailed expected bar, built fresh on each LoadColorBarExpected.
        /// </summary>
        AlraLio.UI.SeriesHolder.OneStepSelectorBusinessLogic _expectedBL;
        /// <summary>
        /// One flag shared by the expected and measured readouts. Whichever Show* helper ran last
        /// sets it for both sides, and SetExpectedDensities and SetMeasuredDensities do nothing
        /// while it is false.
        /// </summary>
        bool _densityVisible;

        /// <summary>
        /// Function Required Designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private AlraLio.UI.Scalable.Control.ScalablePanel _pnlDetail;
        private AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted _btnSave;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction _btnCancel;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction _btnNextDud;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction _btnShiftToExpected;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblExpected;
        /// <summary>
        /// Zoomed-out measured bar; its clicks go to OnMeasuredGlobalSelected.
        /// </summary>
        private ColorRegionZoomedOutSeriesUserControl _cbrGlobalMeasured;
        private ColorRegionZoomedOutSeriesUserControl _cbrGlobalExpected;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblMeasured;
        private ATSII.View.JobSetup.BtnMoveLeft _btnMoveLeft1;
        private ATSII.View.JobSetup.BtnMoveRight _btnMoveRight;
        /// <summary>
        /// Detailed measured bar; its clicks go to OnMeasuredRegionSelected, and
        /// FirstVisibleDetailedPatchViewed reads its first visible index.
        /// </summary>
        private AlraLio.UI.Scalable.Control.ColorRegion.ColorRegionSeriesHolderUserControl _cbrRegionMeasured;
        private AlraLio.UI.Scalable.Control.ColorRegion.ColorRegionSeriesHolderUserControl _cbrRegionExpected;
        private AlraLio.UI.Scalable.Control.ScalablePanel _pnlExpected;
        private AlraLio.UI.Scalable.Control.ScalablePanel _pnlMeasured;
        private AlraLio.UI.TigerStudio.ZebraPanelSmall _pnlExpectedHeader;
        private AlraLio.UI.TigerStudio.ZebraPanelSmall _pnlExpectedValues;
        private AlraLio.UI.Scalable.Control.ScalablePanel _pnWhiteExpected;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblExpectedTitle3;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblExpectedTitle2;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblExpectedTitle1;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblExpectedTitle;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblExpectedPatchNumber;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblExpectedTitle4;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblExpectedTitle5;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblExpectedValue1;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblExpectedValue2;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblExpectedValue3;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblExpectedValue5;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblExpectedValue4;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblMeasuredValue4;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblMeasuredValue5;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblMeasuredValue3;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblMeasuredValue2;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblMeasuredValue1;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblMeasuredTitle5;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblMeasuredTitle4;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblMeasuredPatchNumber;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblMeasuredTitle;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblMeasuredTitle3;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblMeasuredTitle2;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblMeasuredTitle1;
        private AlraLio.UI.TigerStudio.ZebraPanelSmall _pnlMeasuredHeader;
        private AlraLio.UI.TigerStudio.ZebraPanelSmall _pnlMeasuredValues;
        /// <summary>
        /// Hidden by the constructor and shown only by ShowDensityWarningMessage; nothing here
        /// hides it again.
        /// </summary>
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblWarning;
        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Builds the designer controls first, because every later step here touches controls or
        /// base-form properties that must already exist.
        /// </summary>
        public FrmScanMeasurementView()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Turns off a base-form panel; the detail panel and bars in this form are laid out
            // without it.
            CenterPanelVisible = false;

            HelpVisible = true;
            // Binds the help page name to this form's type, so the help button opens this screen's
            // page.
            AlraLio.Help.UI.HelpEvent helpEvent = ATSIICore.Help.HelpHelper.CreateHelpEvent(GetType(), this, "PT_ScreenHelp_ScannedSheet.htm");
            // The base form calls HelpAction when help is requested; subscribing here makes that
            // call open the dialog.
            HelpAction += new Action(helpEvent.DisplayHelpDialog);
            
            // no info page
            InfoVisible = false;

            // no close button - forces user to use the OK or cancel buttons
            CloseVisible = false;
            
            // The warning stays hidden until a subscriber calls ShowDensityWarningMessage.
            _lblWarning.Visible = false;
            // One painter shared by the detailed measured bar and both global bars. The detailed
            // expected bar gets a new painter on each load instead.
            _cbrRegionPainter = new ColorRegionSeriesPainter();
            // Runs last, so any resizing applies to the controls and base-form settings made
            // above.
            AdjustFormToUsersResolution();
        }

        #endregion

        #region IScanMeasurementForm implementation

        /// <summary>
        /// Setting true shows the V/C/M/Y headers on the expected side; setting false switches it
        /// to L*a*b*C*h*. Either way the shared _densityVisible flag changes for both sides.
        /// </summary>
        public bool ExpectedDensityPanelVisible
        {
            // ReSharper disable MemberCanBePrivate.Global
            set
            // ReSharper restore MemberCanBePrivate.Global
            {
                // The choice between the two layouts is made inside the delegate, so the header
                // labels and the flag change together.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                                                                         {
                                                                             if (value)
                                                                             {
                                                                                 ShowExpectedDensity();
                                                                             }
                                                                             else
                                                                             {
                                                                                 ShowExpectedLabCh();
                                                                             }
                                                                         });
            }
        }

        /// <summary>
        /// Same as the expected setter but for the measured headers. It still rewrites the single
        /// _densityVisible flag, so the later of the two setters wins.
        /// </summary>
        public bool MeasuredDensityPanelVisible
        {
            // ReSharper disable MemberCanBePrivate.Global
            set
            // ReSharper restore MemberCanBePrivate.Global
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                                                                         {
                                                                             if (value)
                                                                             {
                                                                                 ShowMeasuredDensity();
                                                                             }
                                                                             else
                                                                             {
                                                                                 ShowMeasuredLabCh();
                                                                             }
                                                                         });
            }
        }

        /// <summary>
        /// Inverse of ExpectedDensityPanelVisible: true shows the L*a*b*C*h* headers, false shows
        /// the density headers.
        /// </summary>
        public bool ExpectedLABCHPanelVisible
        {
            // ReSharper disable MemberCanBePrivate.Global
            set
            // ReSharper restore MemberCanBePrivate.Global
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                                                                         {
                                                                             if (value)
                                                                             {
                                                                                 ShowExpectedLabCh();
                                                                             }
                                                                             else
                                                                             {
                                                                                 ShowExpectedDensity();
                                                                             }
                                                                         });
            }
        }

        /// <summary>
        /// Inverse of MeasuredDensityPanelVisible for the measured header labels.
        /// </summary>
        public bool MeasuredLABCHPanelVisible
        {
            // ReSharper disable MemberCanBePrivate.Global
            set
            // ReSharper restore MemberCanBePrivate.Global
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                                                                         {
                                                                             if (value)
                                                                             {
                                                                                 ShowMeasuredLabCh();
                                                                             }
                                                                             else
                                                                             {
                                                                                 ShowMeasuredDensity();
                                                                             }
                                                                         });
            }
        }

        /// <summary>
        /// Returns the form itself, since it implements IShiftToExpectedView directly; callers get
        /// the same instance and the same events.
        /// </summary>
        public IShiftToExpectedView ShiftToExpectedView
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Only shows the warning label; its text comes from the designer resources.
        /// </summary>
        public void ShowDensityWarningMessage()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                _lblWarning.Visible = true;
            });
        }

        /// <summary>
        /// Write-only. The number fills the placeholder of the localized "ScannedSheetTitle" format
        /// string, and the result becomes the window title.
        /// </summary>
        public int SheetNumber 
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(
                    this, 
                    delegate
                    {
                        // The localized string is fetched on every set, so the title follows the
                        // current resource bundle.
                        string strTitle = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("ScannedSheetTitle");
                        TitleText = string.Format(strTitle, value);
                    });
            }
        }
        #endregion

        #region IMeasurementDiagnosticView Members

        /// <summary>
        /// Explicit interface member that returns this form, so the colour-region viewer and the
        /// diagnostic view are one object.
        /// </summary>
        IColorRegionViewerView IMeasurementDiagnosticViewView.ColorRegionViewer
        {
            get { return this; }
        }


        /// <summary>
        /// Replaces the measured bar's heading with the localized "Simulated" text. Nothing here
        /// restores the original heading.
        /// </summary>
        public void SetMeasuredBarLabelTextToSimulated()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                                                                     {
                                                                         _lblMeasuredTitle.Text = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Simulated");
                                                                     });
        }

        /// <summary>
        /// Builds the expected selectors and loads the expected data into both expected bars. The
        /// patch count comes from the list's GetArrayList().Count, so the detailed and global
        /// selectors always agree on size.
        /// </summary>
        public void LoadColorBarExpected(ColorRegionWeightedObjectArrayList weightedObjectArrayListList, bool bAllowSelection)
        {

            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {

                    // The detailed selector is rebuilt on every load, so any earlier expected
                    // patch selection is dropped.
                    _expectedBL = new AlraLio.UI.SeriesHolder.OneStepSelectorBusinessLogic(weightedObjectArrayListList.GetArrayList().Count, 1);
                    // Gets a fresh painter rather than the shared _cbrRegionPainter, and passes
                    // bAllowSelection through, whereas the measured detail bar always passes true.
                    _cbrRegionExpected.LoadColorBar(weightedObjectArrayListList, new ColorRegionSeriesPainter(), _expectedBL, bAllowSelection);
                    // The global selector gets NumberItemInDetailedView (15) as its second
                    // argument, instead of the 1 given to the detailed selectors.
                    _expectedGlobalBL = new AlraLio.UI.SeriesHolder.OneStepSelectorBusinessLogic(weightedObjectArrayListList.GetArrayList().Count, NumberItemInDetailedView);
                    _cbrGlobalExpected.LoadColorBar(weightedObjectArrayListList, _cbrRegionPainter, _expectedGlobalBL);
                } );
        }

        /// <summary>
        /// Loads measured data into both measured bars. On a reload it restores the previous global
        /// selection range and announces it again.
        /// </summary>
        public void LoadColorBarMeasured(ColorRegionWeightedObjectArrayList weightedObjectArrayListList)
        {

            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                _measuredBL = new AlraLio.UI.SeriesHolder.OneStepSelectorBusinessLogic(weightedObjectArrayListList.GetArrayList().Count, 1);
                // Selection is always allowed on the measured detailed bar.
                _cbrRegionMeasured.LoadColorBar(weightedObjectArrayListList, _cbrRegionPainter, _measuredBL, true);

                bool previousSelectionChosen = false;
                int previousStartSelection = 0, previousEndSelection = 0;
                // A null global selector means this is the first load, so there is nothing to
                // restore and no global event is raised.
                if (_measuredGlobalBL != null)
                {
                    previousSelectionChosen = true;
                    // Start and end are read before the selector is replaced on the next step;
                    // afterwards the old values are gone.
                    previousStartSelection = _measuredGlobalBL.GetStartSelection();
                    previousEndSelection = _measuredGlobalBL.GetEndSelection();
                }
                _measuredGlobalBL = new AlraLio.UI.SeriesHolder.OneStepSelectorBusinessLogic(weightedObjectArrayListList.GetArrayList().Count, NumberItemInDetailedView);
                _cbrGlobalMeasured.LoadColorBar(weightedObjectArrayListList, _cbrRegionPainter, _measuredGlobalBL);
                if (previousSelectionChosen)
                {
                    // Reapplies the old range to both global bars, so _expectedGlobalBL must
                    // already exist. For example, with a saved start of 30 both global bars
                    // reselect from 30 and GlobalRegionSelection(30) follows.
                    SetGlobalBarSelection(previousStartSelection, previousEndSelection);
                    FireGlobalRegionSelectionFromMeasured();
                }
            });

        }

        /// <summary>
        /// Fixed at 15. It is the second constructor argument given to both global selectors, while
        /// detailed selectors get 1.
        /// </summary>
        public int NumberItemInDetailedView
        {
            get
            {
                return 15;
            }
        }

        /// <summary>
        /// True only when both detailed bars can shift; if either one is at its limit, neither is
        /// allowed to move.
        /// </summary>
        public bool CanShiftLeft
        {
            get
            {
                return _cbrRegionMeasured.CanShiftLeft() && _cbrRegionExpected.CanShiftLeft();
            }
        }

        /// <summary>
        /// Same rule as CanShiftLeft, for the right direction.
        /// </summary>
        public bool CanShiftRight
        {
            get
            {
                return _cbrRegionMeasured.CanShiftRight() && _cbrRegionExpected.CanShiftRight();
            }
        }

        /// <summary>
        /// Enables or disables the left arrow button only. CanShiftLeft is not consulted here, so
        /// the caller must keep the two in step.
        /// </summary>
        public bool ShiftLeftEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                                                                         {
                                                                             _btnMoveLeft1.Enabled = value;
                                                                         });
            }
        }

        public bool ShiftRightEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                                                                         {
                                                                             _btnMoveRight.Enabled = value;
                                                                         });
            }
        }

        public bool FindNextDudEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _btnNextDud.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Shifts both detailed bars by one call each so they stay aligned. It neither checks
        /// CanShiftLeft nor goes through ExecuteOnCreateThread.
        /// </summary>
        public void ShiftLeft()
        {
            _cbrRegionMeasured.ShiftLeft();
            _cbrRegionExpected.ShiftLeft();
        }

        /// <summary>
        /// Mirror of ShiftLeft. The measured bar moves first, then the expected bar.
        /// </summary>
        public void ShiftRight()
        {
            _cbrRegionMeasured.ShiftRight();
            _cbrRegionExpected.ShiftRight();
        }

        /// <summary>
        /// Scrolls both detailed bars to the index and selects that patch on both. Through the
        /// property setters, this raises MeasuredPatchSelectionEvent, ExpectedPatchSelectionEvent
        /// and ExpectedSelectionChanged.
        /// </summary>
        public void SetColorBarVisibleIndex(int iItemIndex)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    // Layout is suspended so the property changes below are laid out once, at
                    // ResumeLayout.
                    SuspendLayout();
                    FirstVisibleDetailedPatchViewed = iItemIndex;
                    // Expected is selected before measured, so the expected events reach
                    // subscribers first.
                    SelectedExpectedPatchIndex = iItemIndex;
                    SelectedMeasuredPatchIndex = iItemIndex;
                    _cbrRegionExpected.Refresh();
                    // After the refresh, each detailed selector is given the same index again.
                    _expectedBL.Select(iItemIndex);
                    _cbrRegionMeasured.Refresh();
                    _measuredBL.Select(iItemIndex);
                    ResumeLayout();
                });
        }

        /// <summary>
        /// Applies one range to both global selectors and refreshes each bar. The indices are
        /// passed unchecked to Select.
        /// </summary>
        public void SetGlobalBarSelection(int iSelectionBeginIndex, int iSelectionEndIndex)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                // Both global selectors must already exist, so both Load methods must have run.
                _expectedGlobalBL.Select(iSelectionBeginIndex, iSelectionEndIndex);
                _cbrGlobalExpected.Refresh();
                _measuredGlobalBL.Select(iSelectionBeginIndex, iSelectionEndIndex);
                _cbrGlobalMeasured.Refresh();

            });
        }
        #endregion

        /// <summary>
        /// Raises CloseViewEvent only when someone has subscribed; the form itself is closed by the
        /// caller.
        /// </summary>
        public void NotifyOfClose()
        {
            if (CloseViewEvent != null)
            {
                CloseViewEvent();
            }
        }

        #region IMeasurementDiagnostic members

        /// <summary>
        /// Write-only. The localized "PatchNumber" format receives the value, and the result
        /// becomes the expected patch heading.
        /// </summary>
        public int ExpectedPatchNumber
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    string strTitle = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("PatchNumber");
                    _lblExpectedPatchNumber.Text = string.Format(strTitle, value);
                });
                              
            }
        }

        /// <summary>
        /// Writes density values into the first four expected value labels and clears the fifth,
        /// which density mode leaves unused. It returns without writing if _densityVisible is
        /// false.
        /// </summary>
        public void SetExpectedDensities(double v, double c, double m, double y)
        {
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
			{
				// This flag is shared with the measured side, so a later ShowMeasuredLabCh also
				// blocks these expected writes.
				if (!_densityVisible)
				{
					return;
				}
				// "F" is fixed-point with the culture's default decimal count; with two decimals,
				// 1.456 shows as "1.46".
				_lblExpectedValue1.Text = v.ToString("F");
				_lblExpectedValue2.Text = c.ToString("F");
				_lblExpectedValue3.Text = m.ToString("F");
				_lblExpectedValue4.Text = y.ToString("F");
				_lblExpectedValue5.Text = "";
			});
        }

        /// <summary>
        /// Measured counterpart of SetExpectedDensities, with the same shared _densityVisible check
        /// and the same blanked fifth label.
        /// </summary>
        public void SetMeasuredDensities(double v, double c, double m, double y)
        {
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
			{
    			if (!_densityVisible)
    			{
    				return;
    			}
			    _lblMeasuredValue1.Text = v.ToString("F");
			    _lblMeasuredValue2.Text = c.ToString("F");
			    _lblMeasuredValue3.Text = m.ToString("F");
			    _lblMeasuredValue4.Text = y.ToString("F");
			    _lblMeasuredValue5.Text = "";
			});
        }

        /// <summary>
        /// Measured counterpart of ExpectedPatchNumber, with the same localized "PatchNumber"
        /// format.
        /// </summary>
        public int MeasuredPatchNumber
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                                                                         {
                                                                             string strTitle = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("PatchNumber");
                                                                             _lblMeasuredPatchNumber.Text = string.Format(strTitle, value);
                                                                         });

            }
        }

        /// <summary>
        /// The L*a*b*C*h* setters write the same labels as the density setters but never check
        /// _densityVisible. Value 1 is L*.
        /// </summary>
        public double ExpectedLval
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                                                                         {
                                                                             _lblExpectedValue1.Text = value.ToString("F");
                                                                         });
            }
        }

        public double Expectedaval
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                                                                         {
                                                                             _lblExpectedValue2.Text = value.ToString("F");
                                                                         });
            }
        }

        public double Expectedbval
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _lblExpectedValue3.Text = value.ToString("F");
                });
            }
        }

        public double ExpectedCval
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _lblExpectedValue4.Text = value.ToString("F");
                });
            }
        }

        /// <summary>
        /// Writes the fifth expected label, which ShowExpectedDensity hides and
        /// SetExpectedDensities blanks.
        /// </summary>
        public double ExpectedHval
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _lblExpectedValue5.Text = value.ToString("F");
                });
            }
        }

        /// <summary>
        /// Measured L* readout, shown in value label 1. Like the other L*a*b*C*h* setters, it
        /// ignores _densityVisible.
        /// </summary>
        public double MeasuredLval
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _lblMeasuredValue1.Text = value.ToString("F");
                });
            }
        }

        public double Measuredaval
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _lblMeasuredValue2.Text = value.ToString("F");
                });
            }
        }

        public double Measuredbval
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _lblMeasuredValue3.Text = value.ToString("F");
                });
            }
        }

        public double MeasuredCval
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _lblMeasuredValue4.Text = value.ToString("F");
                });
            }
        }

        /// <summary>
        /// Fifth measured value; its header is hidden in density mode.
        /// </summary>
        public double MeasuredHval
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _lblMeasuredValue5.Text = value.ToString("F");
                });
            }
        }

        /// <summary>
        /// Hidden from the designer's property grid. The getter reads the measured detailed bar
        /// only, so the expected bar is assumed to be showing the same first index.
        /// </summary>
        [Browsable(false)]
        public int FirstVisibleDetailedPatchViewed
        {
            // ReSharper disable MemberCanBePrivate.Global
            get
            // ReSharper restore MemberCanBePrivate.Global
            {
                return _cbrRegionMeasured.FirstVisibleIndex();
            }
            // ReSharper disable MemberCanBePrivate.Global
            set
            // ReSharper restore MemberCanBePrivate.Global
            {
                // Applied to both detailed bars before the whole form is refreshed.
                _cbrRegionMeasured.ShowSelection(value);
                _cbrRegionExpected.ShowSelection(value);
                Refresh();
            }
        }

        /// <summary>
        /// The getter returns _measuredBL's start selection. The setter selects the patch and
        /// raises MeasuredPatchSelectionEvent, just like a user click.
        /// </summary>
        [Browsable(false)]
        public int SelectedMeasuredPatchIndex
        {
            get
            {
                return _measuredBL.GetStartSelection();
            }
            set
            {
                _measuredBL.Select(value);
                OnMeasuredRegionSelected();
            }
        }

        /// <summary>
        /// The setter selects the patch and raises both expected events. It needs _expectedBL from
        /// LoadColorBarExpected.
        /// </summary>
        [Browsable(false)]
        public int SelectedExpectedPatchIndex
        {
            get
            {
                return _expectedBL.GetStartSelection();
            }
            set
            {
                _expectedBL.Select(value);
                OnExpectedRegionSelected();
            }
        }

        /// <summary>
        /// Sets Enabled directly, without ExecuteOnCreateThread, unlike most setters here.
        /// </summary>
        public bool ShiftToExpectedEnabled
        {
            // ReSharper disable MemberCanBePrivate.Global
            set
            // ReSharper restore MemberCanBePrivate.Global
            {
                _btnShiftToExpected.Enabled = value;
            }
        }

        /// <summary>
        /// Like ShiftToExpectedEnabled, this writes the button directly.
        /// </summary>
        public bool SaveEnabled
        {
            // ReSharper disable MemberCanBePrivate.Global
            set
            // ReSharper restore MemberCanBePrivate.Global
            {
                _btnSave.Enabled = value;
            }
        }

        /// <summary>
        /// Only signals subscribers; whoever handles CloseRequestEvent decides whether the form
        /// closes.
        /// </summary>
        public void RequestClose()
        {
            if (CloseRequestEvent != null)
            {
                CloseRequestEvent();
            }
        }
        #endregion

        /// <summary>
        /// The shift and save buttons are always shown or hidden together.
        /// </summary>
        public void SetShiftToExpectedVisible(bool visible)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                _btnShiftToExpected.Visible = visible;
                _btnSave.Visible = visible;
            });
        }

        #region Private methods

        /// <summary>
        /// Sets the expected headers to V, C, M and Y and hides the fifth header. Setting
        /// _densityVisible to true lets both density setters write again.
        /// </summary>
        private void ShowExpectedDensity()
        {
            _densityVisible = true;
            _lblExpectedTitle1.Text = "V";
            _lblExpectedTitle2.Text = "C";
            _lblExpectedTitle3.Text = "M";
            _lblExpectedTitle4.Text = "Y";
            _lblExpectedTitle5.Visible = false;
        }

        /// <summary>
        /// Measured counterpart of ShowExpectedDensity, and it also sets the shared flag to true.
        /// </summary>
        private void ShowMeasuredDensity()
        {
            _densityVisible = true;
            _lblMeasuredTitle1.Text = "V";
            _lblMeasuredTitle2.Text = "C";
            _lblMeasuredTitle3.Text = "M";
            _lblMeasuredTitle4.Text = "Y";
            _lblMeasuredTitle5.Visible = false;
        }

        /// <summary>
        /// Shows the five L*a*b*C*h* headers on the expected side. Setting the flag to false makes
        /// both SetExpectedDensities and SetMeasuredDensities skip their writes.
        /// </summary>
        private void ShowExpectedLabCh()
        {
            _densityVisible = false;
            _lblExpectedTitle1.Text = "L*";
            _lblExpectedTitle2.Text = "a*";
            _lblExpectedTitle3.Text = "b*";
            _lblExpectedTitle4.Text = "C*";
            _lblExpectedTitle5.Text = "h*";
            _lblExpectedTitle5.Visible = true;
        }

        /// <summary>
        /// Measured counterpart of ShowExpectedLabCh, and it also clears the shared flag for both
        /// sides.
        /// </summary>
        private void ShowMeasuredLabCh()
        {
            _densityVisible = false;
            _lblMeasuredTitle1.Text = "L*";
            _lblMeasuredTitle2.Text = "a*";
            _lblMeasuredTitle3.Text = "b*";
            _lblMeasuredTitle4.Text = "C*";
            _lblMeasuredTitle5.Text = "h*";
            _lblMeasuredTitle5.Visible = true;
        }

        #endregion

        #region Event methods
        /// <summary>
        /// Reports the measured global selector's start index. It is shared by the reload path in
        /// LoadColorBarMeasured and by clicks on the measured global bar.
        /// </summary>
        void FireGlobalRegionSelectionFromMeasured()
        {
            if (GlobalRegionSelection != null)
            {
                GlobalRegionSelection(_measuredGlobalBL.GetStartSelection());
            }
        }

        /// <summary>
        /// Subscribers are told through CloseViewEvent before Close runs, while the form is still
        /// open.
        /// </summary>
        void OnCancelClicked(object sender, EventArgs e)
        {
            NotifyOfClose();
            Close();
        }
        /// <summary>
        /// Raises SaveRequest, then clears the button's Selected state so it does not stay
        /// highlighted.
        /// </summary>
        void OnSaveClicked(object sender, EventArgs e)
        {
            //Save
            if (SaveRequest != null)
            {
                SaveRequest();
            }
            _btnSave.Selected = false;
        }
        /// <summary>
        /// Same pattern as save: raise ShiftToExpectedRequest, then clear the button's Selected
        /// state.
        /// </summary>
        void OnShiftToExpectedClicked(object sender, EventArgs e)
        {
            if (ShiftToExpectedRequest != null)
            {
                ShiftToExpectedRequest();
            }
            _btnShiftToExpected.Selected = false;
        }
        /// <summary>
        /// Here the Selected state is cleared before FindNextDudEvent is raised, the reverse of the
        /// save and shift handlers.
        /// </summary>
        void OnNextDudClicked(object sender, EventArgs e)
        {
            _btnNextDud.Selected = false;

            if (FindNextDudEvent != null)
            {
                FindNextDudEvent();
            }
        }

        /// <summary>
        /// Only raises ShiftRightEvent; the bars move only if a subscriber calls ShiftRight.
        /// </summary>
        void OnMoveRightClicked(object sender, EventArgs e)
        {
            if (ShiftRightEvent != null)
            {
                ShiftRightEvent();
            }

        }

        void OnMoveLeftClicked(object sender, EventArgs e)
        {
            if (ShiftLeftEvent != null)
            {
                ShiftLeftEvent();
            }
            
        }

        /// <summary>
        /// Wired to the measured detailed bar's eElementSelected event and also called by the
        /// SelectedMeasuredPatchIndex setter.
        /// </summary>
        void OnMeasuredRegionSelected()
        {
            if (MeasuredPatchSelectionEvent != null)
            {
                MeasuredPatchSelectionEvent(_measuredBL.GetStartSelection());
            }
        }

        /// <summary>
        /// Raises the index-carrying event first, then the argument-less ExpectedSelectionChanged.
        /// </summary>
        void OnExpectedRegionSelected()
        {
            if (ExpectedPatchSelectionEvent != null)
            {
                ExpectedPatchSelectionEvent(_expectedBL.GetStartSelection());
            }
            if (ExpectedSelectionChanged != null)
            {
                ExpectedSelectionChanged();
            }
        }

        /// <summary>
        /// A click on the measured global bar copies its range onto both global bars, then
        /// announces the start index.
        /// </summary>
        void OnMeasuredGlobalSelected()
        {
            SetGlobalBarSelection(_measuredGlobalBL.GetStartSelection(), _measuredGlobalBL.GetEndSelection());
            FireGlobalRegionSelectionFromMeasured();
        }

        /// <summary>
        /// Expected-side version of OnMeasuredGlobalSelected; it raises GlobalRegionSelection
        /// inline with the expected start index.
        /// </summary>
        void OnExpectedGlobalSelected()
        {
            SetGlobalBarSelection(_expectedGlobalBL.GetStartSelection(), _expectedGlobalBL.GetEndSelection());
            if (GlobalRegionSelection != null)
            {
                GlobalRegionSelection(_expectedGlobalBL.GetStartSelection());
            }
        }
        #endregion

        #region Code added by Windows Gui designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
            // Managed components are released only when disposing is true; the base class is
            // always called.
            if (disposing)
            {
                if (components != null)
					components.Dispose();
            }
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScanMeasurementView));
            _pnlDetail = new AlraLio.UI.Scalable.Control.ScalablePanel();
            _btnSave = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            _btnCancel = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            _btnNextDud = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            _btnShiftToExpected = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            _lblExpected = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblMeasured = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _cbrRegionMeasured = new AlraLio.UI.Scalable.Control.ColorRegion.ColorRegionSeriesHolderUserControl();
            _cbrRegionExpected = new AlraLio.UI.Scalable.Control.ColorRegion.ColorRegionSeriesHolderUserControl();
            _pnlExpected = new AlraLio.UI.Scalable.Control.ScalablePanel();
            _pnlMeasured = new AlraLio.UI.Scalable.Control.ScalablePanel();
            _pnlExpectedHeader = new AlraLio.UI.TigerStudio.ZebraPanelSmall();
            _pnlExpectedValues = new AlraLio.UI.TigerStudio.ZebraPanelSmall();
            _pnWhiteExpected = new AlraLio.UI.Scalable.Control.ScalablePanel();
            _lblExpectedTitle3 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblExpectedTitle2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblExpectedTitle1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblExpectedTitle = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblExpectedPatchNumber = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblExpectedTitle4 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblExpectedTitle5 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblExpectedValue1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblExpectedValue2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblExpectedValue3 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblExpectedValue5 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblExpectedValue4 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblMeasuredValue4 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblMeasuredValue5 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblMeasuredValue3 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblMeasuredValue2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblMeasuredValue1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblMeasuredTitle5 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblMeasuredTitle4 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblMeasuredPatchNumber = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblMeasuredTitle = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblMeasuredTitle3 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblMeasuredTitle2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _lblMeasuredTitle1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _pnlMeasuredHeader = new AlraLio.UI.TigerStudio.ZebraPanelSmall();
            _pnlMeasuredValues = new AlraLio.UI.TigerStudio.ZebraPanelSmall();
            _lblWarning = new AlraLio.UI.Scalable.Control.ScalableLabel();
            _cbrGlobalMeasured = new ColorRegionZoomedOutSeriesUserControl();
            _cbrGlobalExpected = new ColorRegionZoomedOutSeriesUserControl();
            _btnMoveRight = new ATSII.View.JobSetup.BtnMoveRight();
            _btnMoveLeft1 = new ATSII.View.JobSetup.BtnMoveLeft();
            this.SuspendLayout();
            //
            // _pnlDetail
            //
            resources.ApplyResources(this._pnlDetail, "_pnlDetail");
            this._pnlDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._pnlDetail.BackGroundImageSelected = null;
            this._pnlDetail.BackGroundImageUnSelected = null;
            this._pnlDetail.Name = "_pnlDetail";
            this._pnlDetail.Selected = false;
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
            this._btnSave.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizePrompt;
            this._btnSave.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._btnSave.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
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
            this._btnCancel.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizePrompt;
            this._btnCancel.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._btnCancel.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            this._btnCancel.Click += new System.EventHandler(this.OnCancelClicked);
            //
            // _btnNextDud
            //
            resources.ApplyResources(this._btnNextDud, "_btnNextDud");
            this._btnNextDud.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnNextDud.ForeColor = System.Drawing.Color.White;
            this._btnNextDud.Icon = null;
            this._btnNextDud.IconLocation = new System.Drawing.Point(0, 0);
            this._btnNextDud.IconSize = new System.Drawing.Size(0, 0);
            this._btnNextDud.InActive = false;
            this._btnNextDud.Name = "_btnNextDud";
            this._btnNextDud.Selected = false;
            this._btnNextDud.TextVerticalCentered = true;
            this._btnNextDud.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnNextDud.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizePrompt;
            this._btnNextDud.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._btnNextDud.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            this._btnNextDud.Click += new System.EventHandler(this.OnNextDudClicked);
            //
            // _btnShiftToExpected
            //
            resources.ApplyResources(this._btnShiftToExpected, "_btnShiftToExpected");
            this._btnShiftToExpected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnShiftToExpected.ForeColor = System.Drawing.Color.White;
            this._btnShiftToExpected.Icon = null;
            this._btnShiftToExpected.IconLocation = new System.Drawing.Point(0, 0);
            this._btnShiftToExpected.IconSize = new System.Drawing.Size(0, 0);
            this._btnShiftToExpected.InActive = false;
            this._btnShiftToExpected.Name = "_btnShiftToExpected";
            this._btnShiftToExpected.Selected = false;
            this._btnShiftToExpected.TextVerticalCentered = true;
            this._btnShiftToExpected.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnShiftToExpected.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizePrompt;
            this._btnShiftToExpected.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._btnShiftToExpected.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            this._btnShiftToExpected.Click += new System.EventHandler(this.OnShiftToExpectedClicked);
            //
            // _lblExpected
            //
            resources.ApplyResources(this._lblExpected, "_lblExpected");
            this._lblExpected.BackColor = System.Drawing.Color.White;
            this._lblExpected.BorderColor = System.Drawing.Color.Red;
            this._lblExpected.CausesValidation = false;
            this._lblExpected.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblExpected.Name = "_lblExpected";
            this._lblExpected.PaintBorder = false;
            this._lblExpected.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizePrompt;
            this._lblExpected.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblMeasured
            //
            resources.ApplyResources(this._lblMeasured, "_lblMeasured");
            this._lblMeasured.BackColor = System.Drawing.Color.White;
            this._lblMeasured.BorderColor = System.Drawing.Color.Red;
            this._lblMeasured.CausesValidation = false;
            this._lblMeasured.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblMeasured.Name = "_lblMeasured";
            this._lblMeasured.PaintBorder = false;
            this._lblMeasured.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizePrompt;
            this._lblMeasured.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _cbrRegionMeasured
            //
            resources.ApplyResources(this._cbrRegionMeasured, "_cbrRegionMeasured");
            this._cbrRegionMeasured.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this._cbrRegionMeasured.BackGroundImageSelected = null;
            this._cbrRegionMeasured.BackGroundImageUnSelected = null;
            this._cbrRegionMeasured.IsASmallColorBar = false;
            this._cbrRegionMeasured.Name = "_cbrRegionMeasured";
            this._cbrRegionMeasured.Selected = false;
            this._cbrRegionMeasured.eElementSelected += new AlraLio.UI.SeriesHolder.UI.SeriesHolderUserControl.ElementSelected(this.OnMeasuredRegionSelected);
            //
            // _cbrRegionExpected
            //
            resources.ApplyResources(this._cbrRegionExpected, "_cbrRegionExpected");
            this._cbrRegionExpected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this._cbrRegionExpected.BackGroundImageSelected = null;
            this._cbrRegionExpected.BackGroundImageUnSelected = null;
            this._cbrRegionExpected.IsASmallColorBar = false;
            this._cbrRegionExpected.Name = "_cbrRegionExpected";
            this._cbrRegionExpected.Selected = false;
            this._cbrRegionExpected.eElementSelected += new AlraLio.UI.SeriesHolder.UI.SeriesHolderUserControl.ElementSelected(this.OnExpectedRegionSelected);
            //
            // _pnlExpected
            //
            resources.ApplyResources(this._pnlExpected, "_pnlExpected");
            this._pnlExpected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._pnlExpected.BackGroundImageSelected = null;
            this._pnlExpected.BackGroundImageUnSelected = null;
            this._pnlExpected.Name = "_pnlExpected";
            this._pnlExpected.Selected = false;
            //
            // _pnlMeasured
            //
            resources.ApplyResources(this._pnlMeasured, "_pnlMeasured");
            this._pnlMeasured.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._pnlMeasured.BackGroundImageSelected = null;
            this._pnlMeasured.BackGroundImageUnSelected = null;
            this._pnlMeasured.Name = "_pnlMeasured";
            this._pnlMeasured.Selected = false;
            //
            // _pnlExpectedHeader
            //
            resources.ApplyResources(this._pnlExpectedHeader, "_pnlExpectedHeader");
            this._pnlExpectedHeader.BackColor = System.Drawing.Color.White;
            this._pnlExpectedHeader.BackGroundImageSelected = null;
            this._pnlExpectedHeader.BackGroundImageUnSelected = null;
            this._pnlExpectedHeader.Name = "_pnlExpectedHeader";
            this._pnlExpectedHeader.Selected = false;
            this._pnlExpectedHeader.StartOddColor = true;
            //
            // _pnlExpectedValues
            //
            resources.ApplyResources(this._pnlExpectedValues, "_pnlExpectedValues");
            this._pnlExpectedValues.BackColor = System.Drawing.Color.White;
            this._pnlExpectedValues.BackGroundImageSelected = null;
            this._pnlExpectedValues.BackGroundImageUnSelected = null;
            this._pnlExpectedValues.Name = "_pnlExpectedValues";
            this._pnlExpectedValues.Selected = false;
            this._pnlExpectedValues.StartOddColor = true;
            //
            // _pnWhiteExpected
            //
            resources.ApplyResources(this._pnWhiteExpected, "_pnWhiteExpected");
            this._pnWhiteExpected.BackColor = System.Drawing.Color.Transparent;
            this._pnWhiteExpected.BackGroundImageSelected = null;
            this._pnWhiteExpected.BackGroundImageUnSelected = null;
            this._pnWhiteExpected.Name = "_pnWhiteExpected";
            this._pnWhiteExpected.Selected = false;
            //
            // _lblExpectedTitle3
            //
            resources.ApplyResources(this._lblExpectedTitle3, "_lblExpectedTitle3");
            this._lblExpectedTitle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblExpectedTitle3.BorderColor = System.Drawing.Color.Red;
            this._lblExpectedTitle3.CausesValidation = false;
            this._lblExpectedTitle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblExpectedTitle3.Name = "_lblExpectedTitle3";
            this._lblExpectedTitle3.PaintBorder = false;
            this._lblExpectedTitle3.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblExpectedTitle3.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblExpectedTitle3.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblExpectedTitle2
            //
            resources.ApplyResources(this._lblExpectedTitle2, "_lblExpectedTitle2");
            this._lblExpectedTitle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this._lblExpectedTitle2.BorderColor = System.Drawing.Color.Red;
            this._lblExpectedTitle2.CausesValidation = false;
            this._lblExpectedTitle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblExpectedTitle2.Name = "_lblExpectedTitle2";
            this._lblExpectedTitle2.PaintBorder = false;
            this._lblExpectedTitle2.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblExpectedTitle2.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblExpectedTitle2.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblExpectedTitle1
            //
            resources.ApplyResources(this._lblExpectedTitle1, "_lblExpectedTitle1");
            this._lblExpectedTitle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblExpectedTitle1.BorderColor = System.Drawing.Color.Red;
            this._lblExpectedTitle1.CausesValidation = false;
            this._lblExpectedTitle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblExpectedTitle1.Name = "_lblExpectedTitle1";
            this._lblExpectedTitle1.PaintBorder = false;
            this._lblExpectedTitle1.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblExpectedTitle1.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblExpectedTitle1.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblExpectedTitle
            //
            resources.ApplyResources(this._lblExpectedTitle, "_lblExpectedTitle");
            this._lblExpectedTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblExpectedTitle.BorderColor = System.Drawing.Color.Red;
            this._lblExpectedTitle.CausesValidation = false;
            this._lblExpectedTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblExpectedTitle.Name = "_lblExpectedTitle";
            this._lblExpectedTitle.PaintBorder = false;
            this._lblExpectedTitle.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblExpectedTitle.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblExpectedPatchNumber
            //
            resources.ApplyResources(this._lblExpectedPatchNumber, "_lblExpectedPatchNumber");
            this._lblExpectedPatchNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblExpectedPatchNumber.BorderColor = System.Drawing.Color.Red;
            this._lblExpectedPatchNumber.CausesValidation = false;
            this._lblExpectedPatchNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblExpectedPatchNumber.Name = "_lblExpectedPatchNumber";
            this._lblExpectedPatchNumber.PaintBorder = false;
            this._lblExpectedPatchNumber.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSubTitle;
            this._lblExpectedPatchNumber.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblExpectedPatchNumber.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblExpectedTitle4
            //
            resources.ApplyResources(this._lblExpectedTitle4, "_lblExpectedTitle4");
            this._lblExpectedTitle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this._lblExpectedTitle4.BorderColor = System.Drawing.Color.Red;
            this._lblExpectedTitle4.CausesValidation = false;
            this._lblExpectedTitle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblExpectedTitle4.Name = "_lblExpectedTitle4";
            this._lblExpectedTitle4.PaintBorder = false;
            this._lblExpectedTitle4.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblExpectedTitle4.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblExpectedTitle4.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblExpectedTitle5
            //
            resources.ApplyResources(this._lblExpectedTitle5, "_lblExpectedTitle5");
            this._lblExpectedTitle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblExpectedTitle5.BorderColor = System.Drawing.Color.Red;
            this._lblExpectedTitle5.CausesValidation = false;
            this._lblExpectedTitle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblExpectedTitle5.Name = "_lblExpectedTitle5";
            this._lblExpectedTitle5.PaintBorder = false;
            this._lblExpectedTitle5.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblExpectedTitle5.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblExpectedTitle5.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblExpectedValue1
            //
            resources.ApplyResources(this._lblExpectedValue1, "_lblExpectedValue1");
            this._lblExpectedValue1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblExpectedValue1.BorderColor = System.Drawing.Color.Red;
            this._lblExpectedValue1.CausesValidation = false;
            this._lblExpectedValue1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblExpectedValue1.Name = "_lblExpectedValue1";
            this._lblExpectedValue1.PaintBorder = false;
            this._lblExpectedValue1.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblExpectedValue1.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblExpectedValue1.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblExpectedValue2
            //
            resources.ApplyResources(this._lblExpectedValue2, "_lblExpectedValue2");
            this._lblExpectedValue2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this._lblExpectedValue2.BorderColor = System.Drawing.Color.Red;
            this._lblExpectedValue2.CausesValidation = false;
            this._lblExpectedValue2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblExpectedValue2.Name = "_lblExpectedValue2";
            this._lblExpectedValue2.PaintBorder = false;
            this._lblExpectedValue2.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblExpectedValue2.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblExpectedValue2.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblExpectedValue3
            //
            resources.ApplyResources(this._lblExpectedValue3, "_lblExpectedValue3");
            this._lblExpectedValue3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblExpectedValue3.BorderColor = System.Drawing.Color.Red;
            this._lblExpectedValue3.CausesValidation = false;
            this._lblExpectedValue3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblExpectedValue3.Name = "_lblExpectedValue3";
            this._lblExpectedValue3.PaintBorder = false;
            this._lblExpectedValue3.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblExpectedValue3.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblExpectedValue3.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblExpectedValue5
            //
            resources.ApplyResources(this._lblExpectedValue5, "_lblExpectedValue5");
            this._lblExpectedValue5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblExpectedValue5.BorderColor = System.Drawing.Color.Red;
            this._lblExpectedValue5.CausesValidation = false;
            this._lblExpectedValue5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblExpectedValue5.Name = "_lblExpectedValue5";
            this._lblExpectedValue5.PaintBorder = false;
            this._lblExpectedValue5.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblExpectedValue5.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblExpectedValue5.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblExpectedValue4
            //
            resources.ApplyResources(this._lblExpectedValue4, "_lblExpectedValue4");
            this._lblExpectedValue4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this._lblExpectedValue4.BorderColor = System.Drawing.Color.Red;
            this._lblExpectedValue4.CausesValidation = false;
            this._lblExpectedValue4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblExpectedValue4.Name = "_lblExpectedValue4";
            this._lblExpectedValue4.PaintBorder = false;
            this._lblExpectedValue4.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblExpectedValue4.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblExpectedValue4.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblMeasuredValue4
            //
            resources.ApplyResources(this._lblMeasuredValue4, "_lblMeasuredValue4");
            this._lblMeasuredValue4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this._lblMeasuredValue4.BorderColor = System.Drawing.Color.Red;
            this._lblMeasuredValue4.CausesValidation = false;
            this._lblMeasuredValue4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblMeasuredValue4.Name = "_lblMeasuredValue4";
            this._lblMeasuredValue4.PaintBorder = false;
            this._lblMeasuredValue4.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblMeasuredValue4.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblMeasuredValue4.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblMeasuredValue5
            //
            resources.ApplyResources(this._lblMeasuredValue5, "_lblMeasuredValue5");
            this._lblMeasuredValue5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblMeasuredValue5.BorderColor = System.Drawing.Color.Red;
            this._lblMeasuredValue5.CausesValidation = false;
            this._lblMeasuredValue5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblMeasuredValue5.Name = "_lblMeasuredValue5";
            this._lblMeasuredValue5.PaintBorder = false;
            this._lblMeasuredValue5.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblMeasuredValue5.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblMeasuredValue5.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblMeasuredValue3
            //
            resources.ApplyResources(this._lblMeasuredValue3, "_lblMeasuredValue3");
            this._lblMeasuredValue3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblMeasuredValue3.BorderColor = System.Drawing.Color.Red;
            this._lblMeasuredValue3.CausesValidation = false;
            this._lblMeasuredValue3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblMeasuredValue3.Name = "_lblMeasuredValue3";
            this._lblMeasuredValue3.PaintBorder = false;
            this._lblMeasuredValue3.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblMeasuredValue3.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblMeasuredValue3.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblMeasuredValue2
            //
            resources.ApplyResources(this._lblMeasuredValue2, "_lblMeasuredValue2");
            this._lblMeasuredValue2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this._lblMeasuredValue2.BorderColor = System.Drawing.Color.Red;
            this._lblMeasuredValue2.CausesValidation = false;
            this._lblMeasuredValue2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblMeasuredValue2.Name = "_lblMeasuredValue2";
            this._lblMeasuredValue2.PaintBorder = false;
            this._lblMeasuredValue2.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblMeasuredValue2.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblMeasuredValue2.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblMeasuredValue1
            //
            resources.ApplyResources(this._lblMeasuredValue1, "_lblMeasuredValue1");
            this._lblMeasuredValue1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblMeasuredValue1.BorderColor = System.Drawing.Color.Red;
            this._lblMeasuredValue1.CausesValidation = false;
            this._lblMeasuredValue1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblMeasuredValue1.Name = "_lblMeasuredValue1";
            this._lblMeasuredValue1.PaintBorder = false;
            this._lblMeasuredValue1.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblMeasuredValue1.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblMeasuredValue1.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblMeasuredTitle5
            //
            resources.ApplyResources(this._lblMeasuredTitle5, "_lblMeasuredTitle5");
            this._lblMeasuredTitle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblMeasuredTitle5.BorderColor = System.Drawing.Color.Red;
            this._lblMeasuredTitle5.CausesValidation = false;
            this._lblMeasuredTitle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblMeasuredTitle5.Name = "_lblMeasuredTitle5";
            this._lblMeasuredTitle5.PaintBorder = false;
            this._lblMeasuredTitle5.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblMeasuredTitle5.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblMeasuredTitle5.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblMeasuredTitle4
            //
            resources.ApplyResources(this._lblMeasuredTitle4, "_lblMeasuredTitle4");
            this._lblMeasuredTitle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this._lblMeasuredTitle4.BorderColor = System.Drawing.Color.Red;
            this._lblMeasuredTitle4.CausesValidation = false;
            this._lblMeasuredTitle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblMeasuredTitle4.Name = "_lblMeasuredTitle4";
            this._lblMeasuredTitle4.PaintBorder = false;
            this._lblMeasuredTitle4.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblMeasuredTitle4.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblMeasuredTitle4.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblMeasuredPatchNumber
            //
            resources.ApplyResources(this._lblMeasuredPatchNumber, "_lblMeasuredPatchNumber");
            this._lblMeasuredPatchNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblMeasuredPatchNumber.BorderColor = System.Drawing.Color.Red;
            this._lblMeasuredPatchNumber.CausesValidation = false;
            this._lblMeasuredPatchNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblMeasuredPatchNumber.Name = "_lblMeasuredPatchNumber";
            this._lblMeasuredPatchNumber.PaintBorder = false;
            this._lblMeasuredPatchNumber.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSubTitle;
            this._lblMeasuredPatchNumber.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblMeasuredPatchNumber.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblMeasuredTitle
            //
            resources.ApplyResources(this._lblMeasuredTitle, "_lblMeasuredTitle");
            this._lblMeasuredTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblMeasuredTitle.BorderColor = System.Drawing.Color.Red;
            this._lblMeasuredTitle.CausesValidation = false;
            this._lblMeasuredTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblMeasuredTitle.Name = "_lblMeasuredTitle";
            this._lblMeasuredTitle.PaintBorder = false;
            this._lblMeasuredTitle.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblMeasuredTitle.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblMeasuredTitle3
            //
            resources.ApplyResources(this._lblMeasuredTitle3, "_lblMeasuredTitle3");
            this._lblMeasuredTitle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblMeasuredTitle3.BorderColor = System.Drawing.Color.Red;
            this._lblMeasuredTitle3.CausesValidation = false;
            this._lblMeasuredTitle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblMeasuredTitle3.Name = "_lblMeasuredTitle3";
            this._lblMeasuredTitle3.PaintBorder = false;
            this._lblMeasuredTitle3.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblMeasuredTitle3.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblMeasuredTitle3.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblMeasuredTitle2
            //
            resources.ApplyResources(this._lblMeasuredTitle2, "_lblMeasuredTitle2");
            this._lblMeasuredTitle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this._lblMeasuredTitle2.BorderColor = System.Drawing.Color.Red;
            this._lblMeasuredTitle2.CausesValidation = false;
            this._lblMeasuredTitle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblMeasuredTitle2.Name = "_lblMeasuredTitle2";
            this._lblMeasuredTitle2.PaintBorder = false;
            this._lblMeasuredTitle2.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblMeasuredTitle2.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblMeasuredTitle2.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _lblMeasuredTitle1
            //
            resources.ApplyResources(this._lblMeasuredTitle1, "_lblMeasuredTitle1");
            this._lblMeasuredTitle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lblMeasuredTitle1.BorderColor = System.Drawing.Color.Red;
            this._lblMeasuredTitle1.CausesValidation = false;
            this._lblMeasuredTitle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblMeasuredTitle1.Name = "_lblMeasuredTitle1";
            this._lblMeasuredTitle1.PaintBorder = false;
            this._lblMeasuredTitle1.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmall;
            this._lblMeasuredTitle1.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblMeasuredTitle1.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _pnlMeasuredHeader
            //
            resources.ApplyResources(this._pnlMeasuredHeader, "_pnlMeasuredHeader");
            this._pnlMeasuredHeader.BackColor = System.Drawing.Color.White;
            this._pnlMeasuredHeader.BackGroundImageSelected = null;
            this._pnlMeasuredHeader.BackGroundImageUnSelected = null;
            this._pnlMeasuredHeader.Name = "_pnlMeasuredHeader";
            this._pnlMeasuredHeader.Selected = false;
            this._pnlMeasuredHeader.StartOddColor = true;
            //
            // _pnlMeasuredValues
            //
            resources.ApplyResources(this._pnlMeasuredValues, "_pnlMeasuredValues");
            this._pnlMeasuredValues.BackColor = System.Drawing.Color.White;
            this._pnlMeasuredValues.BackGroundImageSelected = null;
            this._pnlMeasuredValues.BackGroundImageUnSelected = null;
            this._pnlMeasuredValues.Name = "_pnlMeasuredValues";
            this._pnlMeasuredValues.Selected = false;
            this._pnlMeasuredValues.StartOddColor = true;
            //
            // _lblWarning
            //
            resources.ApplyResources(this._lblWarning, "_lblWarning");
            this._lblWarning.BackColor = System.Drawing.Color.White;
            this._lblWarning.BorderColor = System.Drawing.Color.Red;
            this._lblWarning.CausesValidation = false;
            this._lblWarning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblWarning.Name = "_lblWarning";
            this._lblWarning.PaintBorder = false;
            this._lblWarning.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizePrompt;
            this._lblWarning.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleBoldItalic;
            this._lblWarning.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
            //
            // _cbrGlobalMeasured
            //
            resources.ApplyResources(this._cbrGlobalMeasured, "_cbrGlobalMeasured");
            this._cbrGlobalMeasured.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this._cbrGlobalMeasured.BackGroundImageSelected = null;
            this._cbrGlobalMeasured.BackGroundImageUnSelected = null;
            this._cbrGlobalMeasured.IsASmallColorBar = false;
            this._cbrGlobalMeasured.Name = "_cbrGlobalMeasured";
            this._cbrGlobalMeasured.Selected = false;
            this._cbrGlobalMeasured.eElementSelected += new AlraLio.UI.SeriesHolder.UI.SeriesHolderUserControl.ElementSelected(this.OnMeasuredGlobalSelected);
            //
            // _cbrGlobalExpected
            //
            resources.ApplyResources(this._cbrGlobalExpected, "_cbrGlobalExpected");
            this._cbrGlobalExpected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this._cbrGlobalExpected.BackGroundImageSelected = null;
            this._cbrGlobalExpected.BackGroundImageUnSelected = null;
            this._cbrGlobalExpected.IsASmallColorBar = false;
            this._cbrGlobalExpected.Name = "_cbrGlobalExpected";
            this._cbrGlobalExpected.Selected = false;
            this._cbrGlobalExpected.eElementSelected += new AlraLio.UI.SeriesHolder.UI.SeriesHolderUserControl.ElementSelected(this.OnExpectedGlobalSelected);
                        //
                        // _btnMoveRight
                        //
            resources.ApplyResources(this._btnMoveRight, "_btnMoveRight");
                        this._btnMoveRight.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
                        this._btnMoveRight.Icon = null;
                        this._btnMoveRight.IconLocation = new System.Drawing.Point(0,0);
                        this._btnMoveRight.IconSize = new System.Drawing.Size(0,0);
                        this._btnMoveRight.InActive = false;
            this._btnMoveRight.Name = "_btnMoveRight";
                        this._btnMoveRight.Selected = false;
                        this._btnMoveRight.TextVerticalCentered = true;
                        this._btnMoveRight.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
                        this._btnMoveRight.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmallest;
                        this._btnMoveRight.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleRegular;
                        this._btnMoveRight.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
                        this._btnMoveRight.Click += new EventHandler(this.OnMoveRightClicked);
                        //
                        // _btnMoveLeft1
                        //
            resources.ApplyResources(this._btnMoveLeft1, "_btnMoveLeft1");
                        this._btnMoveLeft1.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
                        this._btnMoveLeft1.Icon = null;
                        this._btnMoveLeft1.IconLocation = new System.Drawing.Point(0,0);
                        this._btnMoveLeft1.IconSize = new System.Drawing.Size(0,0);
                        this._btnMoveLeft1.InActive = false;
            this._btnMoveLeft1.Name = "_btnMoveLeft1";
                        this._btnMoveLeft1.Selected = false;
                        this._btnMoveLeft1.TextVerticalCentered = true;
                        this._btnMoveLeft1.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
                        this._btnMoveLeft1.AlraLioFontSize = AlraLio.UI.EFontSize.eFontSizeSmallest;
                        this._btnMoveLeft1.AlraLioFontStyle = AlraLio.UI.EFontStyle.eFontStyleRegular;
                        this._btnMoveLeft1.AlraLioFontType = AlraLio.UI.EFontType.eFontTypeRegular;
                        this._btnMoveLeft1.Click += new EventHandler(this.OnMoveLeftClicked);
                        //
                        // FrmScanMeasurementView
                        //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._lblWarning);
            this.Controls.Add(this._lblMeasuredValue4);
            this.Controls.Add(this._lblMeasuredValue5);
            this.Controls.Add(this._lblMeasuredValue3);
            this.Controls.Add(this._lblMeasuredValue2);
            this.Controls.Add(this._lblMeasuredValue1);
            this.Controls.Add(this._lblMeasuredTitle5);
            this.Controls.Add(this._lblMeasuredTitle4);
            this.Controls.Add(this._lblMeasuredPatchNumber);
            this.Controls.Add(this._lblMeasuredTitle);
            this.Controls.Add(this._lblMeasuredTitle3);
            this.Controls.Add(this._lblMeasuredTitle2);
            this.Controls.Add(this._lblMeasuredTitle1);
            this.Controls.Add(this._pnlMeasuredHeader);
            this.Controls.Add(this._pnlMeasuredValues);
            this.Controls.Add(this._lblExpectedValue4);
            this.Controls.Add(this._lblExpectedValue5);
            this.Controls.Add(this._lblExpectedValue3);
            this.Controls.Add(this._lblExpectedValue2);
            this.Controls.Add(this._lblExpectedValue1);
            this.Controls.Add(this._lblExpectedTitle5);
            this.Controls.Add(this._lblExpectedTitle4);
            this.Controls.Add(this._lblExpectedPatchNumber);
            this.Controls.Add(this._lblExpectedTitle);
            this.Controls.Add(this._lblExpectedTitle3);
            this.Controls.Add(this._lblExpectedTitle2);
            this.Controls.Add(this._lblExpectedTitle1);
            this.Controls.Add(this._pnlExpectedHeader);
            this.Controls.Add(this._pnlExpectedValues);
            this.Controls.Add(this._pnWhiteExpected);
            this.Controls.Add(this._pnlMeasured);
            this.Controls.Add(this._pnlExpected);
            this.Controls.Add(this._cbrRegionMeasured);
            this.Controls.Add(this._cbrRegionExpected);
            this.Controls.Add(this._btnMoveRight);
            this.Controls.Add(this._btnMoveLeft1);
            this.Controls.Add(this._lblMeasured);
            this.Controls.Add(this._lblExpected);
            this.Controls.Add(this._cbrGlobalMeasured);
            this.Controls.Add(this._cbrGlobalExpected);
            this.Controls.Add(this._btnShiftToExpected);
            this.Controls.Add(this._btnNextDud);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnSave);
            this.Controls.Add(this._pnlDetail);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.Name = "FrmScanMeasurementView";
            this.Controls.SetChildIndex(this._pnlDetail, 0);
            this.Controls.SetChildIndex(this._btnSave, 0);
            this.Controls.SetChildIndex(this._btnCancel, 0);
            this.Controls.SetChildIndex(this._btnNextDud, 0);
            this.Controls.SetChildIndex(this._btnShiftToExpected, 0);
            this.Controls.SetChildIndex(this._cbrGlobalExpected, 0);
            this.Controls.SetChildIndex(this._cbrGlobalMeasured, 0);
            this.Controls.SetChildIndex(this._lblExpected, 0);
            this.Controls.SetChildIndex(this._lblMeasured, 0);
            this.Controls.SetChildIndex(this._btnMoveLeft1, 0);
            this.Controls.SetChildIndex(this._btnMoveRight, 0);
            this.Controls.SetChildIndex(this._cbrRegionExpected, 0);
            this.Controls.SetChildIndex(this._cbrRegionMeasured, 0);
            this.Controls.SetChildIndex(this._pnlExpected, 0);
            this.Controls.SetChildIndex(this._pnlMeasured, 0);
            this.Controls.SetChildIndex(this._pnWhiteExpected, 0);
            this.Controls.SetChildIndex(this._pnlExpectedValues, 0);
            this.Controls.SetChildIndex(this._pnlExpectedHeader, 0);
            this.Controls.SetChildIndex(this._lblExpectedTitle1, 0);
            this.Controls.SetChildIndex(this._lblExpectedTitle2, 0);
            this.Controls.SetChildIndex(this._lblExpectedTitle3, 0);
            this.Controls.SetChildIndex(this._lblExpectedTitle, 0);
            this.Controls.SetChildIndex(this._lblExpectedPatchNumber, 0);
            this.Controls.SetChildIndex(this._lblExpectedTitle4, 0);
            this.Controls.SetChildIndex(this._lblExpectedTitle5, 0);
            this.Controls.SetChildIndex(this._lblExpectedValue1, 0);
            this.Controls.SetChildIndex(this._lblExpectedValue2, 0);
            this.Controls.SetChildIndex(this._lblExpectedValue3, 0);
            this.Controls.SetChildIndex(this._lblExpectedValue5, 0);
            this.Controls.SetChildIndex(this._lblExpectedValue4, 0);
            this.Controls.SetChildIndex(this._pnlMeasuredValues, 0);
            this.Controls.SetChildIndex(this._pnlMeasuredHeader, 0);
            this.Controls.SetChildIndex(this._lblMeasuredTitle1, 0);
            this.Controls.SetChildIndex(this._lblMeasuredTitle2, 0);
            this.Controls.SetChildIndex(this._lblMeasuredTitle3, 0);
            this.Controls.SetChildIndex(this._lblMeasuredTitle, 0);
            this.Controls.SetChildIndex(this._lblMeasuredPatchNumber, 0);
            this.Controls.SetChildIndex(this._lblMeasuredTitle4, 0);
            this.Controls.SetChildIndex(this._lblMeasuredTitle5, 0);
            this.Controls.SetChildIndex(this._lblMeasuredValue1, 0);
            this.Controls.SetChildIndex(this._lblMeasuredValue2, 0);
            this.Controls.SetChildIndex(this._lblMeasuredValue3, 0);
            this.Controls.SetChildIndex(this._lblMeasuredValue5, 0);
            this.Controls.SetChildIndex(this._lblMeasuredValue4, 0);
            this.Controls.SetChildIndex(this._lblWarning, 0);
            this.ResumeLayout(false);
            this.PerformLayout();


		}
		#endregion

        #region IMeasurementDiagnosticView Members

        /// <summary>
        /// Explicit interface member that forwards to Form.ShowDialog with the owner window and
        /// returns its DialogResult unchanged.
        /// </summary>
        System.Windows.Forms.DialogResult IMeasurementDiagnosticViewView.ShowDialog(System.Windows.Forms.IWin32Window parent)
        {
            return ShowDialog(parent);
        }

        #endregion
    }
}
