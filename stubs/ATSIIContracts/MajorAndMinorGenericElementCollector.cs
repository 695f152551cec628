// Replacement for the maker's ATSIIContracts.MajorAndMinorGenericElementCollector, written from this program's calls.
using System;
using System.Collections.Generic;

namespace ATSIIContracts
{
    /// <summary>
    /// Collects major elements (say tints) and minor values (say the solids of the same ink) as the
    /// zones of a sheet come in, and pairs each major with a minor: one in the same zone, the
    /// nearest along the bar; once the sheet is complete (process remaining), the nearest anywhere.
    /// Majors stay until the caller removes them as processed.
    /// </summary>
    public class MajorAndMinorGenericElementCollector<T>
    {
        private readonly List<MajorGenericCalculatedElement<T>> m_majors = new List<MajorGenericCalculatedElement<T>>();
        private readonly List<MajorGenericCalculatedElement<T>> m_minors = new List<MajorGenericCalculatedElement<T>>();

        public void AddMajorZoneElement(MajorGenericCalculatedElement<T> major)
        {
            m_majors.Add(major);
        }

        public void AddMinorZoneElement(T val, double dPos, int iZoneNumber)
        {
            m_minors.Add(new MajorGenericCalculatedElement<T>(iZoneNumber, val, dPos));
        }

        /// <summary>
        /// The majors that can be paired now, in the order they were added; processedMinorData
        /// gets the paired minor value at the same index.
        /// </summary>
        public List<MajorGenericCalculatedElement<T>> GetZoneElements(ref List<T> processedMinorData, bool bProcessRemaining)
        {
            var majors = new List<MajorGenericCalculatedElement<T>>();
            processedMinorData = new List<T>();
            foreach (MajorGenericCalculatedElement<T> major in m_majors)
            {
                MajorGenericCalculatedElement<T> minor = FindNearest(major, true) ?? (bProcessRemaining ? FindNearest(major, false) : null);
                if (minor == null)
                    continue;
                majors.Add(major);
                processedMinorData.Add(minor.GetVal());
            }
            return majors;
        }

        public void RemoveProcessedElement(MajorGenericCalculatedElement<T> major)
        {
            m_majors.Remove(major);
        }

        private MajorGenericCalculatedElement<T> FindNearest(MajorGenericCalculatedElement<T> major, bool bSameZoneOnly)
        {
            MajorGenericCalculatedElement<T> nearest = null;
            foreach (MajorGenericCalculatedElement<T> minor in m_minors)
            {
                if (bSameZoneOnly && minor.GetZoneNumber() != major.GetZoneNumber())
                    continue;
                if (nearest == null || Math.Abs(minor.Pos - major.Pos) < Math.Abs(nearest.Pos - major.Pos))
                    nearest = minor;
            }
            return nearest;
        }
    }
}
