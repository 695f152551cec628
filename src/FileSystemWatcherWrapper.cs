/*
 * Adapts a FileSystemWatcher to IFileSystemWatcherWrapper. Created and Changed are both reported
 * through one Modified event carrying the full path; other change kinds are not subscribed. Events
 * flow only after Watch is set to true.
 */
using System.IO;
using AlraLio.Utility;

namespace ATSII
{
    public class FileSystemWatcherWrapper : IFileSystemWatcherWrapper
    {
        readonly FileSystemWatcher m_fileSystemWatcher = new FileSystemWatcher();

        public FileSystemWatcherWrapper()
        {
            m_fileSystemWatcher.Created += OnChange;
            m_fileSystemWatcher.Changed += OnChange;
        }

        public string Path
        {
            set
            {
                m_fileSystemWatcher.Path = value;
            }
        }

        public bool Watch
        {
            set
            {
                m_fileSystemWatcher.EnableRaisingEvents = value;
            }
        }

        public bool IncludeSubdirectories
        {
            set
            {
                m_fileSystemWatcher.IncludeSubdirectories = value;
            }
        }

        public event GenericEventWithArgumentHandler<string> Modified;

        private void OnChange(object sender, FileSystemEventArgs e)
        {
            // Runs on the watcher's event thread, so subscribers must handle being called off the
            // UI thread.
            GenericEventWithArgumentHandlerHelper.FireEvent<string>(Modified, e.FullPath);
        }
    }
}
