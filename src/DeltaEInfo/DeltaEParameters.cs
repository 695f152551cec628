using ATSIICore;

namespace ATSII.DeltaEInfo
{
	/// <summary>
	/// The delta E formula a job uses and the weights of the CMC, CIE94 and CIE2000 formulas, as
	/// they were when it was made.
	/// </summary>
	public class DeltaEParameters : IDeltaEParameters
	{
		private readonly EDeltaECalculation m_eDeltaECalculation;
		private readonly double m_dLCMC;
		private readonly double m_dCCMC;
		private readonly double m_dLCIE94;
		private readonly double m_dCCIE94;
		private readonly double m_dKL;
		private readonly double m_dKC;
		private readonly double m_dKH;

		public DeltaEParameters(EDeltaECalculation eDeltaECalculation, double dLCMC, double dCCMC, double dLCIE94,
			double dCCIE94, double dKL, double dKC, double dKH)
		{
			m_eDeltaECalculation = eDeltaECalculation;
			m_dLCMC = dLCMC;
			m_dCCMC = dCCMC;
			m_dLCIE94 = dLCIE94;
			m_dCCIE94 = dCCIE94;
			m_dKL = dKL;
			m_dKC = dKC;
			m_dKH = dKH;
		}

		public EDeltaECalculation GetDefaultDeltaECalculation()
		{
			return m_eDeltaECalculation;
		}

		public double GetLDeltaECMC()
		{
			return m_dLCMC;
		}

		public double GetCDeltaECMC()
		{
			return m_dCCMC;
		}

		public double GetLDeltaECIE94()
		{
			return m_dLCIE94;
		}

		public double GetCDeltaECIE94()
		{
			return m_dCCIE94;
		}

		/// <summary>
		/// The lightness weight of CIE2000.
		/// </summary>
		public double GetKL()
		{
			return m_dKL;
		}

		public double GetKC()
		{
			return m_dKC;
		}

		public double GetKH()
		{
			return m_dKH;
		}
	}
}
