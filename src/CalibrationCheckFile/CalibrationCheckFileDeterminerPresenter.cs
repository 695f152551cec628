/*
 * Connects the calibration-check dialog view to its model. On construction it subscribes to the
 * view's cancel and item-selected events, then fills the view's list from the model and clears the
 * selection. Picking an item stores it in the model and closes the view with OK; cancelling closes
 * it with Cancel. Exceptions in either handler are shown through the error shower instead of
 * propagating.
 */
using System;
using System.Windows.Forms;
using GenericGUI;
using AlraLio.Utility;


namespace ATSII.CalibrationCheckFile
{
  public class CalibrationCheckFileDeterminerPresenter
  {
    private ICalibrationCheckFileDeterminerModel m_model;
    private ICalibrationCheckFileDeterminerView m_view;
    private IErrorShower m_shower;


    public CalibrationCheckFileDeterminerPresenter(ICalibrationCheckFileDeterminerModel model, 
      ICalibrationCheckFileDeterminerView view, IErrorShower shower)
    {
      if(model == null)
        throw new ArgumentNullException("model");
      if(view == null)
        throw new ArgumentNullException("view");
      if(shower == null)
        throw new ArgumentNullException("shower");
      
      m_model = model;
      m_view = view;
      m_shower = shower;

      m_view.eCancelFired += new AlraLio.Utility.GenericEventHandler(OnCancelEvent);
      m_view.eItemSelectedFired += new ItemSelectedDelegate(OnItemSelectedEvent);

      InitializeView();
    }


    private void InitializeView()
    {
      m_view.AvailableCCVFiles = m_model.GetAvailableCCVFiles();
      m_view.SelectedCCVFile = "";
    }


    private void OnCancelEvent()
    {
      try
      {
        m_view.SetDialogResult(DialogResult.Cancel);
        m_view.Close();
      }
      catch (Exception exception)
      {
        m_shower.PopupErrorMessageBox(exception);
      }
    }


    private void OnItemSelectedEvent(string strSelectedItem)
    {
      try
      {
        // The model is updated before the view closes, so the launcher's read after ShowDialog
        // returns sees the new path.
        m_model.SelectedCCVFile = strSelectedItem;
        m_view.SetDialogResult(DialogResult.OK);
        m_view.Close();
      }
      catch(Exception exception)
      {
        m_shower.PopupErrorMessageBox(exception);
      }
    }
  }
}
