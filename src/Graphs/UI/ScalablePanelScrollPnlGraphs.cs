using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using ATSIICore.JobUpdater;

namespace ATSII.Graphs.UI
{
	/// <summary>
	/// The graphs of the main window, one under the other, as wide as the panel; the panel shows
	/// a number of them at a time (a page) and scrolls to the others. PageUp and PageDown move by a
	/// page; after any move the page up and page down listeners are told whether a page is left
	/// in their direction.
	/// </summary>
	public class ScalablePanelScrollPnlGraphs : ScalablePanelScroll, IPageUpDown
	{
		private const int MINIMUM_NUMBER_TO_VIEW = 1;

		private int m_iNumberToView = MINIMUM_NUMBER_TO_VIEW;
		private Control[] m_controls = new Control[0];
		/// <summary>
		/// The index of the graph at the top of the panel.
		/// </summary>
		private int m_iTopIndex;
		private PageUpDelegate m_pageUpDelegates;
		private PageDownDelegate m_pageDownDelegates;

		/// <summary>
		/// How many graphs fill the panel's height.
		/// </summary>
		public void SetNumberToView(int iNumberToView)
		{
			this.ExecuteOnCreateThread(delegate
			{
				m_iNumberToView = Math.Max(MINIMUM_NUMBER_TO_VIEW, iNumberToView);
				LayoutControls();
				ScrollToIndex(m_iTopIndex);
			});
		}

		/// <summary>
		/// Shows these graphs instead of those shown before, scrolled so that the one at
		/// iStartIndex is at the top (the first one for an index out of range).
		/// </summary>
		public void LoadControls(Control[] controls, int iStartIndex)
		{
			this.ExecuteOnCreateThread(delegate
			{
				SuspendLayout();
				Controls.Clear();
				m_controls = controls ?? new Control[0];
				foreach (Control control in m_controls)
				{
					Controls.Add(control);
				}
				LayoutControls();
				ResumeLayout(true);

				ScrollToIndex(iStartIndex >= 0 && iStartIndex < m_controls.Length ? iStartIndex : 0);
			});
		}

		#region IPageUpDown

		public bool CanPageUp()
		{
			return m_iTopIndex > 0;
		}

		public bool CanPageDown()
		{
			return m_iTopIndex + m_iNumberToView < m_controls.Length;
		}

		public void AddPageUpDelegate(PageUpDelegate del)
		{
			m_pageUpDelegates += del;
		}

		public void RemovePageUpDelegate(PageUpDelegate del)
		{
			m_pageUpDelegates -= del;
		}

		public void AddPageDownDelegate(PageDownDelegate del)
		{
			m_pageDownDelegates += del;
		}

		public void RemovePageDownDelegate(PageDownDelegate del)
		{
			m_pageDownDelegates -= del;
		}

		#endregion

		public void PageUp()
		{
			this.ExecuteOnCreateThread(delegate { ScrollToIndex(m_iTopIndex - m_iNumberToView); });
		}

		public void PageDown()
		{
			this.ExecuteOnCreateThread(delegate { ScrollToIndex(m_iTopIndex + m_iNumberToView); });
		}

		/// <summary>
		/// A scroll by the user moves the top graph too.
		/// </summary>
		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);
			int iHeight = GetGraphHeight();
			m_iTopIndex = Math.Max(0, Math.Min(m_controls.Length - 1, (-AutoScrollPosition.Y + iHeight / 2) / iHeight));
			FirePageStates();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutControls();
		}

		private void LayoutControls()
		{
			if (m_controls.Length == 0)
			{
				return;
			}

			int iHeight = GetGraphHeight();
			bool bScrolls = m_controls.Length > m_iNumberToView;
			int iWidth = ClientSize.Width - (bScrolls ? SystemInformation.VerticalScrollBarWidth : 0);
			int iTop = AutoScrollPosition.Y;
			foreach (Control control in m_controls)
			{
				control.Bounds = new Rectangle(0, iTop, Math.Max(1, iWidth), iHeight);
				iTop += iHeight;
			}
		}

		private int GetGraphHeight()
		{
			return Math.Max(1, ClientSize.Height / m_iNumberToView);
		}

		/// <summary>
		/// Puts the graph at the index (kept within the graphs, so that the last page is full) at
		/// the top and tells the listeners.
		/// </summary>
		private void ScrollToIndex(int iIndex)
		{
			m_iTopIndex = Math.Max(0, Math.Min(iIndex, m_controls.Length - m_iNumberToView));
			AutoScrollPosition = new Point(0, m_iTopIndex * GetGraphHeight());
			FirePageStates();
		}

		private void FirePageStates()
		{
			PageUpDelegate pageUp = m_pageUpDelegates;
			if (pageUp != null)
			{
				pageUp(CanPageUp());
			}
			PageDownDelegate pageDown = m_pageDownDelegates;
			if (pageDown != null)
			{
				pageDown(CanPageDown());
			}
		}
	}
}
