// P5: a replacement for the maker's type, written from this program's calls (skeleton; P5 fills it in).
namespace ATSIICore.Errors
{
    public enum PressToolUIEnum
    {
        W_P30V_FOOT_PEDAL_MESSAGE,
        W_P30V_START_BUTTON_MESSAGE,
    }
}
