/*
 * Reads and writes profiling patch data for an IMgOutputPatches set that is shared through the
 * base class. The Lab variant reads raw Lab triplets from a fixed text file and writes a CGATS
 * file and a tab-separated Lab file. The spectral variant reads spectral CGATS data from a fixed
 * path and writes a CGATS file through ProfilingCgatsFileBuilder. It also writes a Lab text file,
 * a statistics file and an .mpd file, all derived from the patches' spectral data. Operations a
 * variant does not support are left empty.
 */
using System;
using System.Globalization;
using System.Text;
using System.IO;
using ProxyPort;
using ATSIICore.Profiling;

namespace ATSII.Profiling
{
    #region main application class
    public abstract class ProfileRequestInstrument
    {
        #region instrument constructor

        /// <summary>
        /// Every read and write works on this patch set. Reads replace its Patches, and writes take
        /// from it.
        /// </summary>
        public ProfileRequestInstrument(IMgOutputPatches patches)
        {
            m_IPatches = patches;
        }
        #endregion

        #region  read / save initializer

        public abstract void ReadCGATSFile();
        public abstract void ReadRawTextFile();
        public abstract void SaveCGATSFile();
        public abstract void SaveProfilerTextFile();
        public abstract void SaveProfilerMpdFile();
        public abstract void SaveProfilerPatchStatisticsFile();

        #endregion

        #region member variables

        protected IMgOutputPatches m_IPatches;
        /// <summary>
        /// Each subclass constructor replaces this with its own fixed input path.
        /// </summary>
        protected String m_strDataFileName = "";

        #endregion
    }
    #endregion

    #region class LAB file
    public class ProfileRequestLABData : ProfileRequestInstrument
    {
        #region  Constructor, initialization

        public ProfileRequestLABData(IMgOutputPatches patches, ProfilingTargetItem item, 
                                     ProfilingEnvironmentItem environment)
            : base(patches)
        {
            // Raw Lab input always comes from the fixed FILE_LAB_NAME path.
            m_strDataFileName = FILE_LAB_NAME;
            m_targetItem = item;
            m_environmentItem = environment;
        }

        #endregion

        #region  read / save methods

        public override void ReadCGATSFile()
        {
            // Nothing to do for this class
        }

        /// <summary>
        /// CalcPatches runs first so that NumPatches and Patches match the target. One line is read
        /// per patch. A line with fewer than numPatches in the file makes ReadLine return null, and
        /// Split then throws.
        /// </summary>
        public override void ReadRawTextFile()
        {
            m_IPatches.CalcPatches(m_targetItem.TargetType, m_targetItem.TargetSubtype);

            int numPatches = m_IPatches.NumPatches;
            CMgOutputPatch[] patches = m_IPatches.Patches;
            double[] colorData = new Double[3 * numPatches];

            StreamReader streamReader = new StreamReader(m_strDataFileName);

            int index = 0;
            for (int i = 0; i < numPatches; i++)
            {
                String patch = streamReader.ReadLine();

                // Splitting on single spaces leaves empty tokens where spaces repeat. Those are
                // skipped, so "50.1  -2.3 4.5" still gives three values.
                String[] colorString = patch.Split(' ');

                for (int j = 0; j < colorString.Length; ++j)
                {
                    if (colorString[j].Length != 0)
                    {
                        // Values are packed in one running sequence that ignores line boundaries,
                        // so each line must hold exactly three numbers or later patches shift.
                        // Parsing uses the current culture.
                        colorData[index++] = double.Parse(colorString[j]);
                    }
                }
            }

            for (int i = 0; i < numPatches; ++i)
            {
                mgPatchData patch = new mgPatchData();

                patch.type = mgPatchType.MG_ES_LAB;

                // Patch i takes the triplet at colorData[3i], [3i+1] and [3i+2]. For example,
                // patch 2 uses indices 6, 7 and 8.
                patch.vals.Lab.L = colorData[i * 3];
                patch.vals.Lab.a = colorData[i * 3 + 1];
                patch.vals.Lab.b = colorData[i * 3 + 2];

                patches[i].DstData = patch;
            }

            // The modified array is assigned back so the patch set sees the new destination data.
            m_IPatches.Patches = patches;

            streamReader.Close();
        }

