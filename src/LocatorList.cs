using System.Collections;

namespace ATSII
{
	/// <summary>
	/// Stores a location and a value for that location.  If an existing location is added, the value is averaged with the existing value
	/// using the IAverageCalculator.  This class makes sure that the locations are stored in ascending order.
	/// </summary>
	public class LocatorList
	{
		#region Fields

		/// <summary>
		/// Average Calculator
		/// </summary>
		protected AverageCalculator.IAverageCalculator m_IAverageCalculator;
		
		/// <summary>
		/// Stores the sorted list of LocatorElements
		/// </summary>
		protected SortedList m_TheList = new SortedList();

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Constructs a LocatorList object
		/// </summary>
		/// <param name="averageCalculator"></param>
		public LocatorList( AverageCalculator.IAverageCalculator averageCalculator )
		{
			m_IAverageCalculator = averageCalculator;
		}

		#endregion Constructors

		#region Methods 

		/// <summary>
		/// Adds the pos and val stored at the pos, averaging with the existing value if present.
		/// </summary>
		/// <param name="dPos">Pos to save.</param>
		/// <param name="iZoneNumber">Zone number to save.</param>
		/// <param name="oVal">Value to save.</param>
		public virtual void Add(double dPos, int iZoneNumber, object oVal)
		{
			// Existing values at this position are gathered so the new value is averaged into them
			// rather than replacing them.
			ArrayList oValList = new ArrayList();

			//find any existing positions which match, then store any corresponding values in an array list
			foreach (object oKeys in m_TheList.Keys)
			{
				// Matching is exact double equality, so positions that differ only by rounding are
				// stored as separate entries.
				if((double)oKeys == dPos)
				{
					oValList.Add(((LocatorElement)m_TheList[dPos]).GetVal());
				}
			}

			//add on the current value
			oValList.Add(oVal);

			//calculate the average
			object oNewVal = m_IAverageCalculator.GetAverage(oValList);

			//delete any existing elements with the same position, add a new one with the position and new value
			//this will preserve the iZoneNumber supplied.
			if(m_TheList.ContainsKey(dPos))
			{
				// The element is removed and added again so the stored zone number becomes the one
				// just supplied.
				m_TheList.Remove(dPos);
			}

			//add the new value to the arraylist with the supplied zone number
			m_TheList.Add(dPos, new LocatorElement(iZoneNumber, oNewVal));
		}

		/// <summary>
		/// Removes a position from the list.
		/// </summary>
		/// <param name="dPos"></param>
		/// <returns></returns>
		public bool Remove(double dPos)
		{
			if (m_TheList.ContainsKey(dPos))
			{
				m_TheList.Remove(dPos);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Clears the list of stored positions.
		/// </summary>
		public void Clear()
		{
			m_TheList.Clear();
		}
	
		/// <summary>
		/// Gets the value from the closest stored position
		/// </summary>
		/// <param name="dPosTarget"></param>
		/// <returns></returns>
		public object GetValFromClosestLocation(double dPosTarget)
		{
			double dPosCurr = GetClosestLocationFrom(dPosTarget);

			// A negative position means the list is empty, and -1.0 is returned as the value in
			// that case.
			if (dPosCurr < 0)
				return -1.0;
			else
				return ((LocatorElement)m_TheList[dPosCurr]).GetVal();
		}

		/// <summary>
		/// Gets the element from the closest stored position
		/// </summary>
		/// <param name="dPosTarget"></param>
		/// <returns></returns>
		public LocatorElement GetElementFromClosestLocation(double dPosTarget)
		{
			double dPosCurr = GetClosestLocationFrom(dPosTarget);

			if (dPosCurr < 0)
				return null;
			else
				return (LocatorElement)m_TheList[dPosCurr];
		}

		/// <summary>
		/// Figures out what the closest location would be for the stored positions, and returns that location
		/// </summary>
		/// <param name="dPosTarget"></param>
		/// <returns></returns>
		public double GetClosestLocationFrom(double dPosTarget)
		{
			// -1 marks that no position has been seen yet, so stored positions are expected to be
			// non-negative.
			double dPosLast = -1;
			//loop through the stored positions
			foreach ( double dPosCurr in m_TheList.Keys )
			{
				//if last is -1, then current pos > the closest req'd pos, so use that and exit loop
				if (dPosLast == -1  &&  dPosCurr >= dPosTarget)
				{
					return dPosCurr;
				}

				//if the last recorded pos <= the pos we are looking for but the current pos >= the pos we are looking for,
				//then we are exactly somewhere between those or exactly on the pos, so get the target pos of the two stored positions,
				//and return the closest one
				if (dPosLast <= dPosTarget  &&  dPosCurr >= dPosTarget)
				{
					// At an exact tie with the midpoint the lower position wins; for example,
					// stored 2 and 4 with target 3 return 2.
					double dPosTargetLocation = (dPosCurr + dPosLast) / 2;

					// need to return lowest location for backwards compatibility.
					if (dPosTarget <= dPosTargetLocation)
					{
						// return earliest location
						return dPosLast;
					}

					// must be closer to next element
					return dPosCurr;
				}

				//make the current pos the 'last' pos
				dPosLast = dPosCurr;
			}
			// A target above every stored position gets the last position; an empty list gets -1.
			return dPosLast;
		}

		/// <summary>
		/// Gets the average of the stored vals in the specified zone
		/// </summary>
		/// <param name="iZone"></param>
		/// <returns></returns>
		public virtual object GetAverageValueInZone(int iZone)
		{
			ArrayList alAllValsInZone = new ArrayList();

			for (int i = 0; i < m_TheList.Count; i++)
			{
				LocatorElement le = (LocatorElement)m_TheList.GetByIndex(i);
				if (le.GetZoneNumber() == iZone)
				{
					alAllValsInZone.Add(le.GetVal());
				}
			}
			// Elements are walked in ascending position order; a zone with no elements passes an
			// empty list to the calculator.
			return m_IAverageCalculator.GetAverage(alAllValsInZone);
		}

		/// <summary>
		/// Returns the position of the nth element
		/// </summary>
		/// <param name="iElemIndex"></param>
		/// <returns></returns>
		public double GetElementPos(int iElemIndex)
		{
			// Out-of-range indexes return -1; a negative index is not caught and throws from the
			// key list.
			if (m_TheList.Count > 0 && m_TheList.Count > iElemIndex)
			{
				return (double)(m_TheList.GetKeyList())[iElemIndex];
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Returns the position of the last element
		/// </summary>
		/// <returns></returns>
		public double GetLastElementPos()
		{
			if (m_TheList.Count > 0)
			{
				IList c = m_TheList.GetKeyList();
				return (double)c[m_TheList.Count - 1];
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Returns the position of the first element
		/// </summary>
		/// <returns></returns>
		public double GetFirstElementPos()
		{
			if (m_TheList.Count > 0)
			{
				IList c = m_TheList.GetKeyList();
				return (double)c[0];
			}
			else
			{
				return -1;
			}
		}
		#endregion
	}
}
