// Replacement for the maker's AlraLio.UI.Scalable.Control.ScalablePanel, written from this
// program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// The base of the program's panels: a user control that shows BackGroundImageSelected or
    /// BackGroundImageUnSelected (stretched) as its background depending on Selected, and that
    /// Scale sizes, with its children, from the design size to the screen (ScreenResolution).
    /// </summary>
    public class ScalablePanel : UserControl, IScalable
    {
        private Image m_imgSelected;
        private Image m_imgUnSelected;
        private bool m_bSelected;

        public ScalablePanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>Background shown while Selected.</summary>
        public Image BackGroundImageSelected
        {
            get { return m_imgSelected; }
            set
            {
                m_imgSelected = value;
                Invalidate();
            }
        }

        /// <summary>Background shown while not Selected.</summary>
        public Image BackGroundImageUnSelected
        {
            get { return m_imgUnSelected; }
            set
            {
                m_imgUnSelected = value;
                Invalidate();
            }
        }

        /// <summary>Chooses the background picture.</summary>
        public virtual bool Selected
        {
            get { return m_bSelected; }
            set
            {
                m_bSelected = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Scales the panel's bounds from its design bounds to the screen, then its children (each
        /// scalable child through its own Scale).
        /// </summary>
        public virtual void Scale()
        {
            ControlScaler.ScaleBounds(this);
            ControlScaler.ScaleChildren(this);
        }

        /// <summary>
        /// Takes the current location as the design location that Scale starts from (for panels
        /// placed in code before they are scaled).
        /// </summary>
        public void SaveCurrentLocationAsOriginal()
        {
            ControlScaler.SaveLocationAsOriginal(this);
        }

        /// <summary>Runs the action on the thread that made the panel, waiting for it.</summary>
        public void ExecuteOnCreateThread(MethodInvoker action)
        {
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Image image = m_bSelected ? m_imgSelected : m_imgUnSelected;
            if (image != null)
            {
                e.Graphics.DrawImage(image, ClientRectangle);
            }
        }
    }
}
