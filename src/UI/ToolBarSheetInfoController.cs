using System;
using ATSII.View.TopToolbarTools;
using ATSIICore;
using AlraLio.UI;

namespace ATSII.UI
{
	/// <summary>
	/// Provides a very intuitive and flexible way to
	/// update the stats for the toolbar.
	/// </summary>
	/// <remarks>
	/// This class does hold many-to-many
	/// back to back linkages. However the logic
	/// tries to hold these back to back linkages
	/// as loose as possible and default most of the
	/// changes to the <b>top toolbar</b> in stead
	/// of the <b>bottom toolbar</b>.  The reason for
	/// this is because that the <b>top toolbar</b> is
	/// the inherited main toolbar.  The design to
	/// use default of the <b>top toolbar</b> should greatly
	/// simply and the need for lose of linkages.
	/// </remarks>
	public class ToolBarSheetInfoController
	{
		private readonly PnlJobSetupSheetInfo _pnlSheetInfo;

		public ESheetAlignment PressSheetAlignment
		{
			set
			{
				// Only CENTERED shows as centered; every other alignment shows the same
				// not-centered text.
				_pnlSheetInfo.PressSheetAlignment = ((value == ESheetAlignment.CENTERED)
                ? ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Centered")
                : ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Not Centered"));
            }
		}

		public string PaperFront
		{
			set {  _pnlSheetInfo.PaperFront = value; }
		}

        public string PaperBack
        {
            set { _pnlSheetInfo.PaperBack = value;  }
        }

        public bool BackVisible
        {
            set { _pnlSheetInfo.BackVisible = value; }
        }

		/// <summary>
		/// A null panel is refused here because every setter writes straight to it.
		/// </summary>
		public ToolBarSheetInfoController(PnlJobSetupSheetInfo pnlSheetInfo)
		{
			if (pnlSheetInfo == null)
				throw new ArgumentNullException("pnlSheetInfo");

			_pnlSheetInfo = pnlSheetInfo;
		}
	}
}
