// Replacement for the maker's AlraLio.Utility.TypeConstructorFactoryCultureSpecific, written from this program's calls.
using System;
using System.Globalization;
using System.Threading;
using AlraLio.Localization;

namespace AlraLio.Utility
{
    /// <summary>
    /// Keeps one instance of a type (a form or a panel, which take long to build) made ahead of
    /// need, built under the program's culture so its resources load in the user's language.
    /// Initialize makes the first; GetCreatedType hands it out and makes the next.
    /// </summary>
    public class TypeConstructorFactoryCultureSpecific : ColorBars.Editor.TypeConstructorFactory, IDisposable
    {
        private readonly Type m_type;
        private object m_created;

        public TypeConstructorFactoryCultureSpecific(Type type)
        {
            m_type = type;
        }

        public override void Initialize()
        {
            if (m_created == null)
            {
                m_created = Create();
            }
        }

        /// <summary>The instance made ahead (made now if there is none); the next one is made
        /// before this returns.</summary>
        public override object GetCreatedType()
        {
            object created = m_created ?? Create();
            m_created = Create();
            return created;
        }

        /// <summary>A subclass's set up of each instance made.</summary>
        protected virtual void DoExtraConfiguration(object obj)
        {
        }

        public void Dispose()
        {
            IDisposable disposable = m_created as IDisposable;
            m_created = null;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private object Create()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureManager.Culture;
                Thread.CurrentThread.CurrentUICulture = CultureManager.Culture;
                object obj = Activator.CreateInstance(m_type);
                DoExtraConfiguration(obj);
                return obj;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }
    }
}
