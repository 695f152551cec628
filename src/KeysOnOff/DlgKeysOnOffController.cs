/*
 * Drives the keys on/off dialog by wiring its views and events to DlgKeysOnOffBusinessLogic, which
 * holds the selectors and an unsaved grid of key statuses per inkwell and zone. The constructor
 * builds a global and a detailed keys view over one shared weighted key list, loads the inkwells,
 * and only then subscribes to dialog events. Turn on, turn off and turn on all write into the grid
 * through SwitchOnOff, then the button states are recomputed from that grid. Done saves the grid
 * only when future scans should change, and closing detaches handlers before closing the dialog.
 */
using System;
using ATSII.KeysOnOff.Logic;
using ATSII.KeysOnOff.UI;
using ATSII.UI.SeriesHolder;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.UI.Keys;
using GenericGUI;
using AlraLio.UI.SeriesHolder;
using AlraLio.UI.SeriesHolder.UI;

namespace ATSII.KeysOnOff
{
  public class DlgKeysOnOffController : IDisposable
  {
  	#region Constructors

    /// <summary>
    /// Setup reads the selectors and key statuses from the business logic, so that object must be
    /// fully constructed; handlers are attached only after the views and buttons are initialised.
    /// </summary>
    public DlgKeysOnOffController( DlgKeysOnOff dlgKeysOnOff, DlgKeysOnOffBusinessLogic dlgKeysOnOffBusinessLogic, Shower shower )
    {
      m_dlgKeysOnOff = dlgKeysOnOff;
      m_dlgKeysOnOffBusinessLogic = dlgKeysOnOffBusinessLogic;
      m_shower = shower;

      InitKeysOnOffUI();

      AttachDelegates( m_dlgKeysOnOff );
      
    }

    #endregion

    #region Attributes

    private readonly DlgKeysOnOffBusinessLogic m_dlgKeysOnOffBusinessLogic;
    private readonly DlgKeysOnOff m_dlgKeysOnOff;
    private readonly Shower m_shower;

    #endregion

    #region Initialization Methods

    protected void InitKeysOnOffUI()
    {

      // Get business data
      //
      InkWellsInterface inkWellsInterface = m_dlgKeysOnOffBusinessLogic.InkWellsInterface;
      MultiSelectorBusinessLogic inkwellSelectionBL = m_dlgKeysOnOffBusinessLogic.InkwellSelectionBL;
      OneStepSelectorBusinessLogic globalKeysSelectionBL = m_dlgKeysOnOffBusinessLogic.GlobalKeysSelectionBL;
      TwoStepsSelectorBusinessLogic detailedKeysSelectionBL = m_dlgKeysOnOffBusinessLogic.DetailedKeysSelectionBL;
      // One weighted key list is shared by both views, sized by the press zone count; its second
      // argument is the negation of UseTopZoneAscending, so both views get the same zone ordering.
      IdenticalWeightedObjectArrayList weightedKeys = new IdenticalWeightedObjectArrayList( m_dlgKeysOnOffBusinessLogic.GetNumOfZones(),
                                                                                            !m_dlgKeysOnOffBusinessLogic.UseTopZoneAscending() );
      // SetUp Global View
      //
      SetUpGlobalView(m_dlgKeysOnOff.GlobalKeysView,
                      globalKeysSelectionBL,
                      weightedKeys,
                      inkwellSelectionBL,
                      inkWellsInterface,
                      false);

      // SetUp Detailed View
      //
      SetUpDetailedView(m_dlgKeysOnOff.DetailedKeysView,
                        globalKeysSelectionBL,
                        detailedKeysSelectionBL,
                        inkwellSelectionBL,
                        inkWellsInterface,
                        weightedKeys,
                        true);

      // Setup InkWells
      //
      SetUpInkWells( m_dlgKeysOnOff );

      // Enable Keys Selector
      //
      m_dlgKeysOnOff.EnableKeysSelector(true);

      // UpdateUI
      //
      UpdateKeysScrollLeftRightButtons();
      // At this point the buttons reflect the statuses that SetUpInkWells just reloaded from the
      // tracker.
      UpdateTurnOnOffButtons();

      //Setup handling of job > sheet > scan inheritance.
      m_dlgKeysOnOff.ApplyChangesToFutureScansEnable = true;
      // The future scans option is only enabled here, not set; the existing scans option is copied
      // from the business logic flag, which started from the constructor default.
      m_dlgKeysOnOff.ApplyChangesToExistingScans = m_dlgKeysOnOffBusinessLogic.ShouldApplyToAllExistingScans;

    }

