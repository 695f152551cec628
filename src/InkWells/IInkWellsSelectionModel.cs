/*
 * Holds the current ink well selection. IsSelected tells whether Selection holds one, and
 * SelectionChanged announces changes made through Set or Clear.
 */
using ATSIICore;
using ATSIICore.Inks;
using AlraLio.Utility;

namespace ATSII.InkWells
{
	public interface IInkWellsSelectionModel
	{
		bool IsSelected { get; }
		InkWellInfo Selection { get; }
		event GenericEventHandler SelectionChanged;
		void Clear();
		void Set(InkWellInfo info);
	}
}
