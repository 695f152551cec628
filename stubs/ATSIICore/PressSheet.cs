// Replacement for the maker's ATSIICore.PressSheet, written from this program's calls.
namespace ATSIICore
{
    /// <summary>The sheet of a job on the press: alignment, sheet width (mm) and offset from the edge (mm).</summary>
    public class PressSheet : IPressSheetAlignment
    {
        private ESheetAlignment m_eAlignment;
        private readonly double m_dSheetWidth;
        private double m_dAlignmentOffsetMM;

        /// <summary>A centred sheet of unknown width.</summary>
        public PressSheet()
            : this(ESheetAlignment.Center, 0, 0)
        {
        }

        public PressSheet(ESheetAlignment eAlignment, double dSheetWidth, double dAlignmentOffsetMM)
        {
            m_eAlignment = eAlignment;
            m_dSheetWidth = dSheetWidth;
            m_dAlignmentOffsetMM = dAlignmentOffsetMM;
        }

        public ESheetAlignment GetPressSheetAlignment()
        {
            return m_eAlignment;
        }

        public double GetAlignmentOffsetMM()
        {
            return m_dAlignmentOffsetMM;
        }

        /// <summary>Sets how the sheet is aligned and its offset from the edge (mm). Job.SetPressSheetAlignment calls it.</summary>
        public void SetPressSheetAlignment(ESheetAlignment eAlignment, double dAlignmentOffsetMM)
        {
            m_eAlignment = eAlignment;
            m_dAlignmentOffsetMM = dAlignmentOffsetMM;
        }

        public double GetSheetWidth()
        {
            return m_dSheetWidth;
        }
    }
}
