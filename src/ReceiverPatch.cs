/*
 * Decodes patch-measurement messages from pattern recognition into PatchMeasured objects, gives
 * each patch a press ink zone, and passes it on to the zone generator and the patch collector. The
 * constructor stores only fixed options, so SetReceiverParam must run before any event arrives,
 * because it supplies the color bars, press, sheet alignment, collector, flip determiner and
 * measurement conditions. UserListener calls ReceivePatch, which picks one of three byte layouts,
 * then CreateMeasuredPatch, which looks up the defined Patch, places it in a zone, builds its
 * color data and drops duplicates, and AddPatchToPatchCollectors routes the result. A zone found
 * once is stored on the shared Patch object and reused for later measurements of that patch. An
 * invalid-zone error is shown to the user once per scan, until ResetForScan clears the latch.
 */
using System;
using System.Collections.Generic;

using ATSIICore;
using ATSIICore.Errors;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.OutputGenerator;
using ATSIICore.Util;

using ColorBar;
using ColorBar.UI;

using PressInterface;

using PressToolMessaging;

using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.Utility.Logging;
using AlraLio.XdsIII;

namespace ATSII {
    public class ReceiverPatch
    {
        private ZoneGenerator m_zoneGenerator;
        private ColorBarDefinition[] m_colorBars;
        private IJobSheetLength m_jobSheetInfo;
        private IPressSheetAlignment m_sheetAlignment;
        private readonly PatchToZoneLocator m_patchToZoneLocator;
        private Press m_press;
        /// <summary>
        /// Chooses which zone direction applies (top for the front side, bottom for the back side);
        /// it starts true and is replaced by each SetReceiverParam call.
        /// </summary>
        private bool m_bIsSheetFront;
        private EIllumObs m_eIllumObs;
        private EDensityStatus m_eDensityStatus;
        private readonly IUserErrorAdder m_userError;
        /// <summary>
        /// Latch that keeps the invalid-zone user error to one per scan; ResetForScan clears it.
        /// </summary>
        private bool m_bGotInvalidPatchInZoneEx;
        private readonly bool m_bIsDensityOnly;
        /// <summary>
        /// Rebuilt on every SetReceiverParam call so that it matches the side and colorbar location
        /// currently set.
        /// </summary>
        private SheetFlipDeterminer m_sheetFlipDeterminer;
        private readonly bool m_bZonesFlipOnPerfectingDefaultSetting;
        private readonly bool m_isCapricorn;
        private readonly IInstrumentOpticsType m_instrumentOpticsType;
        private readonly PressToolOptionsFromIniFile _pressToolOptionsFromINIFile;
        private readonly MeasuredPatchColorDataCreator m_measuredPatchColorDataCreator;
        /// <summary>
        /// Holds the patches of the current scan; ReceivePatch uses it to drop duplicate patch
        /// numbers, and ResetForScan empties it.
        /// </summary>
        private PatchMeasuredCollector m_patchCollector;

        /// <summary>
        /// Sets only options that stay fixed for this receiver; every press-, job- and
        /// scan-dependent field stays null until SetReceiverParam runs.
        /// </summary>
        public ReceiverPatch(IUserErrorAdder userErrorAdder, bool bIsDensityOnly, bool flipZonesOnPerfectingDefaultSetting, bool isCapricorn, IInstrumentOpticsType instrumentOpticsType, PressToolOptionsFromIniFile pressToolOptionsFromINIFile)
        {
            m_userError = userErrorAdder;
            m_patchToZoneLocator = new PatchToZoneLocator(new ZoneLocator());
            m_bIsSheetFront = true;
            m_bGotInvalidPatchInZoneEx = false;
            m_bIsDensityOnly = bIsDensityOnly;
            m_bZonesFlipOnPerfectingDefaultSetting = flipZonesOnPerfectingDefaultSetting;
            m_isCapricorn = isCapricorn;
            m_instrumentOpticsType = instrumentOpticsType;
            _pressToolOptionsFromINIFile = pressToolOptionsFromINIFile;
            m_measuredPatchColorDataCreator = new MeasuredPatchColorDataCreator();
        }
        
