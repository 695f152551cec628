/*
 * Bundles a graph view id with the attribute types that GraphSetTypeUIUtility resolves for that
 * view, delta E calculation and showable attributes, plus the tint percentages to draw. The fields
 * are readonly, but the arrays are shared by reference.
 */
using ATSII.UI;
using ATSIICore;

namespace ATSII {
    public struct GraphView {
        private readonly EAttributeType[] m_eAttributeTypes;
        private readonly EGraphView m_eViewId;
        private readonly int[] m_iTintPercentages;

        public GraphView(EGraphView viewId, int[] iTintPercentages, EDeltaECalculation deltaECalculation,
            IShowableAttributes showableAttributes) {
            m_eViewId = viewId;
            m_eAttributeTypes = GraphSetTypeUIUtility.GetAttributeTypesForGraphView(viewId, deltaECalculation,
                showableAttributes);
            m_iTintPercentages = iTintPercentages;
        }

        public GraphView(EGraphView viewId, EDeltaECalculation deltaECalculation,
            IShowableAttributes showableAttributes) {
            m_eViewId = viewId;
            m_eAttributeTypes = GraphSetTypeUIUtility.GetAttributeTypesForGraphView(viewId, deltaECalculation,
                showableAttributes);
            // Without explicit tints, the view shows a single 100 percent tint.
            m_iTintPercentages = new[] { 100 };
        }

        public EGraphView ViewId {
            get { return m_eViewId; }
        }

        public EAttributeType[] AttributeTypes {
            get { return m_eAttributeTypes; }
        }

        /// <summary>
        /// The stored array is returned as it is, so changes made through it show in every copy of
        /// this struct; default(GraphView) leaves both arrays null.
        /// </summary>
        public int[] TintPercents {
            get { return m_iTintPercentages; }
        }
    }
}
