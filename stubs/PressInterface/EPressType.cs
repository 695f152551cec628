// P7: a replacement for the maker's type, written from this program's calls (skeleton; P7 fills it in).
namespace PressInterface
{
    public enum EPressType
    {
        EPT_Type1,
        EPressPerfecting,
        EPressSingle,
        Perfected,
        Perfecting,
        Perfector,
        PerfectorReverse,
        Simplex,
        Single,
        SuperPerfected,
        Tandem,
        Undefined,
        eLithographicSheetFed,
        ePERFECTED_FU,
        ePERFECTED_FWU,
        e_SUBLIMATION,
    }
}
