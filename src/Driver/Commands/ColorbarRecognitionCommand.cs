using System.IO;
using ATSIICore;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Driver.Commands;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using AlraLio.ColorEnumerations;
using ColorBar;

namespace ATSII.Driver.Commands
{
	/// <summary>
	/// The colour bar measurement ("ColorbarRecognition"): tells the instrument what it scans.
	/// After the name come, little endian: recognition scan (byte), illuminant/observer, density
	/// status and colour mode (int each), XY manual tracking (byte), the inks of the press (the
	/// ink array ColorbarMeasurementHelper builds), the paper's 31 reflectances (doubles), the
	/// number of colour bars (int) and, for each, its patch count (int) and per patch its type,
	/// ink wells and tints (int each), width and whether it is measured (byte: the patch
	/// enabler's status of its first zone); for the Capricorn instrument the paper information
	/// (UV-excluded paper reflectances, 31 doubles) closes the stream.
	/// </summary>
	public class ColorbarRecognitionCommand : ATSIIDriverBase, IColorbarRecognitionCommand
	{
		public const string COMMAND_NAME = "ColorbarRecognition";
		private const int NUMBER_OF_REFLECTANCES = 31;

		private readonly byte[] m_byParameters;

		/// <summary>
		/// The scanning instrument: one or two colour bars.
		/// </summary>
		public ColorbarRecognitionCommand(bool isRecognitionScan, InkWellsInterface inkWells, Job job, EIllumObs illumObs,
			EDensityStatus densityStatus, ColorBarDefinition colorBar, ColorBarDefinition secondColorBar,
			IRecognitionInformation recognitionInformation, IPaperRefls paperRefls, PatchEnabler patchEnabler,
			EColorMode colorMode, bool bXYManualEnabled)
			: base(COMMAND_NAME)
		{
			m_byParameters = BuildParameters(isRecognitionScan, inkWells, illumObs, densityStatus, paperRefls, patchEnabler,
				colorMode, bXYManualEnabled, new[] { colorBar, secondColorBar }, null);
		}

		/// <summary>
		/// The Capricorn instrument: one colour bar and the paper information it measured.
		/// </summary>
		public ColorbarRecognitionCommand(bool isRecognitionScan, InkWellsInterface inkWells, Job job, EIllumObs illumObs,
			EDensityStatus densityStatus, ColorBarDefinition colorBar, IRecognitionInformation recognitionInformation,
			IPaperRefls paperRefls, PatchEnabler patchEnabler, EColorMode colorMode, bool bXYManualEnabled,
			TCapricornPaperInfo capricornPaperInfo)
			: base(COMMAND_NAME)
		{
			m_byParameters = BuildParameters(isRecognitionScan, inkWells, illumObs, densityStatus, paperRefls, patchEnabler,
				colorMode, bXYManualEnabled, new[] { colorBar }, capricornPaperInfo.PaperUVExcludedData ?? new double[0]);
		}

		protected override byte[] GetParameters()
		{
			return m_byParameters;
		}

		private static byte[] BuildParameters(bool isRecognitionScan, InkWellsInterface inkWells, EIllumObs illumObs,
			EDensityStatus densityStatus, IPaperRefls paperRefls, PatchEnabler patchEnabler, EColorMode colorMode,
			bool bXYManualEnabled, ColorBarDefinition[] colorBars, double[] capricornPaper)
		{
			var helper = new ColorbarMeasurementHelper();
			using (var stream = new MemoryStream())
			using (var writer = new BinaryWriter(stream))
			{
				writer.Write((byte)(isRecognitionScan ? 1 : 0));
				writer.Write((int)illumObs);
				writer.Write((int)densityStatus);
				writer.Write((int)colorMode);
				writer.Write((byte)(bXYManualEnabled ? 1 : 0));
				writer.Write(helper.BuildInksArrayStream(inkWells));
				WriteReflectances(writer, paperRefls == null ? null : helper.BuildPaperRefls(paperRefls));

				int iNumberOfColorBars = 0;
				foreach (ColorBarDefinition colorBar in colorBars)
				{
					if (colorBar != null)
					{
						iNumberOfColorBars++;
					}
				}
				writer.Write(iNumberOfColorBars);
				foreach (ColorBarDefinition colorBar in colorBars)
				{
					if (colorBar != null)
					{
						WriteColorBar(writer, colorBar, patchEnabler);
					}
				}

				if (capricornPaper != null)
				{
					WriteReflectances(writer, capricornPaper);
				}
				writer.Flush();
				return stream.ToArray();
			}
		}

		private static void WriteColorBar(BinaryWriter writer, ColorBarDefinition colorBar, PatchEnabler patchEnabler)
		{
			writer.Write(colorBar.PatchCount);
			for (int i = 0; i < colorBar.PatchCount; i++)
			{
				Patch patch = colorBar.GetPatch(i);
				TPatchSignature signature = patch.GetTPatchSignature();
				writer.Write((int)signature.PatchType);
				writer.Write(signature.IInkWell1);
				writer.Write(signature.IInkWell2);
				writer.Write(signature.IInkWell3);
				writer.Write(signature.ITintPercent1);
				writer.Write(signature.ITintPercent2);
				writer.Write(signature.ITintPercent3);
				writer.Write(patch.WidthMM);
				bool bMeasured = patch.Enabled && (patchEnabler == null ||
					patchEnabler.IsPatchEnabled(signature.PatchType, patch.GetInkwellsForPatch(), 1) != EPatchManagedStatus.Disabled);
				writer.Write((byte)(bMeasured ? 1 : 0));
			}
		}

		/// <summary>
		/// Exactly 31 reflectances; missing ones are sent as 0.
		/// </summary>
		private static void WriteReflectances(BinaryWriter writer, double[] darrRefls)
		{
			for (int i = 0; i < NUMBER_OF_REFLECTANCES; i++)
			{
				writer.Write(darrRefls != null && i < darrRefls.Length ? darrRefls[i] : 0.0);
			}
		}
	}
}