        public override void SaveCGATSFile()
        {
            CMgCgatsFile cgatsfile = new CMgCgatsFile();

            // m_IPatches must actually be a CMgOutputProfile; with the 'as' cast, any other type
            // gives a null reference on the next calls.
            CMgOutputProfile profile = m_IPatches as CMgOutputProfile;

            cgatsfile.Labels = false;
            cgatsfile.ParseTxtTarget(profile.ExportTarget());

            // Only data sets whose first destination format is Lab can be written. Any other kind
            // throws.
            if (cgatsfile.get_AvailableDstFormats(0)[0].Equals(mgPatchType.MG_ES_LAB))
            {
                //Collect the file data
                cgatsfile.get_DstVals(0, mgPatchType.MG_ES_LAB);

                //Collect the file data
                mgPatchType[] formatT = new mgPatchType[] { mgPatchType.MG_ES_LAB };
                cgatsfile.set_DisplayDstFormats(0, formatT);

                //Save profile reference text file
                if (!Directory.Exists(m_environmentItem.ProfileFolderName))
                {
                    Directory.CreateDirectory(m_environmentItem.ProfileFolderName);
                }

                // The folder and file name are joined with no separator, so the folder name must
                // end with one.
                string pathCGATS1 = m_environmentItem.ProfileFolderName + m_environmentItem.ProfileFileName + "CGATS.txt";

                //Write the CGATS file
                string temp1 = cgatsfile.WriteTxtTarget();
                CMgImexTools.WriteFile(pathCGATS1, temp1);
            }
            else
            {
                throw new Exception("Please use Spectral or Lab data to save CGATS file");
            }
        }

        public override void SaveProfilerMpdFile()
        {
            // Nothing to do for this class
        }

        public override void SaveProfilerPatchStatisticsFile()
        {
            // Nothing to do for this class
        }

        /// <summary>
        /// Writes one line per patch: L, a and b separated by tabs, in default number formatting
        /// with no rounding. The file name is folder + name + " " + timestamp + ".txt".
        /// </summary>
        public override void SaveProfilerTextFile()
        {
            int numPatches = m_IPatches.NumPatches;
            CMgOutputPatch[] patches = m_IPatches.Patches;

            // Create directory if it does not exist
            if (!Directory.Exists(m_environmentItem.ProfileFolderName))
            {
                Directory.CreateDirectory(m_environmentItem.ProfileFolderName);
            }

            StreamWriter streamWriter = new StreamWriter(m_environmentItem.ProfileFolderName + m_environmentItem.ProfileFileName + 
                                                                " " + ProfilingUtility.CreateFileDateTime() + ".txt");

            StringBuilder strBuilder = new StringBuilder(255);

            for (int i = 0; i < numPatches; ++i)
            {
                strBuilder.Append(patches[i].DstData.vals.Lab.L + "\t");
                strBuilder.Append(patches[i].DstData.vals.Lab.a + "\t");
                strBuilder.Append(patches[i].DstData.vals.Lab.b);
                streamWriter.WriteLine(strBuilder.ToString());
                // Resetting the length empties the builder so each line holds only its own patch.
                strBuilder.Length = 0;
            }
            streamWriter.Close();
        }
        #endregion

        #region  member variables
        private const string FILE_LAB_NAME = @"c:\Output_Patch_Raw_Lab.txt";
        private ProfilingTargetItem m_targetItem;
        private ProfilingEnvironmentItem m_environmentItem;
        #endregion
    }
    #endregion

    #region class Spectral file
    public class ProfileRequestSpectralData : ProfileRequestInstrument
    {
        #region  Constructor, initialization

        /// <summary>
        /// The factory makes one CMgCgatsFile, and both the creator and the formatter fields point
        /// at it. This object is reused by ReadCGATSFile and by every SaveCGATSFile call.
        /// </summary>
        public ProfileRequestSpectralData(IMgOutputPatches patches, ProfilingTargetItem target,
                                          ProfilingEnvironmentItem environment, 
                                          AlraLio.ColorEnumerations.EIllumObs illuminantObs,
                                          ProfilingCgatsFileFactory cgatsFactory,
                                            ATSIICore.ICurrentSystemCalSpaceType currentSystemCalSpaceType)
            : base(patches)
        {
            m_profilingMappingIlluminant = new ProfilingMappingIlluminant();
            m_strDataFileName = FILE_NAME;
            m_targetItem = target;
            m_environmentItem = environment;
            m_illuminantObs = illuminantObs;
            m_cgatsFactory = cgatsFactory;
            _currentSystemCalSpaceType = currentSystemCalSpaceType;

            // The mapped illuminant is kept for the Lab conversions in this class. The original
            // enum is kept as well, because the builder maps it again itself.
            m_EIllumObs = m_profilingMappingIlluminant.GetMappingIlluminant(illuminantObs);  
            
            // Init CMgCgatsCreator & CMgCgatsFormatter providers
            m_cgatsFactory.CreateMPLCgatsFile();
            m_CgatsMPLCreator = m_cgatsFactory.CreateMPLCgatsCreator();
            m_CgatsMPLFormatter = m_cgatsFactory.CreateMPLCgatsFormatter();
        }

