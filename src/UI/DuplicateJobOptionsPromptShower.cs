using System.Windows.Forms;

namespace ATSII.UI
{
    /// <summary>
    /// Responsible for showing a prompt for the action to take on a duplicate job.
    /// </summary>
    public class DuplicateJobOptionsPromptShower
    {
        #region Private Fields

        /// <summary>
        /// May be null when the protected constructor is used, in which case the dialog is shown
        /// without an owner.
        /// </summary>
        private readonly Form _owner;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DuplicateJobOptionsPromptShower"/> class with a specified owner.
        /// </summary>
        /// <param name="owner">The owner of the prompt dialog.</param>
        public DuplicateJobOptionsPromptShower(Form owner)
        {
            _owner = owner;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Determines which action the user wishes to take for a duplicate job.
        /// </summary>
        /// <param name="promptMessage">Message to include in the prompt.</param>
        /// <param name="isOverwriteAvailable">Indicates the presence of the "overwrite" option.</param>
        /// <returns>The action as chosen by the user.</returns>
        public virtual DuplicateJobOptionsChoices ShowDuplicateJobOptionsPrompt(string promptMessage, bool isOverwriteAvailable)
        {
            // The dialog is not disposed here; SelectedChoice is read from it after it closes.
            DlgDuplicateJobOptionsPrompt prompt = new DlgDuplicateJobOptionsPrompt
            {
                PromptMessage = promptMessage,
                IsOverwriteAvailable = isOverwriteAvailable
            };
            // Blocks until the operator picks an action or closes the dialog; the DialogResult is
            // ignored because the choice is carried by SelectedChoice.
            prompt.ShowDialog(_owner);
            // If the dialog was closed without a button, this returns Cancel.
            return prompt.SelectedChoice;
        }

        #endregion Public Methods

        #region Protected Constructors

        /// <summary>
        /// Protected parameterless constructor to ensure the owner is passed in by callers.
        /// </summary>
        protected DuplicateJobOptionsPromptShower()
        {

        }

        #endregion Protected Constructors
    }
}
