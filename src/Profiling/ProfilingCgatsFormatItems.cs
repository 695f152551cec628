/*
 * Defines one format item per kind of output column, built from measured spectral patches. When
 * its bit in the file-format byte is set, a constructor converts the data (or copies it, for
 * spectral) into m_patchConvertedData and marks itself available. Otherwise it stays empty and
 * unavailable. The builder asks each item IsAvailable and GetData in turn, so every conversion is
 * done up front, during construction.
 */
using System.Collections;
using AlraLio.ColorEnumerations;
using ProxyPort;
using ATSIICore.Profiling;

namespace ATSII.Profiling
{
    #region Class AFormatItem

    /// <summary>
    /// Base of the format items. It holds the patch type the item produces, the converted rows and
    /// the availability flag, which derived constructors fill in.
    /// </summary>
    public class AFormatItem
    {
        #region Member Function
        
        public AFormatItem(mgPatchType patchType)
        {
            m_patchType = patchType;
        }
        
        #endregion

        #region Get Function
        
        /// <summary>
        /// Copies the converted rows into a new array on each call. An unavailable item returns an
        /// empty array.
        /// </summary>
        public mgPatchData[] GetData()
        {
            return (mgPatchData[])m_patchConvertedData.ToArray(typeof(mgPatchData));
        }

        public bool IsAvailable()
        {
            return m_bAvailable;
        }

        public mgPatchType GetPatchType()
        {
            return m_patchType;
        }

        #endregion

        #region Member Field

        protected ArrayList m_patchConvertedData = new ArrayList();
        /// <summary>
        /// False unless a derived constructor sets it. The base constructor alone leaves an item
        /// unavailable.
        /// </summary>
        protected bool m_bAvailable;
        private mgPatchType m_patchType;

        #endregion
    }

    #endregion

    #region Class FormatItemLCH

    public class FormatItemLCH : AFormatItem
    {
        #region Member Function
        
        /// <summary>
        /// Gated by the LCH bit. When the byte has the Lab bit but not the LCH bit, this item stays
        /// empty and unavailable.
        /// </summary>
        public FormatItemLCH(ArrayList patchData, AItemIlluminantObserver illuminant, byte byteFileFormat)
            : base(mgPatchType.MG_ES_LCH)
        {
            if ((byteFileFormat & (byte)eProfilingFormat.LCH) != 0)
            {
                // Two steps: spectral to Lab under the observer and the mapped standard
                // illuminant, then Lab to LCH.
                mgPatchData[] colorData = CMgColorTools.LabToLch(CMgSpectralTools.SpectroToLab((mgPatchData[])patchData.ToArray(typeof(mgPatchData)),
                                                             illuminant.GetObserver(),
                                                             CMgSpectralTools.MapStdIlluminant(illuminant.GetIlluminant(), illuminant.GetObserver())));
                m_patchConvertedData.AddRange(colorData);
                m_bAvailable = true;
            }
            else
            {
                m_bAvailable = false;
            }
        }

        #endregion
    }

    #endregion

    #region Class FormatItemDensity

    public class FormatItemDensity : AFormatItem
    {
        #region Member Function
        
        /// <summary>
        /// Density output is gated by the CMYK bit, not by a density-named bit.
        /// </summary>
        public FormatItemDensity(ArrayList patchData, AItemIlluminantObserver illuminant, byte byteFileFormat)
            : base(mgPatchType.MG_ES_DENSITY)
        {
            
            if ((byteFileFormat & (byte)eProfilingFormat.CMYK) != 0)
            {
                // Converts the spectral data to density under the same observer and mapped
                // illuminant that the other items use.
                mgPatchData[] colorDataDensity = CMgSpectralTools.SpectroToDensity((mgPatchData[])patchData.ToArray(typeof(mgPatchData)),
                                                                                    illuminant.GetObserver(),
                                                                                    CMgSpectralTools.MapStdIlluminant(illuminant.GetIlluminant(), illuminant.GetObserver()));

                m_patchConvertedData.AddRange(colorDataDensity);
                m_bAvailable = true;
            }
            else
            {
                m_bAvailable = false;
            }
        }

        #endregion
    }

    #endregion

    #region Class FormatItemXYZ

    public class FormatItemXYZ : AFormatItem
    {
        #region Member Function
        /// <summary>
        /// Gated by the XYZ bit. Its patch type is MG_ASIG_100_ABS, not an ES type.
        /// </summary>
        public FormatItemXYZ(ArrayList patchData, AItemIlluminantObserver illuminant, byte byteFileFormat)
            : base(mgPatchType.MG_ASIG_100_ABS)
        {
            if ((byteFileFormat & (byte)eProfilingFormat.XYZ) != 0)
            {
                mgPatchData[] colorDataXYZ = CMgSpectralTools.SpectroToXYZ((mgPatchData[])patchData.ToArray(typeof(mgPatchData)),
                                                                                illuminant.GetObserver(),
                                                                                CMgSpectralTools.MapStdIlluminant(illuminant.GetIlluminant(), illuminant.GetObserver()));

                m_patchConvertedData.AddRange(colorDataXYZ);
                m_bAvailable = true;
            }
            else
            {
                m_bAvailable = false;
            }
        }

        #endregion
    }

    #endregion

    #region Class FormatItemLab

    public class FormatItemLab : AFormatItem
    {
        #region Member Function
        /// <summary>
        /// Gated by the Lab bit. This does the same spectral-to-Lab step that the LCH item does
        /// internally.
        /// </summary>
        public FormatItemLab(ArrayList patchData, AItemIlluminantObserver illuminant, byte byteFileFormat)
            : base(mgPatchType.MG_ES_LAB)
        {
            if ((byteFileFormat & (byte)eProfilingFormat.Lab) != 0)
            {
                mgPatchData[] colorDataLab = CMgSpectralTools.SpectroToLab((mgPatchData[])patchData.ToArray(typeof(mgPatchData)),
                                                                                illuminant.GetObserver(),
                                                                                CMgSpectralTools.MapStdIlluminant(illuminant.GetIlluminant(), illuminant.GetObserver()));

                m_patchConvertedData.AddRange(colorDataLab);
                m_bAvailable = true;
            }
            else
            {
                m_bAvailable = false;
            }
        }

        #endregion
    }

    #endregion

    #region Class FormatItemSpectral

    public class FormatItemSpectral : AFormatItem
    {
        #region Member Function
        /// <summary>
        /// No conversion is done. The measured rows are copied as they are, and the illuminant
        /// argument is not used.
        /// </summary>
        public FormatItemSpectral(ArrayList patchData, AItemIlluminantObserver illuminant, byte byteFileFormat)
            : base(mgPatchType.MG_ES_31_V2)
        {
            if ((byteFileFormat & (byte)eProfilingFormat.Spectral) != 0)
            {
                mgPatchData[] colorSpectralData = (mgPatchData[])patchData.ToArray(typeof(mgPatchData));
                m_patchConvertedData.AddRange(colorSpectralData);
                m_bAvailable = true;
            }
            else
            {
                m_bAvailable = false;
            }
        }
        #endregion
    }
    #endregion
}
