// Replacement for the maker's AlraLio.UI.Scalable.Control.ScalableRadioButtonPanel, written from
// this program's calls.
using System;
using WinControl = System.Windows.Forms.Control;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A panel whose buttons act as radio buttons: the derived panel sends their clicks to
    /// OnControlClicked, which selects the clicked button (deselecting the one before), keeps its
    /// index in Controls in m_iSelectedIndex and calls OnControlClickedImpl.
    /// </summary>
    public class ScalableRadioButtonPanel : ScalablePanel
    {
        /// <summary>Index in Controls of the selected button; -1 when none is.</summary>
        protected int m_iSelectedIndex = -1;

        /// <summary>Selects the child at the index in Controls and deselects the one before.</summary>
        public void SetAsSelected(int index)
        {
            UnSelectCurrentScalableControl();
            if (index < 0 || index >= Controls.Count)
            {
                return;
            }
            m_iSelectedIndex = index;
            SetSelected(Controls[index], true);
        }

        /// <summary>Deselects the selected child, if any.</summary>
        public void UnSelectCurrentScalableControl()
        {
            if (m_iSelectedIndex >= 0 && m_iSelectedIndex < Controls.Count)
            {
                SetSelected(Controls[m_iSelectedIndex], false);
            }
            m_iSelectedIndex = -1;
        }

        /// <summary>Click handler of the buttons: selects the sender, then OnControlClickedImpl.</summary>
        protected virtual void OnControlClicked(object sender, EventArgs e)
        {
            WinControl control = sender as WinControl;
            if (control == null || !Controls.Contains(control))
            {
                return;
            }
            SetAsSelected(Controls.GetChildIndex(control));
            OnControlClickedImpl();
        }

        /// <summary>What a derived panel does after a click selected a button (m_iSelectedIndex).</summary>
        protected virtual void OnControlClickedImpl()
        {
        }

        private static void SetSelected(WinControl control, bool bSelected)
        {
            ScalableButton button = control as ScalableButton;
            if (button != null)
            {
                button.Selected = bSelected;
                return;
            }
            ScalablePanel panel = control as ScalablePanel;
            if (panel != null)
            {
                panel.Selected = bSelected;
            }
        }
    }
}
