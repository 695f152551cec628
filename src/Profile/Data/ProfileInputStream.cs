/*
 * Reads measured profile tiers from a binary stream through BinaryReader. The layout is a uint32
 * tier count, read once before the first tier, then for each tier a uint32 patch count, followed
 * for each patch by 31 doubles for M0, 31 for M1 and 31 for M3. ReadNextTier returns null once the
 * tier count is reached, and MeasuredProfileBuilder uses that null to stop. A patch is marked as a
 * dud when all its M0 values equal zero.
 */
using System;
using System.IO;
using System.Collections;

namespace ATSII.Profile.Data
{
	/// <summary>
	/// This class is used to pass in profile information from the instrument.  
	/// This class iterates over the data passed in ensuring correct instance boundaries .
	/// </summary>
	public class ProfileInputStream : IDisposable
	{
		/// <summary>
		/// Value that every M0 reading must equal for the patch to count as a dud.
		/// </summary>
		private const double DUD_VALUE = 0;
		private BinaryReader m_streamReader;
		private int m_currentTierIndex;
		/// <summary>
		/// Makes sure the leading tier count is read only once, on the first ReadNextTier call.
		/// </summary>
		private bool m_bReadProfileResponse;
		private uint m_numOfTiers;

		public ProfileInputStream(Stream ioStream)
		{
			m_streamReader = new BinaryReader(ioStream);
			m_bReadProfileResponse = false;
	
			m_currentTierIndex = 0;
		}
		
		/// <summary>
		/// Leaves the reader null, so Close does nothing; subclasses such as the builder test's
		/// mock replace ReadNextTier.
		/// </summary>
		protected ProfileInputStream()
		{
		}

		public virtual void Close()
		{
			if (m_streamReader != null)
			{
				m_streamReader.Close();
			}
		}

		public void Dispose()
		{
			this.Close();
		}

		private void ReadProfileResponse()
		{
			if (!m_bReadProfileResponse)
			{
				m_numOfTiers = m_streamReader.ReadUInt32();
			}
			m_bReadProfileResponse = true;
		}

		public virtual MeasuredProfilePatch[] ReadNextTier()
		{
			ReadProfileResponse();

			// Once the count is reached, every later call returns null without touching the
			// stream; with a count of 0 the first call returns null.
			if (m_numOfTiers <= m_currentTierIndex)
			{
				return null;
			}

			// spot count
			uint numOfPatches = m_streamReader.ReadUInt32();

			ArrayList alPatches = new ArrayList();
			// Patch numbers restart at 1 in each tier.
			int iNextPatchIndex = 1;
			for (int i = 0; i < numOfPatches; i++)
			{
				alPatches.Add(this.ReadPatch(iNextPatchIndex++));
			}

			m_currentTierIndex++;

			return (MeasuredProfilePatch[]) alPatches.ToArray(typeof(MeasuredProfilePatch));
		}

		private MeasuredProfilePatch ReadPatch(int iNextPatchNumber)
		{
			double[] m0 = new double[31];
			double[] m1 = new double[31];
			double[] m3 = new double[31];
			bool isDud ;

			for (int i = 0; i < m0.Length; i++)
			{
				m0[i] = m_streamReader.ReadDouble();
			}

			for (int i = 0; i < m1.Length; i++)
			{
				m1[i] = m_streamReader.ReadDouble();
			}

			for (int i = 0; i < m3.Length; i++)
			{
				m3[i] = m_streamReader.ReadDouble();
			}

			// Dud detection looks only at M0; M1 and M3 are not considered.
			isDud = IsDud(m0);

			return new MeasuredProfilePatch(iNextPatchNumber, m0, m1, m3, isDud);		
		}

		private bool IsDud(double[] refls)
		{
			for (int i = 0; i < refls.Length; i++)
			{
				if (refls[i] != DUD_VALUE)
					return false;
			}
			return true;
		}
	}
}
