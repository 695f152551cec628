using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.IniFile;

namespace ATSII.Measurement.CustomChart
{
	/// <summary>
	/// Reads the custom charts of the custom charts folder: one file "name.txt" per chart, as
	/// CustomChartInputInformationWriter writes it. Section [CustomTarget] holds the chart's
	/// size and patch count, the paper densities, illuminant (A, C, D50, D65, D75, F2, F7, F11,
	/// F12) and observer (2 or 10), density status (T, E, A or I) and patch size; section
	/// [Patches] may map each scanned patch (key 1, 2, ...) to a target patch: "target C M Y K",
	/// tab or space separated, the colour part optional. Numbers use a decimal point.
	/// </summary>
	public class CustomChartInputInformationGetter : ICustomChartInputInformationGetter
	{
		private const string SECTION = "CustomTarget";
		private const string PATCHES_SECTION = "Patches";
		private const string EXTENSION = ".txt";

		private readonly string m_strDirectory;
		private readonly INIFileFactory m_iniFileFactory;

		/// <summary>
		/// The charts of the folder the file location helper names.
		/// </summary>
		public CustomChartInputInformationGetter(INIFileFactory iniFileFactory)
			: this(iniFileFactory.GetFileLocationHelper().GetCustomTargetsInputDirectory(), iniFileFactory)
		{
		}

		public CustomChartInputInformationGetter(string strDirectory, INIFileFactory iniFileFactory)
		{
			m_strDirectory = strDirectory;
			m_iniFileFactory = iniFileFactory;
		}

		/// <summary>
		/// The chart names (file names less their last extension) in name order; none when the
		/// folder does not exist.
		/// </summary>
		public List<string> ListOfTargets
		{
			get
			{
				var names = new List<string>();
				if (Directory.Exists(m_strDirectory))
				{
					foreach (string strFile in Directory.GetFiles(m_strDirectory))
					{
						names.Add(Path.GetFileNameWithoutExtension(strFile));
					}
				}
				names.Sort(StringComparer.OrdinalIgnoreCase);
				return names;
			}
		}

		/// <summary>
		/// The file of a chart the folder holds; throws for a name it does not.
		/// </summary>
		public string GetFullPathForName(string name)
		{
			foreach (string strFile in Directory.Exists(m_strDirectory) ? Directory.GetFiles(m_strDirectory) : new string[0])
			{
				if (Path.GetFileNameWithoutExtension(strFile) == name)
				{
					return strFile;
				}
			}
			throw new ArgumentException(string.Format("There is no custom chart {0}.", name), "name");
		}

		/// <summary>
		/// Reads a chart; throws when its file holds a value it can't read.
		/// </summary>
		public ICustomTargetInputInformation GetCustomTargetInputInformation(string name)
		{
			string strPath = GetFullPathForName(name);
			IINIFile iniFile = m_iniFileFactory.CreateINIFileWithSpecifiedDirectory("", strPath);

			int iNumberOfPatches = (int)ReadNumber(iniFile, "NumberOfPatches");
			double dTargetWidth = ReadNumber(iniFile, "TargetWidth");
			double dTargetHeight = ReadNumber(iniFile, "TargetHeight");
			bool bOutputSpectralData = ReadBool(iniFile.GetString(SECTION, "OutputSpectralData", "true"));
			EIllumObs illumObs = ReadIllumObs(iniFile.GetString(SECTION, "Illuminant", null),
				iniFile.GetString(SECTION, "Observer", null));
			EDensityStatus densityStatus = ReadDensityStatus(iniFile.GetString(SECTION, "DensityStatus", null));
			double dVisual = ReadNumber(iniFile, "PaperDensity_V");
			double dCyan = ReadNumber(iniFile, "PaperDensity_C");
			double dMagenta = ReadNumber(iniFile, "PaperDensity_M");
			double dYellow = ReadNumber(iniFile, "PaperDensity_Y");
			float fPatchHeight = (float)ReadNumber(iniFile, "PatchHeight");
			float fPatchWidth = (float)ReadNumber(iniFile, "PatchWidth");

			var profileParams = new TProfileParameters(dVisual, dCyan, dMagenta, dYellow, illumObs, densityStatus,
				fPatchHeight, fPatchWidth, ECalSpaceType.NoType);

			bool bHasCustomMapping;
			Dictionary<int, CustomTargetPatch> patches = ReadPatches(iniFile, iNumberOfPatches, out bHasCustomMapping);
			return new CustomTargetInputInformation(name, profileParams, iNumberOfPatches, dTargetWidth, dTargetHeight,
				bHasCustomMapping, patches, bOutputSpectralData);
		}

