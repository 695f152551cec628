/*
 * Assembles the retarget dialog from a view made by a constructor factory bound to DlgRetargetView
 * and a presenter over the model passed in. The factory is initialized here and released in
 * Dispose.
 */
using System;
using AlraLio.Utility;

namespace ATSII.Retarget
{
    public class RetargetBuilder : IDisposable
    {
        private IRetargetModel m_model;
        private TypeConstructorFactoryCultureSpecific m_constructorFactory;

        public RetargetBuilder(IRetargetModel model)
        {
            m_model = model;
            m_constructorFactory = new TypeConstructorFactoryCultureSpecific(typeof(DlgRetargetView));
            m_constructorFactory.Initialize();
        }

        protected RetargetBuilder()
        {
            // EMPTY
        }

        public virtual IRetargetView CreateIRetargetView()
        {
            return (DlgRetargetView)m_constructorFactory.GetCreatedType();
        }

        public virtual RetargetOKSheetPresenter CreateRetargetPresenter(IRetargetView view, GenericGUI.Shower shower)
        {
            // Reloads the model so each presenter starts from the job's current ink wells rather
            // than those read when the model was constructed.
            m_model.InitializeModel();
            return new RetargetOKSheetPresenter(view, m_model, shower);
        }

        public void Dispose()
        {
            m_constructorFactory.Dispose();
        }
    }
}
