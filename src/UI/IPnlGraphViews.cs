/*
 * Graph view button panel that sets the standard view, enables buttons singly or all together,
 * marks a view as selected, and reports a button's location and height.
 */
using ATSIICore.Targets;
using System.Drawing;
using ATSIICore;
using ATSIICore.UI;
using AlraLio.ColorEnumerations;
using GenericGUI;

namespace ATSII.UI
{
	public interface IPnlGraphViews
	{
		void SetView(EStandardType view);
		void ButtonEnabled(EGraphView viewId, bool enabled);
		void SetButtonsEnabled(bool enabled);
        Point ButtonLocation(EGraphView eGraphSetType);

        int ButtonHeight(EGraphView eGraphSetType);
		void SetGraphSetViewSelected(EGraphView eGraphSetType);
    }
}
