using System.Windows.Forms;

namespace ATSII.Retarget
{
    /// <summary>
    /// This class holds a builder for the Retarget functionality.
    /// The launcher stores the builder.
    /// Then when the launcher is used, the builder builds all the required pieces
    /// including the view and the presenter.
    /// </summary>
    public class RetargetLauncher
    {
        private RetargetBuilder m_builder;

        public RetargetLauncher(RetargetBuilder builder)
        {
            m_builder = builder;
        }

        protected RetargetLauncher()
        {
            // EMPTY
        }

        /// <summary>
        /// Create a new view and presenter and 
        /// launch view as dialog with given owner.
        /// </summary>
        public virtual bool Launch(IWin32Window owner, GenericGUI.Shower shower)
        {
            IRetargetView view = m_builder.CreateIRetargetView();
            // The presenter will attach itself to the view so there is no need to hold onto
            // a reference.
            m_builder.CreateRetargetPresenter(view, shower);

            // This returns after the presenter has either shown the dialog or closed it directly
            // in test mode or after the post-scan confirmation.
            view.ShowViewAsDialog(owner);

            // This is true only when the outcome was OK. Cancel and the close box both give false.
            return view.DialogResult == DialogResult.OK;
        }
    }
}
