// Replacement for the maker's PressInterface.EPressType, written from this program's calls.
namespace PressInterface
{
    /// <summary>
    /// How a press prints: one side per pass (single), or both sides in one pass (the perfected
    /// kinds: a perfecting press, a perfector turning the sheet at its tumbler, a tandem press ...).
    /// Spellings of one kind share a value.
    /// </summary>
    public enum EPressType
    {
        Undefined = 0,
        Single = 1,
        Simplex = Single,
        EPressSingle = Single,
        eLithographicSheetFed = Single,
        Perfected = 2,
        Perfecting = Perfected,
        EPressPerfecting = Perfected,
        SuperPerfected = 3,
        Perfector = 4,
        PerfectorReverse = 5,
        ePERFECTED_FU = 6,
        ePERFECTED_FWU = 7,
        Tandem = 8,
        e_SUBLIMATION = 9,
        EPT_Type1 = 10,
    }
}
