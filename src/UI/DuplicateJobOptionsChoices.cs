namespace ATSII.UI
{
	/// <summary>
	/// Choices offered when a job with the same name already exists
	/// </summary>
	public enum DuplicateJobOptionsChoices
	{
		/// <summary>
		/// Overwrite is pinned to 0, so the values can be saved or compared as integers; inserting
		/// a member would renumber the ones after it.
		/// </summary>
		Overwrite = 0,
		Rename,
		Continue,
		Reorder,
		Cancel
	}
}
