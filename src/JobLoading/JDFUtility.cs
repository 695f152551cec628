/*
 * Applies settings read from JDF objects to a job and to a press model. Sheet length and sheet lay
 * go onto the job, and each ink zone value turns its key on or off in a key status tracker. The
 * printing parameters and the ink zone profile are merged with the current press to build a
 * replacement press. For the press values, a zero from the JDF side means "not given", and the
 * press's own value is used instead; tumbler location differs, because a zero there throws unless
 * the press can supply one.
 */
using AlraLio.Utility;
using AlraLio.JDF;
using ATSIICore.Jobs;
using ATSIICore;
using PressInterface;

namespace ATSII.JobLoading
{
    public class JDFUtility
    {
        public virtual void SetPressSheetInformation(JDFMediaEx jdfMedia, ESheetLay eSheetLay, Job job)
        {
            // A zero X dimension leaves the job's sheet length as it was.
            if (! Compare.IsEqual(0, jdfMedia.GetDimensionXMM()))
            {
                job.SetSheetLength(jdfMedia.GetDimensionXMM());
            }

            // Any sheet lay other than these three leaves the alignment unchanged. Each handled
            // case passes an offset of 0.
            switch (eSheetLay)
            {
                case ESheetLay.DOLeft:
                    job.SetPressSheetAlignment(ESheetAlignment.Left, 0);
                    break;
                case ESheetLay.DORight:
                    job.SetPressSheetAlignment(ESheetAlignment.Right,0);
                    break;
                case ESheetLay.DOCenter:
                    job.SetPressSheetAlignment(ESheetAlignment.Center,0);
                    break;
            }
        }

        /// <summary>
        /// Sets each key from the one-based zone of its number, 1 to the number of zones: with 10
        /// zones, keys 1 through 10.
        /// </summary>
        public virtual void SetKeysOnOff(JDFInkZoneProfile jdfInkZoneProfile, InkWellKeyStatusTracker keyStatusTracker)
        {
            for (int i = 1; i <= jdfInkZoneProfile.GetNumberOfZones(); i++)
            {
                try
                {
                    // A zone value of exactly 0 disables every ink on that key, and any other
                    // value enables them.
                    if (jdfInkZoneProfile.GetInkZoneOneBased(i) == 0)
                    {
                        keyStatusTracker.SetAllInksEnabled(i, EPatchManagedStatus.Disabled);
                    }
                    else
                    {
                        keyStatusTracker.SetAllInksEnabled(i, EPatchManagedStatus.Enabled);
                    }
                }
                catch
                {
                    // A failure reading one zone disables that key instead of stopping the loop,
                    // so the later keys are still set.
                    keyStatusTracker.SetAllInksEnabled(i, EPatchManagedStatus.Disabled);
                }
            }
        }

        /// <summary>
        /// Replaces defaultPress through the ref parameter with a new press from PressFactory.
        /// Every value is read from the old press before it is replaced, so each fallback still
        /// comes from it.
        /// </summary>
        public virtual void ModifyPress(JDFConventionalPrintingParams jdfcpp, JDFInkZoneProfile jdfInkZoneProfile, ref Press defaultPress)
        {
            string strDefaultPressName = defaultPress.GetPressName();
            double dZoneWidth = GetZoneWidth(jdfInkZoneProfile, defaultPress);
            double dAlleyZoneWidth = GetAlleyZoneWidth(jdfInkZoneProfile, defaultPress);
            int iZoneCount = GetNumberOfZones(jdfInkZoneProfile, defaultPress);
            bool bUseTopZoneAscending = defaultPress.UseTopZoneAscending();
            int iInkUnits = GetNumberOfInkUnits(jdfcpp, defaultPress);
            // Perfecting gives a Perfected press with a tumbler location. Any other work style
            // gives a Single press with bottom ascending false and a tumbler location of -1.
            if (jdfcpp.GetWorkStyle() == EWorkStyle.Perfecting)
            {
                int iTumblerLocation = GetTumblerLocation(jdfcpp, defaultPress);
                bool bUseBottomZoneAcsending = true;
                // Bottom zone order defaults to ascending and is read from the old press only for
                // the Perfected or SuperPerfected press types. The cast throws
                // InvalidCastException if the press object is not a PressSuperPerfected.
                if (defaultPress.GetPressType() == EPressType.Perfected || defaultPress.GetPressType() == EPressType.SuperPerfected)
                {
                    bUseBottomZoneAcsending = ((PressSuperPerfected)defaultPress).UseBottomZoneAscending();
                }
                defaultPress = PressFactory.Create(strDefaultPressName, "", EPressType.Perfected, iInkUnits, dZoneWidth,
                                                    dAlleyZoneWidth, iZoneCount, bUseTopZoneAscending, bUseBottomZoneAcsending, iTumblerLocation);
            }
            else
            {
                defaultPress = PressFactory.Create(strDefaultPressName, "", EPressType.Single, iInkUnits, dZoneWidth,
                                                    dAlleyZoneWidth, iZoneCount, bUseTopZoneAscending, false, -1);
            }
        }

        /// <summary>
        /// A zero zone width in the profile falls back to the press's zone width.
        /// </summary>
        private static double GetZoneWidth(JDFInkZoneProfile jdfInkZoneProfile, Press defaultPress)
        {
            if (Compare.IsEqual(0, jdfInkZoneProfile.GetZoneWidth()))
            {
                return defaultPress.ZoneWidth;
            }
            return jdfInkZoneProfile.GetZoneWidth();
        }

        /// <summary>
        /// The press's alley zone width is used only when the profile's zone width is zero;
        /// otherwise the profile's zone width is returned.
        /// </summary>
        private static double GetAlleyZoneWidth(JDFInkZoneProfile jdfInkZoneProfile, Press defaultPress)
        {
            if (Compare.IsEqual(0, jdfInkZoneProfile.GetZoneWidth()))
            {
                return defaultPress.AlleyZoneWidth;
            }
            return jdfInkZoneProfile.GetZoneWidth();
        }

        /// <summary>
        /// Zero total printing units falls back to the press's count; for example, JDF 0 with a
        /// 6-unit press gives 6.
        /// </summary>
        private static int GetNumberOfInkUnits(JDFConventionalPrintingParams jdfcpp, Press defaultPress)
        {
            if (jdfcpp.GetTotalPrintingUnits() == 0)
            {
                return defaultPress.GetInkUnits();
            }

            return jdfcpp.GetTotalPrintingUnits();
        }

        /// <summary>
        /// A perfecting module of 0 takes the tumbler location from the press, but only when its
        /// exact runtime type is PressPerfected, since a subclass does not match GetType. In any
        /// other case loading fails with ExceptionLoadingJDFFile.
        /// </summary>
        private static int GetTumblerLocation(JDFConventionalPrintingParams jdfcpp, Press defaultPress)
        {
            if (jdfcpp.GetPerfectingModule() == 0)
            {
                if (defaultPress.GetType() == typeof(PressPerfected))
                {
                    return ((PressPerfected)defaultPress).TumblerLocation;
                }
                else
                {
					throw new ExceptionLoadingJDFFile(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Tumbler Position Must be Specified for a Perfecting Press"));
                }
            }
            return jdfcpp.GetPerfectingModule();
        }

        private static int GetNumberOfZones(JDFInkZoneProfile jdfInkZoneProfile, Press defaultpress)
        {
            if (Compare.IsEqual(0, jdfInkZoneProfile.GetNumberOfZones()))
            {
                return defaultpress.ZoneCount;
            }
            return jdfInkZoneProfile.GetNumberOfZones();
        }
    }
}
