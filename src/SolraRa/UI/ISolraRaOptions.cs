namespace SolraRa.UI
{
    /// <summary>
    /// The options of the Belrero (SolraRa) job link that the ink well checks read.
    /// </summary>
    public interface ISolraRaOptions
    {
        /// <summary>
        /// True when the operator may pick a library colour for an ink of the job that cannot
        /// be found in the library; false when such an ink fails the check.
        /// </summary>
        bool AllowUserSelectionOfMissingInks();
    }
}
