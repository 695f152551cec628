using System;
using ATSII.Measurement;
using ATSIICore.Errors;
using ATSIICore.Sheets;
using GenericGUI;

namespace ATSII
{
    public class MeasurementCompleteErrorHandler
    {
        private readonly Shower m_shower;
        private readonly IMeasurementAbort m_measurementAbort;
        private bool m_bHasShownCalculationError;
        private readonly IteratorLoaderController m_sheetsController;
        private readonly IUserErrorAdder m_userErrorAdder;

        public MeasurementCompleteErrorHandler(Shower shower, IMeasurementAbort measurementAbort, IteratorLoaderController sheetsController, IUserErrorAdder userErrorAdder)
        {
            m_shower = shower;
            m_measurementAbort = measurementAbort;
            m_sheetsController = sheetsController;
            m_userErrorAdder = userErrorAdder;
            // The constructor calls OnReset so a new handler starts able to show a calculation
            // error.
            OnReset();
        }


        public virtual void OnReset()
        {
            m_bHasShownCalculationError = false;
        }

        /// <summary>
        /// Used when an exception occurs after measurement has been started, but before the calculation engine has been run.
        /// </summary>
        public virtual void OnMeasurementCompletePreCalculationError(Exception ex)
        {
            try
            {
                try
                {
                    // The partly measured last sheet is deleted so a failed measurement does not
                    // leave a sheet behind.
                    m_shower.PopupErrorMessageBox(ex);
                    m_sheetsController.DeleteLastElement();
                }
                catch (Exception e2)
                {
                    m_shower.PopupErrorMessageBox(e2);
                }
                finally
                {
                    // Abort runs even when showing the error or deleting the sheet fails; the
                    // outer catch also covers a failing Abort.
                    m_measurementAbort.Abort();
                }
            }
            catch (Exception e3)
            {
                m_shower.PopupErrorMessageBox(e3);
            }
        }

        /// <summary>
        /// Handles exceptions in the calculation engine.  Inside this handler, the exception has been handled in the attribute generator
        /// so that we don't have to worry about reverting the attribute gen back to its previous state.  Instead, the error is 
        /// shown and apropriate cleanup actions taken.  
        /// </summary>
        public virtual void OnMeasurementCompleteCalculationError(Exception ex)
        {
            // Only the first calculation error is shown until OnReset is called, so repeated
            // failures do not stack popups.
            if (!m_bHasShownCalculationError)
            {
                m_bHasShownCalculationError = true;
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        /// <summary>
        /// After calculation engine has been run
        /// </summary>
        /// <param name="ex"></param>
        public virtual void OnMeasurementCompletePostCalculationError(Exception ex)
        {
            // The popup is asynchronous, so the caller is not blocked while the message is shown.
            m_shower.PopupErrorMessageBoxAsync(ex);
        }

        public virtual void OnMeasurementCompleteFinalizationError(Exception ex)
        {
            //Log the error to show the user later, we don't want to show the user
            //this error since it won't provide any actionable information
            m_userErrorAdder.AddUserError(new UserError(ex.Message, ex.StackTrace));
        }


    }
}
