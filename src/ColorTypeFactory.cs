/*
 * Builds the ColorType for one patch. Paper patches are labelled "P" and colored from the paper
 * data. TIP patches produce nothing. Every other patch gets an ink and tint label and a color
 * computed by PatchUtility. Each result carries a PatchIcon built from the same inputs.
 */
using System;
using System.Drawing;
using ATSIICore;
using AlraLio.ColorEnumerations;
using ColorBar;
using ColorBar.UI;

namespace ATSII
{
	public class ColorTypeFactory
	{
		/// <summary>
		/// The constructor is private, so the class is used only through the static Create.
		/// </summary>
		private ColorTypeFactory()
		{
		}
		
		static public ColorType Create(Patch patch, ATSIICore.Inks.InkWellsInterface inkwellInterface, ColorData paperColor, EIllumObs illumObs, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
		{
			string strDescription = "";
			//get patch color
			Color patchColor = Color.White;
			if (patch.Type == EPatchType.PAPER)
			{
				strDescription = "P";
				patchColor = Util.ColorUtility.GetDisplayColor(paperColor);
			}
			else if(patch.Type == EPatchType.TIP)
			{
				// TIP patches get no ColorType, so callers of Create must handle a null result.
				return null;
			}
			else
			{
				ColorTypeDescriptionFormatter colorDesc = new ColorTypeDescriptionFormatter();
				colorDesc.AddInksAndTint(patch.GetInkwellsForPatch(), patch.GetTintsForPatch());


				patchColor = PatchUtility.GetPatchColor(patch, inkwellInterface, paperColor, illumObs, densityStatus, calSpaceType);

			    strDescription = colorDesc.ToString();
			}
			PatchIcon icon = new PatchIcon(patch, inkwellInterface, paperColor, illumObs, densityStatus, calSpaceType);
			return new ColorType(strDescription, patch.GetInkwellsForPatch(), patch.GetTintsForPatch(), patchColor, icon);
		}

	}
}
