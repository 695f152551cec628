using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace ATSII.Graphs.UI
{
	/// <summary>
	/// The graphs of the main window, one under the other, as wide as the panel; the panel shows
	/// a number of them at a time and scrolls to the others.
	/// </summary>
	public class ScalablePanelScrollPnlGraphs : ScalablePanelScroll
	{
		private const int MINIMUM_NUMBER_TO_VIEW = 1;

		private int m_iNumberToView = MINIMUM_NUMBER_TO_VIEW;
		private Control[] m_controls = new Control[0];

		/// <summary>
		/// How many graphs fill the panel's height.
		/// </summary>
		public void SetNumberToView(int iNumberToView)
		{
			this.ExecuteOnCreateThread(delegate
			{
				m_iNumberToView = Math.Max(MINIMUM_NUMBER_TO_VIEW, iNumberToView);
				LayoutControls();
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

				if (iStartIndex >= 0 && iStartIndex < m_controls.Length)
				{
					ScrollControlIntoView(m_controls[iStartIndex]);
				}
			});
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

			int iHeight = Math.Max(1, ClientSize.Height / m_iNumberToView);
			bool bScrolls = m_controls.Length > m_iNumberToView;
			int iWidth = ClientSize.Width - (bScrolls ? SystemInformation.VerticalScrollBarWidth : 0);
			int iTop = AutoScrollPosition.Y;
			foreach (Control control in m_controls)
			{
				control.Bounds = new Rectangle(0, iTop, Math.Max(1, iWidth), iHeight);
				iTop += iHeight;
			}
		}
	}
}
