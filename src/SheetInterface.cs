/*
 * Read-only view of sheet centering, width and alignment zone. A new instance reports not
 * centered, width 0.0 and alignment zone -1; only derived classes can change these, through the
 * protected fields.
 */
namespace ATSII
{
    public class SheetInterface 
	{
		protected bool m_bIscentered;
		protected double m_dSheetWidth;
		protected int m_iAlignmentZone;

		public SheetInterface()
		{
			m_bIscentered = false;
			m_dSheetWidth = 0.0;
			m_iAlignmentZone = -1;
		}
	
        // Properties
        public bool Centered
        {
	        get
	        {
		        return m_bIscentered;
	        }
        }

        public double Width
        {
	        get
	        {
		        return m_dSheetWidth;
	        }
        }

        public int AlignmentZone
        {
	        get
	        {
		        return m_iAlignmentZone;
	        }
        }
    }
}