        #endregion

        #region  read / save methods

        /// <summary>
        /// Reads from the fixed FILE_NAME path and throws first if the file is missing.
        /// </summary>
        public override void ReadCGATSFile()
        {
            if (!File.Exists(m_strDataFileName))
            {
                throw new System.Exception("The specified CGATS file has not been found\nFile : " + m_strDataFileName);
            }

            // The patch layout is always computed for the basic profiler target, whatever target
            // item was given.
            m_IPatches.CalcPatches(mgOutputTargetType.MG_PROFTARGET_PROFILER, mgOutputTargetSubtype.MG_PROFTARGSUB1_BASIC);

            int numPatches = m_IPatches.NumPatches;
            CMgOutputPatch[] patches = m_IPatches.Patches;
            string temp = CMgImexTools.ReadFile(m_strDataFileName);
            m_CgatsMPLCreator.ParseTxtTarget(temp);

            mgPatchType[] patchTypes = m_CgatsMPLCreator.get_AvailableDstFormats(0);
            // Data set 0 must lead with spectral data. Its first numPatches rows are copied in
            // order, so a file with fewer rows fails on the index.
            if (patchTypes[0] == mgPatchType.MG_ES_31_V2)
            {
                mgPatchData[] dataFromFile = m_CgatsMPLCreator.get_DstVals(0, mgPatchType.MG_ES_31_V2);

                for (int i = 0; i < numPatches; ++i)
                {
                    patches[i].DstData = dataFromFile[i];
                }
                m_IPatches.Patches = patches;
            }
            else
            {
                throw new Exception("The imported Cgats Text file does not contain spectral valid data.");
            }
        }

        public override void ReadRawTextFile()
        {
            // Nothing to do for this class
        }

        /// <summary>
        /// Reference colors come from each patch's source data, and the measured rows are rebuilt
        /// from its spectral values. Making the builder through the factory lets the builder be
        /// swapped. The builder is kept for the CgatsBuilder property.
        /// </summary>
        public override void SaveCGATSFile()
        {
            CMgOutputPatch[] patches = m_IPatches.Patches;
            int numPatches = m_IPatches.NumPatches;


            m_CgatsMPLCreator.Labels = false;

            mgPatchData[] patchData = GetSpectralData();
            mgColor[] patchColorReference = new mgColor[numPatches];
            for (int i = 0; i < numPatches; ++i)
            {
                patchColorReference[i] = patches[i].SrcData;
            }

            m_cGatsBuilder = m_cgatsFactory.CreateCgatsFileObject(m_CgatsMPLCreator, m_CgatsMPLFormatter,
                patchColorReference, patchData, m_environmentItem, m_targetItem, 
                mgPatchType.MG_ES_31_V2, m_illuminantObs);

            m_cGatsBuilder.Create();
        }

