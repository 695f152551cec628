// Replacement for the maker's AlraLio.Utility.Application.ApplicationInformation, written from this program's calls.
using System;

namespace AlraLio.Utility.Application
{
    /// <summary>Facts about the program, read from the assembly of the type given.</summary>
    public class ApplicationInformation : IApplicationInformation
    {
        private readonly Type m_type;

        public ApplicationInformation(Type type)
        {
            m_type = type;
        }

        public string ApplicationVersion
        {
            get { return m_type.Assembly.GetName().Version.ToString(); }
        }
    }
}
