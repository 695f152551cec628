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
	public class ToolBarPressAndInksController
	{
		private readonly PnlJobSetupPressInks _pnlToolBarPressAndInks;

        private readonly ATSIICore.PnlPressInkWellsUtility _inkWellUtility;

        /// <summary>
        /// Every method writes to the panel, so a null panel is refused here rather than at first
        /// use.
        /// </summary>
        public ToolBarPressAndInksController(PnlJobSetupPressInks pnlToolBarPressAndInks)
		{
			if (pnlToolBarPressAndInks == null)
				throw new ArgumentNullException("pnlToolBarPressAndInks");

			_pnlToolBarPressAndInks = pnlToolBarPressAndInks;
            _inkWellUtility = new ATSIICore.PnlPressInkWellsUtility();
		}

		/// <summary>
		/// Init the unit of inks for the toolbar.
		/// Then SetInkUnit can toggle the visible and empty
		/// attribute of the ink wells.
		/// </summary>
		/// <param name="iNumOfInkUnits"></param>
        private void InitInkUnits(int iNumOfInkUnits)
        {
            // Well counts up to 8 use the small layout, 9 to 12 the medium one, and anything above
            // 12 the large one.
            if (iNumOfInkUnits <= 8)
                _pnlToolBarPressAndInks.InkWellAmount = EInkWellAmount.SMALL;
            else if ((iNumOfInkUnits > 8) &&
                    (iNumOfInkUnits <= 12))
                _pnlToolBarPressAndInks.InkWellAmount = EInkWellAmount.MED;
            else
                _pnlToolBarPressAndInks.InkWellAmount = EInkWellAmount.LARGE ;
        }

        /// <summary>
        /// This method will properly set the toolbar to show the proper ink when
        /// given a specific press ink well number.
        /// 
        /// The ink "well solution" is currently tied closely to the way the main UI
        /// displays inks.  The way the UI size is based off of the press and the
        /// pinwells was easier to check the "well number" on the subscribers to see
        /// if it was in range.  In other words -- all well numbers were in range.
        /// Then set that particular ink well "unit" to the proper color or to be empty.
        /// Then set the "unit" visible to true.
        /// If the ink == null then set that particular ink well "unit" to be empty.
        /// To call this method you will know the well number you're trying to update. 
        /// </summary>
        /// <param name="iIndex"></param>
        /// <param name="bFront"></param>
        /// <param name="ink"></param>
        private void SetInkUnit(int iIndex, bool bFront, AlraLio.ColorContainer.IColorContainer ink)
        {
            // The well is made visible even when it has no ink, so empty slots still show as empty
            // wells.
            _pnlToolBarPressAndInks.SetInkWellVisible(bFront, iIndex, true);
            if (ink == null)
                _pnlToolBarPressAndInks.SetInkWellEmpty(bFront, iIndex, true);
            else
                _pnlToolBarPressAndInks.SetInkWellColor(bFront, iIndex, ink.GetColor());
        }

        /// <summary>
        /// Default action to load a non-perfecter.  Basically this method will
        /// just throw exception if your using a perfecter.  Else call the other
        /// method to load the pinwells in the toolbar.
        /// </summary>
        /// <param name="press"></param>
        /// <param name="inkWellsFront"></param>
        public void LoadPressAndInks(
            PressInterface.Press press,  ATSIICore.Inks.InkWellsInterface inkWellsFront)
        {
            // Only a super-perfected press is refused here, and callers with one must use the
            // overload that takes back ink wells.
            if (press is PressInterface.PressSuperPerfected)
                throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Invalid Press type for this operation.  Press must be non-perfected"));            

            _pnlToolBarPressAndInks.FrontPressVisible = true;
            _pnlToolBarPressAndInks.BackPressVisible  = false;
            _pnlToolBarPressAndInks.PressName = press.GetPressName();

            // The back wells are passed as null because a non-perfected press prints one side
            // only.
            _inkWellUtility.ParsePressAndInkWells(inkWellsFront, null);

            //Load the Front for a non-perfecter
            int iPressInkWellNum = _inkWellUtility.GetPressInkWellAmountTop();
            int iPressStartInkWellNum;

            InitInkUnits(iPressInkWellNum);

            iPressStartInkWellNum = _inkWellUtility.GetPressStartInkWellNumTop();

            for (int iIndex=iPressStartInkWellNum,
                    iUpperLimit = iPressInkWellNum + iPressStartInkWellNum;
                    iIndex < iUpperLimit; iIndex++)
            {
                ATSIICore.Inks.Ink ink = inkWellsFront.GetInk(iIndex);
                // Panel slots are numbered from the start location, so a start location of 1 and
                // wells 1 to 8 fill slots 0 to 7.
                SetInkUnit(iIndex - inkWellsFront.StartLocation, true, ink);
            }
        }

        public void LoadPressAndInks(
            PressInterface.PressSuperPerfected press,
            ATSIICore.Inks.InkWellsInterface inkWellsFront,
            ATSIICore.Inks.InkWellsInterface inkWellsBack)
        {
            _pnlToolBarPressAndInks.FrontPressVisible = true;
            _pnlToolBarPressAndInks.BackPressVisible  = true;

            _pnlToolBarPressAndInks.PressName = press.GetPressName();

            _inkWellUtility.ParsePressAndInkWells(inkWellsFront, inkWellsBack);

            int iPressInkWellNumTop = _inkWellUtility.GetPressInkWellAmountTop();
            int iPressInkWellNumBottom = _inkWellUtility.GetPressInkWellAmountBottom();
            // One layout size serves both sides, so it follows the larger side; 8 front and 10
            // back wells give the medium layout.
            InitInkUnits(Math.Max(iPressInkWellNumTop, iPressInkWellNumBottom));

            int iPressStartInkWellNum;
            int iUpperLimit;
            ATSIICore.Inks.Ink ink;

            iPressStartInkWellNum = _inkWellUtility.GetPressStartInkWellNumTop();
            iUpperLimit = iPressInkWellNumTop + iPressStartInkWellNum;
            for (int iIndex=iPressStartInkWellNum; iIndex < iUpperLimit; iIndex++)
            {
                ink = inkWellsFront.GetInk(iIndex);
	            SetInkUnit(iIndex - inkWellsFront.StartLocation, true, ink);
            }

            // The back side uses its own start number and count, which can differ from the front.
            iPressStartInkWellNum = _inkWellUtility.GetPressStartInkWellNumBottom();
            iUpperLimit = iPressInkWellNumBottom + iPressStartInkWellNum;
            for (int iIndex=iPressStartInkWellNum; iIndex < iUpperLimit; iIndex++)
            {
                ink = inkWellsBack.GetInk(iIndex);
	            SetInkUnit(iIndex - inkWellsBack.StartLocation, false, ink);
            }
        }
	}
}
