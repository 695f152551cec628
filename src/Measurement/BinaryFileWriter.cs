/*
 * Writes a byte array to a file whose path is set later through IFileNameUpdater, but only when
 * writing was enabled at construction. UpdateFileName has to run before WriteBinaryFile, because
 * that is the only place the path is set.
 */
using System.IO;
using AlraLio.Utility.FileIO;

namespace ATSII.Measurement
{
    public class BinaryFileWriter : IFileNameUpdater
    {
        private bool m_bWriteFile;
        private string m_strFileName;

        public BinaryFileWriter(bool bWriteFile)
        {
            this.m_bWriteFile = bWriteFile;
        }

        #region Implementation of IFileNameUpdater
        public void UpdateFileName(string strFileName)
        {
            this.m_strFileName = strFileName;
        }
        #endregion

        public void WriteBinaryFile(byte[] bytes)
        {
            if (this.m_bWriteFile)
            {
                AlraLio.Utility.FileIO.DirectoryEnsurer.EnsureDirectory(this.m_strFileName);

                // FileMode.Create replaces any existing file of that name.
                using (FileStream fsBinary = new FileStream(this.m_strFileName, FileMode.Create))
                {
                    fsBinary.Write(bytes, 0, bytes.Length);
                }
            }
        }
    }
}