    /// <summary>
    /// The global view covers the selector's whole range, 0 to NumberOfElements - 1, so with 40
    /// elements it spans indices 0..39, and it is drawn with classic ticks.
    /// </summary>
    protected void SetUpGlobalView(PnlKeysView globalKeysView,
                                   OneStepSelectorBusinessLogic globalKeysSelectorBL,
                                   IdenticalWeightedObjectArrayList weightedKeys,
                                   MultiSelectorBusinessLogic inkWellSelectorBL,
                                   InkWellsInterface inkWellsInterface,
                                   bool bShowKeyNumbers)
    {

      APainter painter = new PainterZones(m_dlgKeysOnOffBusinessLogic,
                                          inkWellSelectorBL,
                                          inkWellsInterface,
                                          ATSIIConstants.ILLUMOBS,
                                          bShowKeyNumbers);

      globalKeysView.SeriesHolderUserControl.InitializeMembers(weightedKeys,
                                                               painter,
                                                               new ZoneSeriesSelectorPainter(), new ClassicTickPainter(),
                                                               globalKeysSelectorBL,
                                                               0, ( globalKeysSelectorBL.NumberOfElements - 1 ) );


    }

    /// <summary>
    /// The detailed view spans GetNumOfKeysToBeDisplayedInDetailedView keys, giving a range of 0..9
    /// for 10 keys, and draws no ticks.
    /// </summary>
    protected void SetUpDetailedView(PnlKeysView detailedKeysView, OneStepSelectorBusinessLogic globalKeysSelectorBL, TwoStepsSelectorBusinessLogic detailedKeysSelectorBL,
                                     MultiSelectorBusinessLogic inkWellSelectorBL, InkWellsInterface inkWellsInterface, IdenticalWeightedObjectArrayList weightedKeys, bool bShowKeyNumbers)
    {

      APainter painter = new PainterZones(m_dlgKeysOnOffBusinessLogic,
                                          inkWellSelectorBL,
                                          inkWellsInterface,
                                          ATSIIConstants.ILLUMOBS,
                                          bShowKeyNumbers);

      int iNumOfDetailedKeysToBeDisplayed = m_dlgKeysOnOffBusinessLogic.GetNumOfKeysToBeDisplayedInDetailedView();
      detailedKeysView.SeriesHolderUserControl.InitializeMembers(weightedKeys,
                                                                 painter,
                                                                 new ZoneDetailedSeriesSelectorPainter(), new TickPainterNone(),
                                                                 detailedKeysSelectorBL,
                                                                 0, iNumOfDetailedKeysToBeDisplayed - 1);

      // Select initially all the keys
      //
      detailedKeysView.SeriesHolderUserControl.ShowSelection( 0, iNumOfDetailedKeysToBeDisplayed - 1 );

      // Plug them together
      //
      detailedKeysView.Plug(globalKeysSelectorBL);

    }


    /// <summary>
    /// GetColorContainer selects all inkwells in the inkwell selector as a side effect, before
    /// inkwell number 1 is selected below.
    /// </summary>
    protected void SetUpInkWells( DlgKeysOnOff dlgKeysOnOff )
    {

    	if( dlgKeysOnOff == null )
        {
          throw ( new ArgumentNullException( "dlgKeysOnOff", "DlgKeysOnOff is null" ) );
        }

    	/* load ink wells */
    	//
    	dlgKeysOnOff.PnlPressSideInkWells.LoadInkWells( m_dlgKeysOnOffBusinessLogic.GetColorContainer(),
                                                      m_dlgKeysOnOffBusinessLogic.GetStartingInkWellNumber() );

      // Passing true replaces the status grid with the tracker's stored statuses, so any unsaved
      // edits are dropped.
      SelectInkWellAndLoadKeysOnOffStatus(1, true);
      SelectInkWellAndLoadKeysOnOffStatus(1, true);

    }