        /// <summary>
        /// Writes the overall DEmax and DEavg and then one DE per patch index, each rounded to two
        /// decimals: 3.14159 becomes "3.14". Number text follows the current culture, and lines end
        /// with "\n".
        /// </summary>
        public override void SaveProfilerPatchStatisticsFile()
        {
            int numPatches = m_IPatches.NumPatches;
            mgTargetStatistics targetStatistics = m_IPatches.TargetStatistics;
            mgPatchStatistics[] patchStatistics = m_IPatches.PatchStatistics;

            // Create directory if it does not exist
            ProfilingUtility.CreateDirectory(m_environmentItem.MeasuredDataFolderName);

            StreamWriter streamWriter = new StreamWriter(m_environmentItem.MeasuredDataFolderName + @"\" +
                                                         m_environmentItem.ProfileMeasuredDataFileName + 
                                                         @"Statistics " + ProfilingUtility.CreateFileDateTime() + @".txt");

            StringBuilder strBuilder = new StringBuilder();

            strBuilder.AppendFormat("Target Statistics:\n");
            strBuilder.AppendFormat("----------------------------------------------------------------------\n");
            strBuilder.AppendFormat("DEmax = {0}\nDEavg = {1}\n", System.Math.Round((double)targetStatistics.DEmax, 2), System.Math.Round((double)targetStatistics.DEavg, 2));
            
            strBuilder.AppendFormat("\n\n");

            strBuilder.AppendFormat("Patch Statistics (DE):\n");
            strBuilder.AppendFormat("----------------------------------------------------------------------\n");
            for (int i = 0; i < numPatches; ++i)
            {
                strBuilder.AppendFormat("[{0}]\t : {1}\n", i,
                                        System.Math.Round(patchStatistics[i].DE, 2));
            }

            streamWriter.WriteLine(strBuilder.ToString());
            streamWriter.Close();
        }

        /// <summary>
        /// Lab comes from the spectral data, not from stored Lab. Values are rounded to two
        /// decimals in invariant format, so 52.456 is written as "52.46", always with a '.' decimal
        /// point.
        /// </summary>
        public override void SaveProfilerTextFile()
        {
            int numPatches = m_IPatches.NumPatches;

            mgPatchData[] labData = GetLabDataFromSpectral();

            // Create directory if it does not exist
            ProfilingUtility.CreateDirectory(m_environmentItem.MeasuredDataFolderName);

            StreamWriter streamWriter = new StreamWriter(m_environmentItem.MeasuredDataFolderName + @"\" +
                                                         m_environmentItem.ProfileMeasuredDataFileName + 
                                                         " " + ProfilingUtility.CreateFileDateTime() + ".txt");

            StringBuilder strBuilder = new StringBuilder();
                        

            for (int i = 0; i < numPatches; ++i)
            {
                strBuilder.Append(System.Math.Round((double)(labData[i].vals.Lab.L), 2).ToString(NumberFormatInfo.InvariantInfo) + "\t");
                strBuilder.Append(System.Math.Round((double)(labData[i].vals.Lab.a), 2).ToString(NumberFormatInfo.InvariantInfo) + "\t");
                strBuilder.Append(System.Math.Round((double)(labData[i].vals.Lab.b), 2).ToString(NumberFormatInfo.InvariantInfo));
                streamWriter.WriteLine(strBuilder.ToString());
                strBuilder.Length = 0;
            }
            streamWriter.Close();
        }

        public override void SaveProfilerMpdFile()
        {
            // Create directory if it does not exist
            ProfilingUtility.CreateDirectory(m_environmentItem.MeasuredDataFolderName);

            StreamWriter streamWriter = new StreamWriter(m_environmentItem.MeasuredDataFolderName + @"\" +
                                                         m_environmentItem.ProfileMeasuredDataFileName +
                                                         " " + ProfilingUtility.CreateFileDateTime() + @".mpd");

            // Header and body go into the same writer in this order, and the body follows the
            // PATCH_DATA key.
            WriteMpdHeader(streamWriter);
            WriteMpdBody(streamWriter);

            streamWriter.Close();
        }

        /// <summary>
        /// Each key is on its own line, with its value on the next line after one leading space. A
        /// small aperture gives device id "26" and the "(Small)" name suffix. Any other aperture
        /// gives "27" and "(Medium &amp; Large)".
        /// </summary>
        private void WriteMpdHeader(StreamWriter streamWriter)
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.AppendFormat("PATCH_HEADER\n");
            strBuilder.AppendFormat("VERSION\n {0}\n", 1);
            strBuilder.AppendFormat("DEVICE_NAME\n \"X-Rite IntelliTrax {0}\"\n", m_targetItem.Aperture == eApertureType.SMALL ? "(Small)" : "(Medium & Large)");
            strBuilder.AppendFormat("DEVICE_ID\n {0}\n", m_targetItem.Aperture == eApertureType.SMALL ? "26" : "27");
            strBuilder.AppendFormat("CALIBRATION_SPACE\n \"{0}\"\n", GetCurrentCalSpaceDescription());
            strBuilder.AppendFormat("COLOR_SPACE_NAME\n \"{0}\"\n", m_targetItem.GetColorSpaceStr());
            strBuilder.AppendFormat("COLOR_SPACE_ID\n {0}\n", m_targetItem.GetColorSpaceID());
            strBuilder.AppendFormat("PATCH_COUNT\n {0}\n", m_IPatches.NumPatches);
            strBuilder.AppendFormat("IS_LINEAR\n {0}\n", 0);
            strBuilder.AppendFormat("IS_SCRAMBLED\n {0}\n", m_IPatches.Scrambled ? "1" : "0");
            strBuilder.Append("PATCH_DATA\n");
            streamWriter.Write(strBuilder.ToString());
        }

