// Replacement for the maker's AlraLio.Utility.IniFile.CustomTargetCgatsWriter, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;
using ATSII.Measurement.CustomChart;

namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// Writes a measured custom chart as a CGATS.17 file, "target_M0.txt" in the custom targets
    /// output folder: per patch its sample id, the CMYK of the chart (when the chart has them), the
    /// L*a*b* under the measurement's illuminant and observer and, when asked, the 31 spectral
    /// values (400 to 700 nm, as fractions). The spectra are those of the measurement condition
    /// (M1 or M3 spectra for M1, M2 and M3; M0 otherwise). Numbers are written with a '.'.
    /// </summary>
    public class CustomTargetCgatsWriter : ICustomTargetCgatsWriter
    {
        private const int SPECTRAL_FIELDS = 31;

        private readonly IProfileDirectoryHelper m_directoryHelper;
        private readonly bool m_isBelrero;

        public CustomTargetCgatsWriter(IProfileDirectoryHelper directoryHelper)
            : this(directoryHelper, false)
        {
        }

        public CustomTargetCgatsWriter(IProfileDirectoryHelper directoryHelper, bool isBelrero)
        {
            m_directoryHelper = directoryHelper;
            m_isBelrero = isBelrero;
        }

        /// <summary>Writes the patches of the iterator (read through to its end) and returns the
        /// file's path.</summary>
        public string Write(string targetName, DeviceMeasurementCondition condition, MeasuredPatchIterator patches, bool outputSpectralData)
        {
            string directory = m_directoryHelper.GetCustomTargetsOutputDirectory();
            Directory.CreateDirectory(directory);
            string fileName = Path.Combine(directory, string.Format("{0}_{1}.txt", targetName, ConditionName(condition)));

            EIllumObs illumObs = patches.IluminantObserver;
            List<string> rows = new List<string>();
            int numberOfSets = patches.NumberOfPatches;
            bool hasCmyk = numberOfSets > 0 && patches.HasCMYK;
            // The iterator stands on its first patch and MoveNext steps to the next: each patch
            // is read, then the iterator moves on, until MoveNext says there is none; a patch it
            // stands on twice is written once.
            int lastPatchNumber = 0;
            for (bool more = numberOfSets > 0; more; more = patches.MoveNext())
            {
                int patchNumber = patches.PatchNumber;
                double[] refls = Spectrum(patches, condition);
                if (patchNumber != lastPatchNumber)
                {
                    rows.Add(Row(patchNumber, hasCmyk ? patches.CMYK : null, refls, illumObs, outputSpectralData));
                    lastPatchNumber = patchNumber;
                }
            }

            string instrument = m_isBelrero ? "PDC-SII ICC" : outputSpectralData ? "IntelliTrax2" : "IntelliTrax ICC";
            IllumObsFormatter formatter = new IllumObsFormatter();
            StringBuilder text = new StringBuilder();
            text.Append("CGATS.17\n");
            text.AppendFormat("ORIGINATOR\t\"{0}\"\n", m_isBelrero ? "Belrero" : "Sample Instruments Co.");
            text.AppendFormat("DESCRIPTOR\t\"{0} Custom Chart: {1}\"\n", instrument, targetName);
            text.AppendFormat("CREATED\t\"{0}\"\n", DateTime.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture));
            text.Append("FORMAT_VERSION\t2\n");
            text.AppendFormat("INSTRUMENTATION\t\"{0}\"\n", instrument);
            text.AppendFormat("NUMBER_OF_FIELDS\t{0}\n", 1 + (hasCmyk ? 4 : 0) + 3 + SPECTRAL_FIELDS);
            text.AppendFormat("WEIGHTING_FUNCTION\t\"ILLUMINANT, {0}\"\n", formatter.Illuminant(illumObs));
            text.AppendFormat("WEIGHTING_FUNCTION\t\"OBSERVER, {0} degree\"\n", formatter.Observer(illumObs));
            text.Append("BEGIN_DATA_FORMAT\n");
            text.Append("SAMPLE_ID");
            if (hasCmyk)
            {
                text.Append("\tCMYK_C\tCMYK_M\tCMYK_Y\tCMYK_K");
            }
            text.Append("\tLAB_L\tLAB_A\tLAB_B");
            if (outputSpectralData)
            {
                for (int i = 0; i < SPECTRAL_FIELDS; i++)
                {
                    text.AppendFormat("\tSPECTRAL_{0}", 400 + 10 * i);
                }
            }
            text.Append("\nEND_DATA_FORMAT\n");
            text.AppendFormat("NUMBER_OF_SETS\t{0}\n", numberOfSets);
            text.Append("BEGIN_DATA\n");
            foreach (string row in rows)
            {
                text.Append(row).Append('\n');
            }
            text.Append("END_DATA\n");
            System.IO.File.WriteAllText(fileName, text.ToString(), Encoding.ASCII);
            return fileName;
        }

        private static string Row(int patchNumber, double[] cmyk, double[] refls, EIllumObs illumObs, bool outputSpectralData)
        {
            StringBuilder row = new StringBuilder(patchNumber.ToString(CultureInfo.InvariantCulture));
            if (cmyk != null)
            {
                foreach (double value in cmyk)
                {
                    row.Append('\t').Append(value.ToString("0.##", CultureInfo.InvariantCulture));
                }
            }
            CIELABCOORD lab = ColorLib.ReflToCIELab(refls, illumObs);
            row.Append('\t').Append(TwoDecimals(lab.L)).Append('\t').Append(TwoDecimals(lab.a)).Append('\t').Append(TwoDecimals(lab.b));
            if (outputSpectralData)
            {
                for (int i = 0; i < SPECTRAL_FIELDS; i++)
                {
                    row.Append('\t').Append((refls[i] / 100.0).ToString("0.####", CultureInfo.InvariantCulture));
                }
            }
            return row.ToString();
        }

        /// <summary>Two decimals; a value that rounds to zero is written "0.00", never "-0.00".</summary>
        private static string TwoDecimals(double value)
        {
            return (Math.Round(value, 2, MidpointRounding.AwayFromZero) + 0.0).ToString("0.00", CultureInfo.InvariantCulture);
        }

        private static double[] Spectrum(MeasuredPatchIterator patches, DeviceMeasurementCondition condition)
        {
            switch (condition)
            {
                case DeviceMeasurementCondition.M1:
                    return patches.M1Refls;
                case DeviceMeasurementCondition.M2:
                case DeviceMeasurementCondition.M3:
                    return patches.M3Refls;
                default:
                    return patches.M0Refls;
            }
        }

        private static string ConditionName(DeviceMeasurementCondition condition)
        {
            switch (condition)
            {
                case DeviceMeasurementCondition.M0: return "M0";
                case DeviceMeasurementCondition.M1: return "M1";
                case DeviceMeasurementCondition.M2: return "M2";
                case DeviceMeasurementCondition.M3: return "M3";
                default: return condition.ToString();
            }
        }
    }
}
