/*
 * Steps through a measurement's patches in custom-chart order. Each 1-based patch number is looked
 * up in the patch dictionary to find its ScannedOrderNumber, which picks the measured patch at
 * that scanned position. The measured patches are flattened once, on first use, from tiers 1 to
 * NumberOfTiers. The cursor starts at the first patch, and MoveNext advances before it checks the
 * bounds, so the first patch is read before MoveNext is called. All public members are virtual so
 * a subclass can replace them.
 */
using System.Collections.Generic;
using ATSII.Profile.Data;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement.CustomChart
{
    public class MeasuredPatchIterator
    {
        private int _currentPatchIndex;
        private readonly MeasuredProfile _measurement;
        private readonly Dictionary<int, CustomTargetPatch> _customTargetPatches;
        private List<MeasuredProfilePatch> _patches;
        public MeasuredPatchIterator(MeasuredProfile measurement, Dictionary<int, CustomTargetPatch> customTargetPatches)
        {
            _measurement = measurement;
            _customTargetPatches = customTargetPatches;
        }

        /// <summary>
        /// Leaves every field null, so any member not overridden that reads the measurement or
        /// dictionary will throw.
        /// </summary>
        protected MeasuredPatchIterator()
        {
            
        }

        public virtual EIllumObs IluminantObserver
        {
            get
            {
                return _measurement.IluminantObserver;
            }
        }

        public virtual int NumberOfPatches
        {
            get { return MeasuredProfilePatches.Count; }
        }

        public virtual void Reset()
        {
            _currentPatchIndex = 0;
        }

        /// <summary>
        /// With 3 patches, starting from index 0, the calls give index 1 (true), then 2 (true),
        /// then 3 (false). The index stays at 3, so PatchNumber becomes 4, which is past the end.
        /// </summary>
        public virtual bool MoveNext()
        {
            _currentPatchIndex++;
            if (_currentPatchIndex >= MeasuredProfilePatches.Count)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Built on first access and cached; tiers are numbered from 1. Later changes to the
        /// measurement's tiers are not picked up.
        /// </summary>
        private List<MeasuredProfilePatch> MeasuredProfilePatches
        {
            get
            {
                if (_patches == null)
                {
                    _patches = new List<MeasuredProfilePatch>();
                    for (int numberOfTiers = _measurement.NumberOfTiers, tierNumber = 1; tierNumber <= numberOfTiers; tierNumber++)
                    {
                        _patches.AddRange(_measurement.GetTier(tierNumber));
                    }
                }
                return _patches;
            }
        }
        
        public virtual int PatchNumber
        {
            get { return _currentPatchIndex + 1; }
        }
        
        public virtual double[] M0Refls
        {
            // The dictionary key is the 1-based PatchNumber, and ScannedOrderNumber is 1-based
            // too. For example, patch 5 with ScannedOrderNumber 12 reads list index 11. A missing
            // key throws KeyNotFoundException.
            get { return MeasuredProfilePatches[_customTargetPatches[PatchNumber].ScannedOrderNumber-1].M0Refls; }
        }
        
        public virtual double [] M1Refls
        {
            get { return MeasuredProfilePatches[_customTargetPatches[PatchNumber].ScannedOrderNumber-1].M1Refls; }
        }
        
        public virtual double[] M3Refls
        {
            get { return MeasuredProfilePatches[_customTargetPatches[PatchNumber].ScannedOrderNumber-1].M3Refls; }
        }
        
        /// <summary>
        /// Returns the values in C, M, Y, K order as a new array on each call, or null when the
        /// patch has no CMYK.
        /// </summary>
        public virtual double[] CMYK
        {
            get
            {
                if (HasCMYK)
                {
                    var patch = _customTargetPatches[PatchNumber];
                    return new[] { patch.C, patch.M, patch.Y, patch.K };
                }
                return null;
            }
        }
        
        public virtual bool HasCMYK
        {
            get { return _customTargetPatches[PatchNumber].HasCMYK; }
        }
    }
}
