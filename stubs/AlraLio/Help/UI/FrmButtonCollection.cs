// Replacement for the maker's AlraLio.Help.UI.FrmButtonCollection, written from this program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;

namespace AlraLio.Help.UI
{
    /// <summary>
    /// A drop-down of buttons under a toolbar button: a borderless window with the buttons one
    /// above the other, all of its width. A click on a button is passed on with the button as
    /// sender; when the window loses the focus it says so, and its owner closes it.
    /// </summary>
    public class FrmButtonCollection : AlraLio.UI.Scalable.Form.ScalableForm
    {
        private int m_width = 100;

        public event EventHandler eButtonClickDelegate;

        public event GenericEventHandler eLoseFocusDelegate;

        public FrmButtonCollection()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
        }

        public void SetWidth(int width)
        {
            m_width = width;
            Width = width;
        }

        public void InitButtons(ScalableButton[] buttons)
        {
            SuspendLayout();
            Controls.Clear();
            int top = 0;
            foreach (ScalableButton button in buttons)
            {
                button.Location = new Point(0, top);
                button.Width = m_width;
                button.Click -= OnButtonClick;
                button.Click += OnButtonClick;
                Controls.Add(button);
                top += button.Height;
            }
            ClientSize = new Size(m_width, top);
            ResumeLayout(false);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            GenericEventHandlerHelper.FireEvent(eLoseFocusDelegate);
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            EventHandler handler = eButtonClickDelegate;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
    }
}