        /// <summary>
        /// Must run before SetSheetLength, SetZonesAscending, ResetForScan or UserListener, because
        /// those use the fields set here; press must not be null, since GetPressType is called on
        /// it below.
        /// </summary>
        public void SetReceiverParam(bool bIsSheetFront, ColorBarDefinition[] colorBarDefinitions,
                IJobSheetLength jobSheetInfo, IPressSheetAlignment sheetAlignment, EColorbarLocation colorbarLocation, 
                Press press, ZoneGenerator zoneGenerator, PatchMeasuredCollector patchCollector,
                EIllumObs illumObs, EDensityStatus densityStatus,
                DeviceMeasurementCondition colorMeasurementCondition, DeviceMeasurementCondition densMeasurementCondition,
                IJobColorStripZoneInfo jobColorStripZoneInfo)
        {
            m_colorBars = colorBarDefinitions;
            m_jobSheetInfo = jobSheetInfo;
            m_sheetAlignment = sheetAlignment;
            m_press = press;
            m_zoneGenerator = zoneGenerator;
            m_bIsSheetFront = bIsSheetFront;
            m_patchCollector = patchCollector;
            // Built after m_bIsSheetFront is assigned above, so the determiner sees the side being
            // set now rather than the previous one.
            m_sheetFlipDeterminer = new SheetFlipDeterminer(colorbarLocation, m_press.GetPressType(), m_bIsSheetFront, m_bZonesFlipOnPerfectingDefaultSetting, _pressToolOptionsFromINIFile);

            m_eIllumObs = illumObs;
            m_eDensityStatus = densityStatus;
            _colorMeasurementCondition = colorMeasurementCondition;
            _densMeasurementCondition = densMeasurementCondition;
            _jobColorStripZoneInfo = jobColorStripZoneInfo;
        }

        public void SetSheetLength(double sheetLength)
        {
            // Writes to the same job sheet object that the zone lookups read, so patches received
            // afterwards use the new length.
            m_jobSheetInfo.SetSheetLength(sheetLength);
        }

        public void SetZonesAscending(bool b)
        {
            // Changes only the top (front side) direction; back-side lookups read the bottom
            // direction from PressSuperPerfected.
            m_press.SetTopZoneAscending(b);
        }

        /// <summary>
        /// Call between scans: the next invalid-zone error is reported to the user again, and patch
        /// numbers from the previous scan no longer count as duplicates.
        /// </summary>
        public void ResetForScan()
        {
            m_bGotInvalidPatchInZoneEx = false;
            m_patchCollector.Clear();
        }


        /// <summary>
        /// Only patch-data-available events are handled; every other Id is ignored. The outer catch
        /// stops exceptions thrown by the logging or by the inner error handlers from leaving the
        /// listener.
        /// </summary>
        public void UserListener(UserEvent userEvent)
        {
            try
            {
                if (userEvent.Id == (uint)PressToolAppMessages.W_PTAPP_PATCH_DATA_AVAIL)
                {
                    ATSIIScanLogger.LogEvent("Received Patch from Pattern Recognition");
                    try
                    {
                        // An event with this Id that is not EventByteData throws an
                        // InvalidCastException here, which the general catch below turns into a
                        // user error.
                        ReceivePatch(((EventByteData)userEvent).Data);
                    }
                    catch (InvalidPatchInZoneException e)
                    {
                        HandleInvalidPatchInZone(e);
                    }
                    catch (Exception e)
                    {
                        ATSIIScanLogger.LogException("An Exception was thrown while processing the userEvent for ReceiverPatch", e);
                        m_userError.AddUserError(new UserError(e.Message, e.StackTrace));
                    }
                }

            }
            catch (Exception e)
            {
                ATSIIScanLogger.LogException("An Exception was thrown while processing the userEvent for ReceiverPatch", e);
            }
        }
        
        /// <summary>
        /// Returns whether the locator found a zone, with the zone in iZoneNumber. The zone
        /// direction comes from GetPressZonesAscending, so on the back side this throws unless the
        /// press is a PressSuperPerfected.
        /// </summary>
        public bool PlacePatchInZone(double dCenterOfPatchfromSheetEdge, double dWidthMM, out int iZoneNumber)
        {
            return m_patchToZoneLocator.FindPatchZone
            (
                    m_press.ZoneWidth,
                    m_press.AlleyZoneWidth,
                    m_press.PressSize,
                    dCenterOfPatchfromSheetEdge,
                    m_sheetAlignment.GetPressSheetAlignment(),
                    m_sheetAlignment.GetAlignmentOffsetMM(),
                    m_press.ZoneCount,
                    GetPressZonesAscending(),
                    dWidthMM,
                    m_jobSheetInfo.GetSheetLength(),
                    out iZoneNumber
            );
        }

