// Replacement for the maker's AlraLio.UI.VirtualKeyboard.VirtualKeyboardFactory, written from this
// program's calls.
namespace AlraLio.UI.VirtualKeyboard
{
    public class VirtualKeyboardFactory
    {
        /// <summary>A new on-screen keyboard with letters and digits.</summary>
        public IDlgVirtualKeyboard CreateVirtualKeyboard()
        {
            return new DlgVirtualKeyboard(false);
        }
    }
}
