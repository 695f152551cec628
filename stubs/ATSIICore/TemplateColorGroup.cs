// Replacement for the maker's ATSIICore.TemplateColorGroup, written from this program's calls.
namespace ATSIICore
{
    /// <summary>A colour group (library) of template colours, known by its name.</summary>
    public class TemplateColorGroup
    {
        public TemplateColorGroup()
        {
        }

        public string Name { get; set; }

        /// <summary>The PantoneLIVE palette the group comes from; null for a group of the program's own.</summary>
        public string PLPaletteOID { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
