using System;
using System.Collections.Generic;
using ATSIICore.FileWriters;
using AlraLio.ColorEnumerations;

namespace ATSII.JobLoading.CCJ
{
  /// <summary>
  /// This holds a whole colour-certification job: the print settings, the ink and tint targets, and
  /// the colour-bar layout.
  /// </summary>
  class CCJJob
  {
  /// <summary>
  /// Name of the Job
  /// </summary>
  public string JobName { get; set; }
  /// <summary>
  /// If true use paper as minus paper
  /// </summary>
  public bool UseMinusPaper { get; set; }
  /// <summary>
  /// Specifies calculation condition (It assumes that the characters are stored in ASCII: A ~ Z / a ~ z).
  /// </summary>
  public string Illuminant { get; set; }
  /// <summary>
  /// Specifies calculation condition (It assumes that the characters are stored in ASCII: A ~ Z / a ~ z).
  /// </summary>
  public string ObserverAngle { get; set; }
  public int NumberOfInks { get; set; }
  public int NumberOfSpotColors { get; set; }
  public List<Ink> Inks { get; set; }
  public List<NonSolid> NonSolids { get; set; }
  public Ink Paper { get; set; }
  /// <summary>
  /// Specifies measurement condition (e.g. DeviceMeasurementCondition.M0).
  /// </summary>
  public DeviceMeasurementCondition MeasurementCondition { get; set; }
  public CCJJobDetails JobDetails { get; set; }
  /// <summary>
  /// Percent of 1/4 tone (e.g. 25 percent = 25).
  /// </summary>
  public int QuarterTintPercent { get; set; }
  /// <summary>
  /// Percent of 1/2 tone (e.g. 50 percent = 50).
  /// </summary>
  public int HalfTintPercent { get; set; }
  /// <summary>
  /// Percent of 3/4 tone (e.g. 75 percent = 75).
  /// </summary>
  public int ThreeQuarterTintPercent { get; set; }
  /// <summary>
  /// Print a area ingredient percent was multiplied percent of Minimum(_MindotPercent) and 100(e.g. 5 percent = 5).
  /// </summary>
  public int MindotPercent {get;set;}
  /// <summary>
  /// Method of dot-gain percent calculation.
  /// </summary>
  public CCJDGType DGMethod { get; set; }
  /// <summary>
  /// Name of the color bar.
  /// </summary>
  public string ColorbarName { get; set; }
  public IList<ColorCertPatch> Patches { get; set; }
  public double PatchWidth { get; set; }
  ///<summary>
  ///Changes to the color strip settings.
  ///</summary>
  public bool UseCustomStrip { get; set; }
  public byte[] CCJBytes { get; set; }
   /// <summary>
   /// Indicates which ink or color (Pantone book) has priority, depending on which ink or color
   /// is used when checking tolerances.
   /// </summary>
  public Dictionary<string, Tuple<string, CCJColorType>> TolerancePriority { get; set; }

  /// <summary>
  /// The constructor sets defaults only. Inks, NonSolids, Paper and Patches stay null until a
  /// loader assigns them.
  /// </summary>
  internal CCJJob()
  {
    // The name embeds the current local date and time in the short "g" pattern. It therefore
    // differs on every run and follows the current culture.
    JobName = String.Format(GetString("ColorCertJob"), DateTime.Now.ToString("g"));
    ColorbarName = GetString("ColorCertColorBar");
    UseMinusPaper = false;
    Illuminant = "D50";
    ObserverAngle = "TwoDegree";
    MeasurementCondition = DeviceMeasurementCondition.M0;
    UseCustomStrip = false;
    TolerancePriority = new Dictionary<string, Tuple<string, CCJColorType>>();
    JobDetails = new CCJJobDetails();
  }

  /// <summary>
  /// Returns the illuminant and observer for the provided angle.
  /// </summary>
  /// <returns>Illuminant and Observer</returns>
  internal EIllumObs IlluminantObserver
  {
    get
    {
      // Only the exact, case-sensitive strings "TenDegree" and "TwoDegree" are accepted here. Any
      // other value, such as "10", falls through to the exception below, and a null ObserverAngle
      // throws NullReferenceException.
      if (ObserverAngle.Equals("TenDegree"))
        return GetIlluminantForAngle10();

      if (ObserverAngle.Equals("TwoDegree"))
        return GetIlluminantForAngle2();

      // The message text comes from the resource bundle, with the rejected angle substituted into
      // its format placeholder.
      throw new Exception(String.Format(GetString("ColorCertJobAngleNotSupported"), ObserverAngle));
    }
  }

  private EIllumObs GetIlluminantForAngle10()
  {
    // ToLower makes the illuminant match case-insensitive, so "D65" and "d65" map alike. A null
    // Illuminant throws here.
    switch (Illuminant.ToLower())
    {
      case "a":
      return EIllumObs.kA_10deg;    
      case "c":
      return EIllumObs.kC_10deg;    
      case "d50":
      return EIllumObs.kD50_10deg;    
      case "d65":
      return EIllumObs.kD65_10deg;    
      case "d75":
      return EIllumObs.kD75_10deg;    
      case "f11":
      return EIllumObs.kF11_10deg;    
      case "f12":
      return EIllumObs.kF12_10deg;    
      case "f2":
      return EIllumObs.kF2_10deg;    
      case "f7":
      return EIllumObs.kF7_10deg;    
      // An unrecognised illuminant name does not fail. It falls back to D50, so a misspelt value
      // gives D50 results.
      default:
      return EIllumObs.kD50_10deg;
    }
  }

  private EIllumObs GetIlluminantForAngle2()
  {
    // This mirrors the ten-degree mapping, including the D50 fallback for unknown names.
    switch (Illuminant.ToLower())
    {
      case "a":
      return EIllumObs.kA_02deg;
      case "c":
      return EIllumObs.kC_02deg;
      case "d50":
      return EIllumObs.kD50_02deg;
      case "d65":
      return EIllumObs.kD65_02deg;
      case "d75":
      return EIllumObs.kD75_02deg;
      case "f11":
      return EIllumObs.kF11_02deg;
      case "f12":
      return EIllumObs.kF12_02deg;
      case "f2":
      return EIllumObs.kF2_02deg;
      case "f7":
      return EIllumObs.kF7_02deg;
      default:
      return EIllumObs.kD50_02deg;
    }
  }

  /// <summary>
  /// Gets a string from the Resource Bundle
  /// </summary>
  /// <param name="keyword">The keyword to look up</param>
  /// <returns>The string returned from the Resource Bundle</returns>
  private static String GetString(string keyword)
  {
    // Each call asks the shared bundle accessor for the string, so lookups follow whatever
    // resources that bundle holds.
    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString(keyword);
  }
  }
}
