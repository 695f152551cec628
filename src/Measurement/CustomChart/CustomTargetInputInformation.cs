/*
 * Holds the settings for one custom target: name, profile parameters, patch count, width and
 * height, a custom-mapping flag, a spectral-output flag and a patch dictionary keyed by int. The
 * constructor copies its arguments into readonly fields, and each value is exposed only through a
 * get-only property. The dictionary is kept and returned as the same instance the caller passed
 * in, so later changes to it through either reference are visible here.
 */
using System.Collections.Generic;

namespace ATSII.Measurement.CustomChart
{
    public class CustomTargetInputInformation : ICustomTargetInputInformation
    {
        private readonly string _targetName;
        private readonly TProfileParameters _profileParams;
        private readonly int _numberOfPatches;
        private readonly double _targetWidth;
        private readonly double _targetHeight;
        private readonly Dictionary<int, CustomTargetPatch> _customTargetPatches;
        private readonly bool _hasCustomMapping;
        private readonly bool _outputSpectralData;

        /// <summary>
        /// Arguments are assigned as given, with no checks. Nulls are accepted, and the patch count
        /// is not compared with the dictionary's size. The parameter order differs from the field
        /// order: hasCustomMapping comes before the dictionary, so positional calls must follow the
        /// signature.
        /// </summary>
        public CustomTargetInputInformation(string targetName, TProfileParameters profileParams, int numberOfPatches, double targetWidth, double targetHeight, bool hasCustomMapping, Dictionary<int, CustomTargetPatch> customTargetPatches, bool outputSpectralData)
        {
            _targetName = targetName;
            _profileParams = profileParams;
            _numberOfPatches = numberOfPatches;
            _targetWidth = targetWidth;
            _targetHeight = targetHeight;
            _hasCustomMapping = hasCustomMapping;
            _customTargetPatches = customTargetPatches;
            _outputSpectralData = outputSpectralData;
        }

        public string TargetName
        {
            get { return _targetName; }
        }

        public TProfileParameters ProfileParams
        {
            get { return _profileParams; }
        }

        public int NumberOfPatches
        {
            get { return _numberOfPatches; }
        }

        public double TargetWidth
        {
            get { return _targetWidth; }
        }

        public double TargetHeight
        {
            get { return _targetHeight; }
        }

        public bool HasCustomMapping
        {
            get { return _hasCustomMapping; }
        }

        public Dictionary<int, CustomTargetPatch> CustomTargetPatches
        {
            get { return _customTargetPatches; }
        }

        public bool OutputSpectralData
        {
            get { return _outputSpectralData; }
        }
    }
}