    /// <summary>
    /// Keeps the scroll arrows and the highlighted window in the dialog in step with the global
    /// selector's current window.
    /// </summary>
    protected void UpdateKeysScrollLeftRightButtons()
    {
      var globalKeysSelectionBL = m_dlgKeysOnOffBusinessLogic.GlobalKeysSelectionBL;
      m_dlgKeysOnOff.EnableKeysScrollLeft(globalKeysSelectionBL.CanShiftLeft());
      m_dlgKeysOnOff.EnableKeysScrollRight(globalKeysSelectionBL.CanShiftRight());
      m_dlgKeysOnOff.MoveKeysSelection( globalKeysSelectionBL.GetStartSelection(), globalKeysSelectionBL.GetEndSelection() );
      m_dlgKeysOnOff.Refresh();
    }

    /// <summary>
    /// Turn On All is judged over the whole detailed range, while Turn On and Turn Off are judged
    /// over the current detailed selection only.
    /// </summary>
    protected void UpdateTurnOnOffButtons()
    {

      TwoStepsSelectorBusinessLogic detailedKeysSelectionBL = m_dlgKeysOnOffBusinessLogic.DetailedKeysSelectionBL;
      UpdateEnableDisableStatusOfTurnOnAllButton(0, detailedKeysSelectionBL.NumberOfElements - 1);
      UpdateEnableDisableStatusOfTurnOnTurnOffButtons( detailedKeysSelectionBL.GetStartSelection(), detailedKeysSelectionBL.GetEndSelection() );

      m_dlgKeysOnOff.Refresh();
    }

    /// <summary>
    /// All selected keys on: only Turn Off enabled. Some on: both enabled. None on: only Turn On
    /// enabled. No selection: both disabled.
    /// </summary>
    private void UpdateEnableDisableStatusOfTurnOnTurnOffButtons(int iZoneStartSelectionIndex, int iZoneEndSelectionIndex)
    {
      
      // Is anything selected at all
      //
      var bSelectionValid = (iZoneStartSelectionIndex >= 0 || iZoneEndSelectionIndex >= 0);
      var bTurnOnButtonShouldBeEnabled = false;
      var bTurnOffButtonShouldBeEnabled = false;
      var bSomeOn = false;
      if ( bSelectionValid )
      {
        if ( AreAllInksInAllSelectedZonesOn(ref bSomeOn, iZoneStartSelectionIndex, iZoneEndSelectionIndex ) )
        {
          bTurnOffButtonShouldBeEnabled = true;
        }
        else
        {
          if ( bSomeOn )
          {
            bTurnOffButtonShouldBeEnabled = true;
          }
          bTurnOnButtonShouldBeEnabled = true;
        }

      }
      m_dlgKeysOnOff.EnableTurnOn( bTurnOnButtonShouldBeEnabled );
      m_dlgKeysOnOff.EnableTurnOff( bTurnOffButtonShouldBeEnabled );

    }

    /// <summary>
    /// Returns whether any key in the range is on; callers in this class ignore the return value.
    /// </summary>
    private bool UpdateEnableDisableStatusOfTurnOnAllButton(int iZoneStartSelectionIndex, int iZoneEndSelectionIndex)
    {

      bool bSomeOn = false;

      if( AreAllInksInAllSelectedZonesOn(ref bSomeOn, iZoneStartSelectionIndex, iZoneEndSelectionIndex ) )
      {
        // All keys are on, gray the TurnOn button
        //
        m_dlgKeysOnOff.EnableTurnOnAll(false);
      }
      else
      {
        m_dlgKeysOnOff.EnableTurnOnAll(true);
      }

      return bSomeOn;

    }

    /// <summary>
    /// Counts Enabled cells for every used ink row and every zone from start to end, and returns
    /// true only when the count reaches zones times used inks. Example: 3 zones and 4 used inks
    /// need 12; with 7 it returns false and sets bSomeOn to true. On the true path bSomeOn keeps
    /// the value the caller passed in.
    /// </summary>
    protected bool AreAllInksInAllSelectedZonesOn( ref bool bSomeOn, int iZoneStartSelectionIndex, int iZoneEndSelectionIndex )
    {
      InkWellsInterface inkWellsInterface = m_dlgKeysOnOffBusinessLogic.InkWellsInterface;

      int iNumOfOnKeys = 0;
      int iStartInkIndex, iEndInkIndex;
      GetStartInkIndexAndEndInkIndex( inkWellsInterface, out iStartInkIndex, out iEndInkIndex );

      // Loop through each ink in each zone checking if one is off
      //
      for (int i = iStartInkIndex; i <= iEndInkIndex; i++)
      {
        // GetInk takes a 1-based inkwell number, hence i + 1; slots without an ink are skipped and
        // add nothing to the count.
        Ink ink = inkWellsInterface.GetInk( i + 1 );

        if ( ink == null )
        {
          continue;
        }

        for (int j = iZoneStartSelectionIndex; j <= iZoneEndSelectionIndex; j++)
        {
          // The grid row is the ink index minus the start index, and the zone index j is used
          // directly as the column, without the top-zone reversal done in SwitchOnOff.
          if( m_dlgKeysOnOffBusinessLogic.GetUnsavedInkKeyStatus()[i - iStartInkIndex][j] == EPatchManagedStatus.Enabled )
          {
            iNumOfOnKeys++;
          }
        }
      }

      int iNumOfSelectedZones = iZoneEndSelectionIndex - iZoneStartSelectionIndex + 1;
      int iNumInksUsed = inkWellsInterface.GetNumberOfUsedInks();

      if( iNumOfOnKeys < iNumOfSelectedZones * iNumInksUsed )
      {
        bSomeOn = iNumOfOnKeys != 0;
        return false;
      }

      return true;
    }

