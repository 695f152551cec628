namespace ATSII.UI
{
    /// <summary>
    /// Validator interface for project and job names.
    /// </summary>
    public interface IProjectAndJobNameValidator
    {
        /// <summary>
        /// Returns true if the specified new "Project" text is a valid name with respect to the system (i.e. it satisfies the 
        /// invalid character restrictions etc.) 
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        bool GetNameFailsValidation(string strName);
    }
}