        /// <summary>
        /// Variant for positions measured from the start of the press rather than from the sheet
        /// edge; it returns the zone number itself, and the caller treats zero or less as no zone.
        /// </summary>
        private int PlacePatchInZoneRelativePatchPressPosition(double patchCenterMMRelativePressStart)
        {
            return m_patchToZoneLocator.FindPatchZoneRelativePressEdge(
                    m_press.ZoneWidth, 
                    m_press.AlleyZoneWidth, 
                    m_press.PressSize, 
                    m_press.ZoneCount, 
                    GetPressZonesAscending(),
                    patchCenterMMRelativePressStart
            );
        }

        private bool GetPressZonesAscending()
        {
            //	Perfecting PressTool jobs require a different ascending/descending zone setting. This
            //  used to be set prior to scanning. Since a Perfecting job can be loaded with a 
            //  non-perfecting Press object, had to find the right place to implement this change.
            if (!m_bIsSheetFront)
            {
                PressSuperPerfected press = m_press as PressSuperPerfected;
				
                if (press == null) 
                {
                    // The ApplicationException reaches the general catch in UserListener, so each
                    // back-side patch on a plain Press becomes a user error.
                    throw new ApplicationException("attempting to get back sheet side information from a job with a non perfecting press.");
                }
				
                return press.UseBottomZoneAscending();
            }
            return m_press.UseTopZoneAscending();
        }

        /// <summary>
        /// Logs every invalid-zone exception, but adds the user-facing message, which includes the
        /// press size, only for the first one since the last ResetForScan.
        /// </summary>
        private void HandleInvalidPatchInZone(Exception e)
        {
            ATSIIScanLogger.LogException("An Exception was thrown while processing the userEvent for ReceiverPatch", e);
            if (!m_bGotInvalidPatchInZoneEx)
            {
                string s = string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Scan data is missing.  This could be happening because the currently defined Press which has a length of {0} millimeters is smaller than the sheet that is being measured."), m_press.PressSize);
                m_userError.AddUserError(new UserError(s, e.Message));
            }
            m_bGotInvalidPatchInZoneEx = true;

        }

        /// <summary>
        /// A null or empty inkwell list logs the single "not printed by any inkwells" line.
        /// </summary>
        private static void LogReceivedPatchData(uint patchIndex, EPatchType patchType, double xpos, double ypos, uint isValid, uint isEnabled, ICollection<int> inkwellIndexes)
        {
            ATSIIScanLogger.LogEvent("Received Patch Index:  " + patchIndex);
            ATSIIScanLogger.LogEvent("      PatchType:  " + patchType);
            ATSIIScanLogger.LogEvent("      X Center:  " + xpos);
            ATSIIScanLogger.LogEvent("      Y Pos Start:  " + ypos);
            ATSIIScanLogger.LogEvent("      Valid:  " + isValid);
            ATSIIScanLogger.LogEvent("      Enabled:  " + isEnabled);

            if (inkwellIndexes != null && inkwellIndexes.Count > 0)
            {
                foreach (int index in inkwellIndexes)
                {
                    ATSIIScanLogger.LogEvent("Patch has printed by InkWell Unit:  " + index);
                }
            }
            else
            {
                ATSIIScanLogger.LogEvent("Patch does not get printed by any inkwells");
            }
        }
    
        /// <summary>
        /// Returns -1 without placing anything when the patch number matched no defined patch;
        /// otherwise it returns the left edge measured from the sheet edge. A ZoneNumber of -1
        /// marks a patch that has not been placed yet, so the locator runs only once per patch and
        /// later measurements reuse the stored zone.
        /// </summary>
        private double PlacePatchInZoneAndCalculatePatchLeftXPos(Patch patch, double xPosCenter, double measuredWidth)
        {
            if (patch == null)
            {
                ATSIIScanLogger.LogWarning("Ignoring Patch because it does not match any patch numbers within colorbar definition");
                return -1;
            }
            
            // Computed before the zone check so that both the new-patch and repeat-patch paths
            // return it; the flip determiner accounts for the sheet side and colorbar location.
            double xPosLeft = m_patchToZoneLocator.GetLeftOfPatchfromSheetEdge(
                xPosCenter, measuredWidth, m_jobSheetInfo.GetSheetLength(), m_sheetFlipDeterminer);
            
            // Only do the next parts if this is a new patch and not a repeat patch
            if (patch.ZoneNumber == -1)
            {
                int zoneNumber;
                // The zone lookup takes the patch center, not the left edge, together with the
                // measured width.
                if (PlacePatchInZone(m_patchToZoneLocator.GetCenterOfPatchfromSheetEdge(xPosCenter, m_jobSheetInfo.GetSheetLength(), m_sheetFlipDeterminer), measuredWidth, out zoneNumber))
                {
                    ATSIIScanLogger.LogEvent("Patch was determined to be in Zone Number:  " + zoneNumber);
                    patch.ZoneNumber = zoneNumber;
                }
                else
                {
                    InvalidPatchInZoneException e = new InvalidPatchInZoneException(xPosCenter);
                    ATSIIScanLogger.LogException(e);
                    // Thrown after logging so that UserListener routes it to
                    // HandleInvalidPatchInZone.
                    throw e;
                }
            }
            else
            {
                ATSIIScanLogger.LogEvent("Patch already was known to be in Zone Number:  " + patch.ZoneNumber);
            }
            return xPosLeft;
        }

