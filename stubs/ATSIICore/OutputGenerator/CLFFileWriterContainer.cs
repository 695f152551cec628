// Replacement for the maker's ATSIICore.OutputGenerator.CLFFileWriterContainer, written from this program's calls.
using ATSIICore.Jobs.Profile;

namespace ATSIICore.OutputGenerator
{
    /// <summary>
    /// Holds the CLF file writer of the job loaded (the job's file writer) so that the CLF file can
    /// be written again when a scan is deleted or a target changes.
    /// </summary>
    public class CLFFileWriterContainer
    {
        private ICLFFileWriter _writer;

        /// <summary>
        /// A job was loaded: its file writer is the one to use.
        /// </summary>
        public virtual void Reset(FileWriterVisitor fileWriterVisitor)
        {
            _writer = fileWriterVisitor;
        }

        /// <summary>
        /// Writes the CLF file of the job's current sheet again, then runs CLC on it if asked.
        /// </summary>
        public virtual void WriteCLFFile(bool bLaunchCLC)
        {
            if (_writer != null)
            {
                _writer.WriteCLFFile(bLaunchCLC);
            }
        }

        /// <summary>
        /// As WriteCLFFile, when the CLF output is enabled.
        /// </summary>
        public virtual void WriteCLFFileIfEnabled(bool bLaunchCLC, bool bEnabled)
        {
            if (bEnabled)
            {
                WriteCLFFile(bLaunchCLC);
            }
        }
    }
}
