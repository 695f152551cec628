using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSII.JobLoading.CCJ
{
  /// <summary>
  /// NonSolid Data class.
  /// </summary>
  public class NonSolid : CCJTarget
  {
    /// <summary>
    /// Identificator of ink.
    /// </summary>
    public List<InkPercentPair> InkPercents { get; set; }

    /// <summary>
    /// CIELABColor value.
    /// </summary>
    public CIELABCOORD Lab { get; set; }
  }

  /// <summary>
  /// This pairs an ink with a tint percent for a non-solid patch. The values are set once in the
  /// constructor and have no setters.
  /// </summary>
  public class InkPercentPair
  {
    public int InkNumber { get; }
    public Ink Ink { get; }
    public int Percent { get; }

    /// <summary>
    /// The index is stored as InkNumber as given. It is not checked against ink.InkNumber, and a
    /// null ink is accepted.
    /// </summary>
    public InkPercentPair(int index, Ink ink, int percent)
    {
      InkNumber = index;
      Ink = ink;
      Percent = percent;
    }
  }
  /// <summary>
  /// TarTol Data class.
  /// </summary>
  public class CCJTarTol
  {
    //For CMYK inks, this property indicates '1, 2, 3, or 4'.
    public int InkNumber { get; set; }

    //If one of the 'Difference' targets is selected, the action tolerance value must be set.
    public double ActionTolerance{ get; set; }

    //If one of the 'Difference' targets is selected, the control tolerance value must be set.
    public double ControlTolerance{ get; set; }

    /// <summary>
    /// Target is the value the tolerances apply to. For the difference types, ActionTolerance and
    /// ControlTolerance must also be set.
    /// </summary>
    public double Target{ get; set; }
  }

  ///<summary>
  /// CCJ 専用のデータ構造, DotGainTarTol
  ///</summary>
  public class CCJDotGainTarTol : CCJTarTol
  {
    ///<summary>
    /// 閾値
    ///</summary>
    public int Percent { get; set; }
    ///<summary>
    /// DG 計算方法
    ///</summary>
    public CCJDGType DGMethod { get; set; }
  }
}