    /// <summary>
    /// Converts the 1-based StartLocation into a 0-based inclusive range. Example: StartLocation 3
    /// and 4 inkwells used give start 2 and end 5.
    /// </summary>
    private static void GetStartInkIndexAndEndInkIndex(InkWellsInterface inkWellsInterface, out int iStartInkIndex, out int iEndInkIndex)
    {
      iStartInkIndex = inkWellsInterface.StartLocation - 1;
      iEndInkIndex = inkWellsInterface.NumberOfInkWellUsed + iStartInkIndex - 1;
    }

    /// <summary>
    /// Acts on the current detailed selection; Turn On All goes straight to the private overload
    /// with the full range instead.
    /// </summary>
    protected void SwitchOnOff(bool bOnOff)
    {
      int iZoneStartSelectionIndex = m_dlgKeysOnOffBusinessLogic.DetailedKeysSelectionBL.GetStartSelection();
      int iZoneEndSelectionIndex = m_dlgKeysOnOffBusinessLogic.DetailedKeysSelectionBL.GetEndSelection();

      SwitchOnOff(iZoneStartSelectionIndex, iZoneEndSelectionIndex, bOnOff);

      return;
    }

    private void SwitchOnOff(int iStartSelectedZones, int iEndSelectedZones, bool bOnOff)
    {
      // The selector reports -1 when nothing is selected, and then no status changes.
      if (iStartSelectedZones == -1 || iEndSelectedZones == -1)
      {
        return;
      }

      // When the press does not use top zone ascending, the range is mirrored before writing.
      // Example: 20 zones with selection 2..5 becomes 14..17.
      if ( !m_dlgKeysOnOffBusinessLogic.UseTopZoneAscending() )
      {
        int iOldStart = iStartSelectedZones;
        int iNumOfZones = m_dlgKeysOnOffBusinessLogic.GetNumOfZones();
        iStartSelectedZones = iNumOfZones - 1 - iEndSelectedZones;
        iEndSelectedZones = iNumOfZones - 1 - iOldStart;
      }

      UpdateOnOffStatusForAllUsedInks(iStartSelectedZones, iEndSelectedZones, bOnOff);

      // Clearing the selection before UpdateTurnOnOffButtons means the buttons are recomputed for
      // the new selection state.
      m_dlgKeysOnOff.DetailedKeysView.Deselect();

      UpdateTurnOnOffButtons();

      m_dlgKeysOnOff.Refresh();

      return;
    }

    /// <summary>
    /// iInkWellIndex advances for every slot, null or not, so it stays aligned with the selector
    /// positions and grid rows. Zones are passed as j + 1 because SetInkKey takes 1-based key
    /// numbers.
    /// </summary>
    protected virtual void UpdateOnOffStatusForAllUsedInks(int iStartSelectedZones, int iEndSelectedZones, bool bOnOff)
    {
      int iInkWellIndex = 0;

      Ink[] inks = m_dlgKeysOnOffBusinessLogic.GetAllInks();
      // Loop through each ink in each zone
      //
      foreach( Ink ink in inks )
      {

        if( ( ink != null ) && m_dlgKeysOnOffBusinessLogic.IsSelected( iInkWellIndex ) )
        {
          for (int j = iStartSelectedZones; j <= iEndSelectedZones; j++)
          {
              m_dlgKeysOnOffBusinessLogic.SetInkKey(iInkWellIndex, j + 1, bOnOff);
          }
        }

        iInkWellIndex++;
      }

      return;
    }

