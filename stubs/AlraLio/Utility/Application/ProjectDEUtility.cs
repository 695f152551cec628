// Replacement for the maker's AlraLio.Utility.Application.ProjectDEUtility, written from this program's calls.
using ATSIICore.ColorLookUp;
using JobData;

namespace AlraLio.Utility.Application
{
    /// <summary>
    /// The colour difference a project matches inks by. A project of this program carries no
    /// colour difference settings of its own, so inks are matched by ΔE*ab with the lightness,
    /// chroma and hue differences weighted alike.
    /// </summary>
    public class ProjectDEUtility
    {
        private const double UNIT_WEIGHT = 1.0;

        public ProjectDEUtility(Project project)
        {
        }

        public EDEType GetEDEType()
        {
            return EDEType.deTypeCIELab;
        }

        public double GetDeltaE_L()
        {
            return UNIT_WEIGHT;
        }

        public double GetDeltaE_C()
        {
            return UNIT_WEIGHT;
        }

        public double GetDeltaE_H()
        {
            return UNIT_WEIGHT;
        }
    }
}
