using System;
using System.Collections;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ATSII.View.TopToolbarTools;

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
	/// simplify and the need for lose of linkages.
	/// </remarks>
	public class ToolBarTargetsController: IToolBarTargetsController
	{
		private readonly PnlJobSetupTargets _pnlToolBarTargets;
        /// <summary>
        /// Both labels are looked up once, when the type is first used, so a change of resource
        /// text later is not picked up.
        /// </summary>
        private static string SOLID_DENSITY_CALCULATION_TYPE = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Solid Density");
        private static string TINT_DENSITY_CALCULATION_TYPE = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Tint Density");
        private ColorBar.ComparerTPatchSignature m_comparer;

        /// 
        /// <param name="pnlToolBarTargets">Toolbar panel that shows the targets</param>
        public ToolBarTargetsController(PnlJobSetupTargets pnlToolBarTargets)
		{
			if (pnlToolBarTargets == null)	throw new ArgumentNullException("pnlToolBarTargets");

			_pnlToolBarTargets = pnlToolBarTargets;
            m_comparer = new ColorBar.ComparerTPatchSignature();

            // The panel starts with every target hidden until targets are loaded.
            SetAllNotVisible();
		}

        /// Made this protected to support
        /// Mock classes since they don't
        /// pass the pnlToolBarTargets to it
        /// in the constructor.
        protected ToolBarTargetsController(){}

        /// Method for providing a visual clean state
        /// for loading targets.
        ///
        private void SetAllNotVisible()
		{
			for (int i=0; i < _pnlToolBarTargets.GetNumOfPanels(); i++)
				_pnlToolBarTargets.SetPanelVisible(i, false);
		}

        /// 
        /// <param name="ttWrapper">TarTolWrapper that contains all the color information</param>
        /// <param name="tcMapFront">Color map of the fronted targets</param>
        /// <param name="tcMapBack">Color map of the backed targets</param>
        /// 
        public virtual void LoadTargets(TarTolsWrapper ttWrapper, 
                            Dictionary<ColorBar.TPatchSignature, TargetColor> tcMapFront,
                            Dictionary<ColorBar.TPatchSignature, TargetColor> tcMapBack)
        {
            // Clearing first hides panels left over from an earlier load that had more targets.
            SetAllNotVisible();

            ArrayList isFrontList = new ArrayList();

            ColorBar.EPatchType patchTypeToDisplay = ColorBar.EPatchType.SOLID;
            // isFrontList runs in step with keyList, so entry i tells which map holds key i.
            ArrayList keyList = FindKeysWithPatchTypeSolid(tcMapFront.Keys);
            for (int i = 0; i < keyList.Count; i++)
                isFrontList.Add(true);

            ArrayList tmpKeyList = FindKeysWithPatchTypeSolid(tcMapBack.Keys);

            for (int i = keyList.Count; i < keyList.Count+tmpKeyList.Count; i++)
                isFrontList.Add(false);

            // Each side is sorted on its own before the back keys are appended, so front targets
            // always come before back ones.
            keyList.Sort(m_comparer);
            tmpKeyList.Sort(m_comparer);

            keyList.AddRange(tmpKeyList);

            // Tints are used only when neither side has any solid target.
            if (keyList.Count == 0)  
            {
                //Try to deal with only having tint targets.
                //and on both sides. We show the greatest value
                int iFrontTintValue = FindGreatestTintValue(tcMapFront.Keys);
                int iBackTintValue = FindGreatestTintValue(tcMapBack.Keys);

                //Relies on FindGreatestTintValue returning negative value if list
                //has no elements.
                if (iFrontTintValue >= iBackTintValue)
                {
                    keyList = FilterTintPatchesByFirstTintValue(tcMapFront.Keys, iFrontTintValue);
                    for (int i = 0; i < keyList.Count; i++)
                        isFrontList.Add(true);
                    
                    // Back tints are filtered by the front's greatest value, so back patches are
                    // kept only if they match that percent.
                    tmpKeyList = FilterTintPatchesByFirstTintValue(tcMapBack.Keys, iFrontTintValue);
                }
                else
                {
                    // In this branch no front keys are added, so the list holds back keys only.
                    tmpKeyList = FilterTintPatchesByFirstTintValue(tcMapBack.Keys, iBackTintValue);
                }

                for (int i = keyList.Count; i < keyList.Count+tmpKeyList.Count; i++)
                    isFrontList.Add(false);

                keyList.Sort(m_comparer);
                tmpKeyList.Sort(m_comparer);

                keyList.AddRange(tmpKeyList);

                patchTypeToDisplay = ColorBar.EPatchType.TINT1;
            }

            if (keyList.Count > 0)
            {
                SetCalculationType(patchTypeToDisplay);

                int i=0;
                int iMaxNumberOfTargetsInSummary = _pnlToolBarTargets.GetNumOfPanels();
                foreach(ColorBar.TPatchSignature patchSignature in keyList)
                {
                    // Targets beyond the number of panels are dropped; with 6 panels and 8 keys
                    // the last 2 are not shown.
                    if (i >= iMaxNumberOfTargetsInSummary)
                        break;

                    TargetColor targetColor;

                    if ((bool)isFrontList[i])
                        targetColor = tcMapFront[patchSignature];
                    else
                        targetColor = tcMapBack[patchSignature];

                    // Only the first tolerance entry's target is shown, looked up by color name on
                    // the side the patch came from.
                    SetTargetColor(i, targetColor, ttWrapper.GetTarTol(targetColor.GetColorName(), EAttributeType.DENSITY_ABSOLUTE, (bool)isFrontList[i]).GetTarTolDataClone()[0].Target);

		            i++;
                }
            }
        }

        private void SetTargetColor(int iIndex, TargetColor tc, double dTargetValue)
        {
            _pnlToolBarTargets.SetPanelTargetText(iIndex, dTargetValue);

            // A tint shows the color of its first component, so the swatch matches the ink it is
            // printed with.
            if (tc.ColorType == ColorBar.EPatchType.TINT1)
                tc = tc.Color1;

            _pnlToolBarTargets.SetPanelInkColor(iIndex, tc.GetColor());
            _pnlToolBarTargets.SetPanelVisible(iIndex, true);
        }

        private void SetCalculationType(ColorBar.EPatchType patchType)
        {
            if (patchType == ColorBar.EPatchType.SOLID)
            {
                _pnlToolBarTargets.SetCalculationType(SOLID_DENSITY_CALCULATION_TYPE);
            }
            else if (patchType == ColorBar.EPatchType.TINT1)
            {
                _pnlToolBarTargets.SetCalculationType(TINT_DENSITY_CALCULATION_TYPE);
            }
        }

		/// <summary>
		///  Following the exact pattern as SetTargetColorsFromInk
		///  without Refactoring the logic out of targets view.
		///  But for now will just keep using the same pattern.
		/// </summary>
		/// <param name="ttWrapper">TarTolWrapper that contains all the color information</param>
		/// <param name="tcMapFront">Color map of the fronted targets</param>
		public virtual void LoadTargets(TarTolsWrapper ttWrapper, Dictionary<ColorBar.TPatchSignature, TargetColor> tcMapFront) 
		{
			SetAllNotVisible();

            ColorBar.EPatchType patchTypeToDisplay = ColorBar.EPatchType.SOLID;
            ArrayList keyList = FindKeysWithPatchTypeSolid(tcMapFront.Keys);

            // If there are no solids, but Tints exist, show greatest tint values
            if (keyList.Count == 0)
            {
                // Only tints at the single highest first-tint percent are kept; with tints at 25
                // and 50, just the 50 ones are shown.
                keyList = FindKeysWithPatchTypeGreatestTint(tcMapFront.Keys);
                patchTypeToDisplay = ColorBar.EPatchType.TINT1;
            }

            if (keyList.Count > 0)
            {
                SetCalculationType(patchTypeToDisplay);

                keyList.Sort(m_comparer);

                int iMaxNumberOfTargetsInSummary    = _pnlToolBarTargets.GetNumOfPanels();
                int count = 0;
                foreach(ColorBar.TPatchSignature patchSignature in keyList)
                {
                    if (count >= iMaxNumberOfTargetsInSummary)
                        break;

                    TargetColor targetColor = tcMapFront[patchSignature];
                    SetTargetColor(count, targetColor, ttWrapper.GetTarTol(targetColor.GetColorName(), EAttributeType.DENSITY_ABSOLUTE, true).GetTarTolDataClone()[0].Target);

		            count++;
                }
            }
		}
      
        private ArrayList FindKeysWithPatchTypeSolid(System.Collections.ICollection list)
        {
            ArrayList newArray = new ArrayList();
            foreach (ColorBar.TPatchSignature patchSignature in list)
            {
                if (patchSignature.PatchType == ColorBar.EPatchType.SOLID)
                    newArray.Add(patchSignature);
            }

            return newArray;
        }

        private ArrayList FindKeysWithPatchTypeGreatestTint(System.Collections.ICollection list)
        {
            return FilterTintPatchesByFirstTintValue(list, FindGreatestTintValue(list));
        }

        private int FindGreatestTintValue(System.Collections.ICollection list)
        {
            // Starts at -1 so an empty or tint-free list returns a value no real tint percent
            // matches.
            int greatestTint = -1;

            foreach (ColorBar.TPatchSignature patchSignature in list)
            {
                if (patchSignature.PatchType == ColorBar.EPatchType.TINT1 && 
                    greatestTint < patchSignature.ITintPercent1)
                {
                   greatestTint = patchSignature.ITintPercent1;
                }
            }
           return greatestTint;
        }

        private ArrayList FilterTintPatchesByFirstTintValue(
            System.Collections.ICollection list, int iFilter)
        {
            ArrayList newArray = new ArrayList();
            foreach (ColorBar.TPatchSignature patchSignature in list)
            {
                // Only the first tint percent is compared, so patches alike in that value but not
                // in others are all kept.
                if (patchSignature.PatchType == ColorBar.EPatchType.TINT1 &&
                    patchSignature.ITintPercent1 == iFilter)
                {
                    newArray.Add(patchSignature);
                }
            }

            return newArray;
        }
	}
}
