using ATSII.XYPosition;
using ATSII.XYPosition.UI;
using GenericGUI;
using System;
using System.Windows.Forms;

namespace ATSII.XYPosition
{
    /// <summary>
    /// Responsible for launching XYPosition Dialog.
    /// </summary>
    public class XYPositionLauncher
    {
        private XYPositionConstructor m_constructor;
        protected XYPositionLauncher()
        {
        }
        public XYPositionLauncher(XYPositionConstructor constructor)
        {
            if (constructor == null)
            {
                throw new ArgumentNullException("constructor");
            }
            m_constructor = constructor;
        }
        /// <summary>
        /// Launch XYPosition as a modal dialog.
        /// </summary>
        /// <param name="owner">The owner window.</param>
        /// <returns>Indication whether ok was chosen or not</returns>
        public virtual bool LaunchXYPosition(IWin32Window owner, bool bLaunchFront)
        {
            // A null owner is rejected instead of showing an unowned dialog.
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }
            // The presenter must be created before ShowDialog, because it fills the view and hooks
            // Save and Cancel.
            IXYPositionView view = m_constructor.CreateIXYPositionView();
            m_constructor.CreateXYPositionPresenter(view, bLaunchFront);
			// Any result other than Cancel, including OK, is reported as true.
			if (view.ShowDialog(owner) == DialogResult.Cancel) //$CSPIN (TES01976578) - View defined as IXYPositionView
            {
                return false;
            }
            return true;
        }

    }
}
