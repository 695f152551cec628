/*
 * Holds the sheet number given at construction, which cannot change afterwards;
 * MeasurementDiagnosticViewPresenter copies it into the view.
 */
namespace ATSII.MeasurementDiagnosticView
{
    public class MeasurementDiagnosticViewModel : IMeasurementDiagnosticViewModel
    {
        private int m_iSheetNumber;

        public MeasurementDiagnosticViewModel(int iSheetNumber)
        {
            m_iSheetNumber = iSheetNumber;
        }

        #region IMeasurementDiagnosticViewModel Members

        public int SheetNumber
        {
            get { return m_iSheetNumber; }
        }

        #endregion
    }
}