    /// <summary>
    /// With bReloadAllKeyStatuses true the grid is reloaded from the tracker, discarding unsaved
    /// edits. A used inkwell is recorded in the selector, and the dialog highlights it, or all
    /// inkwells once every element is selected; an unused one is unselected in the dialog unless
    /// all are selected. Only the used path refreshes the dialog.
    /// </summary>
    protected virtual void SelectInkWellAndLoadKeysOnOffStatus( int iInkWellNumber, bool bReloadAllKeyStatuses )
    {
      if(bReloadAllKeyStatuses)
      {
        m_dlgKeysOnOffBusinessLogic.InitializeInkKeyOnOffArray();
      }

      if (m_dlgKeysOnOffBusinessLogic.InkWellsInterface.GetInk(iInkWellNumber) != null) // used ink well
      {
        m_dlgKeysOnOffBusinessLogic.SetInkWellSelection(iInkWellNumber);

        if(m_dlgKeysOnOffBusinessLogic.GetNumOfSelectedElements() < m_dlgKeysOnOffBusinessLogic.NumberOfElements)
        {
          m_dlgKeysOnOff.SelectInkWell( iInkWellNumber, true);

        }
        else
        {
          m_dlgKeysOnOff.SelectAllInkWells(true);
        }

        m_dlgKeysOnOff.Refresh();
      }
      else // unused ink well
      {

        if(m_dlgKeysOnOffBusinessLogic.GetNumOfSelectedElements() < m_dlgKeysOnOffBusinessLogic.NumberOfElements)
        {
          m_dlgKeysOnOff.UnSelectUnusedInkWell( iInkWellNumber);
        }
        else
        {
          m_dlgKeysOnOff.SelectAllInkWells(true);
        }
      }


    }

    #endregion

    #region Delegates

    protected void AttachDelegates( DlgKeysOnOff dlgKeysOnOff )
    {

    	// Called from the constructor, so a null dialog fails construction instead of leaving a
    	// controller without handlers.
    	if( dlgKeysOnOff == null )
    	{
      	throw ( new ArgumentNullException( "dlgKeysOnOff", "DlgKeysOnOff is null" ) );
    	}

    	dlgKeysOnOff.PnlPressSideInkWells.InkWellClicked += OnInkWellSelection;

    	// Interesting keys view
    	dlgKeysOnOff.KeySelected += OnKeySelected;
    	dlgKeysOnOff.KeysScrollLeftClicked += OnKeysScrollLeft;
    	dlgKeysOnOff.KeysScrollRightClicked += OnKeysScrollRight;
    	dlgKeysOnOff.CancelButtonClicked += CloseDialog;

    	// Turn On, Turn Off
    	dlgKeysOnOff.TurnOnButtonClicked += OnTurnOn;
    	dlgKeysOnOff.TurnOffButtonClicked += OnTurnOff;
    	dlgKeysOnOff.TurnOnAllButtonClicked += OnTurnOnAll;

    	//Done button
    	dlgKeysOnOff.DoneButtonClicked += OnDone;

      //Apply changes to future scans button
      dlgKeysOnOff.eApplyChangesToFutureScansDelegate += ApplyChangesToFutureScans;

      //Apply changes to existing scans button
      dlgKeysOnOff.eApplyChangesToExistingScansDelegate += ApplyChangesToExistingScans;


    }

    /// <summary>
    /// Unsubscribes handlers from the dialog; Dispose calls it, and CloseDialog calls Dispose
    /// before closing the dialog.
    /// </summary>
    protected void DetachDelegates(DlgKeysOnOff dlgKeysOnOff)
    {
      if (dlgKeysOnOff == null)
      {
        throw (new ArgumentNullException("dlgKeysOnOff", "DlgKeysOnOff is null"));
      }

      dlgKeysOnOff.PnlPressSideInkWells.InkWellClicked -= OnInkWellSelection;
      dlgKeysOnOff.KeySelected -= OnKeySelected;
      dlgKeysOnOff.KeysScrollLeftClicked -= OnKeysScrollLeft;
      dlgKeysOnOff.KeysScrollRightClicked -= OnKeysScrollRight;
      dlgKeysOnOff.CancelButtonClicked -= CloseDialog;
      dlgKeysOnOff.TurnOnButtonClicked -= OnTurnOn;
      dlgKeysOnOff.TurnOffButtonClicked -= OnTurnOff;
      dlgKeysOnOff.DoneButtonClicked -= OnDone;
      dlgKeysOnOff.eApplyChangesToFutureScansDelegate -= ApplyChangesToFutureScans;
      dlgKeysOnOff.eApplyChangesToExistingScansDelegate -= ApplyChangesToExistingScans;

    }

