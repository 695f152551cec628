/*
 * Chooses which graph view to show. It keeps the current view when its first tint and at least one
 * of its attribute types are still available. Otherwise it falls back to density, then dot gain,
 * then a view for the first available attribute type.
 */
using System;
using ATSII.UI;
using ATSIICore;

namespace ATSII
{
	public class CurrentGraphViewUtility
	{
        public static GraphView GetGraphDefaultGraphView(GraphView graphViewCurrent, 
            EAttributeType[] eAvailableAttrTypes, int[] iAvailableTints, 
            EDeltaECalculation deltaECalculation, IShowableAttributes showableAttributes)
        {
            // Null or empty attribute types, or null tints, give the density view at 100% without
            // looking at the current view.
            if(eAvailableAttrTypes == null || 
                eAvailableAttrTypes.Length == 0 ||
                iAvailableTints == null)
            {
                return new GraphView(EGraphView.Density, new int[]{100}, deltaECalculation, showableAttributes);
            }

            System.Collections.ArrayList alAttrTypes = new System.Collections.ArrayList(eAvailableAttrTypes);
            System.Collections.ArrayList alAvailTints = new System.Collections.ArrayList(iAvailableTints);
            // 100% always counts as available, so a current view at 100% passes the tint check
            // even when the given tint list is empty.
            alAvailTints.Add(100);
            if(IsCurrentGraphViewAvailable(graphViewCurrent, alAttrTypes, alAvailTints))
            {
                return graphViewCurrent;
            }
            else if (alAttrTypes.Contains(EAttributeType.eATTRIBUTEMEAS_DENSITY))
            {
                return new GraphView(EGraphView.Density, new int[]{100}, deltaECalculation, showableAttributes);
            }
            else if (alAttrTypes.Contains(EAttributeType.eATTRIBUTEMEAS_DOTGAIN))
            {
                // If iAvailableTints is empty, the 100% added above is used.
                return new GraphView(EGraphView.DotGain, new int[]{(int)alAvailTints[0]}, deltaECalculation, showableAttributes);
            }
            else
            {
                // Falls back to the view GraphSetTypeUIUtility maps from the first attribute type,
                // always at 100%.
                return new GraphView(GraphSetTypeUIUtility.GetViewFromAttribute(eAvailableAttrTypes[0]), 
                    new int[]{100}, 
                    deltaECalculation,
                    showableAttributes);
            }
		
        }

        static private bool IsCurrentGraphViewAvailable(GraphView graphViewCurrent, System.Collections.IList alAttrTypes, System.Collections.IList alAvailTints)
        {
            // Only the current view's first tint is checked, and one matching attribute type is
            // enough. The current view is dereferenced here, so it must not be null.
            if(alAvailTints.Contains(graphViewCurrent.TintPercents[0]))
            {
                foreach(EAttributeType eAttrType in graphViewCurrent.AttributeTypes)
                {
                    if(alAttrTypes.Contains(eAttrType))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
	}
}
