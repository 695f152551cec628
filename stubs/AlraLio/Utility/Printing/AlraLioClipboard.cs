// Replacement for the maker's AlraLio.Utility.Printing.AlraLioClipboard, written from this program's calls.
using System.Threading;
using System.Windows.Forms;

namespace AlraLio.Utility.Printing
{
    /// <summary>Puts text on the clipboard from any thread (the clipboard needs a
    /// single-threaded apartment thread; others hand the text to one).</summary>
    public class AlraLioClipboard
    {
        public void SetText(string text)
        {
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                Clipboard.SetText(text);
                return;
            }
            Thread thread = new Thread(() => Clipboard.SetText(text));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
        }
    }
}