        /// <summary>
        /// Capricorn layout. ColorBarIndex indexes m_colorBars directly, so an index beyond the
        /// array throws, and UserListener reports that as a user error.
        /// </summary>
        private PatchMeasured CreateMeasuredPatch(TCapricornPatchMeasured tPatch)
        {
            // The received data is logged before the null-patch check, so unmatched patch numbers
            // still appear in the log.
            LogReceivedPatchData(tPatch.PatchIndex, (EPatchType)tPatch.PatchType, tPatch.PositionCenterX, tPatch.PositionY, tPatch.Valid, tPatch.Enabled, m_colorBars[tPatch.ColorBarIndex].GetInkWellIndexes((int)tPatch.PatchIndex));
            Patch currentPatch = m_colorBars[tPatch.ColorBarIndex].GetPatch((int)tPatch.PatchIndex);
            
            double  dXPosLeft = PlacePatchInZoneAndCalculatePatchLeftXPos(currentPatch, tPatch.PositionCenterX, tPatch.MeasuredWidth);
            // A dud patch is still placed, built and returned; the flag only travels with it in
            // PatchMeasured.
            bool dudPatch = IsTPatchDud(tPatch.Valid);
            // Capricorn color data depends on the instrument optics type, while the V2 path below
            // uses the two device measurement conditions instead.
            ColorData colorData = 
                m_measuredPatchColorDataCreator.CreateColorData(tPatch, m_eIllumObs, m_eDensityStatus, m_bIsDensityOnly, m_instrumentOpticsType.InstrumentOpticsType);
            
            return new PatchMeasured(currentPatch, colorData, dXPosLeft, tPatch.MeasuredWidth, dudPatch);
        }

        private PatchMeasured CreateMeasuredPatch(TPatchMeasuredV2 tPatch)
        {
            int patchNumber = (int)tPatch.uiPatchNum;
            LogReceivedPatchData(tPatch.uiPatchNum, (EPatchType)tPatch.ePatchType, tPatch.dXPosCenter, tPatch.dYPosStart, tPatch.uiValid, tPatch.uiEnabled, m_colorBars[tPatch.uiCBNum].GetInkWellIndexes(patchNumber));
            int colorbarTierIndex = (int) tPatch.uiCBNum;
          
            Patch currentPatch = m_colorBars[colorbarTierIndex].GetPatch(patchNumber);

            double xpos;

            // Colorbars split into more than one segment take their positions from the job's strip
            // layout; single-segment bars use the measured center.
            if (IsMultiStripMeasurement(tPatch))
            {
                 xpos = PlaceMultiStripPatchInZoneAndCalculateLeftXPos(colorbarTierIndex, patchNumber, currentPatch);
            }
            else
            {
                PlacePatchInZoneAndCalculatePatchLeftXPos(currentPatch, tPatch.dXPosCenter, tPatch.dMeasuredWidth);
                xpos = PlacePatchInZoneAndCalculatePatchLeftXPos(currentPatch, tPatch.dXPosCenter, tPatch.dMeasuredWidth);
            }

            ColorData colorData =
                m_measuredPatchColorDataCreator.CreateColorData(tPatch, m_eIllumObs, m_eDensityStatus, m_bIsDensityOnly, _colorMeasurementCondition, _densMeasurementCondition);

            return new PatchMeasured(currentPatch, colorData, xpos, tPatch.dMeasuredWidth, IsTPatchDud(tPatch.uiValid));
        }

