/*
 * Scalable panel class; its child controls and their layout are declared in InitializeComponent.
 */
using AlraLio.UI.Scalable.Control;

namespace ATSII
{
	public partial class PnlToolBarColorBarsCBInfo : ScalablePanel
	{
		public PnlToolBarColorBarsCBInfo()
		{
		}
	}
}
