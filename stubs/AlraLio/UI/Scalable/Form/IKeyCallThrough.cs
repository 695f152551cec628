// Replacement for the maker's AlraLio.UI.Scalable.Form.IKeyCallThrough, written from this
// program's calls.
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Form
{
    /// <summary>
    /// A form whose key presses others may listen to (the vacuum hot key): every form has these
    /// members, so a form declares the interface and is done.
    /// </summary>
    public interface IKeyCallThrough
    {
        event KeyEventHandler KeyDown;

        bool KeyPreview { get; set; }
    }
}
