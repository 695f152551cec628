/*
 * Settles the keep-or-delete choice for front-side data whose back side is not being scanned. It
 * also holds a back-side-completed flag that CapricornCMPresenter sets and clears. Both delete
 * methods ask a yes/no question. Yes writes the output file and tells the model to retain top-side
 * data. No deletes the last sheet, loading the front side first where needed.
 */
using System.Threading;
using ATSIICore.OutputGenerator;
using ATSIICore.Sheets;

namespace ATSII.ContinuousMeasurement
{
  public class CMScanDeleter : ICMScanDeleter
  {
    private readonly ICMModel _model;
    private readonly IDeleteSheetModel _deleteSheetModel;
    private readonly GenericGUI.Shower _shower;
    private readonly IPerfectingController _perfectingController;
    private readonly CLFFileWriterContainer _clfFileWriterContainer;
    /// <summary>
    /// Set by the Capricorn presenter after a successful back-side scan, and cleared each time it
    /// loads either side.
    /// </summary>
    private bool _backSideMeasurementCompleted;

    public CMScanDeleter(
       ICMModel model,
       IDeleteSheetModel deleteSheetModel,
       GenericGUI.Shower shower,
       IPerfectingController perfectingController,
       CLFFileWriterContainer clfFileWriterContainer
    )
    {
      _model = model;
      _deleteSheetModel = deleteSheetModel;
      _shower = shower;
      _perfectingController = perfectingController;
      _clfFileWriterContainer = clfFileWriterContainer;
      _backSideMeasurementCompleted = false;
    }

    public bool IsBackSideMeasurementCompleted()
    {
      return _backSideMeasurementCompleted;
    }

    public void SetBackSideMeasurementCompleted(bool isBackSideCompleted)
    {
      _backSideMeasurementCompleted = isBackSideCompleted;
    }

    public void DeleteBackSideMeasurement()
    {
      if(_shower.PopupYesNoMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString(
                     "Do you want to save the top side data?  Click Yes to keep the top sheet without a corresponding bottom sheet.  Click No to delete the top sheet."),
                     ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Save Top Side")))
      {
        // Yes keeps the sheet: the file is written, then RetainTopSideData fires the model's
        // top-side-retained event regardless of mode.
        _clfFileWriterContainer.WriteCLFFile(false);
        _model.RetainTopSideData();
      }
      else
      {
        // Here the front side is always loaded before the last sheet is deleted.
        LoadJobSide(true);
        _deleteSheetModel.DeleteLastSheet();
      }
    }

    public void DeleteFrontSideMeasurement(bool bOnFront)
    {
      if(_shower.PopupYesNoMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString(
                     "Do you want to save the top side data?  Click Yes to keep the top sheet without a corresponding bottom sheet.  Click No to delete the top sheet."),
                     ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Save Top Side")))
      {
        _clfFileWriterContainer.WriteCLFFile(false);
        _model.RetainTopSideData();
      }
      else
      {
        // True means the press is already on the front side, so only the deletion runs. The
        // presenters pass true after a cancelled flip prompt and false after a back-side abort.
        if(!bOnFront)
        {
          LoadJobSide(true);
        }

        _deleteSheetModel.DeleteLastSheet();
      }
    }

    public bool IsCMModeAllowed()
    {
      return _perfectingController.IsPerfecting() && _model.CMModeEnabled;
    }

    public bool IsSheetFront()
    {
      return _perfectingController.IsSheetFront();
    }

    private void LoadJobSide(bool bIsFront)
    {
      if(bIsFront)
      {
        _perfectingController.LoadFrontSideOfPerfectingPress(false);
      }
      else
      {
        // Same one-second wait before a back-side load as in the presenters.
        Thread.Sleep(1000);
        _perfectingController.LoadBackSideOfPerfectingPress(false);
      }
    }
  }
}
