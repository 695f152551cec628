/*
 * Dialog for changing profile file names: OK and apply-to-measured-data handlers are attached by
 * method calls, edit permissions arrive as write-only flags, and both file names can be read and
 * written.
 */
using System;
using AlraLio.Utility;
using System.Windows.Forms;

namespace ATSII.Profile.ProfileViewer
{
    public interface IProfileViewChangeFilenameView
    {
        void AddOkEventHandler(GenericEventHandler handler);

        void AddApplyToMeasuredDataEventHandler(GenericEventHandler handler);

        DialogResult ShowDialog(IWin32Window parent);

        Boolean ProfileFileNameEditable { set; }

        Boolean ProfileMeasuredFileNameEditable { set; }

        Boolean ApplyToMeasuredDataEditable { set; }

        String ProfileFileName { get; set; }

        String ProfileMeasuredDataFileName { get; set; }

        void Close();
    }
}
