// Replacement for the maker's ATSIICore.OutputGenerator.VideoTutorialLauncher, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using AlraLio.Help;

namespace ATSIICore.OutputGenerator
{
    /// <summary>
    /// Plays the tutorial videos (Help\Videos beside the program) with the system's player (xdg-open on Linux) and
    /// remembers which ones were played in this session.
    /// </summary>
    public class VideoTutorialLauncher
    {
        private readonly HashSet<EVideoHelp> _launched = new HashSet<EVideoHelp>();

        public bool IsVideoTutorialLaunced(EVideoHelp videoHelp)
        {
            return _launched.Contains(videoHelp);
        }

        /// <summary>
        /// Throws FileNotFoundException when the video is not installed.
        /// </summary>
        public void DisplayTutorialVideo(EVideoHelp videoHelp)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", "Videos", GetFileName(videoHelp));
            if (!File.Exists(file))
            {
                throw new FileNotFoundException(string.Format("The tutorial video {0} is not installed.", file), file);
            }
            Process.Start(Environment.OSVersion.Platform == PlatformID.Unix
                ? new ProcessStartInfo("xdg-open", "\"" + file + "\"") { UseShellExecute = false }
                : new ProcessStartInfo(file) { UseShellExecute = true });
            _launched.Add(videoHelp);
        }

        private static string GetFileName(EVideoHelp videoHelp)
        {
            string name = videoHelp.ToString();
            if (name.StartsWith("e"))
            {
                name = name.Substring(1);
            }
            return name + ".mp4";
        }
    }
}
