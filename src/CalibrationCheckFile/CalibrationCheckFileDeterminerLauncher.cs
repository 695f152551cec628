/*
 * Shows the calibration-check file dialog modally over a parent window and returns the chosen file
 * path, or an empty string when the dialog ends with anything other than OK.
 */
using System;
using System.Windows.Forms;


namespace ATSII.CalibrationCheckFile
{
	public class CalibrationCheckFileDeterminerLauncher
  {
    private CalibrationCheckFileDeterminerBuilder m_builder;


    public CalibrationCheckFileDeterminerLauncher(CalibrationCheckFileDeterminerBuilder builder)
    {
      if(builder == null)
        throw new ArgumentNullException("builder");

      m_builder = builder;
    }


    protected CalibrationCheckFileDeterminerLauncher()
    {
    
    }


    public string Launch(IWin32Window parent)
    {
      if(parent == null)
        throw new ArgumentNullException("parent");

      ICalibrationCheckFileDeterminerView view = m_builder.CreateView();
      // The presenter subscribes to the view's events in its constructor, so the view keeps it
      // reachable and the returned reference need not be stored.
      m_builder.CreatePresenter(view);

      if(view.ShowDialog(parent) == DialogResult.OK)
      {
        return m_builder.GetSelectedCCVFile();
      }
      else
      {
        return "";
      }
    }
  }
}