        /// <summary>
        /// Derives the patch position from the job's strip start positions and the patch's defined
        /// offset from the last break, not from the measured position. For example, a strip
        /// starting at 100 mm with the patch 30 mm past the last break gives a center of 130 mm, or
        /// 70 mm when the strip is rotated. It returns the center, and the zone lookup below uses
        /// xPosLeft measured from the start of the press.
        /// </summary>
        private double PlaceMultiStripPatchInZoneAndCalculateLeftXPos(int colorbarTierIndex,int patchIndex, Patch patch)
        {
            if (patch == null)
            {
                ATSIIScanLogger.LogWarning("Ignoring Patch because it does not match any patch numbers within colorbar definition");
                return -1;
            }

            ColorBarSegment colorBarSegment = m_colorBars[colorbarTierIndex].ColorBarSegment;
            int colorStripIndex = colorBarSegment.GetColorStripIndexForPatchIndex(patchIndex);

            float sheetEdgePosition = _jobColorStripZoneInfo.FrontStartingZones[colorStripIndex];
            double xPosCenter;
            double xPosLeft;
            // A rotated strip runs backward from its start position, so the offset is subtracted
            // instead of added.
            if (IsRotatedStrip(colorStripIndex))
            {
                xPosCenter = sheetEdgePosition - colorBarSegment.GetPatchPositionFromLastBreakMM(patchIndex);
                xPosLeft = xPosCenter - patch.WidthMM / 2.0;
            }
            else
            {
                xPosCenter = sheetEdgePosition + colorBarSegment.GetPatchPositionFromLastBreakMM(patchIndex);
                xPosLeft = xPosCenter + patch.WidthMM / 2.0;
            }


            // Only do the next parts if this is a new patch and not a repeat patch
            if (patch.ZoneNumber == -1)
            {
                int zoneNumber = PlacePatchInZoneRelativePatchPressPosition(xPosLeft);
                // A zone of zero or less counts as not found; the exception carries xPosLeft.
                if (zoneNumber > 0)
                {
                    ATSIIScanLogger.LogEvent(string.Format("Patch [{0}] was determined to be in Zone Number:  {1}", patchIndex, zoneNumber));
                    patch.ZoneNumber = zoneNumber;
                }
                else
                {
                    InvalidPatchInZoneException e = new InvalidPatchInZoneException(xPosLeft);
                    ATSIIScanLogger.LogException(e);
                    throw e;
                }
            }
            else
            {
                ATSIIScanLogger.LogEvent(string.Format("Patch [{0}] was already known to be in Zone Number: {1}", patchIndex, patch.ZoneNumber));
             }

            return xPosCenter;
        }

        private bool IsRotatedStrip(int colorStripIndex)
        {
            return _jobColorStripZoneInfo.RotatedStrips[colorStripIndex];
        }

        /// <summary>
        /// True when the patch's colorbar has more than one segment.
        /// </summary>
        private bool IsMultiStripMeasurement(TPatchMeasuredV2 tPatch)
        {
            ColorBarSegment colorBarSegment = m_colorBars[tPatch.uiCBNum].ColorBarSegment;
            return colorBarSegment.GetColorBarSegments().Count > 1;
        }

