// Replacement for the maker's ATSIICore.Density.DensityCollectorMap, written from this program's calls.
using System.Collections;
using System.Collections.Generic;
using ColorBar;

namespace ATSIICore.Density
{
    /// <summary>The density collectors of the open job, by patch signature.</summary>
    public class DensityCollectorMap : IDensityCollectorHolder
    {
        private readonly Dictionary<TPatchSignature, DensityCollector> m_map = new Dictionary<TPatchSignature, DensityCollector>();

        public DensityCollectorMap()
        {
        }

        public DensityCollector this[TPatchSignature patchSignature]
        {
            get
            {
                DensityCollector collector;
                return m_map.TryGetValue(patchSignature, out collector) ? collector : null;
            }
            set { m_map[patchSignature] = value; }
        }

        public bool ContainsKey(TPatchSignature patchSignature)
        {
            return m_map.ContainsKey(patchSignature);
        }

        public ICollection GetKeys()
        {
            return new List<TPatchSignature>(m_map.Keys);
        }

        /// <summary>Forgets every collector (another job).</summary>
        public void ClearMap()
        {
            m_map.Clear();
        }

        /// <summary>Empties every collector (a new measurement or a sheet load begins).</summary>
        public void ClearValues()
        {
            foreach (DensityCollector collector in m_map.Values)
            {
                collector.ClearValues();
            }
        }
    }
}
