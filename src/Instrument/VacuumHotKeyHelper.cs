using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ATSII.Measurement;
using GenericGUI;
using AlraLio.UI.Scalable.Form;

namespace ATSII.Instrument
{
    /// <summary>
    /// Class to handle vacuum hotkey
    /// </summary>
    public class VacuumHotKeyHelper: IVacuumHotKeyHelper, IMessageFilter
    {
        #region Fields

        private readonly List<IKeyCallThrough> m_forms = new List<IKeyCallThrough>();

        private IVacuumMotorControl m_vacuumMotorControl;
        private bool m_bHotKeyEnabled;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public VacuumHotKeyHelper(IKeyCallThrough frm, IVacuumMotorControl iVacuumMotorControl)
	    {
            m_vacuumMotorControl = iVacuumMotorControl;
            m_bHotKeyEnabled = true;
            AddVacuumHotKeyListener(frm);
            Application.AddMessageFilter(this);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Add the vacuum hot key listen to the specific form
        /// This function MUST be called when the form can support hotkey for vacuum.
        /// </summary>
        /// <param name="frm"></param>
        public void AddVacuumHotKeyListener(IKeyCallThrough frm)
        {
            // KeyPreview lets the form see F3 before the focused child control does.
            frm.KeyPreview = true;
            // Calling this again on the same form subscribes twice, and each F3 then toggles
            // twice.
            frm.KeyDown += HandleKeyDown;
            m_forms.Add(frm);
        }
        
        /// <summary>
        /// Remove the vacuum hot key listener from the form
        /// This function MUST be called when the form destroyed.
        /// </summary>
        /// <param name="frm"></param>
        public void RemoveVacuumHotKeyListener(IKeyCallThrough frm)
        {
            frm.KeyDown -= HandleKeyDown;
            m_forms.Remove(frm);
        }

        /// <summary>
        /// To enable hot key, default is enabled.
        /// </summary>
        /// <param name="bEnable"></param>
        public void EnableHotKey(bool bEnable)
        {
            m_bHotKeyEnabled = bEnable;
        }

        /// <summary>
        /// F3 pressed while no control has the keyboard focus and no form is active (Mono leaves
        /// none after a dialog closes when no window manager runs) goes to the visible listening form
        /// opened last.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != 0x0100 || (int)m.WParam != (int)Keys.F3 || Control.FromHandle(m.HWnd) != null || Form.ActiveForm != null)
            {
                return false;
            }
            object frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && m_forms.Contains(f as IKeyCallThrough));
            if (frm == null)
            {
                return false;
            }
            HandleKeyDown(frm, new KeyEventArgs(Keys.F3));
            return true;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Called when a hot key is pressed.
        /// This function will toggle the vacuum enable condition, if currently the vacuum is off
        /// it will turn it on; and vice versa.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void HandleKeyDown(object obj, KeyEventArgs e)
        {
            // Only F3 is handled; other keys pass through untouched.
            if (e.KeyValue == (int)Keys.F3)
            {
                if (!m_bHotKeyEnabled)
                {
                    return;
                }
                try
                {
                    // Toggles by reading the current state, so one press always flips it.
                    m_vacuumMotorControl.EnableVacuum(!m_vacuumMotorControl.IsVacuumEnabled());
                }
                catch (Exception ex)
                {
                    Shower shower;
                    // A control failure is shown to the user rather than thrown out of the key
                    // handler.
                    shower = new Shower(obj as IWin32Window);
                    shower.PopupErrorMessageBox(ex);
                }
            }
        }
        #endregion
    }
}
