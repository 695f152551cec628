/*
 * Connects the XY position model to its view. The constructor rejects null arguments, copies the
 * model's values into the view, then subscribes to the view's save and cancel events. Save checks
 * the X range, writes through the model and closes with OK. A failed check or any exception shows
 * an error and keeps the dialog open. Cancel closes with Cancel, which the launcher reports as
 * false.
 */
using ATSII.XYPosition;
using ATSII.XYPosition.UI;
using GenericGUI;
using PressToolMessaging;
using System;
using System.Windows.Forms;
using AlraLio.UI;

namespace ATSII.XYPosition
{
    /// <summary>
    /// Responsibile for binding the UI(View) and business logic (Model)
    /// </summary>
    public class XYPositionPresenter
    {
        private IXYPositionModel m_model;
        private IXYPositionView m_view;
        private Shower m_shower;

        public XYPositionPresenter(IXYPositionModel model, IXYPositionView view, Shower shower)
        {
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }
            if (shower == null)
            {
                throw new ArgumentNullException("shower");
            }            
            m_model = model;
            m_view = view;
            this.m_shower = shower;
            
            InitializeView();
            InitHandlers();
        }
        private void InitializeColorBarGap()
        {
            // The gap box is shown and loaded from the model only for a two-tier bar. For a single
            // tier it is hidden, and Save still passes its value, which the model then ignores.
            if (m_model.IsTwoTierCB())
            {
                m_view.ColorBarGapVisible = true;
                m_view.ColorBarGap = m_model.ColorBarGap;
            }
            else
            {
                m_view.ColorBarGapVisible = false;
            }
        }
        protected XYPositionPresenter()
        {
        }
        private void InitHandlers()
        {
            m_view.eSaveFired += new AlraLio.Utility.GenericEventHandler(OnSave);
            m_view.eCancelFired += new AlraLio.Utility.GenericEventHandler(OnCancel);
        }
        private void OnSave()
        {
            try
            {
                // Values are read from the view at the moment of the click, so they are the
                // current box contents.
                if (m_model.IsValid(m_view.X1Position, m_view.X2Position))
                {                    
                    m_model.Save(m_view.X1Position, m_view.X2Position, m_view.Y1Position, m_view.Y2Position, m_view.ColorBarGap);
                }
                else
                {
                    // On an invalid X range, the error is shown and the method returns without
                    // setting a result, so the dialog stays open for correction.
                    this.m_shower.PopupErrorMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Invalid Parameters"), ResourceBundlePressTool.GetResourceBundlePressTool().GetString("X2 position should be greater than X1 position"));
                    return;
                }
            }
            catch (Exception err)
            {
                // Any exception from validation or saving is shown and also leaves the dialog
                // open.
                this.m_shower.PopupErrorMessageBox(err);
                return;
            }
            // Reached only after a successful save.
            m_view.SetDlgResult(DialogResult.OK); //$CSPIN (TES01976578) - View defined as IXYPositionView
            m_view.Close(); //$CSPIN (TES01976578) - View defined as IXYPositionView
        }
        private void OnCancel()
        {
            // Cancel leaves the model untouched, so the edits are discarded.
            m_view.SetDlgResult(DialogResult.Cancel); //$CSPIN (TES01976578) - View defined as IXYPositionView
            m_view.Close(); //$CSPIN (TES01976578) - View defined as IXYPositionView
        }
        private void InitializeView()
        {            
            InitializeColorBarGap();            
            m_view.X1Position = m_model.X1Position;
            m_view.X2Position = m_model.X2Position;
            m_view.Y1Position = m_model.Y1Position;
            m_view.Y2Position = m_model.Y2Position;
        }
    }
}
