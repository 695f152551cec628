namespace ATSII.DeltaEInfo
{
	using ATSIICore.TargetTolerance;

	
	/// <summary>
	/// Collector of the Delta-E data.
	/// </summary>
	public class DECollector : IDECollector
	{
		/// <summary>
		/// Marks that no zone has been chosen yet, and also the state after ClearValues. The
		/// current-value getters throw while it is set.
		/// </summary>
		public const int CURRENT_ZONE_NOT_SET = -1;
		/// <summary>
		/// zone numebr -> DataTable
		/// </summary>
		private System.Collections.Hashtable m_hashZoneNumberToInfoDataTable;
		/// <summary>
		/// zone numebr -> TarTol
		/// </summary>
		private System.Collections.Hashtable m_hashTarTol;
		private int  m_iCurrentZoneNumber;
		private string m_ColorName;
		private string m_ColorGroup;
        public string GetColorName()
        {
            return m_ColorName;
        }
        public string GetColorGroup()
        {
            return m_ColorGroup;
        }
		public DECollector( string colorName, string colorGroup)
		{
            m_ColorName = colorName;
            m_ColorGroup = colorGroup;
			m_hashZoneNumberToInfoDataTable = new System.Collections.Hashtable();
			m_hashTarTol = new System.Collections.Hashtable();
			m_iCurrentZoneNumber = CURRENT_ZONE_NOT_SET;
		}
		/// <summary>
		/// A zone counts only when both a data table and a tolerance are stored for it.
		/// SetCurrentZoneNumber relies on this check.
		/// </summary>
		public virtual bool IsZoneAvailable( int iZoneNumber )
		{
			return IsInfoTableAvailable( iZoneNumber ) && IsTarTolAvailable( iZoneNumber );
		}

		public virtual bool IsInfoTableAvailable( int iZoneNumber )
		{
			if( m_hashZoneNumberToInfoDataTable == null )
			{
				return false;
			}
			return m_hashZoneNumberToInfoDataTable.ContainsKey( iZoneNumber );
		}

		public virtual bool IsTarTolAvailable( int iZoneNumber )
		{
			if( m_hashTarTol == null )
			{
				return false;
			}
			return m_hashTarTol.ContainsKey( iZoneNumber );
		}
		#region IDECollector メンバ

		#region Access to current zone state

		/// <summary>
		/// Sets the current zone number
		/// </summary>
		/// <param name="iZoneNumber"></param>
		/// <exception cref="System.ArgumentException">iZoneNumber</exception>
		public virtual void SetCurrentZoneNumber( int iZoneNumber )
		{
			if( ! IsZoneAvailable( iZoneNumber ) )
			{
				// The current zone is left unchanged when the zone is rejected.
				throw new System.ArgumentException( "iZoneNumber" );
			}
			m_iCurrentZoneNumber = iZoneNumber;
		}


		/// <summary>
		/// Adds a set of the current zone's values.
		/// </summary>
		/// <param name="iZoneNumber"></param>
		/// <param name="dataTable"></param>
		/// <param name="tarTol"></param>
		/// <exception cref="System.ArgumentNullException">dataTable</exception>
		public virtual void AddValue( int iZoneNumber, InfoDataTable dataTable, TarTol tarTol )
		{
			if( dataTable == null )
			{
				throw new System.ArgumentNullException("dataTable");
			}
			// Storing again under the same zone replaces the earlier pair. A null tolerance is
			// stored as is, and IsTarTolAvailable still reports the key as present.
			m_hashZoneNumberToInfoDataTable[ iZoneNumber ] = dataTable;
			m_hashTarTol[ iZoneNumber ]                    = tarTol;
		}

		public virtual void ClearValues()
		{
			m_hashZoneNumberToInfoDataTable.Clear();
			m_hashTarTol.Clear();
			m_iCurrentZoneNumber = CURRENT_ZONE_NOT_SET;
		}
		#endregion

		#region Next Previous Plus

		/// <summary>
		/// Move the current zone number
		/// </summary>
		/// <param name="alKeys"></param>
		/// <returns>true: Moved
		/// false: Not moved
		/// </returns>
		private bool Move( System.Collections.ArrayList alKeys )
		{
			// Keys come boxed from the Hashtable, so IndexOf compares the boxed int by value. With
			// a zone set to -1, nothing is found.
			int iIndex = alKeys.IndexOf( GetCurrentZoneNumber() );
			// +++ if not found
			if( iIndex == -1 )
			{
				// When the current zone is not in the list, this selects the first key, which is
				// the lowest zone for Next and the highest for Previous.
				if( alKeys.Count > 0 )
				{
					SetCurrentZoneNumber( (int)(alKeys[0]) );
					return true;
				}
				else
				{
					return false;
				}
			}
			// +++ just one sheet exists
			else if( alKeys.Count == 1 )
			{
				// With only one zone there is nowhere to move, so the view is not redrawn.
				return false;
			}
			// +++ more than one sheet exists
			else
			{
				// just move
				if( alKeys.Count > iIndex+1 )
				{
					SetCurrentZoneNumber( (int)(alKeys[iIndex+1]) );
					return true;
				}
				// Jump to the first
				else
				{
					// The list wraps around. For example, with keys 1, 2, 3 and current zone 3,
					// Next gives 1, and Previous on the reversed list 3, 2, 1 gives 3 from 1.
					SetCurrentZoneNumber( (int)(alKeys[0]) );
					return true;
				}
			}
		}

		/// <summary>
		/// Move the current zone number torwards the end of sheet
		/// </summary>
		/// <returns></returns>
		public bool Next()
		{
			System.Collections.ArrayList alKeys = GetSortedKeys();
			return Move( alKeys );
		}

		/// <summary>
		/// Move the current zone number torwards the beginning of sheet
		/// </summary>
		/// <returns></returns>
		public bool Previous()
		{
			System.Collections.ArrayList alKeys = GetSortedKeys();
			// Reversing lets Move's "advance and wrap" logic serve for moving backwards as well.
			alKeys.Reverse();
			return Move( alKeys );
		}

		/// <summary>
		/// Get a list of current zone numbers.  and sort it.
		/// </summary>
		/// <returns></returns>
		private System.Collections.ArrayList GetSortedKeys()
		{
			// Only keys of the table map are used. A zone with a table but no tolerance makes
			// SetCurrentZoneNumber throw during the move.
			System.Collections.ArrayList alKeys = new System.Collections.ArrayList( m_hashZoneNumberToInfoDataTable.Keys );
			alKeys.Sort();
			return alKeys;
		}

		#endregion

		#region Access to Current Values

		/// <summary>
		/// Gets the value or -1 if not set.
		/// </summary>
		/// <returns></returns>
		public int GetCurrentZoneNumber()
		{
			return m_iCurrentZoneNumber;
		}

		/// <summary>
		/// Gets an information table for the current zone number.
		/// </summary>
		/// <returns></returns>
		public InfoDataTable GetCurrentInfoDataTable()
		{
			int iZoneNumber = GetCurrentZoneNumber();
			// +++ Checks the value
			if( iZoneNumber == CURRENT_ZONE_NOT_SET )
			{
				// This guard covers only the unset marker. A set zone always has an entry, because
				// SetCurrentZoneNumber checked it.
				throw new System.ApplicationException( "Current zone is not set." );
			}
			return (m_hashZoneNumberToInfoDataTable[ iZoneNumber ] as InfoDataTable);
		}

		/// <summary>
		/// Gets the tarance for the current zone number.
		/// </summary>
		/// <returns></returns>
		public TarTol GetCurrentTolarance()
		{
			int iZoneNumber = GetCurrentZoneNumber();
			// +++ Checks the value
			if( iZoneNumber == CURRENT_ZONE_NOT_SET )
			{
				throw new System.ApplicationException( "Current zone is not set." );
			}

			return (m_hashTarTol[ iZoneNumber ] as TarTol);
		}
		#endregion
		#endregion
	}
}
