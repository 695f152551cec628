// Replacement for the maker's ATSIICore.Errors.PressToolUIEnum, written from this program's calls.
namespace ATSIICore.Errors
{
    /// <summary>
    /// Ids of the user events a scanning instrument sends when its station button or its foot
    /// pedal is pressed.
    /// </summary>
    public enum PressToolUIEnum : uint
    {
        W_P30V_START_BUTTON_MESSAGE = 0x0430,
        W_P30V_FOOT_PEDAL_MESSAGE = 0x0431,
    }
}
