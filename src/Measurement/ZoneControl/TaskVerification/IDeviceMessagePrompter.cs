namespace ATSII.Measurement.ZoneControl.TaskVerification
{
	/// <summary>
	/// Answer that was given to the custom prompt.
	/// </summary>
	public enum CustomPromptDecisionStatus
	{
		/// <summary>
		/// The prompt hasn't been displayed yet
		/// </summary>
		Idle,

		/// <summary>
		/// The prompt was answered as Yes
		/// </summary>
		Yes,

		/// <summary>
		/// The prompt was answered as No
		/// </summary>
		No,

		/// <summary>
		/// The prompt was answered as Cancel
		/// </summary>
		Cancel,

		/// <summary>
		/// There was an error.
		/// </summary>
		Error
	}

	/// <summary>
	/// Mock-able interface to display prompts on the device for a task error
	/// </summary>
	internal interface IDeviceMessagePrompter
	{
		/// <summary>
		/// Create a prompt with the answers Yes, No, Cancel. Display the error message
		/// as diagnostic information
		/// </summary>
		/// <param name="errorMessage">Information about the nature of the error with the task</param>
		/// <returns>decision made with the device controls</returns>
		CustomPromptDecisionStatus DisplayTaskListError(string errorMessage, string questionPrompt);

		/// <summary>
		/// Close the custom device prompt
		/// </summary>
		void CloseTaskListErrorPrompt();
		/// <summary>
		/// Revert any messages sent to the device
		/// </summary>
		void ClearCustomMessage();
	}
}
