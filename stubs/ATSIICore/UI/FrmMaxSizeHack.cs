// Replacement for the maker's ATSIICore.UI.FrmMaxSizeHack, written from this program's calls: the base of the main
// form, a window that may be as large as its MaximumSize even where that is larger than the screen.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Form;

namespace ATSIICore.UI
{
    public class FrmMaxSizeHack : ScalableForm
    {
        private const int WM_GETMINMAXINFO = 0x0024;

        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct MINMAXINFO
        {
            public POINT Reserved;
            public POINT MaxSize;
            public POINT MaxPosition;
            public POINT MinTrackSize;
            public POINT MaxTrackSize;
        }

        /// <summary>A window without a border, as large as asked (the size is not cut to the screen).</summary>
        public bool MaximizedWindow
        {
            get { return FormBorderStyle == FormBorderStyle.None; }
            set { FormBorderStyle = value ? FormBorderStyle.None : FormBorderStyle.Sizable; }
        }

        /// <summary>Runs the method on the thread that made the form (at once when already on it).</summary>
        public void ExecuteOnCreateThread(MethodInvoker method)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(method);
            }
            else
            {
                method();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_GETMINMAXINFO && MaximizedWindow && m.LParam != IntPtr.Zero && !MaximumSize.IsEmpty)
            {
                var info = (MINMAXINFO)Marshal.PtrToStructure(m.LParam, typeof(MINMAXINFO));
                info.MaxTrackSize.X = Math.Max(info.MaxTrackSize.X, MaximumSize.Width);
                info.MaxTrackSize.Y = Math.Max(info.MaxTrackSize.Y, MaximumSize.Height);
                info.MaxSize = info.MaxTrackSize;
                Marshal.StructureToPtr(info, m.LParam, false);
            }
        }
    }
}
