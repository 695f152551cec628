/*
 * Keeps one DECollector per TE attribute type and patch signature, together with the sheet, job
 * and project details shown in the Delta-E dialog. LoadDECollector picks the collector for a
 * signature and sets its current zone. The IDECollector methods then forward to that picked
 * collector and throw ApplicationException while none has been picked. Because it implements both
 * IDEInfoModel and IDECollector, one instance can serve a controller in both roles.
 */
namespace ATSII.DeltaEInfo
{
	using ATSIICore;
	using ATSIICore.Sheets;
	
	using AlraLio.ColorEnumerations;

	using System;

	/// <summary>
	/// Logic for DEInfo
	/// </summary>
	public class DEInfoModel : IDEInfoModel, IDECollector
	{
		#region Data
		/// <summary>
		/// TE-TPS -> DECollector
		/// </summary>
		private System.Collections.Hashtable m_hashTPSToDECollector;
		/// <summary>
		/// Null until LoadDECollector succeeds; ClearMap and ClearValues do not reset it.
		/// </summary>
		private DECollector                  m_currentDECollector;

        private int m_CurrentSheet;
        private int m_NumberOfSheets;
        private bool m_IsSheetFront;
        private bool m_IsPerfecting;
		private ATSIICore.EDeltaECalculation m_DeltaECalculation = unchecked((ATSIICore.EDeltaECalculation)(-1));
		private string m_JobName = String.Empty;
        private string m_Project = string.Empty;
        #endregion

		#region Construction
		public DEInfoModel()
		{
			m_hashTPSToDECollector = new System.Collections.Hashtable();
			m_currentDECollector   = null;
		}
		#endregion

		#region Methods
		public virtual void ClearMap()
		{
			m_hashTPSToDECollector.Clear();
		}

        /// <summary>
        /// Records the sheet number and sheet count broadcast on a sheet load; CurrentSheet and
        /// NumberOfSheets return them.
        /// </summary>
        public void OnSheetsModelBroadcastLoadSheet(System.DateTime timeStamp,
               ATSIICore.Sheets.ESheetState sheetState, int iCurrentSheetNumber, int iNumberOfSheets)
        {
            m_CurrentSheet = iCurrentSheetNumber;
            m_NumberOfSheets = iNumberOfSheets;
        }

        public int CurrentSheet
        {
            get { return m_CurrentSheet; }
        }
        public int NumberOfSheets
        {
            get { return m_NumberOfSheets; }
        }

		public virtual ATSIICore.EDeltaECalculation DeltaECalculation 
		{
			get { return m_DeltaECalculation; }
			set { m_DeltaECalculation = value; }
		}

		public void ClearValues()
		{
			// Locks the map's SyncRoot while enumerating it. Each collector loses its tables and
			// tolerances and its current zone returns to -1, but it stays in the map under its
			// signature.
			lock( m_hashTPSToDECollector.SyncRoot )
			{
				foreach( DECollector collector in ( m_hashTPSToDECollector ).Values )
				{
					collector.ClearValues();
				}
			}
		}

		public void AddDECollector( TEAttributeTypeAndTPatchSignature tEAttrAndTps, DECollector collector )
		{
			if( collector == null )
			{
				throw new System.ArgumentNullException("collector");
			}

			// Assigning through the indexer replaces any collector already stored for the same
			// signature rather than throwing.
			m_hashTPSToDECollector[ tEAttrAndTps ] = collector;
		}

		public bool IsZoneAvailable( TEAttributeTypeAndTPatchSignature tEAttrAndTps, int iZoneNumber )
		{
			if( ! m_hashTPSToDECollector.ContainsKey( tEAttrAndTps ) )
			{
				return false;
			}
			// True only when the signature is mapped and its collector holds both an info table
			// and a tolerance for the zone.
			return (m_hashTPSToDECollector[ tEAttrAndTps ] as DECollector ).IsZoneAvailable( iZoneNumber );
		}

		/// <summary>
		/// Checking availability first means a failed load leaves the previously picked collector
		/// and its zone unchanged.
		/// </summary>
		public void LoadDECollector( TEAttributeTypeAndTPatchSignature tEAttrAndTps, int iZoneNumber )
		{
			if( ! IsZoneAvailable( tEAttrAndTps, iZoneNumber ) )
			{
				throw new System.ApplicationException( "Could not find zone number" );
			}
            m_currentDECollector = (DECollector)(m_hashTPSToDECollector[tEAttrAndTps]);
			m_currentDECollector.SetCurrentZoneNumber( iZoneNumber );
		}

		public virtual string JobName
		{
			get { return m_JobName; }
			set  { m_JobName = value; }
		}

		public virtual string Project
		{
			get { return m_Project; }
			set { m_Project = value; }
		}

		public virtual bool IsSheetFront
		{
            get { return m_IsSheetFront; }
			set { m_IsSheetFront = value; }
		}

		public virtual bool IsPerfecting
		{
            get { return m_IsPerfecting; }
			set { m_IsPerfecting = value; }
		}

		#region IDECollector メンバ
		public bool Next()
		{
			ValidateDECollector();
			return m_currentDECollector.Next();
		}

 		/// <summary>
 		/// Guards every forwarding member below, since m_currentDECollector stays null until a
 		/// successful LoadDECollector.
 		/// </summary>
 		private void ValidateDECollector()
		{
			if( m_currentDECollector == null )
			{
				throw new System.ApplicationException( "DECollector is not set" );
			}
		}

		public bool Previous()
		{
			ValidateDECollector();
			return m_currentDECollector.Previous();
		}

		public int GetCurrentZoneNumber()
		{
			ValidateDECollector();
			return m_currentDECollector.GetCurrentZoneNumber();
		}

		public InfoDataTable GetCurrentInfoDataTable()
		{
			ValidateDECollector();
			return m_currentDECollector.GetCurrentInfoDataTable();
		}

		public ATSIICore.TargetTolerance.TarTol GetCurrentTolarance()
		{
			ValidateDECollector();
			return m_currentDECollector.GetCurrentTolarance();
		}

        public string GetColorGroup()
        {
			ValidateDECollector();
            return m_currentDECollector.GetColorGroup();
        }
        public string GetColorName()
        {
			ValidateDECollector();
            return m_currentDECollector.GetColorName();
        }
        #endregion
		#endregion
	}
}
