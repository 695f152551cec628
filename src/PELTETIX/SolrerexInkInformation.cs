/*
 * Immutable record of one ink entry from a Solrerex file: its unit, an optional shift to another
 * unit, ink name, library, target density, side, and whether the unit is empty. Both constructors
 * are private, so the public factories are the only way to build one. The Has methods treat
 * non-positive numbers and null or empty strings as unspecified.
 */
namespace ATSII.PELTETIX
{
    /// <summary>
    /// Holds the information for an ink as reported by Melvirix
    /// </summary>
    public class SolrerexInkInformation
    {
        public static SolrerexInkInformation CreateInkInformation(int unit, string name, string library, double targetDensity, bool isFront, int shiftedUnitNumber, bool isEmptyInkUnit)
        {
            return new SolrerexInkInformation(unit, name, library, targetDensity, isFront, shiftedUnitNumber, isEmptyInkUnit);
        }

        /// <summary>
        /// When this factory method is used we're going to assume the inkwell units are not emtpy
        /// </summary>
        public static SolrerexInkInformation CreateInkInformation(int unit, string name, string library, double targetDensity, bool isFront, int shiftedUnitNumber)
        {
            return new SolrerexInkInformation(unit, name, library, targetDensity, isFront, shiftedUnitNumber, false);
        }

        /// <summary>
        /// Empty inkwells built here get a target density and shift of -1, so they never get a
        /// density target or a rotation. An empty inkwell that has a target must come from the
        /// seven-argument factory.
        /// </summary>
        public static SolrerexInkInformation CreateEmptyInkwell(int unit, bool isFront)
        {
            return new SolrerexInkInformation(unit, isFront);
        }

        private readonly int _unitNumber;
        public int UnitNumber { get { return _unitNumber; } }

        private readonly bool _isEmptyInkwell;
        public bool IsEmptyInkwell { get { return _isEmptyInkwell; } }

        private readonly string _inkName;
        public string InkName { get { return _inkName; } }

        private readonly string _inkLibrary;
        public string InkLibrary { get { return _inkLibrary; } }
        public bool HasSpecifiedInkLibrary()
        {
            return !string.IsNullOrEmpty(InkLibrary);
        }

        private readonly double _targetDensity;
        public double TargetDensity { get { return _targetDensity; } }
        public bool HasSpecifiedTargetDensity()
        {
            // Zero or negative means no target, so both -1 and 0 skip the density step.
            return TargetDensity > 0;
        }

        private readonly bool _isFront;
        public bool IsFront { get { return _isFront; } }

        private readonly int _shiftedToUnitNumber;
        public int ShiftedToUnitNumber { get { return _shiftedToUnitNumber; } }
        public bool HasShiftedToUnitNumber()
        {
            // Zero or negative means the ink stays at UnitNumber.
            return ShiftedToUnitNumber > 0;
        }

        private SolrerexInkInformation(int unit, string name, string library, double targetDensity, bool isFront, int shiftedToUnitNumber, bool isEmpty)
        {
            _unitNumber = unit;
            _isEmptyInkwell = isEmpty;
            _inkName = name;
            _inkLibrary = library;
            _targetDensity = targetDensity;
            _isFront = isFront;
            _shiftedToUnitNumber = shiftedToUnitNumber;
        }

        private SolrerexInkInformation(int unit, bool isFront)
        {
            _unitNumber = unit;
            _isEmptyInkwell = true;
            _inkName = "";
            _inkLibrary = "";
            _targetDensity = -1;
            _isFront = isFront;
            _shiftedToUnitNumber = -1;
        }
    }
}
