/*
 * Defines three enums with explicit integer values for color mode, instrument OEM type and
 * OK-sheet side, the last including an INVALID member.
 */
namespace ATSII
{
    public enum EColorMode
    {
        COLORMODE_REFLS = 0,
        COLORMODE_LAB = 1,
        COLORMODE_DENSITY = 2
    }

    public enum EInstrumentOEMType
    {
        UNDEFINED = 0,
        ALRALIO = 1,
        BELRERO = 2
    }

    public enum EOKSheetSide
    {
        FRONT = 0,
        BACK = 1,
        INVALID = 2
    }
}
