// Replacement for the maker's AlraLio.Utility.IniFile.ColorbarDefinitionFromIniFile, written from this program's calls.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using ColorBar;

namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// A colour bar read from its own INI file (the file a project names under CBFileSpec).
    /// [ColorBar] gives Name, Comments, PatchHeight and PatchWidth (mm) and NumberOfPatches;
    /// [Patch1] to [PatchN] give each patch's Type (Solid, Tint, Overprint or Paper), InkWell
    /// (numbered as the colour bar's patches number them), InkWell2 for an overprint, Tint (percent) for a tint, and optionally its own
    /// Width and Enabled. A file that is not there, or a patch of unknown type, throws.
    /// </summary>
    public class ColorbarDefinitionFromIniFile : ColorBarDefinition
    {
        private const string SECTION = "ColorBar";

        public ColorbarDefinitionFromIniFile(string fileSpec)
            : base(Open(fileSpec).GetString(SECTION, "Name", Path.GetFileNameWithoutExtension(fileSpec)),
                   EColorbarType.NormalColorBar,
                   Open(fileSpec).GetString(SECTION, "Comments", string.Empty),
                   Open(fileSpec).GetDouble(SECTION, "PatchHeight", 0),
                   Open(fileSpec).GetDouble(SECTION, "PatchWidth", 0),
                   ReadPatches(Open(fileSpec)),
                   null)
        {
        }

        private static IINIFile Open(string fileSpec)
        {
            if (!System.IO.File.Exists(fileSpec))
            {
                throw new FileNotFoundException("The colour bar file was not found", fileSpec);
            }
            return new INIFile(fileSpec, Encoding.Default);
        }

        private static ColorBarSegment ReadPatches(IINIFile iniFile)
        {
            double height = iniFile.GetDouble(SECTION, "PatchHeight", 0);
            double width = iniFile.GetDouble(SECTION, "PatchWidth", 0);
            int count = iniFile.GetInt(SECTION, "NumberOfPatches", 0);
            ColorBarSegment segment = new ColorBarSegment();
            for (int i = 1; i <= count; i++)
            {
                string section = "Patch" + i.ToString(CultureInfo.InvariantCulture);
                double patchWidth = iniFile.GetDouble(section, "Width", width);
                bool enabled = iniFile.GetBool(section, "Enabled", true);
                int inkWell = iniFile.GetInt(section, "InkWell", 0);
                string type = iniFile.GetString(section, "Type", string.Empty).Trim();
                switch (type.ToLowerInvariant())
                {
                    case "solid":
                        segment.Add(Patch.CreateSolid(inkWell, patchWidth, height, enabled, i));
                        break;
                    case "tint":
                        segment.Add(Patch.CreateTint(inkWell, iniFile.GetInt(section, "Tint", 0), patchWidth, height, enabled, i));
                        break;
                    case "overprint":
                        segment.Add(Patch.CreateOverPrint(inkWell, iniFile.GetInt(section, "InkWell2", 0), patchWidth, height, enabled, i));
                        break;
                    case "paper":
                        segment.Add(Patch.CreatePaper(patchWidth, height, enabled, i));
                        break;
                    default:
                        throw new FormatException(string.Format("Patch {0} of the colour bar file {1} has the unknown type [{2}]", i, iniFile.INIFileName, type));
                }
            }
            return segment;
        }
    }
}
