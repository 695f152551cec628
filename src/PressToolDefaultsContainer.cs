/*
 * Loads press-tool defaults from a small file when constructed, exposes them as properties and
 * writes them back on request. The file holds two one-byte booleans in order: whether the graph
 * mode is Actual, then whether values are shown. Setters change only memory, so SaveDefaultsToDisk
 * must be called to keep changes.
 */
using System.IO;
using ATSIICore;

namespace ATSII
{
    public class PressToolDefaultsContainer
    {
        PressToolDefaults m_defaults;
        string m_strDefaultsLocation;

        public PressToolDefaultsContainer(string strDefaultsLocation)
        {
            m_strDefaultsLocation = strDefaultsLocation;
            try
            {
                Stream s = File.Open(m_strDefaultsLocation, FileMode.Open);
                using (s)
                {
                    BinaryReader reader = new BinaryReader(s);
                    // Only a file of exactly two bytes is read; an empty or longer file falls back
                    // to Relative mode with values off.
                    if (s.Length == 2)
                        m_defaults = new PressToolDefaults(reader.ReadBoolean(), reader.ReadBoolean());
                    else
                        m_defaults = new PressToolDefaults(false, false);
                }
            }
            catch
            {
                // A missing or unreadable file gives the same fallback instead of an error.
                m_defaults = new PressToolDefaults(false, false);
            }
        }

        public void SaveDefaultsToDisk()
        {
            // FileMode.Create truncates or creates the file, so it ends up as exactly the two
            // bytes the constructor accepts; I/O errors here reach the caller.
            Stream s = File.Open(m_strDefaultsLocation, FileMode.Create);
            using (s)
            {
                BinaryWriter writer = new BinaryWriter(s);
                writer.Write(m_defaults.GraphMode == EGraphMode.Actual);
                writer.Write(m_defaults.ValuesOn);
                writer.Flush();
            }
        }

        public EGraphMode GraphMode
        {
            get
            {
                return m_defaults.GraphMode;
            }
            set
            {
                m_defaults.GraphMode = value;
            }
        }

        public bool ShowGraphValues
        {
            get
            {
                return m_defaults.ValuesOn;
            }
            set
            {
                m_defaults.ValuesOn = value;
            }
        }
    }
}
