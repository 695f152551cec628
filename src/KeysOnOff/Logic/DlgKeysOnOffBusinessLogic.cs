/*
 * Holds the state behind the keys on/off dialog: an inkwell selector, global and detailed key
 * selectors, and an unsaved grid of key statuses per inkwell and zone. The grid is loaded from the
 * job's inkwell key status tracker, edited through SetInkKey and written back only by
 * SaveInkKeyData. Inkwell numbers from the UI start at the press's starting inkwell number and are
 * turned into grid and selector indices by subtracting it.
 */
using System;
using System.IO;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using AlraLio.ColorContainer;
using AlraLio.UI.SeriesHolder;


namespace ATSII.KeysOnOff.Logic
{
  public class DlgKeysOnOffBusinessLogic
  {
    /// <summary>
    /// Rows are inkwell indices and columns are 0-based keys; InitializeInkKeyOnOffArray replaces
    /// the whole array.
    /// </summary>
    private EPatchManagedStatus[][] m_barrInkKeyOnOff;
    public const int ALL_INKWELLS_SELECTED = -1;

    protected const string INKKEYS_ONOFF_OUTPUT_FILENAME = "inkkeys_onoff_out.ini";
    private const int MAX_NUMBER_OF_KEYS_TO_BE_SHOWN_IN_DETAILED_VIEW = 10;
  	

    protected IJobInkWellsTracker m_jobInkWellsTrackerInterface;
    protected IJobPress m_jobPress;
    protected PnlPressInkWellsUtility m_PnlPressInkWellsUtility;

    protected MultiSelectorBusinessLogic m_InkwellSelectionBL;
    protected OneStepSelectorBusinessLogic m_GlobalKeysSelectionBL;
    protected TwoStepsSelectorBusinessLogic m_DetailedKeysSelectionBL;
    private bool m_bApplyChangesToExistingScans;
    private readonly IJobSheetInfo _jobSheetInfo;

    /// <summary>
    /// Future scans default to true, while the existing scans default is supplied by the caller.
    /// </summary>
    protected bool m_bApplyChangesToFutureScans = true;
  	#region Constructors

    /// <summary>
    /// jobSheetInfo is read only when a key is turned off. The zone count is read once to size both
    /// key selectors, the global selector starts at 0, and the grid is loaded last.
    /// </summary>
    public DlgKeysOnOffBusinessLogic(IJobInkWellsTracker jobInkWellsTrackerInterface, IJobPress jobPress, bool bApplyChangesToExistingScansDefaultValue, IJobSheetInfo jobSheetInfo)
    {
      if(jobInkWellsTrackerInterface == null)
      {
        throw new ArgumentNullException("jobInkWellsTrackerInterface");
      }

      if( jobPress == null )
      {
        throw new ArgumentNullException("jobPress");
      }

      m_bApplyChangesToExistingScans = bApplyChangesToExistingScansDefaultValue;
      _jobSheetInfo = jobSheetInfo;
      m_PnlPressInkWellsUtility = new PnlPressInkWellsUtility();
      m_jobInkWellsTrackerInterface = jobInkWellsTrackerInterface;
      m_jobPress = jobPress;

      int iNumOfZone = m_jobPress.Press.ZoneCount;
      m_InkwellSelectionBL = new MultiSelectorBusinessLogic(16);
  	  m_GlobalKeysSelectionBL = new OneStepSelectorBusinessLogic(iNumOfZone, MAX_NUMBER_OF_KEYS_TO_BE_SHOWN_IN_DETAILED_VIEW);
      m_DetailedKeysSelectionBL = new TwoStepsSelectorBusinessLogic(iNumOfZone);

      // All is left selected in global
      m_GlobalKeysSelectionBL.Select(0);

      InitializeInkKeyOnOffArray();
      return;
    }

    #endregion

    public IColorContainer[] GetColorContainer()
    {
      // Calling this selects every inkwell in the selector before the press and inkwells are
      // parsed.
      m_InkwellSelectionBL.SelectAll();
      m_PnlPressInkWellsUtility.ParsePressAndInkWells((m_jobInkWellsTrackerInterface.GetInkWellsInterface()), null);
      return m_PnlPressInkWellsUtility.GetPressIColorContainerTop();
    }

    public int GetStartingInkWellNumber()
    {
      return m_jobInkWellsTrackerInterface.GetInkWellsInterface().StartLocation;
    }

    public virtual Ink[] GetAllInks()
    {
      return m_jobInkWellsTrackerInterface.GetInkWellsInterface().GetAllInks();
    }

  	#region Selection

  	/// <summary>
  	/// Converts an inkwell number to a selector index. Example: starting number 3 and number 5
  	/// select index 2.
  	/// </summary>
  	public void SetInkWellSelection( int iInkWellSelectionNum )
    {
      m_InkwellSelectionBL.Select(iInkWellSelectionNum - GetStartingInkWellNumber());
    }

