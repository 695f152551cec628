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
        // A perfector turns the sheet at its tumbler: the back is printed by the units from the
        // tumbler on (FWU); a reverse perfector prints the front there (FU).
        Perfector = 4,
        ePERFECTED_FWU = Perfector,
        PerfectorReverse = 5,
        ePERFECTED_FU = PerfectorReverse,
        Tandem = 8,
        e_SUBLIMATION = 9,
        EPT_Type1 = 10,
    }
}
