using AlraLio.Localization;

namespace ATSII
{
    // view asks to switch back to live mode
    public delegate void MakeOKButtonClickedDelegate();

    // for managing Previous OKSheet and Next OKSheet buttons
    public delegate void PageUpButtonClickedDelegate();
    /// <summary>
    /// Raised by the button that steps to the following OK sheet.
    /// </summary>
    public delegate void PageDownButtonClickedDelegate();

    /// <summary>
    /// This delegate is called AFTER the make OK sheet workflow is called.
    /// </summary>
    public delegate void ShowOkSheetNavFrmButtonClickedDelegate();

    // for managing Perfecting Press buttons
    public delegate void PerfectingTopButtonClickedDelegate();
    /// <summary>
    /// Raised by the perfecting-press button that selects the bottom side.
    /// </summary>
    public delegate void PerfectingBottomButtonClickedDelegate();

    /// <summary>
    /// bInitiatedByUser separates a side change made by the user from one made by the program.
    /// </summary>
    public delegate void PerfectingListenerDelegate(bool bInitiatedByUser);

    public delegate void NextSheetButtonClickedDelegate();

    public delegate void PreviousSheetButtonClickedDelegate();

    public delegate void PrintAllPagesDelegate();

    public delegate void CancelProfileButtonClickedDelegate();

    /// <summary>
    /// Returns a bool so the handler can report back to the toolbar whether profiling went ahead.
    /// </summary>
    public delegate bool ProfileButtonClickedDelegate();

    public delegate void MeasureButtonClickedDelegate();

    public delegate void SheetInfoButtonClickedDelegate();

    public delegate void LaunchExternalApplicationDelegate();

    public delegate void InkWellKeysOnOffUpdaterDelegate();

    public delegate void JobLoadedDelegate();

    public delegate void MeasurementBeginDelegate();

    /// <summary>
    /// Returns a bool so a listener can report before a measurement starts whether it may proceed.
    /// </summary>
    public delegate bool MeasurementPreStartDelegate();
}
