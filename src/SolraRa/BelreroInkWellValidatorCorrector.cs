/*
 * Extends the Belrero ink-well check so that, when the base validation throws and the missing-ink
 * option is on, the user can pick a replacement color in a modal selector dialog. Validate drives
 * the flow. LoadColorFromSelection clears m_tc, and GetUserInput shows the dialog with
 * OnTargetColorSelected subscribed. That handler stores the picked TargetColor and closes the
 * dialog. Once the dialog returns, the color key's names are overwritten from m_tc, or false is
 * returned if nothing was picked. m_tc and m_dlg are instance state shared by these calls, and
 * each new call overwrites them.
 */
using System;
using System.Windows.Forms;

using ColorLibrary.UI;
using ATSIICore;
using ATSIICore.Util;
using ATSIICore.Targets;
using ATSIICore.ColorLibrary;

using SolraRa.UI;

namespace SolraRa
{
  public class BelreroInkWellValidatorCorrector : BelreroInkWellValidator
  {
    private DlgBelreroInkSelector m_dlg;
    private readonly IWin32Window m_parent;
    private TargetColor m_tc;
    private readonly ColorDataSourceFactory m_factory;
    private readonly ISolraRaOptions _solraRaOptions;
    private readonly ATS2IniFile _ats2INIFile;

    /// <summary>
    /// Forwards to the other constructor; only the argument order differs.
    /// </summary>
    public BelreroInkWellValidatorCorrector(BelreroSearchLibraryDeterminer determiner,  ColorDataSourceFactory factory, IWin32Window window, ISolraRaOptions solraRaOptions, ATS2IniFile ats2INIFile)
      : this(determiner, factory, solraRaOptions, ats2INIFile, window) { }

    public BelreroInkWellValidatorCorrector(BelreroSearchLibraryDeterminer determiner, ColorDataSourceFactory factory, ISolraRaOptions solraRaOptions, ATS2IniFile ats2INIFile, IWin32Window window) : base(determiner)
    {
      // Only factory is checked; the options, ini file and window are stored as given.
      if (factory == null) 
      {
        throw new ArgumentNullException("factory");
      }
      m_factory = factory;
      _solraRaOptions = solraRaOptions;
      _ats2INIFile = ats2INIFile;
      m_parent = window;
    }

    /// <summary>
    /// When base validation succeeds, its result is returned unchanged. Any exception from it is
    /// swallowed. With the user-selection option on, the result then depends on whether the user
    /// picked a color; otherwise it is false.
    /// </summary>
    public override bool Validate(BelreroInkWell inkWell, ref ColorKey colorKey)
    {
      try {
        return base.Validate(inkWell, ref colorKey);
      }
      catch
      {
        if (IsAllowUserSelectColorOptionEnabled()) {
          return LoadColorFromSelection(inkWell.GetInkWellNumber(), ref colorKey);
        }
        return false;
      }
    }

    private bool IsAllowUserSelectColorOptionEnabled()
    {
      return _solraRaOptions.AllowUserSelectionOfMissingInks();
    }

    /// <summary>
    /// Returns true only when the dialog handler set m_tc. ck is then rewritten in place, so a key
    /// whose group and color were not found comes back holding the selected target color's group
    /// and name.
    /// </summary>
    private bool LoadColorFromSelection(int iInkWellNumber, ref ColorKey ck)
    {
      // Cleared first so that a color chosen in an earlier dialog is not taken as this call's
      // answer.
      m_tc = null;

      GetUserInput(ck.GroupName, ck.ColorName, iInkWellNumber);
      // Still null when the dialog was closed without a selection.
      if (null == m_tc)
      {
        return false;
      }

      ck.ColorName = m_tc.GetColorName();
      ck.GroupName = m_tc.GetColorGroupName();
      return true;
    }
    
    private void GetUserInput (string strLibrary, string strColorName, int iInkWellNumber)
    {
      m_dlg = new DlgBelreroInkSelector ();
      m_dlg.SetInvalidParameterInfo (strLibrary, strColorName, iInkWellNumber);  
        
      ColorLibraryUserControl colorLibraryUserControl = m_dlg.GetColorLibraryUserControl();
      // Subscribed before ShowDialog because the selection event fires while the dialog is modal.
      colorLibraryUserControl.eTargetColorSelectedEventHandler += new ColorLibraryUserControl.TargetColorSelectedEventHandler (OnTargetColorSelected);
      new ColorLibraryModel (m_factory, m_eIllumObs, m_eDensityStatus, ApplicationOptions.ApplicationType, _ats2INIFile);
      // Blocks until the dialog closes, either through OnTargetColorSelected or because the user
      // dismissed it.
      m_dlg.ShowDialog (m_parent);
      Application.DoEvents ();
      // A new delegate with the same target and method compares equal, so this removes the handler
      // added above.
      colorLibraryUserControl.eTargetColorSelectedEventHandler -= new ColorLibraryUserControl.TargetColorSelectedEventHandler (OnTargetColorSelected);
    }
    
    /// <summary>
    /// Runs while the dialog is modal; closing the dialog here lets ShowDialog in GetUserInput
    /// return with m_tc set.
    /// </summary>
    private void OnTargetColorSelected (TargetColor tc)
    {
      m_tc = tc;
      m_dlg.Close();
    }
  }
}
