/*
 * Pushes the model's sheet number into the diagnostic view once, during construction. The
 * presenter keeps both references but subscribes to nothing, so later changes do not reach the
 * view.
 */
using System;
using AlraLio.Utility;
using ATSIICore.Sheets;

namespace ATSII.MeasurementDiagnosticView
{
    public class MeasurementDiagnosticViewPresenter
    {
        private IMeasurementDiagnosticViewView m_view;
        private IMeasurementDiagnosticViewModel m_model;

        public MeasurementDiagnosticViewPresenter(IMeasurementDiagnosticViewModel model, IMeasurementDiagnosticViewView view)
        {
            if (view == null)
            {
                // The view is checked first, so when both arguments are null the exception names
                // "view".
                throw new ArgumentNullException("view");
            }

            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            m_view = view;
            m_model = model;

            m_view.SheetNumber = m_model.SheetNumber;
        }
    }
}
