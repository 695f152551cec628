/*
 * Writes measured spectral patch data to a timestamped CGATS text file. The constructor checks
 * that the measurements are spectral, maps the illuminant and observer, and builds the list of
 * format items. Create fills the formatter header from the target type, then adds one data set for
 * each available format and writes the text to disk. The creator and formatter are passed in from
 * outside and are cleared at the start of every Create, so one builder can be run more than once.
 */
using System.Collections;
using ProxyPort;
using ATSIICore.Profiling;
using AlraLio.ColorEnumerations;

namespace ATSII.Profiling
{
    

    #region Class ProfilingCgatsFileBuilder

    public class ProfilingCgatsFileBuilder
    {
        #region Member Function

        public ProfilingCgatsFileBuilder(IMgCgatsCreator file, IMgCgatsFormatter formatter, mgColor[] patchReferenceData,
                                         mgPatchData[] patchMeasuredData, ProfilingEnvironmentItem environment,
                                         ProfilingTargetItem target, mgPatchType patchType, EIllumObs illuminant)
        {
            // The measured data must be non-null and non-empty. Only the first element's type is
            // checked, and it must be spectral; an empty array fails on the [0] index before this
            // message can be raised.
            if (patchMeasuredData == null)
            {
                throw new System.Exception("ProfilingCGatsBuilder");
            }
            if (patchMeasuredData[0].type != mgPatchType.MG_ES_31_V2)
            {
                throw new System.Exception("Patch Measured values are not spectral");
            }

            m_profilingMappingIlluminant = new ProfilingMappingIlluminant();
            m_patchReferenceData = patchReferenceData;
            m_patchMeasuredData = new ArrayList(patchMeasuredData);
            m_environmentItem = environment;
            m_targetItem = target;
            m_patchType = patchType; 

            // The caller's illuminant/observer enum is converted once into the object that the
            // format items and the weighting strings use.
            m_EIllumObs = m_profilingMappingIlluminant.GetMappingIlluminant(illuminant); 
            
            m_file = file;
            m_formatter = formatter;

            // Must run after the measured data, mapped illuminant and environment are assigned,
            // because every format item is built from them here.
            InitFormats();
        }

        #endregion

        #region Get Function

        public virtual System.Collections.ArrayList Formats
        {
            get { return m_formats; }
        }

        #endregion

        #region public Function

