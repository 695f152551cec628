/*
 * Creates the pieces of the calibration-check file dialog: a new view, a presenter bound to that
 * view and to the stored model and error shower, and, once the dialog closes, the model's selected
 * file path. Each method is virtual, so a subclass can replace any piece.
 */
using System;
using System.Windows.Forms;
using GenericGUI;

namespace ATSII.CalibrationCheckFile
{
  public class CalibrationCheckFileDeterminerBuilder
  {
    private readonly ICalibrationCheckFileDeterminerModel m_model;
    private readonly IErrorShower m_shower;


    public CalibrationCheckFileDeterminerBuilder(ICalibrationCheckFileDeterminerModel model, IErrorShower shower)
    {
      if(model == null)
        throw new ArgumentNullException("model");
      if(shower == null)
        throw new ArgumentNullException("shower");

      m_model = model;
      m_shower = shower;
    }

  
    /// <summary>
    /// Leaves both fields null, so a subclass using it must override CreatePresenter and
    /// GetSelectedCCVFile.
    /// </summary>
    protected CalibrationCheckFileDeterminerBuilder()
    {
     
    }


    public virtual ICalibrationCheckFileDeterminerView CreateView()
    {
      return new DlgCalibrationCheckFileDeterminer();
    }


    public virtual CalibrationCheckFileDeterminerPresenter CreatePresenter(ICalibrationCheckFileDeterminerView view)
    {
      return new CalibrationCheckFileDeterminerPresenter(m_model, view, m_shower);
    }


    public virtual string GetSelectedCCVFile()    
    {
      return m_model.SelectedCCVFile;
    }
  }
}
