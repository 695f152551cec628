using System.Collections;
using System;

namespace ATSII
{
	public class CalculatedElement
	{
		protected double m_dVal;
		protected int m_iZoneNum;
		
		public CalculatedElement(int iZoneNum, double dVal)
		{
			m_dVal = dVal;
			m_iZoneNum = iZoneNum;
		}
		
		public double GetVal()
		{
			return m_dVal;
		}

		public int GetZoneNumber()
		{
			return m_iZoneNum;
		}
	}
	
	public class MajorCalculatedElement : CalculatedElement
	{
		protected double m_dPos;
		
		public MajorCalculatedElement(double dPos, int iZoneNum, double dVal)
			: base ( iZoneNum, dVal )
		{
			m_dPos = dPos;
		}
		
		public double GetPos()
		{
			return m_dPos;
		}
	}

	/// <summary>
	/// Pairs each major measurement with the nearest value from every minor list, by zone first and
	/// then by position.
	/// </summary>
	public class ClosestElementCalculator
	{
		/// <summary>
		/// -1 means nothing has been added yet; both minor and major additions update it.
		/// </summary>
		protected double m_dLastAddedElementPos;
		protected ArrayList m_ArrayListOfMinorLocatorLists  = new ArrayList();
		// Stores list of MajorCalculatedElement Objects
		protected ArrayList m_MajorElementList = new ArrayList();

		public ClosestElementCalculator(int iNumberOfMinorElements, AverageCalculator.IAverageCalculator averageCalculatorVisitor)
		{
			InitializeLocatorLists(iNumberOfMinorElements, averageCalculatorVisitor);
		}

		public ArrayList GetMajorElements()
		{
			return m_MajorElementList;
		}

		public virtual void ResetElements()
		{
			m_MajorElementList.Clear();

			foreach (LocatorList list in m_ArrayListOfMinorLocatorLists)
			{
				list.Clear();
			}

			m_dLastAddedElementPos = -1;
		}

		/// <summary>
		/// Returns null as soon as any minor list has no match, so the result is either complete,
		/// one entry per list, or nothing.
		/// </summary>
		public virtual ArrayList GetMinorElements(MajorCalculatedElement major, bool bAllElementsAdded)
		{
			ArrayList retList = new ArrayList();

			foreach (LocatorList minorList in m_ArrayListOfMinorLocatorLists)
			{
				object val = GetClosestMinorElementValue(major, minorList, bAllElementsAdded);

				if (val == null)
				{
					return null;
				}
				retList.Add(val);
			}

			return retList;
		}

		protected void InitializeLocatorLists(int iNumberOfMinorElements, AverageCalculator.IAverageCalculator averageCalculatorVisitor)
		{
			for (int i = 0; i < iNumberOfMinorElements; i++)
			{
				LocatorList list = new LocatorList(averageCalculatorVisitor);
				m_ArrayListOfMinorLocatorLists.Add(list);
			}

			m_dLastAddedElementPos = -1;
		}

		/// <summary>
		/// A zone average takes priority over position matching; the distance rules apply only when
		/// that zone has no value.
		/// </summary>
		protected object GetClosestMinorElementValue(MajorCalculatedElement major, LocatorList minorElementLocatorList, bool bAllElementsAdded)
		{
			double dPosToSearchFor = major.GetPos();

			if (minorElementLocatorList == null)
			{
				return null;
			}

			object val = minorElementLocatorList.GetAverageValueInZone(major.GetZoneNumber());
			if (val != null)
			{
				return val;
			}

			double fLastElementPos = minorElementLocatorList.GetLastElementPos();

			double fClosestMinorPos = minorElementLocatorList.GetClosestLocationFrom(dPosToSearchFor);
			object objReturn = minorElementLocatorList.GetValFromClosestLocation(dPosToSearchFor);

			// A negative last position means the list is empty, so no match is possible.
			if (fLastElementPos >= 0)
			{
				// Compares the major's distance to the nearest minor with its distance to the last
				// element added, for example major 10, minor 12, last added 13 gives 2 against 3,
				// so the minor wins.
				double fdist2Minor = Math.Abs(dPosToSearchFor - fClosestMinorPos);
				double fdist2Major = Math.Abs(m_dLastAddedElementPos - dPosToSearchFor);

				// This is supposed to be the last measurement in the board - it never gets added to the arrays as it does not cause patch changes
				// thus the lower check against pos.
				if (bAllElementsAdded)
				{
					return objReturn;
				}

				// If there is only one position, there is no way it is going to match.
				if (minorElementLocatorList.GetFirstElementPos() == minorElementLocatorList.GetLastElementPos())
				{
					return null;
				}

				bool bLastMeasurementAlreadyPassed = false;

				if (m_dLastAddedElementPos >= dPosToSearchFor)
				{
					bLastMeasurementAlreadyPassed = true;
				}

				// What measurement closer, the last minor reading in the array, 
				// or the last major reading currently in the array ?.
				if (fdist2Minor < fdist2Major)
				{
					return objReturn;
				}
				else if (fdist2Minor == fdist2Major)
				{
					// What measurement closer, the last minor reading in the array, 
					// or the last major reading currently in the array ?.
					if (bLastMeasurementAlreadyPassed)
					{
						if (fClosestMinorPos >= dPosToSearchFor)
						{
							return objReturn;
						}
					}
					else
					{
						// The measurement is closer to the already added minor, so add them and continue the search.
						if (fClosestMinorPos >= dPosToSearchFor)
						{
							return objReturn;
						}
					}
				}
				return null;
			}
			else
			{
				return null;
			}
		}

		public void UpdateLastAddedElementPos(double dPos)
		{
			m_dLastAddedElementPos = dPos;
		}

		public void AddMinorElement(int iMinorElementListIndex, double dPos, int iZoneNum, object oVal)
		{
			((LocatorList)m_ArrayListOfMinorLocatorLists[iMinorElementListIndex]).Add(dPos, iZoneNum, oVal);
			UpdateLastAddedElementPos(dPos);
		}

		public void AddMajorElement(double dPos, int iZoneNum, double dVal)
		{
			m_MajorElementList.Add(new MajorCalculatedElement(dPos, iZoneNum, dVal));
			UpdateLastAddedElementPos(dPos);
		}

		public void RemoveMajorElement(MajorCalculatedElement major)
		{
			if(m_MajorElementList != null)
			{
				for (int i = 0; i < m_MajorElementList.Count; i++)
				{
					// Matches on position only, so the first major at an equal position is removed
					// even if its zone or value differ.
					if(((MajorCalculatedElement)m_MajorElementList[i]).GetPos() == major.GetPos())
					{
						m_MajorElementList.RemoveAt(i);
						return;
					}
				}
			}
		}

	}
}
