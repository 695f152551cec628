/*
 * An ApplicationException that holds the definition of a chart profile that failed to match a
 * printed chart, and turns it into a localized checklist for the user. MessageDetails rebuilds the
 * text on each read: a heading, a blank line, then one line each for name, media size, scrambled
 * flag, aperture type, patch width, patch count and row count, followed by one line per row
 * length.
 */
using System;
using System.Text;
using ATSIICore.Profiling;
using AlraLio.Localization;

namespace ATSII.Measurement
{
    /// <summary>
    /// Exception that contains extra data about the profile that failed to
    /// successfully match to the printed chart
    /// </summary>
    public class ProfileException : ApplicationException
    {
        /// <summary>
        /// Set only by the constructor and never checked, so a null definition makes MessageDetails
        /// throw a NullReferenceException.
        /// </summary>
        private readonly ProfileDefinitionInformation m_profileDefinitionInformation;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="profileDefinition">Profile definition that is associated with this exception.</param>
        public ProfileException(string message, ProfileDefinitionInformation profileDefinition) : base(message)
        {
            m_profileDefinitionInformation = profileDefinition;
        }

        /// <summary>
        /// Gets the localized string for the given aperture type
        /// </summary>
        private string GetApertureType(eApertureType eApertureType)
        {
            switch (eApertureType)
            {
                case eApertureType.Small:
                    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Small");
                case eApertureType.Medium:
                    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Medium");
                case eApertureType.DP:
                    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("DP");
                // Any value other than Small, Medium or DP is shown as the localized "Unknown".
                default:
                    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Unknown");
            }
        }

        /// <summary>
        /// Gets the string that contains the list of the given profile details that showed a failure
        /// </summary>
        public string MessageDetails
        {
            get
            {
                ResourceBundle rb = ResourceBundlePressTool.GetResourceBundlePressTool();
                // Each label is looked up as a whole format string, so the placeholder and its
                // unit stay inside the translated text.
                var b = new StringBuilder(rb.GetString("Please verify the following information about your printed chart to ensure that it matches your chart definition."));
                b.AppendFormat("{0}{1}", Environment.NewLine, Environment.NewLine);
                b.AppendFormat(rb.GetString("Target Name: {0}"), m_profileDefinitionInformation.Name);
                b.AppendFormat("{0}", Environment.NewLine);
                // The f2 format gives two decimals in the current culture, e.g. 210 prints as
                // "Media Size: 210.00mm".
                b.AppendFormat(rb.GetString("Media Size: {0:f2}mm"), m_profileDefinitionInformation.MediaSize);
                b.AppendFormat("{0}", Environment.NewLine);
                b.AppendFormat(rb.GetString("Scrambled: {0}"), m_profileDefinitionInformation.Scrambled ? rb.GetString("Yes") : rb.GetString("No"));
                b.AppendFormat("{0}", Environment.NewLine);
                b.AppendFormat(rb.GetString("Aperture Type: {0}"), GetApertureType(m_profileDefinitionInformation.ApertureType));
                b.AppendFormat("{0}", Environment.NewLine);
                b.AppendFormat(rb.GetString("Patch Width: {0:f2}mm"), m_profileDefinitionInformation.PatchWidth);
                b.AppendFormat("{0}", Environment.NewLine);
                b.AppendFormat(rb.GetString("Number of Patches: {0}"), m_profileDefinitionInformation.NumberOfPatches);
                b.AppendFormat("{0}", Environment.NewLine);
                // The row count is the length of RowLengths; an empty array prints 0 and adds no
                // Row lines below.
                b.AppendFormat(rb.GetString("Number of Rows: {0}"), m_profileDefinitionInformation.RowLengths.Length);
                b.AppendFormat("{0}", Environment.NewLine);
                for (int i = 0; i < m_profileDefinitionInformation.RowLengths.Length; i++)
                {
                    // Rows are numbered from 1 and f0 rounds to whole millimetres, e.g. index 0
                    // holding 302.6 prints "Row 1 length: 303mm".
                    b.AppendFormat(rb.GetString("Row {0} length: {1:f0}mm"), i + 1, m_profileDefinitionInformation.RowLengths[i]);
                    b.AppendFormat("{0}", Environment.NewLine);
                }
                // The text ends with a newline, since every detail line appends one.
                return b.ToString();
            }
        }
    }
}
