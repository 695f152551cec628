/*
 * Builds full log file paths from a project, job, sheet number and side. The file name is the
 * prefix, side and zero-padded sheet number joined by underscores. The directory is either a
 * project-job subdirectory obtained from the DirectoryEnsurer or the ensurer's base directory.
 */
using System.IO;
using AlraLio.Utility.FileIO;

namespace ATSII.Logger
{
    /// <summary>
    /// Summary description for LogFileNamer.
    /// </summary>
    public class LogFileNamer
    {
        private readonly DirectoryEnsurer m_directoryEnsurer;
        private const string SIDE_FRONT = "Front";
        private const string SIDE_BACK = "Back";
        public LogFileNamer(DirectoryEnsurer directoryEnsurer)
        {
            m_directoryEnsurer = directoryEnsurer;
        }
        /// <summary>
        /// Leaves m_directoryEnsurer null, so the base CreateValidLogFileName dereferences null on
        /// an instance built this way.
        /// </summary>
        protected LogFileNamer()
        {
        }
        public virtual string CreateValidLogFileName(string strProjectName, string strJobName, int iSheetNumber,
                                             bool bSheetSide, string strFilePrefix, string strFileExtension)
        {
            var strFileName = CreateFileName(strFilePrefix, iSheetNumber, bSheetSide, strFileExtension);

            // A subfolder is used only when both names are non-empty; an empty project or job puts
            // the file straight into the base directory. Spaces become underscores, so "My Proj"
            // and "Job 1" give the folder My_Proj-Job_1 after ConvertToValidFilename.
            if (strProjectName != "" && strJobName != "")
            {
                ReplaceSpacesWithUnderscores(ref strProjectName, ref strJobName);
                var strFolderName = CreateFolderName(strProjectName, strJobName);
                return Path.Combine(m_directoryEnsurer.EnsureSubDirectory(strFolderName), strFileName);
            }
            return Path.Combine(m_directoryEnsurer.GetBaseDirectory(), strFileName);
        }

        private void ReplaceSpacesWithUnderscores(ref string strProjectName, ref string strJobName)
        {
            strProjectName = strProjectName.Replace(" ", "_");
            strJobName = strJobName.Replace(" ", "_");
        }

        private string CreateFolderName(string strProjectName, string strJobName)
        {
            return
                AlraLio.Utility.FileIO.File.ConvertToValidFilename(string.Format("{0}-{1}", strProjectName, strJobName));
        }

        private string CreateFileName(string prefix, int number, bool side, string extension)
        {
            // -1 means no sheet part and a null extension means no dot, so ("ScanFile", -1, true,
            // null) gives ScanFile_Front.
            if (number == -1)
            {
                if (extension != null)
                    return string.Format("{0}_{1}.{2}", prefix, GetSide(side), extension);
                return string.Format("{0}_{1}", prefix, GetSide(side));
            }

            if (extension != null)
                return string.Format("{0}_{1}_{2}.{3}", prefix, GetSide(side), GetSheetNumber(number), extension);
            
            return string.Format("{0}_{1}_{2}", prefix, GetSide(side), GetSheetNumber(number));
        }

        private string GetSide(bool side)
        {
            if (!side)
                return SIDE_BACK;
            return SIDE_FRONT;
        }

        private string GetSheetNumber(int number)
        {
            // Pads to at least three digits: 7 gives 007, and 1234 stays 1234.
            return string.Format("{0:000}", number);
        }
    }
}
