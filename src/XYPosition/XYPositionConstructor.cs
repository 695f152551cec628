/*
 * Builds the dialog view and a presenter bound to either the front or the back model, with both
 * sharing one Shower for error messages. The view must be created first and passed in. The
 * presenter fills the view and subscribes to its events as soon as it is constructed.
 */
using ATSII.XYPosition.UI;
using ColorBar;
using GenericGUI;
using System;

namespace ATSII.XYPosition
{
    /// <summary>
    /// Provides methods to instantiate XYPosition feature's view and presenter.
    /// </summary>
    public class XYPositionConstructor
    {
        private IXYPositionModel m_modelFront;
        private IXYPositionModel m_modelBack; 
        private Shower m_shower;

        protected XYPositionConstructor()
        {
        }

        public XYPositionConstructor(IXYPositionModel modelFront, IXYPositionModel modelBack, Shower shower)            
        {
            m_modelFront = modelFront;
            m_modelBack = modelBack;
            this.m_shower = shower;
        }

        /// <summary>
        /// Constructs XYPosition's view.
        /// </summary>
        public virtual IXYPositionView CreateIXYPositionView()
        {
            return new DlgXYPosition();
        }
        /// <summary>
        /// Constructs XYPosition's presenter and its model.
        /// </summary>
        public virtual XYPositionPresenter CreateXYPositionPresenter(IXYPositionView view, bool bModelFront)
        {
            // A null view is rejected before any model is chosen.
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }
            // True selects the front model and false the back. The presenter attaches itself to
            // the view's events, so the view keeps it reachable even when the caller discards the
            // return value.
            if (bModelFront)
            {
                return new XYPositionPresenter(m_modelFront, view, this.m_shower);
            }
            else
                return new XYPositionPresenter(m_modelBack, view, this.m_shower);
        }
    }
}
