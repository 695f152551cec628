namespace ATSII.Profile
{
    /// <summary>
    /// Called when the generation of the profile has finished
    /// </summary>
    /// <param name="bSuccess">true if the profile was generated</param>
    public delegate void DisplayProfileFinishDelegate(bool bSuccess);

    /// <summary>
    /// Called to report the progress of the profile generation
    /// </summary>
    /// <param name="nPerc">percent complete</param>
    /// <param name="strMessage">progress message</param>
    /// <returns></returns>
    public delegate bool DisplayProfileProgressDelegate(int nPerc, string strMessage);
}