    private void OnInkWellSelection( int iInkWellNumber, string strColorName, string strColorGroupName )
    {
      try
      {
        // Passing false keeps the unsaved key edits while the inkwell selection changes.
        SelectInkWellAndLoadKeysOnOffStatus(iInkWellNumber, false);
      }
      catch (Exception exception)
      {
        m_shower.PopupErrorMessageBox(exception);
      }
    }

    /// <summary>
    /// A key selection can move both the global window and the detailed selection, so both the
    /// scroll arrows and the on/off buttons are refreshed.
    /// </summary>
    private void OnKeySelected()
    {
      try
      {
        UpdateKeysScrollLeftRightButtons();
        UpdateTurnOnOffButtons();
      }
      catch (Exception exception)
      {
        m_shower.PopupErrorMessageBox(exception);
      }
    }

    private void OnKeysScrollLeft()
    {
      try
      {
        UpdateKeysScrollLeftRightButtons();
      }
      catch (Exception exception)
      {
        m_shower.PopupErrorMessageBox(exception);
      }
    }

    private void OnKeysScrollRight()
    {
      try
      {
        UpdateKeysScrollLeftRightButtons();
      }
      catch (Exception exception)
      {
        m_shower.PopupErrorMessageBox(exception);
      }
    }

    private void OnTurnOn()
    {
      try
      {
        SwitchOnOff(true);
      }
      catch (Exception exception)
      {
        m_shower.PopupErrorMessageBox(exception);
      }
    }

    private void OnTurnOff()
    {
      try
      {
        SwitchOnOff(false);
      }
      catch (Exception exception)
      {
        m_shower.PopupErrorMessageBox(exception);
      }
    }

    private void OnTurnOnAll()
    {
      try
      {
        // Covers the whole detailed range regardless of the current selection.
        SwitchOnOff(0, m_dlgKeysOnOffBusinessLogic.DetailedKeysSelectionBL.NumberOfElements - 1, true);
      }
      catch (Exception exception)
      {
        m_shower.PopupErrorMessageBox(exception);
      }
    }

    /// <summary>
    /// The grid is saved only when future scans should change; the dialog closes even if saving
    /// throws, since CloseDialog sits outside the try.
    /// </summary>
    private void OnDone()
    {
      try
      {
        if (m_dlgKeysOnOffBusinessLogic.ShouldApplyToAllFutureScans)
        {
          m_dlgKeysOnOffBusinessLogic.SaveInkKeyData();
        }
      }
      catch (Exception exception)
      {
        m_shower.PopupErrorMessageBox(exception);
      }
      
      CloseDialog();

    }

    /// <summary>
    /// Handlers are detached before closing; if Dispose throws, the error is shown and the dialog
    /// is still closed. Both Cancel and Done end here.
    /// </summary>
    private void CloseDialog()
    {
      try
      {
        Dispose();
      }
      catch (Exception exception)
      {
        m_shower.PopupErrorMessageBox(exception);
      }

      m_dlgKeysOnOff.Close();
    }

    /// <summary>
    /// Only records the flag; it is read when Done is clicked.
    /// </summary>
    private void ApplyChangesToFutureScans(bool bApplyChangesToFutureScans)
    {
      try
      {
        m_dlgKeysOnOffBusinessLogic.ShouldApplyToAllFutureScans = bApplyChangesToFutureScans;
      }
      catch (Exception exception)
      {
        m_shower.PopupErrorMessageBox(exception);
      }
    }

    /// <summary>
    /// Only records the flag; this controller does not read it again after setup.
    /// </summary>
    private void ApplyChangesToExistingScans(bool bApplyChangesToExistingScans)
    {
      try
      {
        m_dlgKeysOnOffBusinessLogic.ShouldApplyToAllExistingScans = bApplyChangesToExistingScans;
      }
      catch (Exception exception)
      {
        m_shower.PopupErrorMessageBox(exception);
      }
    }

    #endregion

    #region IDisposable Members

    public void Dispose()
    {
      DetachDelegates( m_dlgKeysOnOff );
    }

    #endregion

  }
}
