using System;
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSII.JobLoading.CCJ
{
  /// <summary>
  /// Ink Data class.
  /// </summary>
  public class Ink : CCJTarget
  {
    /// <summary>
    /// インク番号（0から始まるインクの通し番号）
    /// </summary>
    public int InkNumber { get; set; }

    /// <summary>
    /// CIELABColor value.
    /// </summary>
    public CIELABCOORD Lab { get; set; }
  
    /// <summary>
    /// These are reflectance values for the ink, kept alongside its Lab value.
    /// </summary>
    public double[] Refls { get; set; }

    public ECalSpaceType CalSpaceType { get; set; }

    /// <summary>
    /// Each entry carries its own tint percent and dot-gain method, so one ink can hold several
    /// dot-gain targets.
    /// </summary>
    public List<CCJDotGainTarTol> DGTarTols { get; set; }

    /// <summary>
    /// Ink/Patch is a Pantone LIVE (e.g. false).
    /// </summary>
    public Boolean IsPantoneLive { get; set; }

    /// <summary>
    /// Uid for the ink/patch.
    /// </summary>
    public Guid PLGUID { get; set; }

    /// <summary>
    /// Specific version fo the Pantone LIVE uid that identifies the color.
    /// </summary>
    public Int32 PLVersion { get; set; }
  }
}
