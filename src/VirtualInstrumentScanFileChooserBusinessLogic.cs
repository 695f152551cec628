using System;
using System.Collections;
using System.IO;
using AlraLio.UI.TigerStudio.Dialogs;

namespace ATSII
{
    public class VirtualInstrumentScanFileChooserBusinessLogic
    {
        private const string SCANFILE_FOLDER = "vsf";
        private const string SCANFILE_EXTENSION = ".csv";
        private string m_strSelectedScanFile;
        private readonly ArrayList m_strScanFiles = new ArrayList();

        public VirtualInstrumentScanFileChooserBusinessLogic()
        {
        }

        /// <summary>
        /// Retrieves the path to the user selected scan file
        /// </summary>
        /// <returns>The path to the selected virtual scan file</returns>
        public string GetSelectedScanFile()
        {
            return m_strSelectedScanFile;
        }

        /// <summary>
        /// Returns the array of virtual instrument scan files available for use
        /// </summary>
        public string[] GetAvailableScanFiles()
        {
            FileInfo[] files;
            try
            {
                // The folder is relative to the working directory, not to the executable.
                var folder = new DirectoryInfo(string.Format(".\\{0}", SCANFILE_FOLDER));
                files = folder.GetFiles();
            }
            catch (DirectoryNotFoundException dnfx)
            {
                var form = new FrmError(
                    String.Format(
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString(
                            "The virtual scan file folder {0} could not be found.  Using default virtual scan file"),
                        SCANFILE_FOLDER), dnfx.ToString());
                form.ShowDialog();
                // A missing folder shows an error dialog and returns null, not an empty array, so
                // callers must check for null.
                return null;
            }
            foreach (FileInfo file in files)
            {
                // The extension comparison is case-sensitive, so ".CSV" files are skipped.
                if (file.Extension.Equals(SCANFILE_EXTENSION))
                {
                    // Names are appended to a list that is never cleared, so calling this again
                    // lists each file a second time and shifts the indices SelectItem expects.
                    m_strScanFiles.Add(file.Name);
                }
            }
            return (string[]) (m_strScanFiles.ToArray(typeof(string)));
        }

        /// <summary>
        /// Stores the selected item into the selected SCAN file member variable
        /// </summary>
        /// <param name="iItemIndex">The items index into the SCAN file array</param>
        public void SelectItem(int iItemIndex)
        {
            if ((m_strScanFiles != null) && (m_strScanFiles[iItemIndex] != null))
            {
                // The stored path is relative, "vsf\" plus the file name; an index outside the
                // list throws rather than being ignored.
                m_strSelectedScanFile = SCANFILE_FOLDER + @"\" + (string) m_strScanFiles[iItemIndex];
            }
        }
    }
}
