/*
 * Supplies the tolerance and edge-fraction settings for the colorbar alignment detectors, read
 * from the ColorbarAlignmentDetector section of AlignmentDetection.ini. Each property goes back to
 * the INI file on every get, passing a default of 0.25, 0.1 or 0.2, and every property is virtual.
 */
using AlraLio.Utility.IniFile;

namespace ATSII.Measurement.Capricorn.AlignmentDetection
{
  public class ColorbarAlignmentDetectorConstants
  {
    private const string INI_FILE_NAME = "AlignmentDetection.ini";
    private IFormattedINIFile _iniFile;
    private const string SECTION = "ColorbarAlignmentDetector";

    public ColorbarAlignmentDetectorConstants(INIFileFactory iniFileFactory)
    {
      Init(iniFileFactory);
    }

    /// <summary>
    /// Leaves _iniFile unset, so a subclass built through this constructor must override every
    /// property it reads.
    /// </summary>
    protected ColorbarAlignmentDetectorConstants()
    {
    }

    private void Init(INIFileFactory iniFileFactory)
    {
      _iniFile = iniFileFactory.CreateINIFile(INI_FILE_NAME);
    }

    public virtual double AverageDensityToTargetTolerancePercentage
    {
      get { return _iniFile.GetDouble(SECTION, "AverageDensityToTargetTolerancePercentage", 0.25); }
    }

    public virtual double ConsistentDensityTolerancePercentage
    {
      get { return _iniFile.GetDouble(SECTION, "ConsistentDensityTolerancePercentage", 0.25); }
    }

    /// <summary>
    /// Fraction of a colorbar's zones counted as the leading edge; the consistency detector
    /// truncates the product and uses at least one zone.
    /// </summary>
    public virtual double PercentageColorbarThatAreLeadingEdgePatches
    {
      get { return _iniFile.GetDouble(SECTION, "PercentageColorbarThatAreLeadingEdgePatches", 0.1); }
    }

    public virtual double PercentageColorbarThatAreTrailingEdgePatches
    {
      get { return _iniFile.GetDouble(SECTION, "PercentageColorbarThatAreTrailingEdgePatches", 0.1); }
    }

    public virtual double PercentageAllowableDudsOnEdges
    {
      get { return _iniFile.GetDouble(SECTION, "PercentageAllowableDudsOnEdges", 0.2); }
    }

    public virtual double PercentageAllowableDudsInColorbar
    {
      get { return _iniFile.GetDouble(SECTION, "PercentageAllowableDudsInColorbar", 0.25); }
    }
  }
}
