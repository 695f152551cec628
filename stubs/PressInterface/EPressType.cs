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
        // A perfector turning the sheet at its tumbler: the back units start at the tumbler
        // (FWU), or, reversed, the front units do (FU).
        ePERFECTED_FWU = 4,
        Perfector = ePERFECTED_FWU,
        ePERFECTED_FU = 5,
        PerfectorReverse = ePERFECTED_FU,
        Tandem = 8,
        e_SUBLIMATION = 9,
        EPT_Type1 = 10,
    }
}