    public bool[] GetArrayOfSelectedInks()
    {
      return m_InkwellSelectionBL.GetSelectionArray();
    }

    #endregion

  	#region Getters

    public virtual int GetNumOfZones()
    {
      return m_jobPress.Press.ZoneCount;
    }

    public int GetNumOfKeysToBeDisplayedInDetailedView()
    {
      return MAX_NUMBER_OF_KEYS_TO_BE_SHOWN_IN_DETAILED_VIEW;
    }

    #endregion

  	#region Getters / Setters

    public TwoStepsSelectorBusinessLogic DetailedKeysSelectionBL
    {
      get { return m_DetailedKeysSelectionBL; }
    }

    public OneStepSelectorBusinessLogic GlobalKeysSelectionBL
    {
      get { return m_GlobalKeysSelectionBL; }
    }

    public MultiSelectorBusinessLogic InkwellSelectionBL
    {
      get { return m_InkwellSelectionBL; }
    }

    public virtual InkWellsInterface InkWellsInterface
    {
      get { return m_jobInkWellsTrackerInterface.GetInkWellsInterface(); }
    }

    public virtual bool UseTopZoneAscending()
    {
      return m_jobPress.Press.UseTopZoneAscending();
    }

    #endregion

  	#region InkWell Access Functions

    /// <summary>
    /// iInkWellIndex is 0-based and iKey is 1-based, so key 1 is stored in column 0.
    /// </summary>
    public virtual void SetInkKey( int iInkWellIndex, int iKey, bool bOnOff )
    {
      if( iInkWellIndex < 0 )
      {
        throw new ArgumentException( "iInkWell cannot be less than 1", "iInkWellIndex" );
      }
      if( iKey < 1 )
      {
        throw new ArgumentException( "iKey cannot be less than 1", "iKey" );
      }
      m_barrInkKeyOnOff[iInkWellIndex][iKey - 1] = GetKeyOnOffStatus( bOnOff );
      return;
    }

    /// <summary>
    /// Turning a key off yields Disabled when the sheet controller is not empty, otherwise Unused.
    /// </summary>
    private EPatchManagedStatus GetKeyOnOffStatus(bool enabled)
    {
      if (enabled)
        return EPatchManagedStatus.Enabled;

      if(!_jobSheetInfo.SheetController.IsEmpty())
        return EPatchManagedStatus.Disabled;

      return EPatchManagedStatus.Unused;
    }

    public virtual int GetInkWellNumber( string strInkUniqueName )
    {
      return InkWellsInterface.GetInkWellNumber( strInkUniqueName );
    }

    public virtual bool IsSelected( int iInkWellNumber )
    {
      return m_InkwellSelectionBL.IsSelected( iInkWellNumber );
    }

    public virtual int GetNumOfSelectedElements()
    {
      return m_InkwellSelectionBL.GetNumOfSelectedElements();
    }

    public virtual int NumberOfElements
    {
      get { return m_InkwellSelectionBL.NumberOfElements; }
    }

    /// <summary>
    /// Same conversion as SetInkWellSelection, but iKeyIndex is already 0-based.
    /// </summary>
    public bool IsEnabledNumber( int iInkWellNumber, int iKeyIndex )
    {
      return IsEnabled( ( iInkWellNumber - GetStartingInkWellNumber() ), iKeyIndex );
    }

    private bool IsEnabled( int iInkWellIndex, int iKeyIndex )
    {
      return m_barrInkKeyOnOff[iInkWellIndex][iKeyIndex] == EPatchManagedStatus.Enabled;
    }

    #endregion

  	#region File Methods

    /// <summary>
    /// Passes the current grid to the tracker and returns the tracker's result.
    /// </summary>
    public bool SaveInkKeyData()
    {
      return m_jobInkWellsTrackerInterface.GetInkWellKeyStatusTracker().SetInkKeyStatus( m_barrInkKeyOnOff );
    }

    /// <summary>
    /// Replaces the grid with the tracker's stored statuses, dropping any unsaved edits.
    /// </summary>
    public void InitializeInkKeyOnOffArray()
    {
      m_barrInkKeyOnOff = m_jobInkWellsTrackerInterface.GetInkWellKeyStatusTracker().GetInkKeyStatus();
    }

    public virtual EPatchManagedStatus[][] GetUnsavedInkKeyStatus()
    {
      // Returns the same array this class edits, so callers see every change made through
      // SetInkKey.
      return m_barrInkKeyOnOff;
    }

    #endregion

    public bool ShouldApplyToAllFutureScans
    {
      get { return m_bApplyChangesToFutureScans; }
      set { m_bApplyChangesToFutureScans = value; }
    }

    public bool ShouldApplyToAllExistingScans
    {
      get { return m_bApplyChangesToExistingScans; }
      set { m_bApplyChangesToExistingScans = value; }
    }
  }

}
