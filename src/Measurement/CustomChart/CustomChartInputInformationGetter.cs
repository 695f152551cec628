using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ATSII.Measurement.CustomChart.Edit;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.IniFile;

namespace ATSII.Measurement.CustomChart
{
	/// <summary>
	/// Lists the chart definitions in the custom targets folder and reads one back as the
	/// CustomChartInputInformationWriter wrote it. A chart is known by its file name without the
	/// last extension; only names from the last listing can be read or located.
	/// </summary>
	public class CustomChartInputInformationGetter : ICustomTargetInputInformationGetter
	{
		#region Data members
		private const string CUSTOM_TARGET_SECTION = "CustomTarget";
		private const string PATCHES_SECTION = "Patches";

		private readonly string _directoryName;
		private readonly INIFileFactory _iniFileFactory;
		private readonly Dictionary<string, string> _registeredTargets = new Dictionary<string, string>();
		#endregion

		#region Constructors
		/// <summary>
		/// Reads the charts of the custom targets input folder that the file location helper names.
		/// </summary>
		public CustomChartInputInformationGetter(INIFileFactory iniFileFactory)
			: this(null, iniFileFactory)
		{
		}

		public CustomChartInputInformationGetter(string directoryName, INIFileFactory iniFileFactory)
		{
			_directoryName = directoryName;
			_iniFileFactory = iniFileFactory;
		}
		#endregion

		#region ICustomChartInputInformationGetter
		/// <summary>
		/// The chart names in alphabetical order; an empty list when the folder does not exist.
		/// </summary>
		public List<string> ListOfTargets
		{
			get
			{
				_registeredTargets.Clear();
				List<string> names = new List<string>();
				string directory = DirectoryName;
				if (!Directory.Exists(directory))
				{
					return names;
				}
				string[] files = Directory.GetFiles(directory);
				Array.Sort(files, StringComparer.OrdinalIgnoreCase);
				foreach (string file in files)
				{
					string name = Path.GetFileNameWithoutExtension(file);
					if (!_registeredTargets.ContainsKey(name))
					{
						_registeredTargets.Add(name, file);
						names.Add(name);
					}
				}
				return names;
			}
		}

		/// <summary>
		/// Throws for a name that the last listing did not hold.
		/// </summary>
		public string GetFullPathForName(string name)
		{
			string path;
			if (name == null || !_registeredTargets.TryGetValue(name, out path))
			{
				throw new ArgumentException(string.Format("There is no custom chart [{0}]", name), "name");
			}
			return path;
		}

		/// <summary>
		/// Reads the chart; a missing or malformed value throws, and reading stops at it.
		/// Without a Patches section every patch keeps its place (scanned order = patch number).
		/// </summary>
		public ICustomTargetInputInformation GetCustomTargetInputInformation(string name)
		{
			IINIFile iniFile = _iniFileFactory.CreateINIFileWithSpecifiedDirectory("", GetFullPathForName(name));

			int numberOfPatches = int.Parse(Read(iniFile, "NumberOfPatches"), NumberStyles.Integer, CultureInfo.InvariantCulture);
			double targetWidth = ParseDouble(Read(iniFile, "TargetWidth"));
			double targetHeight = ParseDouble(Read(iniFile, "TargetHeight"));
			bool outputSpectralData = bool.Parse(iniFile.GetString(CUSTOM_TARGET_SECTION, "OutputSpectralData", "true"));

			string illuminant = Read(iniFile, "Illuminant");
			string observer = Read(iniFile, "Observer");
			EIllumObs illumObs = ParseIllumObs(illuminant, observer);
			EDensityStatus densityStatus = ParseDensityStatus(Read(iniFile, "DensityStatus"));

			double densityVisualPaper = ParseDouble(Read(iniFile, "PaperDensity_V"));
			double densityCyanPaper = ParseDouble(Read(iniFile, "PaperDensity_C"));
			double densityMagentaPaper = ParseDouble(Read(iniFile, "PaperDensity_M"));
			double densityYellowPaper = ParseDouble(Read(iniFile, "PaperDensity_Y"));
			float patchHeight = (float)ParseDouble(Read(iniFile, "PatchHeight"));
			float patchWidth = (float)ParseDouble(Read(iniFile, "PatchWidth"));

			// The calibration space is not stored in the chart file: the chart reads as the default.
			TProfileParameters profileParams = new TProfileParameters(densityVisualPaper, densityCyanPaper,
				densityMagentaPaper, densityYellowPaper, illumObs, densityStatus, patchHeight, patchWidth,
				ECalSpaceType.DEFAULT);

			bool hasCustomMapping;
			Dictionary<int, CustomTargetPatch> patches = ReadPatches(iniFile, numberOfPatches, out hasCustomMapping);

			return new CustomTargetInputInformation(name, profileParams, numberOfPatches, targetWidth, targetHeight,
				hasCustomMapping, patches, outputSpectralData);
		}
		#endregion