        /// <summary>
        /// Uses the same two-decimal invariant Lab lines as SaveProfilerTextFile.
        /// </summary>
        private void WriteMpdBody(StreamWriter streamWriter)
        {
            int numPatches = m_IPatches.NumPatches;
            mgPatchData[] labData = GetLabDataFromSpectral();
            StringBuilder strBuilder = new StringBuilder();

            for (int i = 0; i < numPatches; ++i)
            {
                string valueL = System.Math.Round((double)(labData[i].vals.Lab.L), 2).ToString(NumberFormatInfo.InvariantInfo);
                string valueA = System.Math.Round((double)(labData[i].vals.Lab.a), 2).ToString(NumberFormatInfo.InvariantInfo);
                string valueB = System.Math.Round((double)(labData[i].vals.Lab.b), 2).ToString(NumberFormatInfo.InvariantInfo);

                strBuilder.Append(valueL + "\t");
                strBuilder.Append(valueA + "\t");
                strBuilder.Append(valueB);
                streamWriter.WriteLine(strBuilder.ToString());
                strBuilder.Length = 0;
            }
        }

        /// <summary>
        /// The spectral data is converted under the mapped observer and under the standard
        /// illuminant that is mapped from that pair.
        /// </summary>
        private mgPatchData[] GetLabDataFromSpectral()
        {
           return CMgSpectralTools.SpectroToLab(GetSpectralData(),
                                                    m_EIllumObs.GetObserver(),
                                                    CMgSpectralTools.MapStdIlluminant(
                                                    m_EIllumObs.GetIlluminant(), 
                                                    m_EIllumObs.GetObserver()));
        }

        private string GetCurrentCalSpaceDescription()
        {
            return ATSIICore.CalibrationSpaceTypeStrings.GetCalSpaceDescription(_currentSystemCalSpaceType.CurrentCalSpace);
        }


        #endregion

        #region  Member Function

        /// <summary>
        /// Makes fresh default entries and copies only wavelengths and reflectances into them from
        /// each patch's destination data. The length follows Patches.Length, not NumPatches.
        /// </summary>
        private mgPatchData[] GetSpectralData()
        {
            CMgOutputPatch[] patches = m_IPatches.Patches;
            mgPatchData[] datas = new mgPatchData[patches.Length];

            for (int i = 0; i < patches.Length; i++)
            {
                CMgSpectralTools.SetWavelengthes(ref datas[i],
                                                CMgSpectralTools.GetWavelengthes(patches[i].DstData));
                CMgSpectralTools.SetReflectances(ref datas[i],
                                                CMgSpectralTools.GetReflectances(patches[i].DstData));
            }
            return datas;
        }

        #endregion

        #region  Member Field

        private const string FILE_NAME = @"c:\CGATS_spectral.txt";
        private ProfilingTargetItem m_targetItem;
        private ProfilingEnvironmentItem m_environmentItem;
        private AItemIlluminantObserver m_EIllumObs;
        private ProfilingMappingIlluminant m_profilingMappingIlluminant;
        private AlraLio.ColorEnumerations.EIllumObs m_illuminantObs;
        private ProfilingCgatsFileFactory m_cgatsFactory;
        private readonly ATSIICore.ICurrentSystemCalSpaceType _currentSystemCalSpaceType;

        private IMgCgatsCreator m_CgatsMPLCreator;
        private IMgCgatsFormatter m_CgatsMPLFormatter;
        private ProfilingCgatsFileBuilder m_cGatsBuilder;

        #endregion

        #region  Get

        public IMgCgatsCreator CgatsMPLCreator
        {
            get { return m_CgatsMPLCreator; }
        }

        /// <summary>
        /// Null until SaveCGATSFile has run.
        /// </summary>
        public ProfilingCgatsFileBuilder CgatsBuilder
        {
            get { return m_cGatsBuilder; }
        }

        #endregion
    }
    #endregion
}
