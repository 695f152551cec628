// Replacement for the maker's ATSIICore.Attributes.CalculatedAttribute, written from this program's calls: the program
// names only its nested enum (the keys of calculated values in CalculatedAttributeTraitValues and G7PrintableReport).
namespace ATSIICore.Attributes
{
    public class CalculatedAttribute
    {
        /// <summary>
        /// What a calculated value of an attribute is: the value measured, its difference from
        /// target, or its tolerance status.
        /// </summary>
        public enum ECalculatedAttributeNames
        {
            ActualValue,
            DifferenceValue,
            ToleranceStatus,
        }
    }
}
