/*
 * Adds and removes forms that take part in the vacuum hot key.
 */
using AlraLio.UI.Scalable.Form;

namespace ATSII.Instrument
{
	public interface IVacuumHotKeyHelper
	{
		void AddVacuumHotKeyListener(IKeyCallThrough frm);
		void RemoveVacuumHotKeyListener(IKeyCallThrough frm);
	}
}