        /// <summary>
        /// The Capricorn flag from the constructor selects that layout. Otherwise the byte count
        /// decides: an exact TPatchMeasuredV2 size is read directly, and any other length is read
        /// as the older TPatchMeasured and copied into a V2 struct.
        /// </summary>
        private void ReceivePatch(byte[] bytes)
        {
            PatchMeasured patchMeasured;
            int colorbarIndex;
            bool isPatchEnabled;
            if (m_isCapricorn)
            {
                TCapricornPatchMeasured tPatch = (TCapricornPatchMeasured)AlraLio.Utility.Marshal.RawDeserializeEx(bytes, typeof(TCapricornPatchMeasured));
                patchMeasured = CreateMeasuredPatch(tPatch);
                colorbarIndex = (int)tPatch.ColorBarIndex;
                isPatchEnabled = tPatch.Enabled != 0;
            }
            else
            {
                TPatchMeasuredV2 tPatch = new TPatchMeasuredV2();
                int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TPatchMeasuredV2));
                if (bytes.Length == size)
                {
                    tPatch = (TPatchMeasuredV2)AlraLio.Utility.Marshal.RawDeserializeEx(bytes, typeof(TPatchMeasuredV2));
                }
                else
                {
                    TPatchMeasured patch = (TPatchMeasured)AlraLio.Utility.Marshal.RawDeserializeEx(bytes, typeof(TPatchMeasured));
                    tPatch.uiCBNum = patch.uiCBNum;
                    tPatch.uiPatchNum = patch.uiPatchNum;
                    tPatch.ePatchType = patch.ePatchType;
                    tPatch.dMeasuredWidth = patch.dMeasuredWidth;
                    tPatch.dXPosCenter = patch.dXPosCenter;
                    tPatch.dYPosStart = patch.dYPosStart;
                    tPatch.uiEnabled = patch.uiEnabled;
                    tPatch.uiValid = patch.uiValid;
                    tPatch.dM0Refls = patch.dRefls;
                    // Both fields refer to one shared array of 31 zeros, because the older layout
                    // carries no M1 or M3 reflectances.
                    tPatch.dM1Refls = tPatch.dM3Refls = new double[31];
                    tPatch.tM0Density = patch.tDensity;
                    tPatch.tM0Lab = patch.tLab;
                    tPatch.tMeasuredCalSpaceType = patch.tMeasuredCalSpaceType;
                }
                patchMeasured = CreateMeasuredPatch(tPatch);
                colorbarIndex = (int)tPatch.uiCBNum;
                isPatchEnabled = tPatch.uiEnabled != 0;
            }
            
            // The check runs after CreateMeasuredPatch, so a duplicate is still logged and placed
            // before it is dropped; the first copy received is the one kept.
            if (m_patchCollector.HasPatch(patchMeasured.PatchNumber))
            {
                ATSIIScanLogger.LogWarning(string.Format("Received a duplicate patch number [{0}] from pattern recognition.  Ignoring duplicate patch.", patchMeasured.PatchNumber));
                return;
            }

            AddPatchToPatchCollectors(patchMeasured, isPatchEnabled, colorbarIndex);
        }

        /// <summary>
        /// Disabled patches go only to the collector, with their managed status; enabled patches go
        /// to the zone generator as colorbar patches only when no other part manages them, and then
        /// to the collector.
        /// </summary>
        private void AddPatchToPatchCollectors(PatchMeasured patchMeasured, bool isPatchEnabled, int colorbarIndex)
        {
            
            if (!isPatchEnabled)
            {
                ATSIIScanLogger.LogWarning("Ignoring Patch because it is not enabled");
                //	Check to see if this is a patch that needs to be managed elsewhere.
                EPatchManagedStatus patchManaged = m_zoneGenerator.IsPatchEnabled(patchMeasured.Type, patchMeasured.GetInkwellsForPatch(), patchMeasured.ZoneNumber);
                // A status value of zero only produces this warning; the patch is still stored
                // below as a disabled patch.
                if (patchManaged == 0)
                {
                    ATSIIScanLogger.LogWarning("Patch from driver was not enabled, but Job thinks it should be.  Still going to ignore");
                }

                m_patchCollector.AddPatch(patchMeasured, colorbarIndex, patchManaged);
                return;
            }

            //	If this patch has been labeled as a ColorCal patch (or one that must be measured, like GB 50% dot, it will now
            //  be added to the appropriate list.
            EPatchManagedStatus patchManager = m_zoneGenerator.IsPatchEnabled(patchMeasured.Type, patchMeasured.GetInkwellsForPatch(), patchMeasured.ZoneNumber);
            if (patchManager == EPatchManagedStatus.PatchNotManaged)
            {
                m_zoneGenerator.AddColorBarPatch(patchMeasured, colorbarIndex);
            }

            m_patchCollector.AddPatch(patchMeasured, colorbarIndex, patchManager);
            // The empty log line separates the entries of consecutive patches.
            ATSIIScanLogger.LogEvent("");
        }

        /// <summary>
        /// Only CONDITION_FAILED marks a dud; every other value counts as a usable measurement.
        /// </summary>
        protected static bool IsTPatchDud(uint uiValid)
        {
            if (uiValid == (uint)ECondition.CONDITION_FAILED)
            {
                ATSIIScanLogger.LogWarning("Patch is a DUD");
                return true;
            }

            return false;
        }
        private DeviceMeasurementCondition _colorMeasurementCondition;
        private DeviceMeasurementCondition _densMeasurementCondition;
        /// <summary>
        /// Read only on the multi-strip path, for strip start positions and rotation flags.
        /// </summary>
        private IJobColorStripZoneInfo _jobColorStripZoneInfo;
    }
}
