/*
 * Holds one measured patch: its number, a dud flag and three 31-value reflectance arrays named M0,
 * M1 and M3. Each constructor and update method rejects a null array or one whose length is not
 * 31. The forms that take only M0 set M1 and M3 to new 31-value arrays of zeros. Both update
 * methods clear the dud flag and keep the patch number. Arrays are stored and returned by
 * reference, so changing a returned array changes the patch.
 */
using System;

namespace ATSII.Profile.Data
{
	public class MeasuredProfilePatch
	{
		private double[] m_dM0Refls;
		private double[] m_dM1Refls;
		private double[] m_dM3Refls;
		private int m_iPatchNumber;
		private bool m_bIsDud;

		public MeasuredProfilePatch(int iProfilePatchNumber, double[] _dM0Refls, bool bIsDud)
		{
			if (_dM0Refls == null || _dM0Refls.Length != 31)
			{
				throw new ArgumentException("dM0Refls");
			}

			m_iPatchNumber = iProfilePatchNumber;
			m_dM0Refls = _dM0Refls;
			// M1 and M3 become all-zero arrays, since only M0 was supplied.
			m_dM1Refls = new double[31];
			m_dM3Refls = new double[31];
			m_bIsDud = bIsDud;
		}

		public MeasuredProfilePatch(int iProfilePatchNumber, double[] _dM0Refls, double[] _dM1Refls, double[] _dM3Refls, bool bIsDud)
		{
			// All three arrays are checked before any field is set, so a rejected call leaves no
			// partial state.
			if (_dM0Refls == null || _dM0Refls.Length != 31)
			{
				throw new ArgumentException("dM0Refls");
			}

			if (_dM1Refls == null || _dM1Refls.Length != 31)
			{
				throw new ArgumentException("dM1Refls");
			}

			if (_dM3Refls == null || _dM3Refls.Length != 31)
			{
				throw new ArgumentException("dM3Refls");
			}

			m_iPatchNumber = iProfilePatchNumber;
			m_dM0Refls = _dM0Refls;
			m_dM1Refls = _dM1Refls;
			m_dM3Refls = _dM3Refls;
			m_bIsDud = bIsDud;
		}

		public int ProfilePatchNumber
		{
			get
			{
				return m_iPatchNumber;
			}
		}

		public bool IsDud
		{
			get
			{
				return m_bIsDud;
			}
		}
		
		public double[] M0Refls
		{
			get
			{
				return m_dM0Refls;
			}
		}

		public double[] M1Refls
		{
			get
			{
				return m_dM1Refls;
			}
		}

		public double[] M3Refls
		{
			get
			{
				return m_dM3Refls;
			}
		}

		/// <summary>
		/// Replaces the readings in place; the patch number is kept.
		/// </summary>
		public void UpdateMeasuredProfilePatch(double[] _dM0Refls)
		{
			if (_dM0Refls == null || _dM0Refls.Length != 31)
			{
				throw new ArgumentException("dM0Refls");
			}
			m_dM0Refls = _dM0Refls;
			m_dM1Refls = new double[31];
			m_dM3Refls = new double[31];
			// The patch is treated as no longer a dud once new readings arrive, whatever their
			// values.
			m_bIsDud = false;
		}

		public void UpdateMeasuredProfilePatch(double[] _dM0Refls, double[] _dM1Refls, double[] _dM3Refls)
		{
			if (_dM0Refls == null || _dM0Refls.Length != 31)
			{
				throw new ArgumentException("dM0Refls");
			}
			if (_dM1Refls == null || _dM1Refls.Length != 31)
			{
				throw new ArgumentException("dM1Refls");
			}
			if (_dM3Refls == null || _dM3Refls.Length != 31)
			{
				throw new ArgumentException("dM3Refls");
			}
			m_dM0Refls = _dM0Refls;
			m_dM1Refls = _dM1Refls;
			m_dM3Refls = _dM3Refls;
			m_bIsDud = false;
		}
	}
}