        public virtual void Create()
        {
            // Header values from an earlier Create are cleared first. Otherwise a target type that
            // sets no TargetClass below would keep the previous one.
            m_formatter.ClearHeaderData();

            // Example: an IT8.7/4 target gets Standard "CGATS.5" and TargetClass "IT8.7/4". An
            // extended target gets "ECI2002" but no TargetClass, because none of the three
            // branches below matches it.
            if (m_targetItem.TargetType == mgOutputTargetType.MG_PROFTARGET_EXTENDED)
            {
                m_formatter.Standard = m_cstrStandardECI;
            }
            else
            {
                m_formatter.Standard = m_cstrStandardCGATS5;
            }

            if (m_targetItem.TargetType == mgOutputTargetType.MG_PROFTARGET_IT873)
            {
                m_formatter.TargetClass = m_cstrTargetIT873;
            }
            else if (m_targetItem.TargetType == mgOutputTargetType.MG_PROFTARGET_IT874)
            {
                m_formatter.TargetClass = m_cstrTargetIT874;
            }
            else if (m_targetItem.TargetType == mgOutputTargetType.MG_PROFTARGET_PROFILER_PRO)
            {
                m_formatter.TargetClass = m_cstrTargetStandard;
            }

            m_formatter.Originator = m_cstrOriginator;
            // Each weighting line is a fixed prefix plus the mapped value, for example
            // "ILLUMINANT, " followed by the illuminant string.
            m_formatter.WeightingFncIlluminant = m_cstrWeightingIlluminant + m_EIllumObs.GetIlluminantString();
            m_formatter.WeightingFncObserver = m_cstrWeightingObserver + m_EIllumObs.GetObserverString();
            m_file.ClearDataSets();
            m_file.Labels = false;

            // Collect the file DataResults in the CMgCgatsFile
            mgColor[] patchData = m_patchReferenceData;
            // The first available format becomes the default data set, paired with the reference
            // colors. Every later one is attached as an extended set to set 0. Because of the
            // order in InitFormats, spectral data leads whenever it is enabled.
            bool first = true;

            for (int i = 0; i < m_formats.Count; ++i)
            {
                AFormatItem format = (AFormatItem)(m_formats[i]);

                if (format.IsAvailable())
                {
                    if (first)
                    {
                        m_file.AddDefaultDataSet(patchData, format.GetData());
                        first = false;
                    }
                    else
                    {
                        m_file.AddExtDataSet(0, format.GetData());
                    }
                }
            }

            // Create directory if it does not exist
            ProfilingUtility.CreateDirectory(m_environmentItem.MeasuredDataFolderName);
            // The text is built only after all data sets are added. The path is folder + "\" +
            // measured-data name + "CGATS " + timestamp + ".txt".
            string dataTxtTarget = m_file.WriteTxtTarget();

            // write the CGATS file
            CMgImexTools.WriteFile(
                m_environmentItem.MeasuredDataFolderName + "\\"
                + m_environmentItem.ProfileMeasuredDataFileName + "CGATS "
                + ProfilingUtility.CreateFileDateTime() + ".txt", dataTxtTarget);
        }

        #endregion

        #region Member Function
        /// <summary>
        /// Fixes the column order of the file: spectral, Lab, LCH, density, XYZ. Each item works
        /// out by itself whether the environment's format bits enable it.
        /// </summary>
        private void InitFormats()
        {
            m_formats.Add(new FormatItemSpectral( m_patchMeasuredData, m_EIllumObs, m_environmentItem.FileFormat));
            m_formats.Add(new FormatItemLab( m_patchMeasuredData, m_EIllumObs, m_environmentItem.FileFormat));
            m_formats.Add(new FormatItemLCH( m_patchMeasuredData, m_EIllumObs, m_environmentItem.FileFormat));
            m_formats.Add(new FormatItemDensity( m_patchMeasuredData, m_EIllumObs, m_environmentItem.FileFormat));
            m_formats.Add(new FormatItemXYZ( m_patchMeasuredData, m_EIllumObs, m_environmentItem.FileFormat));
        }

        private static string m_cstrStandardECI = "ECI2002";
        private static string m_cstrStandardCGATS5 = "CGATS.5";
        private static string m_cstrTargetIT873 = "IT8.7/3";
        private static string m_cstrTargetIT874 = "IT8.7/4";
        private static string m_cstrTargetStandard = "Monaco";
        /// <summary>
        /// Set once, when the type is initialized, from the running application's product name.
        /// </summary>
        private static string m_cstrOriginator = System.Windows.Forms.Application.ProductName.ToString();
        private static string m_cstrWeightingIlluminant = "ILLUMINANT, ";
        private static string m_cstrWeightingObserver = "OBSERVER, ";
        #endregion

        private mgColor[] m_patchReferenceData;
        private ArrayList m_patchMeasuredData;
        /// <summary>
        /// Created when the field is declared, so InitFormats can add to it during construction.
        /// </summary>
        private ArrayList m_formats = new ArrayList();
        private ProfilingEnvironmentItem m_environmentItem;
        private ProfilingTargetItem m_targetItem;
        private mgPatchType m_patchType;
        private IMgCgatsCreator m_file;
        private IMgCgatsFormatter m_formatter;
        private AItemIlluminantObserver m_EIllumObs;
        private ProfilingMappingIlluminant m_profilingMappingIlluminant;
    }

    #endregion
}