		/// <summary>
		/// Without a [Patches] section every patch is scanned where it stands on the chart.
		/// </summary>
		private static Dictionary<int, CustomTargetPatch> ReadPatches(IINIFile iniFile, int iNumberOfPatches, out bool bHasCustomMapping)
		{
			var patches = new Dictionary<int, CustomTargetPatch>();
			bHasCustomMapping = false;
			for (int iScanned = 1; iScanned <= iNumberOfPatches; iScanned++)
			{
				string strEntry = iniFile.GetString(PATCHES_SECTION, iScanned.ToString(CultureInfo.InvariantCulture), null);
				if (strEntry == null)
				{
					if (iScanned == 1)
					{
						break;
					}
					throw new FormatException(string.Format("Patch {0} of the custom chart is not mapped.", iScanned));
				}
				bHasCustomMapping = true;
				string[] fields = strEntry.Split(new[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);
				int iTarget = (int)ToNumber(fields[0], "Patches");
				CustomTargetPatch patch = fields.Length >= 5
					? new CustomTargetPatch(iScanned, iTarget, ToNumber(fields[1], "C"), ToNumber(fields[2], "M"),
						ToNumber(fields[3], "Y"), ToNumber(fields[4], "K"))
					: new CustomTargetPatch(iScanned, iTarget);
				patches[iTarget] = patch;
			}

			if (!bHasCustomMapping)
			{
				for (int iPatch = 1; iPatch <= iNumberOfPatches; iPatch++)
				{
					patches[iPatch] = new CustomTargetPatch(iPatch, iPatch);
				}
			}
			return patches;
		}

		private static double ReadNumber(IINIFile iniFile, string strKey)
		{
			return ToNumber(iniFile.GetString(SECTION, strKey, null), strKey);
		}

		private static double ToNumber(string strValue, string strKey)
		{
			double dValue;
			if (strValue == null ||
				!double.TryParse(strValue.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
			{
				throw new FormatException(string.Format("{0} of the custom chart is not a number: {1}", strKey, strValue));
			}
			return dValue;
		}

		private static bool ReadBool(string strValue)
		{
			return strValue != null && (strValue.Trim() == "1" || strValue.Trim().Equals("true", StringComparison.OrdinalIgnoreCase));
		}

		private static EIllumObs ReadIllumObs(string strIlluminant, string strObserver)
		{
			bool b10Degrees;
			switch ((strObserver ?? string.Empty).Trim())
			{
				case "2":
					b10Degrees = false;
					break;
				case "10":
					b10Degrees = true;
					break;
				default:
					throw new FormatException(string.Format("The observer of the custom chart is neither 2 nor 10: {0}", strObserver));
			}
			switch ((strIlluminant ?? string.Empty).Trim().ToUpperInvariant())
			{
				case "A": return b10Degrees ? EIllumObs.A_10 : EIllumObs.A_2;
				case "C": return b10Degrees ? EIllumObs.IO_C_10 : EIllumObs.IO_C_2;
				case "D50": return b10Degrees ? EIllumObs.D50_10 : EIllumObs.D50_2;
				case "D65": return b10Degrees ? EIllumObs.IO_D65_10 : EIllumObs.D65_2;
				case "D75": return b10Degrees ? EIllumObs.IO_D75_10 : EIllumObs.IO_D75_2;
				case "F2": return b10Degrees ? EIllumObs.IO_F2_10 : EIllumObs.IO_F2_2;
				case "F7": return b10Degrees ? EIllumObs.IO_F7_10 : EIllumObs.IO_F7_2;
				case "F11": return b10Degrees ? EIllumObs.IO_F11_10 : EIllumObs.IO_F11_2;
				case "F12": return b10Degrees ? EIllumObs.IO_F12_10 : EIllumObs.IO_F12_2;
				default:
					throw new FormatException(string.Format("The illuminant of the custom chart is not known: {0}", strIlluminant));
			}
		}

		private static EDensityStatus ReadDensityStatus(string strStatus)
		{
			switch ((strStatus ?? string.Empty).Trim().ToUpperInvariant())
			{
				case "T": return EDensityStatus.T;
				case "E": return EDensityStatus.StatusE;
				case "A": return EDensityStatus.Status_A;
				case "I": return EDensityStatus.eDensityStatus_DIN16536;
				default:
					throw new FormatException(string.Format("The density status of the custom chart is not known: {0}", strStatus));
			}
		}
	}
}
