/*
 * Holds the currently selected ink well and raises SelectionChanged on every Set and Clear, even
 * when nothing changed.
 */
namespace ATSII.InkWells
{
	using ATSIICore;
	using AlraLio.Utility;

	public class InkWellsSelectionModel : IInkWellsSelectionModel
	{
		private InkWellInfo m_selection;
		private bool m_isSelected;

		public InkWellsSelectionModel()
		{
			m_isSelected = false;
		}
		
		#region IInkWellsSelectionModel Members

		public bool IsSelected
		{
			get { return m_isSelected; }
		}

		public InkWellInfo Selection
		{
			get { return m_selection; }
		}

		public event GenericEventHandler SelectionChanged;

		/// <summary>
		/// Clear keeps the last InkWellInfo, so Selection still returns it afterwards; IsSelected
		/// is what tells callers whether it counts.
		/// </summary>
		public void Clear()
		{
			m_isSelected = false;
			GenericEventHandlerHelper.FireEvent(SelectionChanged);
		}

		public void Set(InkWellInfo info)
		{
			m_isSelected = true;
			m_selection = info;
			GenericEventHandlerHelper.FireEvent(SelectionChanged);
		}

		#endregion
	}
}
