/*
 * Satisfies IAuthenticator by passing the stored parent form, with a null first argument, to
 * ATSIIAppsHelper.Authenticate.
 */
using System.Windows.Forms;
using ATSIICore;

namespace ATSII
{
	public class Authenticator : IAuthenticator
	{
		private readonly Form m_parent;

		public Authenticator(Form parent)
		{
			m_parent = parent;
		}

		public virtual bool Authenticate()
		{
            return ATSIIAppsHelper.Authenticate(null, m_parent);
		}
	}
}
