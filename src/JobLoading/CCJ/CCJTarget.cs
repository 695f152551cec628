using System.Collections.Generic;
using ATSIICore;
using ATSIICore.FileWriters;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSII.JobLoading.CCJ
{
  /// <summary>
  /// This is the base for ink and non-solid targets. TarTols is keyed by attribute type, so each
  /// attribute carries at most one target and tolerance entry.
  /// </summary>
  public class CCJTarget
  {
    /// <summary>
    /// 表やデータの名称を格納
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 測定するカラーパッチの測定値の種類
    /// </summary>
    public CCJColorType ColorType { get; set; }

    /// <summary>
    /// Dictionary of the target and tolerances for the type of the target
    /// L*a*b*; Delta-E; DeltaL*a*b*; Delta-ΔE; Density; DeltaDensity
    /// </summary>
    public Dictionary<EAttributeType, CCJTarTol> TarTols { get; set; }

    /// <summary>
    /// 測定条件（たとえば DeviceMeasurementCondition.M0）を指定します。
    /// </summary>
    public DeviceMeasurementCondition MeasurementCondition { get; set; }
  }
}
