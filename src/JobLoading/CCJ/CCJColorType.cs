/****************************************************************************************
 ******** This is model data for the CCJ XML in JDF1.3
 ****************************************************************************************/
namespace ATSII.JobLoading.CCJ
{
    /// <summary>
    /// CCJ color types as per http://cip4.org/documentation/specifications/JDF_Specification_JDF-CIP4_1.3.pdf
    /// </summary>
    public enum CCJColorType
    {
        Cyan,
        Magenta,
        Yellow,
        Black,
        OtherPrimary,
        Spot,
        Overprint,
        GrayBalanceHighlight,
        GrayBalanceMidTone,
        GrayBalanceShadow,
        GrayBalanceSolid,
        Substrate
    }
}
