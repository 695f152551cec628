/*
 * Turns a job file ink well into a ColorKey. It either names a colour in a library chosen by
 * BelreroSearchLibraryDeterminer, or asks ColorKeyFinder for the closest colour to the well's Lab
 * values. The determiner is fixed at construction, while the finder and colour difference settings
 * come from Initialize, which must run before Validate. Validate tries the custom name, then the
 * ink name, then a reworded custom name, and uses Lab only for wells that lack a custom name or a
 * library. A failed library lookup surfaces as the determiner's exception, never as false.
 */
using System;
using ATSIICore;
using ATSIICore.ColorLookUp;
using NUnit.Framework;
using AlraLio.ColorEnumerations;
using atsIII.Utilities;


namespace SolraRa {
    public class BelreroInkWellValidator {

        private readonly BelreroSearchLibraryDeterminer m_determiner;
        private ColorKeyFinder m_colorKeyFinder;
        private EDEType m_eDEType;
        /// <summary>
        /// Passed unchanged, together with m_eDEType, to GetBestMatchFor for the Lab match.
        /// </summary>
        private double m_dL;
        private double m_dC;
        private double m_dH;
        protected EIllumObs m_eIllumObs;
        protected EDensityStatus m_eDensityStatus;
        private ECalSpaceType m_calSpaceType;

        public BelreroInkWellValidator(BelreroSearchLibraryDeterminer determiner) {
            if (determiner == null) {
                throw new ArgumentNullException("determiner");
            }
            m_determiner = determiner;
        }

        /// <summary>
        /// used by mocking
        /// </summary>
        protected BelreroInkWellValidator() {
        }

       /// <summary>
       /// Get the name of the pantonelive library
       /// </summary>
       /// <returns>Name of the pantonelive library</returns>
       public virtual string GetPantoneLibrary() {
            // Asks the determiner for the OTHER library's name, so calling it on a validator made
            // with the protected constructor throws NullReferenceException.
            return m_determiner.GetLibraryName(EBelreroSearchLibrary.OTHER);
        }

       public virtual void Initialize(ColorKeyFinder colorKeyFinder, EDEType eDEType
            , double dL, double dC, double dH
            , EIllumObs illumObs, EDensityStatus eDensityStatus
            , ECalSpaceType calSpaceType) {
            // Initialize rejects only a null finder; the other settings are stored as given.
            if (colorKeyFinder == null) {
              throw new ArgumentNullException("colorKeyFinder" );
            }
            m_colorKeyFinder = colorKeyFinder;
            m_eDEType = eDEType;
            m_dL = dL;
            m_dC = dC;
            m_dH = dH;
            m_eIllumObs = illumObs;
            m_eDensityStatus = eDensityStatus;
            m_calSpaceType = calSpaceType;
        }

       /// <summary>
       /// Only the finder is tested, because Initialize refuses a null finder and sets every other
       /// field at the same time.
       /// </summary>
       private bool IsInitialized() {
            return m_colorKeyFinder != null;
        }

       /// <summary>
       /// Always returns true, so a failure can only show as an exception from GetLibraryName;
       /// Validate's catch blocks rely on that to try the next name. ColorName is written first, so
       /// a failed call still leaves the new name in ck.
       /// </summary>
       private bool LoadColorKey(EBelreroSearchLibrary searchLib, string strInkName, ref ColorKey ck) {
            ck.ColorName = strInkName;
            ck.GroupName = m_determiner.GetLibraryName(searchLib, strInkName);
            return true;
        }

       /// <summary>
       /// Attempt to validate an ink well.  If Validation was not possible and no exception was thrown,
       /// return false;  Other wise return true and fill out the colorKey parameter with the closest match
       /// for the ink well description.
       /// </summary>
       /// <param name="inkWell"></param>
       /// <param name="colorKey"></param>
       /// <returns>True if validation ocurred correctly.  False if no ColorKey could be found.
       ///          There is still an excpetion thrown if an Ink Library was specified for an inkwell
       ///          but no Ink name was specified for the inkwell.
       /// </returns>
        public virtual bool Validate(BelreroInkWell inkWell, ref ColorKey colorKey) {
            if (!IsInitialized()) {
                throw new ApplicationException("Validator has not been initialized");
            }
            if (inkWell == null) {
                throw new ArgumentNullException("inkWell");
            }

            // A custom name with a library goes first. The ink name is tried only when that lookup
            // throws, and Lab is never consulted in this branch.
            if (inkWell.HasCustomInkName() && inkWell.HasSearchLibrary()) {
                try {
                    return LoadColorKey(inkWell.GetSearchLibrary(), inkWell.GetCustomInkName(), ref colorKey);
                } catch {
                    if (inkWell.HasInkName() && inkWell.HasSearchLibrary()) {
                        try {
                            return LoadColorKey(inkWell.GetSearchLibrary(), inkWell.GetInkName(), ref colorKey);
                        } catch {
                            // Last retry for custom names that start with the prefix. It drops the
                            // prefix and the one character after it, then puts back the prefix
                            // followed by ®, so "prefix, space, code" becomes "prefix®code". A
                            // name that is exactly the prefix makes Substring throw
                            // ArgumentOutOfRangeException.
                            if (inkWell.GetCustomInkName().StartsWith("PANTONE"))
                            {
                                string pantoneNamePATS = "PANTONE®" + inkWell.GetCustomInkName().Substring("PANTONE".Length + 1);
                                return LoadColorKey(inkWell.GetSearchLibrary(), pantoneNamePATS, ref colorKey);
                            }
                            // Rethrows the ink name lookup's failure, not the custom name's.
                            throw;
                        }
                    }
                    // Reached when there is no ink name to fall back on; rethrows the custom name
                    // failure.
                    throw;
                }
            } else {
                // Without the custom name and library pair, an ink name with a library still wins
                // over Lab, so a well with both resolves by name.
                if (inkWell.HasInkName() && inkWell.HasSearchLibrary()) {
                    return LoadColorKey(inkWell.GetSearchLibrary(), inkWell.GetInkName(), ref colorKey);
                } else if (inkWell.HasLAB()) {
                    // The Lab match uses the illuminant and observer, density status and
                    // calibration space stored by Initialize, and its result replaces colorKey
                    // entirely instead of filling in its fields.
                    colorKey = m_colorKeyFinder.GetBestMatchFor(new ColorData(inkWell.GetLab(),
                                                                                        m_eIllumObs, m_eDensityStatus,
                                                                                        m_calSpaceType),
                                                                           m_eDEType, m_dL, m_dC, m_dH );
                    return true;
                } else {
                    // A half-specified pair is an error, not a false result. Only a well with no
                    // usable pair and no Lab returns false, such as one with just a custom name
                    // and no library.
                    if (inkWell.HasInkName() && !inkWell.HasSearchLibrary()) {
                        throw new ApplicationException(string.Format(ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("No search library found for ink [{0}]"),
                                                       inkWell.GetInkName() ) );
                    }
                    if (!inkWell.HasInkName() && inkWell.HasSearchLibrary()) {
                        throw new ApplicationException(string.Format(ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("No ink found for search library [{0}]"),
                                                       inkWell.GetSearchLibrary()) );
                    }
                    return false;
                }
            }
        }
    }
}
