// Replacement for the maker's ATSIICore.Jobs.Profile.FileWriterCLFUtility, written from this program's calls.
using System;
using System.Globalization;
using System.IO;

namespace ATSIICore.Jobs.Profile
{
    /// <summary>
    /// Names and number formats of the CLC file: numbers with a point and three decimals, and a
    /// file per job side "&lt;project&gt;_&lt;job&gt;_Front.clf" (or _Back) in the "CLF" folder
    /// beside the program when the settings name no file.
    /// </summary>
    public class FileWriterCLFUtility
    {
        public const string DEFAULT_FOLDER = "CLF";

        public virtual string Format(double dValue)
        {
            return double.IsNaN(dValue) ? string.Empty : dValue.ToString("0.000", CultureInfo.InvariantCulture);
        }

        public virtual string GetDefaultFilePath(Job job)
        {
            string name = string.Format(CultureInfo.InvariantCulture, "{0}_{1}_{2}.clf", job.GetProjectName(), job.GetJobName(),
                job.IsSheetFront() ? "Front" : "Back");
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DEFAULT_FOLDER, name);
        }
    }
}
