/*
 * Decides, for one major calculated element, whether paper is subtracted and which paper ColorData
 * or density to use. With minus paper off, every method returns a neutral result. Otherwise, when
 * a closest paper calculator is supplied, values come from measured paper patches; without one,
 * the job paper from IPaperRefls is used.
 */
using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;

using ATSIICore;
using ATSIICore.Jobs;

namespace ATSII
{
	/// <summary>
	/// A visitor with the sole responsibility of determining a paper refl and/or density value
	/// given a major calculated element.
	/// </summary>
	public class PaperDensityCalculatorVisitor
	{
		#region Constants
		/// <summary>
		/// Sentinel density returned when paper is not subtracted or no paper patch value is ready
		/// yet.
		/// </summary>
		public const double NOT_USING_MINUS_PAPER = -1;
		#endregion

		#region Constructors
		public PaperDensityCalculatorVisitor(bool bMinusPaper, IPaperRefls iPaperRefls, IClosestPaperPatchCalculator iClosestPaperCalculator, EDensityStatus eDensityStatus, EDensityResponse eDensityResponse)
		{
			this.m_bMinusPaper = bMinusPaper;
			this.m_IPaperRefls = iPaperRefls;
			this.m_eDensityResponse = eDensityResponse;
			this.m_eDensityStatus = eDensityStatus;
			this.m_iClosestPaperCalculator = iClosestPaperCalculator;
		}

		/// <summary>
		/// Leaves every field at its default. Because m_bMinusPaper is false, IsPaperAvailable
		/// returns true, GetPaperColorData returns a null ColorData and GetPaperDensity returns -1.
		/// </summary>
		public PaperDensityCalculatorVisitor()
		{

		}
		#endregion

		#region Members functions
		public bool IsPaperAvailable(MajorCalculatedElement major, bool bAllElementsAdded)
		{
			if (m_bMinusPaper == false) //not considering paper
				return true;
			if (bAllElementsAdded) //all segments in colorbar received
				return true;
			
			// Before all segments arrive, paper counts as available only if the bar has no paper
			// patch calculator or the calculator already returns a non-null density list.
			return !IsPaperPatchInColorBar() ||								//job paper available all the time OR..
				   m_iClosestPaperCalculator.GetClosestPaperPatchDensity(major, 
						m_eDensityResponse, bAllElementsAdded) != null;		//paper patch available
		}

		public virtual ColorData GetPaperColorData(MajorCalculatedElement major, bool bAllElementsAdded)
		{
			if (m_bMinusPaper == false)
				return ColorData.GetNull();
			
			if (IsPaperPatchInColorBar())
				return m_iClosestPaperCalculator.GetClosestPaperPatchColorData(major, bAllElementsAdded);
			else
				return m_IPaperRefls.GetPaperColorData();
		}

		public double GetPaperDensity(MajorCalculatedElement major, bool bAllElementsAdded)
		{
			if (m_bMinusPaper == false)
				return NOT_USING_MINUS_PAPER;

			if (IsPaperPatchInColorBar())
			{
				double[] dArrResult = m_iClosestPaperCalculator.GetClosestPaperPatchDensity(major, m_eDensityResponse, bAllElementsAdded);
				// A null list means no matching paper patch yet; when a list exists, only its
				// first density is used.
				if (dArrResult == null)
					return NOT_USING_MINUS_PAPER;
				return dArrResult[0];
			}
			else
			{
				return m_IPaperRefls.GetPaperColorData().GetDensity(m_eDensityResponse);
			}
		}
		#endregion

		#region Helper functions
		protected bool IsPaperPatchInColorBar()
		{
			return (this.m_iClosestPaperCalculator != null);
		}
		#endregion

		#region Protected data members
		protected bool m_bMinusPaper;
		protected IPaperRefls m_IPaperRefls;
		protected EDensityResponse m_eDensityResponse;
		protected EDensityStatus m_eDensityStatus;
		protected IClosestPaperPatchCalculator m_iClosestPaperCalculator;
		#endregion
	}
}
