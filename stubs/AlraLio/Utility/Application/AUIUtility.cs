// Replacement for the maker's AlraLio.Utility.Application.AUIUtility, written from this program's calls.
namespace AlraLio.Utility.Application
{
    /// <summary>Which edition of the application runs.</summary>
    public class AUIUtility
    {
        private readonly BelreroApplicationLevel m_belreroApplicationLevel;
        private readonly EApplicationType m_applicationType;

        public AUIUtility(BelreroApplicationLevel belreroApplicationLevel, EApplicationType applicationType)
        {
            m_belreroApplicationLevel = belreroApplicationLevel;
            m_applicationType = applicationType;
        }

        /// <summary>True when the Belrero edition is set for this application.</summary>
        public bool IsBelreroApplication()
        {
            return m_applicationType != EApplicationType.Undefined && m_belreroApplicationLevel.IsBelreroEdition();
        }
    }
}
