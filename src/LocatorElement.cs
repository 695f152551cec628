namespace ATSII
{
	/// <summary>
	/// Stores a value together with the zone number it belongs to.
	/// </summary>
	public class LocatorElement
	{
		#region Fields

		/// <summary>
		/// Zone number of the element
		/// </summary>
		protected int m_iZoneNumber;

		/// <summary>
		/// Value of the element
		/// </summary>
		protected object m_oVal;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Constructs a LocatorElement object
		/// </summary>
		/// <param name="iZoneNumber"></param>
		/// <param name="oVal"></param>
		public LocatorElement(int iZoneNumber, object oVal)
		{
			// The zone number is fixed at construction; only the value can change later.
			m_iZoneNumber = iZoneNumber;
			m_oVal = oVal;
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Gets the zone number
		/// </summary>
		/// <returns></returns>
		public int GetZoneNumber()
		{
			return m_iZoneNumber;
		}

		/// <summary>
		/// Gets the stored value
		/// </summary>
		/// <returns></returns>
		public object GetVal()
		{
			return m_oVal;
		}

		/// <summary>
		/// Sets the stored value
		/// </summary>
		/// <param name="oVal"></param>
		public void SetVal(object oVal)
		{
			m_oVal = oVal;
		}

		#endregion
	}
}
