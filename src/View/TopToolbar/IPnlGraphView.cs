/*
 * Controls a panel of graph-view buttons keyed by EGraphView, covering selecting, enabling, and
 * reading each button's size and location. It also includes the IsCTV_Visible toggle and a
 * panel-wide Enabled setter.
 */
using System.Drawing;

namespace ATSII.View.TopToolbar
{
    interface IPnlGraphView
    {
        void SetSelectedGraphView(UI.EGraphView view);
        void UnSelectCurrentScalableControl();
        bool Enabled { set; }
        void SetViewEnabled(UI.EGraphView view, bool enabled);
        int GetButtonHeight(UI.EGraphView view);
        Point GetButtonLocation(UI.EGraphView view);
        int GetButtonWidth(UI.EGraphView eGraphSetType);
        void IsCTV_Visible(bool visible);
    }
}
