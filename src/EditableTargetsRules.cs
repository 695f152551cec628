using ATSII.Targets;
using ATSIICore.Targets;
using ATSIICore.Util;

namespace ATSII
{
    /// <summary>
    /// Decides whether targets may be edited, based on the run options and an optional password
    /// check.
    /// </summary>
    public class EditableTargetsRules : IEditableTargetsRules
    {
        private readonly IRunToNumbersOptions m_runToNumbersOptions;
        private readonly Authenticator m_authenticator;

        public EditableTargetsRules(IRunToNumbersOptions runToNumbersOptions, Authenticator authenticator)
        {
            m_runToNumbersOptions = runToNumbersOptions;
            m_authenticator = authenticator;
        }

        /// <summary>
        /// With no authenticator the password step is skipped, so AllowModifyTargets returns true
        /// even when protection is on.
        /// </summary>
        public EditableTargetsRules(IRunToNumbersOptions runToNumbersOptions)
        {
            m_runToNumbersOptions = runToNumbersOptions;
            m_authenticator = null;
        }

        /// <summary>
		/// Gets whether the operator is allowed to modify targets.
		/// </summary>
		/// <returns>True if the operator is allowed to modify targets; otherwise, false.</returns>
        public bool AllowModifyTargets()
		{
			// Short-circuits: the password prompt appears only when protection is on and an
			// authenticator exists.
			return !m_runToNumbersOptions.IsModifyTargetsPasswordProtected() || m_authenticator == null || m_authenticator.Authenticate();
		}

		/// <summary>
		/// Creates an IEditableTargetDeterminer.
		/// </summary>
		/// <returns>An IEditableTargetDeterminer.</returns>
        public IEditableTargetDeterminer CreateEditableTargetDeterminer()
        {
            // With password protection on, nothing is editable here, even though
            // AllowModifyTargets may still allow editing after a correct password.
            if (m_runToNumbersOptions.IsModifyTargetsPasswordProtected())
            {
                return new NoTargetsEditableTargetDeterminer();
            }
            
            return new EditableTargetDeterminer(false);
        }

        /// <summary>
		/// Gets whether the wide tolerances are displayed.
		/// </summary>
		/// <returns>True if the wide tolerances should be displayed; otherwise, false.</returns>
        public bool DisplayWideTolerances
        {
            // Inverts the option, so wide tolerances show unless their display is disabled.
            get { return !m_runToNumbersOptions.IsWideTolerancesDisplayDisabled(); }
        }
    }
}