		#region Private
		private string DirectoryName
		{
			get
			{
				return _directoryName ?? _iniFileFactory.GetFileLocationHelper().GetCustomTargetsInputDirectory();
			}
		}

		private static string Read(IINIFile iniFile, string key)
		{
			string value = iniFile.GetString(CUSTOM_TARGET_SECTION, key, null);
			if (value == null)
			{
				throw new FormatException(string.Format("The custom chart has no value for [{0}]", key));
			}
			return value;
		}

		private static double ParseDouble(string value)
		{
			return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Each line of the Patches section is keyed by the scan position (1, 2, 3 ...) and holds
		/// the patch number in the chart, optionally followed by its C, M, Y and K. The patches are
		/// keyed by their number in the chart.
		/// </summary>
		private static Dictionary<int, CustomTargetPatch> ReadPatches(IINIFile iniFile, int numberOfPatches, out bool hasCustomMapping)
		{
			Dictionary<int, CustomTargetPatch> patches = new Dictionary<int, CustomTargetPatch>();
			hasCustomMapping = false;
			for (int scannedOrder = 1; scannedOrder <= numberOfPatches; scannedOrder++)
			{
				string line = iniFile.GetString(PATCHES_SECTION, scannedOrder.ToString(CultureInfo.InvariantCulture), null);
				if (line == null)
				{
					if (scannedOrder == 1)
					{
						break;
					}
					throw new FormatException(string.Format("The custom chart has no patch {0}", scannedOrder));
				}
				hasCustomMapping = true;
				string[] fields = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				int targetPatchNumber = int.Parse(fields[0], NumberStyles.Integer, CultureInfo.InvariantCulture);
				CustomTargetPatch patch = fields.Length >= 5
					? new CustomTargetPatch(scannedOrder, targetPatchNumber, ParseDouble(fields[1]), ParseDouble(fields[2]),
						ParseDouble(fields[3]), ParseDouble(fields[4]))
					: new CustomTargetPatch(scannedOrder, targetPatchNumber);
				patches.Add(targetPatchNumber, patch);
			}

			if (!hasCustomMapping)
			{
				for (int patchNumber = 1; patchNumber <= numberOfPatches; patchNumber++)
				{
					patches.Add(patchNumber, new CustomTargetPatch(patchNumber, patchNumber));
				}
			}
			return patches;
		}

		/// <summary>
		/// The illuminant ("A", "C", "D50", "D65", "D75", "F2", "F7", "F11", "F12") and observer
		/// ("2" or "10") as IllumObsFormatter writes them.
		/// </summary>
		private static EIllumObs ParseIllumObs(string illuminant, string observer)
		{
			bool tenDegrees;
			switch (observer.Trim())
			{
				case "2":
					tenDegrees = false;
					break;
				case "10":
					tenDegrees = true;
					break;
				default:
					throw new FormatException(string.Format("Unknown observer [{0}]", observer));
			}
			switch (illuminant.Trim().ToUpperInvariant())
			{
				case "A":
					return tenDegrees ? EIllumObs.A_10 : EIllumObs.A_2;
				case "C":
					return tenDegrees ? EIllumObs.IO_C_10 : EIllumObs.IO_C_2;
				case "D50":
					return tenDegrees ? EIllumObs.D50_10 : EIllumObs.D50_2;
				case "D65":
					return tenDegrees ? EIllumObs.IO_D65_10 : EIllumObs.D65_2;
				case "D75":
					return tenDegrees ? EIllumObs.IO_D75_10 : EIllumObs.IO_D75_2;
				case "F2":
					return tenDegrees ? EIllumObs.IO_F2_10 : EIllumObs.IO_F2_2;
				case "F7":
					return tenDegrees ? EIllumObs.IO_F7_10 : EIllumObs.IO_F7_2;
				case "F11":
					return tenDegrees ? EIllumObs.IO_F11_10 : EIllumObs.IO_F11_2;
				case "F12":
					return tenDegrees ? EIllumObs.IO_F12_10 : EIllumObs.IO_F12_2;
				default:
					throw new FormatException(string.Format("Unknown illuminant [{0}]", illuminant));
			}
		}

		/// <summary>
		/// The density status as DensityStatusFormatter writes it ("T", "E", "A", "I").
		/// </summary>
		private static EDensityStatus ParseDensityStatus(string status)
		{
			switch (status.Trim().ToUpperInvariant())
			{
				case "T":
					return EDensityStatus.StatusT;
				case "E":
					return EDensityStatus.StatusE;
				case "A":
					return EDensityStatus.Status_A;
				case "I":
					return EDensityStatus.eDensityStatus_DIN16536;
				default:
					throw new FormatException(string.Format("Unknown density status [{0}]", status));
			}
		}
		#endregion
	}
}
