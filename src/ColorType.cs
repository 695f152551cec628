/*
 * Holds the label, ink well indexes, tint percentages, display color and patch icon of one patch.
 * The constructor sets these once, and the getters return them unchanged. Equality and hashing use
 * only the description, so two instances with the same label count as equal even if their inks or
 * colors differ.
 */
using System;
using System.Drawing;
using ATSIICore;
using AlraLio.ColorEnumerations;
using ColorBar;

namespace ATSII
{

	public class ColorType
	{
        ColorBar.UI.PatchIcon m_PatchIcon;

		/// <summary>
		/// These are parallel arrays: ink well i is paired with tint i, the same way
		/// ColorTypeDescriptionFormatter indexes them.
		/// </summary>
		int[] m_iInkWellIndexes;
        int[] m_iTintPercentages;
        
        string m_strDescription;
        Color m_Color;
        
        public ColorType(string strDescription, int[] iarrInkWellIndexes, int[] iTintPercentages, Color color, ColorBar.UI.PatchIcon patchIcon)
        {
            m_PatchIcon = patchIcon;
            m_strDescription = strDescription;
            m_Color = color;
            // The arrays are stored by reference, and the getters hand back the same objects, so a
            // caller that changes an element changes this instance too.
            m_iInkWellIndexes = iarrInkWellIndexes;
            m_iTintPercentages = iTintPercentages;
        }

        public ColorBar.UI.PatchIcon PatchIcon
        {
            get
            {
                return m_PatchIcon;
            }
        }

        public int[] InkWellIndexes
        {
            get
            {
                return m_iInkWellIndexes;
            }
        }

        public int[] GetInkTintPercentages()
        {
            return m_iTintPercentages;
        }


        public string Description
        {
            get
            {
                return m_strDescription;
            }
        }

        public Color Color
        {
            get
            {
                return m_Color;
            }
        }
        
        /// <summary>
        /// Throws for null or for an object of another type. GetHashCode is based on the
        /// description, so equal instances hash alike.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return m_strDescription.Equals(((ColorType)obj).Description);
        }
        
        public override int GetHashCode()
        {
            return m_strDescription.GetHashCode ();
        }
	}
}
