// Replacement for the maker's AlraLio.UI.Scalable.Control.ScalablePanelScroll, written from this
// program's calls.
using System;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A scalable panel that scrolls its controls; eControlsLoaded reports how many controls it
    /// holds each time one is added or removed.
    /// </summary>
    public class ScalablePanelScroll : ScalablePanel
    {
        /// <summary>Raised with the number of controls after a control was added or removed.</summary>
        public event Action<int> eControlsLoaded;

        public ScalablePanelScroll()
        {
            AutoScroll = true;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            FireControlsLoaded();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            FireControlsLoaded();
        }

        private void FireControlsLoaded()
        {
            Action<int> handler = eControlsLoaded;
            if (handler != null)
            {
                handler(Controls.Count);
            }
        }
    }
}
