// Replacement for the maker's JobData.Project, written from this program's calls.
using AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.Jobs;

namespace JobData
{
    /// <summary>
    /// A project template: what a new job is made from. It names the press, the inks of each side
    /// (colour name and colour library per ink well), the papers, the colour bars of each side
    /// (bottom and top tier), where the bars print, the sheet length and alignment, and the
    /// measurement settings. Plain fields, as the job loaders set them (some by reference).
    /// </summary>
    public class Project
    {
        /// <summary>The number of ink wells a new project has room for.</summary>
        internal const int MAX_INK_WELLS = 16;

        public string StrName;
        public string StrPress;

        /// <summary>The name of the template the project was read as (a job loader may rename the project).</summary>
        internal string TemplateName;

        public string[] ArrStrFrontInkColorNames;
        public string[] ArrStrFrontColorLibraryNames;
        public string[] ArrStrBackInkColorNames;
        public string[] ArrStrBackColorLibraryNames;

        public string StrPaperReflColName;
        public string StrPaperReflLibName;
        public string StrBackPaperReflColName;
        public string StrBackPaperReflLibName;

        public string StrColorBarFrontBottom;
        public string StrColorBarFrontTop;
        public string StrColorBarBackBottom;
        public string StrColorBarBackTop;
        public EColorbarLocation EColorBarLocationFront;
        public EColorbarLocation EColorBarLocationBack;

        public double DSheetLength;
        public ESheetAlignment eSheetAlignment;
        public double dAlignmentOffsetMM;

        public EIllumObs EIllObs;
        public EDensityStatus EDensityStatus;
        public ECalSpaceType CalSpaceType;
        public EJobOriginType JobOriginType;

        /// <summary>
        /// A project without settings. When bInksToBeLoaded the ink arrays are left for the loader
        /// to set; otherwise each side gets room for MAX_INK_WELLS empty ink wells.
        /// </summary>
        public Project(bool bInksToBeLoaded)
        {
            if (!bInksToBeLoaded)
            {
                ArrStrFrontInkColorNames = new string[MAX_INK_WELLS];
                ArrStrFrontColorLibraryNames = new string[MAX_INK_WELLS];
                ArrStrBackInkColorNames = new string[MAX_INK_WELLS];
                ArrStrBackColorLibraryNames = new string[MAX_INK_WELLS];
            }
        }
    }
}
