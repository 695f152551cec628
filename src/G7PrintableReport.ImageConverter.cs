/*
 * Gives the G7PrintableReport form one static System.Drawing.ImageConverter, created when the type
 * initializes and shared by all instances.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ATSIICore.TargetTolerance;
using AlraLio.ColorEnumerations;
using calculateElements = System.Collections.Generic.Dictionary<PDTStateData.Pair<PressTool.MeasurementCollection.MeasurementElement,
    ATSIICore.Attributes.CalculatedAttribute.ECalculatedAttributeNames>, ATSII.CalculatedAttributeTraitValues>;
using AlraLio.Utility.IniFile;
using ATSIICore;
using ATSIICore.Util;
using PressTool;

namespace ATSII
{
    public partial class G7PrintableReport : Form
    {
        /// <summary>
        /// ImageConverter converts between Image objects and byte arrays through ConvertTo and
        /// ConvertFrom.
        /// </summary>
        private static readonly System.Drawing.ImageConverter _imageConverter = new System.Drawing.ImageConverter();
    }
}
