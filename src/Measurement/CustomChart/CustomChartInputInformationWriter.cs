/*
 * Writes a custom chart's input information as an INI-style text file named after the chart, in
 * the custom-targets input directory, which is created first if it is missing. The file is cleared
 * and then refilled. Paper densities, illuminant and observer, density status, patch size and
 * target fields go into the CustomTarget section in groups separated by empty lines. Patch
 * mappings, when the chart has them, go into the Patches section. Numbers are formatted with the
 * invariant culture, so decimals always use a point whatever the user's locale.
 */
using System.Globalization;
using ATSIICore;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.Utility.FileIO;
using AlraLio.Utility.IniFile;

namespace ATSII.Measurement.CustomChart
{
	internal class CustomChartInputInformationWriter : ICustomChartInputInformationWriter
	{
		#region Data members
		private readonly INIFileFactory _iniFileFactory;
		private readonly IIllumObsFormatter _illObsFormatter;
		private readonly IDensityStatusFormatter _densityStatusFormatter;
		private readonly IFileUtility _fileUtility;
		/// <summary>
		/// Both section names are fixed in the constructor and shared by every Write.
		/// </summary>
		private readonly string _customTargetSection;
		private readonly string _patchesSection;
		#endregion

		#region Constructor
		public CustomChartInputInformationWriter(INIFileFactory iniFileFactory, 
			IIllumObsFormatter illObsFormatter, IDensityStatusFormatter densityStatusFormatter, 
			IFileUtility fileUtility)
		{
			_iniFileFactory = iniFileFactory;
			_illObsFormatter = illObsFormatter;
			_densityStatusFormatter = densityStatusFormatter;
			_fileUtility = fileUtility;
			_customTargetSection = "CustomTarget";
			_patchesSection = "Patches";
		}
		#endregion

		#region ICustomChartInputInformationWriter
		public void Write(ICustomTargetInputInformation info, string chartName)
		{
			string chartsDirectory = _iniFileFactory.GetFileLocationHelper().GetCustomTargetsInputDirectory();
			if (!_fileUtility.DirectoryExists(chartsDirectory))
			{
				_fileUtility.CreateDirectory(chartsDirectory);
			}
			// The chart name becomes the file name unchanged, plus ".txt": a chart named Press1 is
			// written to Press1.txt in that directory.
			string chartFilename = _fileUtility.CombinePath(chartsDirectory, chartName + ".txt");
			IFormattedINIFile iniFile = _iniFileFactory.CreateINIFileWithSpecifiedDirectory("", chartFilename);
			// Clearing first means entries from an earlier save of the same chart, such as patches
			// no longer mapped, do not remain in the file.
			iniFile.Clear();
			TProfileParameters profileParams = info.ProfileParams;
			NumberFormatInfo numberFormat = CultureInfo.InvariantCulture.NumberFormat;

			// "0.00" keeps two decimals, so a density of 1.456 is written as 1.46.
			iniFile.SetValue(_customTargetSection, "PaperDensity_V", 
				profileParams.DensityVisualPaper.ToString("0.00", numberFormat));
			iniFile.SetValue(_customTargetSection, "PaperDensity_C", 
				profileParams.DensityCyanPaper.ToString("0.00", numberFormat));
			iniFile.SetValue(_customTargetSection, "PaperDensity_M", 
				profileParams.DensityMagentaPaper.ToString("0.00", numberFormat));
			iniFile.SetValue(_customTargetSection, "PaperDensity_Y", 
				profileParams.DensityYellowPaper.ToString("0.00", numberFormat));
			iniFile.InsertEmptyLineInSection(_customTargetSection);

			iniFile.SetValue(_customTargetSection, "Illuminant", 
				_illObsFormatter.Illuminant(profileParams.IllumObs));
			iniFile.SetValue(_customTargetSection, "Observer", 
				_illObsFormatter.Observer(profileParams.IllumObs));
			iniFile.InsertEmptyLineInSection(_customTargetSection);

			iniFile.SetValue(_customTargetSection, "DensityStatus", 
				_densityStatusFormatter.Status(profileParams.DensityStatus));
			iniFile.InsertEmptyLineInSection(_customTargetSection);

			iniFile.SetValue(_customTargetSection, "PatchHeight", profileParams.PatchHeight.ToString("0.00", numberFormat));
			iniFile.SetValue(_customTargetSection, "PatchWidth", profileParams.PatchWidth.ToString("0.00", numberFormat));
			iniFile.InsertEmptyLineInSection(_customTargetSection);

			iniFile.SetValue(_customTargetSection, "NumberOfPatches", info.NumberOfPatches.ToString());
			// Unlike the patch sizes, target width and height are written at full precision, with
			// no fixed decimals.
			iniFile.SetValue(_customTargetSection, "TargetWidth", info.TargetWidth.ToString(numberFormat));
			iniFile.SetValue(_customTargetSection, "TargetHeight", info.TargetHeight.ToString(numberFormat));
			// A bool is written as True or False.
			iniFile.SetValue(_customTargetSection, "OutputSpectralData", info.OutputSpectralData.ToString());
			iniFile.InsertEmptyLineInSection(_customTargetSection);

			// Without a custom mapping no Patches section is written, and because of the Clear
			// above, any earlier one is gone.
			if (info.HasCustomMapping)
			{
				// Entries are keyed 1, 2, 3 in the order the collection yields its values, not by
				// TargetPatchNumber. Each value is tab-separated: the target patch number followed
				// by C, M, Y and K, for example 12, 100, 0, 0, 0.
				int patchNumber = 1;
				foreach (CustomTargetPatch patch in info.CustomTargetPatches.Values)
				{
					string patchEntryName = string.Format("{0}", patchNumber);
					string patchEntryValue = string.Format(numberFormat, "{0}\t{1}\t{2}\t{3}\t{4}", patch.TargetPatchNumber, patch.C, patch.M, patch.Y, patch.K);
					iniFile.SetValue(_patchesSection, patchEntryName, patchEntryValue);
					patchNumber++;
				}
			}
		}
		#endregion
	}
}
