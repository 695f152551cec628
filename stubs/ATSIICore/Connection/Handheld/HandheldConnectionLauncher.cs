// Replacement for the maker's ATSIICore.Connection.Handheld.HandheldConnectionLauncher, written from this program's calls.
using System;
using System.Windows.Forms;
using GenericGUI;

namespace ATSIICore.Connection.Handheld
{
    /// <summary>
    /// Shows the handheld connection dialog.
    /// </summary>
    public class HandheldConnectionLauncher
    {
        private readonly HandheldConnectionConstructor _constructor;
        private readonly Shower _shower;

        public HandheldConnectionLauncher(HandheldConnectionConstructor constructor, Shower shower)
        {
            _constructor = constructor;
            _shower = shower;
        }

        /// <summary>
        /// For mocks only.
        /// </summary>
        protected HandheldConnectionLauncher()
        {
        }

        public virtual void Launch(IWin32Window owner)
        {
            FrmHandheldConnection view;
            try
            {
                _shower.HourglassVisible = true;
                view = _constructor.CreateHandheldConnectionView();
                _constructor.CreateHandheldConnectionPresenter(view);
            }
            finally
            {
                _shower.HourglassVisible = false;
            }
            Shower.ShowSafeDlg(view, owner);
        }
    }
}
