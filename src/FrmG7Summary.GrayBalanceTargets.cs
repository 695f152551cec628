/*
 * Builds the gray-balance and solid-color summary for one sheet of the current job, leaving every
 * result in static fields of the form. It resets all measured and target Lab values, then sorts
 * the sheet's measured patches by type and averages them per ink well, per two-ink overprint and
 * per tint or gray percent. The four solid inks are chosen from the measured solid averages by
 * lightness and a/b, and the ink wells found that way steer all later grouping of tints and
 * overprints. Targets and tolerances then come from the job's target/tolerance tables, or, with
 * the INI file's dynamic-G7 setting on, from g7Calculations fed with measured paper, 300% and
 * black values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.UI.TigerStudio;
using ATSIICore;
using ATSIICore.Sheets;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ColorBar;

namespace ATSII
{
    public partial class FrmG7Summary : FrmTemplate
    {
        /// <summary>
        /// Reads curJob and sheetNum, so both must already point at the sheet to summarize. Each
        /// call overwrites the previous results in the shared static fields. The method throws
        /// ApplicationException when dynamic G7 is on and no 300% patch was measured. It also stops
        /// with an exception when no solids are measured or no job target colors exist, and when a
        /// target/tolerance lookup for any of the four solid inks fails. Most other lookups fail
        /// quietly and leave their fields at the reset value.
        /// </summary>
        public static void InitGrayBalanceTargets()
        {
            // Starts false and becomes true only once at least one measured 300% patch is found,
            // so an early exit never leaves it set from an earlier sheet.
            has300Patch = false;

            // Every measured value below is built by adding with +=, so each one must start from a
            // freshly constructed coordinate rather than keep a value from an earlier call.
            cmy25Target = new CIELABCOORD();
            cmy50Target = new CIELABCOORD();
            cmy75Target = new CIELABCOORD();
            K25Target = new CIELABCOORD();
            K50Target = new CIELABCOORD();
            K75Target = new CIELABCOORD();
            cmy25Measured = new CIELABCOORD();
            cmy50Measured = new CIELABCOORD();
            cmy75Measured = new CIELABCOORD();

            cyanTarget = new CIELABCOORD();
            magentaTarget = new CIELABCOORD();
            yellowTarget = new CIELABCOORD();
            blackTarget = new CIELABCOORD();

            cyanMeasured = new CIELABCOORD();
            magentaMeasured = new CIELABCOORD();
            yellowMeasured = new CIELABCOORD();
            blackMeasured = new CIELABCOORD();

            redTarget = new CIELABCOORD();
            redMeasured = new CIELABCOORD();

            greenTarget = new CIELABCOORD();
            greenMeasured = new CIELABCOORD();

            blueTarget = new CIELABCOORD();
            blueMeasured = new CIELABCOORD();

            CMY300Measured = new CIELABCOORD();
            CMY300Target = new CIELABCOORD();
            // The densities are summed the same way as the Lab values, so they also need a zero
            // start.
            cmy300Density = 0;

            paperDensity = 0;
            paperMeasured = new CIELABCOORD();
            paperTarget = new CIELABCOORD();

            // With the SCCA setting on, the paper target is copied from sccaPaperTarget, which is
            // set outside this method. Otherwise it is read from the job's L1, A_1 and B1 entries
            // for the paper color of whichever side IsSheetFront reports.
            if (ATSIICore.ATSIIAppsHelper.GetATS2IniFile().GetSCCA())
            {
                paperTarget = sccaPaperTarget;
            }
            else
            {
                // The paper color name depends on the side, so front and back can have different
                // paper targets.
                TarTol paperL1 = curJob.GetTarTolsWrapper().GetTarTol(curJob.GetPaper(curJob.IsSheetFront()).ColorName, EAttributeType.L1);
                TarTol paperA_1 = curJob.GetTarTolsWrapper().GetTarTol(curJob.GetPaper(curJob.IsSheetFront()).ColorName, EAttributeType.A_1);
                TarTol paperB1 = curJob.GetTarTolsWrapper().GetTarTol(curJob.GetPaper(curJob.IsSheetFront()).ColorName, EAttributeType.B1);
                paperTarget.L = paperL1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                paperTarget.a = paperA_1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                paperTarget.b = paperB1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
            }
            // The paper tolerance comes from the paper's DENSITY0 control tolerance in both
            // branches, so it applies under the SCCA setting as well.
            paperTolerance = curJob.GetTarTolsWrapper().GetTarTol(curJob.GetPaper(curJob.IsSheetFront()).ColorName, EAttributeType.DENSITY0).GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);

            // Each patch group is keyed as follows. Solids are grouped by ink well. Two-ink
            // overprints are grouped by the pair (first well, second well); KeyValuePair compares
            // both parts in order, so (1,2) and (2,1) are separate keys. Gray patches are grouped
            // by tint percent. The four tint dictionaries are also keyed by percent and are filled
            // only after the ink wells of the four solids are known.
            Dictionary<int, List<PatchMeasured>> cyanColorbars = new Dictionary<int, List<PatchMeasured>>();
            Dictionary<int, List<PatchMeasured>> majorColorbars = new Dictionary<int, List<PatchMeasured>>();
            Dictionary<KeyValuePair<int, int>, List<PatchMeasured>> tertiaryColorbars = new Dictionary<KeyValuePair<int, int>, List<PatchMeasured>>();
            Dictionary<int, List<PatchMeasured>> blackColorbars = new Dictionary<int, List<PatchMeasured>>();
            List<PatchMeasured> paperColorbars = new List<PatchMeasured>();
            List<PatchMeasured> cmy300Colorbars = new List<PatchMeasured>();
            Dictionary<int, List<PatchMeasured>> cyanTintPercents = new Dictionary<int, List<PatchMeasured>>();
            Dictionary<int, List<PatchMeasured>> magentaTintPercents = new Dictionary<int, List<PatchMeasured>>();
            Dictionary<int, List<PatchMeasured>> yellowTintPercents = new Dictionary<int, List<PatchMeasured>>();
            Dictionary<int, List<PatchMeasured>> blackTintPercents = new Dictionary<int, List<PatchMeasured>>();


            // sheetNum counts from one. For sheetNum 1 the sheet at index 0 is read.
            Sheet curSheet = curJob.GetSheetsModelVisitor().GetSheet(sheetNum - 1);
            // Each segment returned here can be indexed like a list of measured patches. The two
            // passes below walk every patch of every segment.
            MeasuredColorBarSegment[] theSheetColorBarSegments = curSheet.GetAllZones();

            // The first pass needs no knowledge of which well holds which ink. It only sorts
            // patches by their signature type.
            for (int i = 0; i < theSheetColorBarSegments.Length; i++)
            {
                for (int j = 0; j < theSheetColorBarSegments[i].Count; j++)
                {
                    // A patch that throws while being read is skipped, and the scan goes on with
                    // the next patch.
                    try
                    {
                        PatchMeasured curCBEntry = theSheetColorBarSegments[i][j];
                        // Each test compares PatchType with a different value, so a patch joins at
                        // most one group. Each test also requires IsReflsAvailable, so patches
                        // without reflectance data are never averaged.
                        if (curCBEntry.GetTPatchSignature().PatchType == EPatchType.Paper && curCBEntry.IsReflsAvailable())
                        {
                            paperColorbars.Add(curCBEntry);
                        }
                        if (curCBEntry.GetTPatchSignature().PatchType == EPatchType.UberColor && curCBEntry.IsReflsAvailable())
                        {
                            cmy300Colorbars.Add(curCBEntry);
                        }
                        if (curCBEntry.GetTPatchSignature().PatchType == EPatchType.Primary && curCBEntry.IsReflsAvailable())
                        {
                            // A list is created only right before its first patch is added.
                            // Because of that, every list in these dictionaries holds at least one
                            // patch, which makes the divisions by list count below safe from zero.
                            if (!majorColorbars.ContainsKey(curCBEntry.GetTPatchSignature().IInkWell1)) { majorColorbars.Add(curCBEntry.GetTPatchSignature().IInkWell1, new List<PatchMeasured>()); }
                            majorColorbars[curCBEntry.GetTPatchSignature().IInkWell1].Add(curCBEntry);
                        }
                        // Only two-ink overprints are kept: both first wells must be set (zero or
                        // more) and the third must be -1. For example, wells (2, 3, -1) are kept,
                        // while (2, 3, 1) and (2, -1, -1) are dropped.
                        if (curCBEntry.GetTPatchSignature().PatchType == EPatchType.Secondary && curCBEntry.IsReflsAvailable() && curCBEntry.GetTPatchSignature().IInkWell1 >= 0 && curCBEntry.GetTPatchSignature().IInkWell2 >= 0 && curCBEntry.GetTPatchSignature().IInkWell3 == -1)
                        {
                            // The key is rebuilt from the same two wells for the check, the add
                            // and the lookup. Because KeyValuePair compares by value, all three
                            // refer to one entry.
                            if (!tertiaryColorbars.ContainsKey(new KeyValuePair<int, int>(curCBEntry.GetTPatchSignature().IInkWell1, curCBEntry.GetTPatchSignature().IInkWell2))) { tertiaryColorbars.Add(new KeyValuePair<int, int>(curCBEntry.GetTPatchSignature().IInkWell1, curCBEntry.GetTPatchSignature().IInkWell2), new List<PatchMeasured>()); }
                            tertiaryColorbars[new KeyValuePair<int, int>(curCBEntry.GetTPatchSignature().IInkWell1, curCBEntry.GetTPatchSignature().IInkWell2)].Add(curCBEntry);
                        }
                        // Gray patches are grouped only by ITintPercent1. All gray patches with
                        // the same percent, from any zone, are averaged together later.
                        if (curCBEntry.GetTPatchSignature().PatchType == EPatchType.Gray && curCBEntry.IsReflsAvailable())
                        {
                            if (!blackColorbars.ContainsKey(curCBEntry.GetTPatchSignature().ITintPercent1)) { blackColorbars.Add(curCBEntry.GetTPatchSignature().ITintPercent1, new List<PatchMeasured>()); }
                            blackColorbars[curCBEntry.GetTPatchSignature().ITintPercent1].Add(curCBEntry);
                        }
                    }
                    catch (Exception) { };
                }
            }

            // The paper average is a plain mean over all paper patches, for L, a, b and the
            // density's v component. For example, two paper patches with L 95 and 93 give a
            // paperMeasured.L of 94.
            for (int i = 0; i < paperColorbars.Count; i++)
            {
                paperMeasured.L += paperColorbars[i].MeasuredColorData.GetLab().L;
                paperMeasured.a += paperColorbars[i].MeasuredColorData.GetLab().a;
                paperMeasured.b += paperColorbars[i].MeasuredColorData.GetLab().b;
                paperDensity += paperColorbars[i].MeasuredColorData.GetDensity().v;
            }
            paperMeasured.L /= (paperColorbars.Count);
            paperMeasured.a /= (paperColorbars.Count);
            paperMeasured.b /= (paperColorbars.Count);
            paperDensity /= paperColorbars.Count;

            // Dynamic G7 builds its gray targets from the measured 300% value, so without such a
            // patch the method stops here. The fields have already been reset by this point, but
            // no targets have been set yet.
            if (ATSIICore.ATSIIAppsHelper.GetATS2IniFile().GetDynamicG7())
            {
                if (!cmy300Colorbars.Any())
                {
                    throw new ApplicationException("300% patch measurements not found");
                }
            }

            // The 300% patches are averaged exactly like the paper patches. has300Patch then
            // allows CMY300Target to be computed near the end.
            if (cmy300Colorbars.Count > 0)
            {
                has300Patch = true;
                for (int i = 0; i < cmy300Colorbars.Count; i++)
                {
                    CMY300Measured.L += cmy300Colorbars[i].MeasuredColorData.GetLab().L;
                    CMY300Measured.a += cmy300Colorbars[i].MeasuredColorData.GetLab().a;
                    CMY300Measured.b += cmy300Colorbars[i].MeasuredColorData.GetLab().b;
                    cmy300Density += cmy300Colorbars[i].MeasuredColorData.GetDensity().v;
                }
                CMY300Measured.L /= (cmy300Colorbars.Count);
                CMY300Measured.a /= (cmy300Colorbars.Count);
                CMY300Measured.b /= (cmy300Colorbars.Count);

                cmy300Density /= cmy300Colorbars.Count;
            }
            else
            {
                // This branch is reached only when dynamic G7 is off. The 300% values stay at
                // zero, and CMY300Target keeps its reset value because has300Patch is false.
                has300Patch = false;
                CMY300Measured.L = 0;
                CMY300Measured.a = 0;
                CMY300Measured.b = 0;
                cmy300Density = 0;
            }



            // metricL holds one average Lab per solid ink well, in the key order of
            // majorColorbars. metricLColor maps each average back to its well, which is how the
            // chosen ink roles are turned into well numbers after selection.
            List<CIELABCOORD> metricL = new List<CIELABCOORD>();
            Dictionary<CIELABCOORD, int> metricLColor = new Dictionary<CIELABCOORD, int>();
            for (int i = 0; i < majorColorbars.Count; i++)
            {
                // Keys.ToList() is indexed with the same i for both the list lookup and the map
                // entry, so each average is stored against the well it came from.
                List<PatchMeasured> ccb = majorColorbars[majorColorbars.Keys.ToList()[i]];
                CIELABCOORD averageColor = new CIELABCOORD();
                for (int j = 0; j < ccb.Count; j++)
                {
                    averageColor.L += ccb[j].MeasuredColorData.GetLab().L;
                    averageColor.a += ccb[j].MeasuredColorData.GetLab().a;
                    averageColor.b += ccb[j].MeasuredColorData.GetLab().b;
                }
                // The list is never empty, because a solid list is created only together with its
                // first patch.
                averageColor.L /= ccb.Count;
                averageColor.a /= ccb.Count;
                averageColor.b /= ccb.Count;
                metricL.Add(averageColor);
                metricLColor.Add(averageColor, majorColorbars.Keys.ToList()[i]);
            }

            // Ink roles are picked from the solid averages in a fixed order: black first, then
            // yellow, cyan and magenta. Each later pick skips the indexes already taken. If no
            // solids were measured, reading metricL[0] throws and the method stops.
            int index_L1 = -1, index_A_1 = -1, index_B1 = -1, index_K1 = -1;
            // Every role starts with entry 0 as its candidate, so each search loop starts at index
            // 1. The index variables also start at 0, which means entry 0 keeps a role unless a
            // later entry replaces it.
            CIELABCOORD L1 = metricL[0], A_1 = metricL[0];

            CIELABCOORD max_l = metricL[0], min_l = metricL[0];

            int K1_i = 0, B1_i = 0, L1_i = 0;

            // Black is the entry with the lowest L. For example, with L values 55, 48, 89 and 16
            // at indexes 0 to 3, the minimum moves to index 1 and then to index 3, so K1_i ends at
            // 3.
            for (int i = 1; i < metricL.Count; i++)
            {
                if (metricL[i].L < min_l.L)
                {
                    min_l = metricL[i];
                    K1_i = i;
                }
            }
            // Yellow is replaced whenever an entry has a higher L or a higher b than the current
            // holder, and black's index is skipped. Example solids: 0 (L55, b-50), 1 (L48, b-3), 2
            // (L89, b93), 3 (black). Index 1 wins on b (-3 > -50). Index 2 then wins on L (89 >
            // 48). Index 3 is skipped, so B1_i ends at 2.
            for (int i = 1; i < metricL.Count; i++)
            {
                if (metricL[i].L > max_l.L || metricL[i].b > max_l.b)
                {
                    if (i != K1_i)
                    {
                        max_l = metricL[i];
                        B1_i = i;
                    }
                }
            }

            // Cyan is replaced whenever an entry has a lower a or a higher L, skipping black and
            // yellow. With a values 0 (-37) and 1 (74), index 1 fails both tests (74 > -37, 48 <
            // 55). Indexes 2 and 3 are excluded, so L1 stays at entry 0 and L1_i is 0.
            for (int i = 1; i < metricL.Count; i++)
            {
                if (metricL[i].a < L1.a || metricL[i].L > L1.L)
                {
                    if (i != K1_i && i != B1_i)
                    {
                        L1 = metricL[i];
                        L1_i = i;
                    }
                }
            }

            // Magenta must have an a greater than the current holder's and be none of the three
            // roles already chosen. Continuing the example, index 1 (a 74 > -37) becomes magenta.
            // No index variable is kept for it; its well comes from the map instead.
            for (int i = 1; i < metricL.Count; i++)
            {

                if (metricL[i].a > A_1.a && i != K1_i && i != B1_i && i != L1_i)
                {
                    A_1 = metricL[i];
                }

            }

            // The chosen averages become the measured solids for cyan, magenta, yellow and black.
            // blackMeasured.L also feeds the dynamic K targets at the end.
            cyanMeasured = L1;
            magentaMeasured = A_1;
            yellowMeasured = max_l;
            blackMeasured = min_l;

            // Each chosen average is turned back into its ink well. Every tint and overprint
            // grouping below compares patch wells against these four numbers.
            index_L1 = metricLColor[L1];
            index_A_1 = metricLColor[A_1];
            index_B1 = metricLColor[max_l];
            index_K1 = metricLColor[min_l];

            // This second pass needs the ink wells found above, so it cannot be merged into the
            // first pass. Unlike the first pass it has no try, so a patch that throws here ends
            // the method.
            for (int i = 0; i < theSheetColorBarSegments.Length; i++)
            {
                for (int j = 0; j < theSheetColorBarSegments[i].Count; j++)
                {
                    PatchMeasured curCBEntry = theSheetColorBarSegments[i][j];

                    if (curCBEntry.GetTPatchSignature().PatchType == EPatchType.Tint && curCBEntry.IsReflsAvailable())
                    {
                        // Black tints are grouped by percent. Their averages later become
                        // blackTintLAB and the black dot-gain values.
                        if (curCBEntry.GetTPatchSignature().IInkWell1 == index_K1)
                        {
                            if (!blackTintPercents.ContainsKey(curCBEntry.GetTPatchSignature().ITintPercent1)) { blackTintPercents.Add(curCBEntry.GetTPatchSignature().ITintPercent1, new List<PatchMeasured>()); }
                            blackTintPercents[curCBEntry.GetTPatchSignature().ITintPercent1].Add(curCBEntry);
                        }

                        // Tints of the black well are also collected under cyanColorbars. That
                        // dictionary is what the K25, K50 and K75 measured averages below are
                        // built from.
                        if (curCBEntry.GetTPatchSignature().IInkWell1 == index_K1)
                        {
                            if (!cyanColorbars.ContainsKey(curCBEntry.GetTPatchSignature().ITintPercent1)) { cyanColorbars.Add(curCBEntry.GetTPatchSignature().ITintPercent1, new List<PatchMeasured>()); }
                            cyanColorbars[curCBEntry.GetTPatchSignature().ITintPercent1].Add(curCBEntry);
                        }

                        // Cyan, magenta and yellow tints are each grouped by percent under their
                        // own role, using the wells chosen for those roles.
                        if (curCBEntry.GetTPatchSignature().IInkWell1 == index_L1)
                        {
                            if (!cyanTintPercents.ContainsKey(curCBEntry.GetTPatchSignature().ITintPercent1)) { cyanTintPercents.Add(curCBEntry.GetTPatchSignature().ITintPercent1, new List<PatchMeasured>()); }
                            cyanTintPercents[curCBEntry.GetTPatchSignature().ITintPercent1].Add(curCBEntry);
                        }

                        if (curCBEntry.GetTPatchSignature().IInkWell1 == index_A_1)
                        {
                            if (!magentaTintPercents.ContainsKey(curCBEntry.GetTPatchSignature().ITintPercent1)) { magentaTintPercents.Add(curCBEntry.GetTPatchSignature().ITintPercent1, new List<PatchMeasured>()); }
                            magentaTintPercents[curCBEntry.GetTPatchSignature().ITintPercent1].Add(curCBEntry);
                        }

                        if (curCBEntry.GetTPatchSignature().IInkWell1 == index_B1)
                        {
                            if (!yellowTintPercents.ContainsKey(curCBEntry.GetTPatchSignature().ITintPercent1)) { yellowTintPercents.Add(curCBEntry.GetTPatchSignature().ITintPercent1, new List<PatchMeasured>()); }
                            yellowTintPercents[curCBEntry.GetTPatchSignature().ITintPercent1].Add(curCBEntry);
                        }
                    }
                }
            }

            // These are the job's target color entries. They are searched below to find, by patch
            // type, density response and color name, the target/tolerance names for each role.
            TargetColor[] colortargetLogEntries = curJob.GetTargetColors();
            // majorSumLog and majorLogMeasurements keep per-percent Lab sums and counts for black
            // tints. tertiarySumLog and tertiaryLogMeasurements do the same for gray patches. The
            // three Lab lists gather the two-ink overprints that are later averaged into
            // redMeasured, greenMeasured and blueMeasured.
            Dictionary<int, CIELABCOORD> majorSumLog = new Dictionary<int, CIELABCOORD>();
            Dictionary<int, CIELABCOORD> tertiarySumLog = new Dictionary<int, CIELABCOORD>();
            Dictionary<int, int> majorLogMeasurements = new Dictionary<int, int>();
            Dictionary<int, int> tertiaryLogMeasurements = new Dictionary<int, int>();
            List<CIELABCOORD> tintAB25126 = new List<CIELABCOORD>();
            List<CIELABCOORD> tintAB30223 = new List<CIELABCOORD>();
            List<CIELABCOORD> tintAB31313 = new List<CIELABCOORD>();

            // Every overprint pair is checked against all three role combinations, and each match
            // adds the patch's own Lab to that list.
            for (int i = 0; i < tertiaryColorbars.Keys.ToList().Count; i++)
            {
                List<PatchMeasured> tria = tertiaryColorbars[tertiaryColorbars.Keys.ToList()[i]];
                for (int j = 0; j < tria.Count; j++)
                {
                    PatchMeasured tertiaryPatch = tria[j];
                    // Either well order is accepted. For example, wells (magenta, yellow) and
                    // (yellow, magenta) both go into the list averaged as red. Cyan with yellow
                    // goes to green, and cyan with magenta goes to blue.
                    if (tertiaryPatch.GetTPatchSignature().IInkWell1 == index_B1 || tertiaryPatch.GetTPatchSignature().IInkWell1 == index_A_1)
                    {
                        if (tertiaryPatch.GetTPatchSignature().IInkWell2 == index_B1 || tertiaryPatch.GetTPatchSignature().IInkWell2 == index_A_1)
                        {
                            tintAB25126.Add(tertiaryPatch.MeasuredColorData.GetLab());
                        }
                    }
                    if (tertiaryPatch.GetTPatchSignature().IInkWell1 == index_L1 || tertiaryPatch.GetTPatchSignature().IInkWell1 == index_B1)
                    {
                        if (tertiaryPatch.GetTPatchSignature().IInkWell2 == index_L1 || tertiaryPatch.GetTPatchSignature().IInkWell2 == index_B1)
                        {
                            tintAB30223.Add(tertiaryPatch.MeasuredColorData.GetLab());
                        }
                    }
                    if (tertiaryPatch.GetTPatchSignature().IInkWell1 == index_L1 || tertiaryPatch.GetTPatchSignature().IInkWell1 == index_A_1)
                    {
                        if (tertiaryPatch.GetTPatchSignature().IInkWell2 == index_L1 || tertiaryPatch.GetTPatchSignature().IInkWell2 == index_A_1)
                        {
                            tintAB31313.Add(tertiaryPatch.MeasuredColorData.GetLab());
                        }
                    }
                }
            }


            // Black tint Lab values are summed per percent. The count for each percent is kept
            // beside the sum, so the averages below divide by the number of patches actually
            // added.
            for (int i = 0; i < cyanColorbars.Keys.ToList().Count; i++)
            {
                List<PatchMeasured> ma = cyanColorbars[cyanColorbars.Keys.ToList()[i]];
                for (int j = 0; j < ma.Count; j++)
                {
                    PatchMeasured majorBlock = ma[j];
                    if (majorBlock.GetTPatchSignature().IInkWell1 == index_K1)
                    {
                        CIELABCOORD curAvgMajorLab = majorBlock.MeasuredColorData.GetLab();
                        if (!majorSumLog.ContainsKey(majorBlock.GetTPatchSignature().ITintPercent1))
                        {
                            majorSumLog.Add(majorBlock.GetTPatchSignature().ITintPercent1, new CIELABCOORD(0, 0, 0));
                            majorLogMeasurements.Add(majorBlock.GetTPatchSignature().ITintPercent1, 0);
                        }
                        // The running sum for this percent is read, extended and stored back under
                        // the same key.
                        CIELABCOORD prevAvgMajorLab = majorSumLog[majorBlock.GetTPatchSignature().ITintPercent1];
                        prevAvgMajorLab.L += curAvgMajorLab.L;
                        prevAvgMajorLab.a += curAvgMajorLab.a;
                        prevAvgMajorLab.b += curAvgMajorLab.b;
                        majorSumLog[majorBlock.GetTPatchSignature().ITintPercent1] = prevAvgMajorLab;
                        ++majorLogMeasurements[majorBlock.GetTPatchSignature().ITintPercent1];
                    }
                }
            }


            // Gray patches are summed per percent. Since blackColorbars is already keyed by
            // percent, each of its lists adds to exactly one entry.
            for (int i = 0; i < blackColorbars.Keys.ToList().Count; i++)
            {
                List<PatchMeasured> ma = blackColorbars[blackColorbars.Keys.ToList()[i]];
                for (int j = 0; j < ma.Count; j++)
                {
                    PatchMeasured majorBlock = ma[j];

                    CIELABCOORD curAvgMajorLab = majorBlock.MeasuredColorData.GetLab();
                    if (!tertiarySumLog.ContainsKey(majorBlock.GetTPatchSignature().ITintPercent1))
                    {
                        tertiarySumLog.Add(majorBlock.GetTPatchSignature().ITintPercent1, new CIELABCOORD(0, 0, 0));
                        tertiaryLogMeasurements.Add(majorBlock.GetTPatchSignature().ITintPercent1, 0);
                    }
                    CIELABCOORD prevAvgMajorLab = tertiarySumLog[majorBlock.GetTPatchSignature().ITintPercent1];
                    prevAvgMajorLab.L += curAvgMajorLab.L;
                    prevAvgMajorLab.a += curAvgMajorLab.a;
                    prevAvgMajorLab.b += curAvgMajorLab.b;
                    tertiarySumLog[majorBlock.GetTPatchSignature().ITintPercent1] = prevAvgMajorLab;
                    ++tertiaryLogMeasurements[majorBlock.GetTPatchSignature().ITintPercent1];
                }
            }

            // Each sum is divided by its count to give an average. A count is created with its
            // first increment, so it is never zero. The percent keys are collected so they can be
            // sorted.
            List<int> majorSumAverageKeys = new List<int>();
            List<int> tertiarySumAverageKeys = new List<int>();
            for (int i = 0; i < majorSumLog.Keys.Count; i++)
            {
                CIELABCOORD curAvgMajorLab = majorSumLog[majorSumLog.Keys.ToList()[i]];
                int numMeasured = majorLogMeasurements[majorSumLog.Keys.ToList()[i]];
                curAvgMajorLab.L /= numMeasured;
                curAvgMajorLab.a /= numMeasured;
                curAvgMajorLab.b /= numMeasured;
                majorSumLog[majorSumLog.Keys.ToList()[i]] = curAvgMajorLab;
                majorSumAverageKeys.Add(majorSumLog.Keys.ToList()[i]);
            }

            for (int i = 0; i < tertiarySumLog.Keys.Count; i++)
            {
                CIELABCOORD curAvgMajorLab = tertiarySumLog[tertiarySumLog.Keys.ToList()[i]];
                int numMeasured = tertiaryLogMeasurements[tertiarySumLog.Keys.ToList()[i]];
                curAvgMajorLab.L /= numMeasured;
                curAvgMajorLab.a /= numMeasured;
                curAvgMajorLab.b /= numMeasured;
                tertiarySumLog[tertiarySumLog.Keys.ToList()[i]] = curAvgMajorLab;
                tertiarySumAverageKeys.Add(tertiarySumLog.Keys.ToList()[i]);
            }

            // Sorting puts the lowest percent first. For example, keys 75, 25 and 50 become 25,
            // 50, 75, so index 0 is the lightest step.
            majorSumAverageKeys.Sort();
            tertiarySumAverageKeys.Sort();

            // The K measured values are reset here, so they stay zero unless exactly three black
            // tint percents were found.
            K25Measured = new CIELABCOORD(0, 0, 0);
            K50Measured = new CIELABCOORD(0, 0, 0);
            K75Measured = new CIELABCOORD(0, 0, 0);

            // Exactly three black tint percents fill K25, K50 and K75 from lowest to highest,
            // whatever the actual numbers are. Percents 20, 40 and 80 fill them in that order.
            // With two or four percents, all three stay zero.
            if (majorSumAverageKeys.Count == 3)
            {
                K25Measured = majorSumLog[majorSumAverageKeys[0]];
                K50Measured = majorSumLog[majorSumAverageKeys[1]];
                K75Measured = majorSumLog[majorSumAverageKeys[2]];
            }

            // Exactly three gray percents are assigned by sorted position. Any other count falls
            // back to the banding below.
            if (tertiarySumAverageKeys.Count == 3)
            {
                cmy25Measured = tertiarySumLog[tertiarySumAverageKeys[0]];
                cmy50Measured = tertiarySumLog[tertiarySumAverageKeys[1]];
                cmy75Measured = tertiarySumLog[tertiarySumAverageKeys[2]];
            }
            else
            {
                // With any other count, each percent goes into a band. Below 40 is cmy25, 40 to 69
                // is cmy50, and 70 or more is cmy75. For example, 30 becomes cmy25, 60 becomes
                // cmy50 and 80 becomes cmy75. Keys are sorted, so when two fall in one band the
                // higher one wins. A band with no key stays at its reset value of zero.
                for (int i = 0; i < tertiarySumAverageKeys.Count; i++)
                {
                    if (tertiarySumAverageKeys[i] < 40)
                    {
                        cmy25Measured = tertiarySumLog[tertiarySumAverageKeys[i]];

                    }
                    else if (tertiarySumAverageKeys[i] < 70)
                    {
                        cmy50Measured = tertiarySumLog[tertiarySumAverageKeys[i]];

                    }
                    else
                    {
                        cmy75Measured = tertiarySumLog[tertiarySumAverageKeys[i]];
                    }
                }
            }

            // Red is the plain mean of all yellow-and-magenta overprint patches. For example, two
            // patches with L 47 and 49 give a redMeasured.L of 48. Green and blue are averaged the
            // same way from their lists.
            for (int i = 0; i < tintAB25126.Count; i++)
            {
                redMeasured.L += tintAB25126[i].L;
                redMeasured.a += tintAB25126[i].a;
                redMeasured.b += tintAB25126[i].b;
            }
            redMeasured.L /= tintAB25126.Count;
            redMeasured.a /= tintAB25126.Count;
            redMeasured.b /= tintAB25126.Count;

            for (int i = 0; i < tintAB30223.Count; i++)
            {
                greenMeasured.L += tintAB30223[i].L;
                greenMeasured.a += tintAB30223[i].a;
                greenMeasured.b += tintAB30223[i].b;
            }
            greenMeasured.L /= tintAB30223.Count;
            greenMeasured.a /= tintAB30223.Count;
            greenMeasured.b /= tintAB30223.Count;

            for (int i = 0; i < tintAB31313.Count; i++)
            {
                blueMeasured.L += tintAB31313[i].L;
                blueMeasured.a += tintAB31313[i].a;
                blueMeasured.b += tintAB31313[i].b;
            }
            blueMeasured.L /= tintAB31313.Count;
            blueMeasured.a /= tintAB31313.Count;
            blueMeasured.b /= tintAB31313.Count;

            // These lists are recreated on every call. They hold the tint percents found for each
            // role, sorted ascending, and they drive the dot-gain and tint Lab tables.
            sortedCyanTintPercents = new List<int>();
            sortedMagentaTintPercents = new List<int>();
            sortedYellowTintPercents = new List<int>();
            sortedBlackTintPercents = new List<int>();

            // Every role starts at the first target entry, so any role that is not matched below
            // keeps entry 0. An empty target array makes this line throw.
            TargetColor cyan = colortargetLogEntries[0], magenta = colortargetLogEntries[0], yellow = colortargetLogEntries[0], black = colortargetLogEntries[0],
                redLog = colortargetLogEntries[0], greenLog = colortargetLogEntries[0], blueLog = colortargetLogEntries[0], blackLog = colortargetLogEntries[0],
                cmy25Log = colortargetLogEntries[0], cmy50Log = colortargetLogEntries[0], cmy75Log = colortargetLogEntries[0],
                k25Log = colortargetLogEntries[0], k50Log = colortargetLogEntries[0], k75Log = colortargetLogEntries[0];
            // Each Primary entry overwrites all four solid roles, so the last Primary entry in the
            // array becomes the fallback for any role that the density-response pass below does
            // not set.
            for (int i = 0; i < colortargetLogEntries.Length; i++)
            {
                if (colortargetLogEntries[i].ColorType == EPatchType.Primary)
                {
                    cyan = colortargetLogEntries[i];
                    magenta = colortargetLogEntries[i];
                    yellow = colortargetLogEntries[i];
                    black = colortargetLogEntries[i];
                }
            }
            // Solid roles are matched by density response: Physical is black, Blue is yellow,
            // Green is magenta and Red is cyan. A Tint entry with Physical response becomes
            // blackLog. When several entries match, the last one wins.
            for (int i = 0; i < colortargetLogEntries.Length; i++)
            {
                if (colortargetLogEntries[i].ColorType == EPatchType.Primary && colortargetLogEntries[i].DensityResponse == EDensityResponse.Physical) { black = colortargetLogEntries[i]; }
                if (colortargetLogEntries[i].ColorType == EPatchType.Primary && colortargetLogEntries[i].DensityResponse == EDensityResponse.Blue) { yellow = colortargetLogEntries[i]; }
                if (colortargetLogEntries[i].ColorType == EPatchType.Primary && colortargetLogEntries[i].DensityResponse == EDensityResponse.Green) { magenta = colortargetLogEntries[i]; }
                if (colortargetLogEntries[i].ColorType == EPatchType.Primary && colortargetLogEntries[i].DensityResponse == EDensityResponse.Red) { cyan = colortargetLogEntries[i]; }
                if (colortargetLogEntries[i].ColorType == EPatchType.Tint && colortargetLogEntries[i].DensityResponse == EDensityResponse.Physical) { blackLog = colortargetLogEntries[i]; }
            }
            // A Gray target entry is used only if its TintPercent1 equals one of the measured gray
            // percents. It is then placed with the same 40 and 70 limits as the measured values,
            // so a 50 percent target becomes cmy50Log only if 50 was also measured.
            for (int i = 0; i < colortargetLogEntries.Length; i++)
            {
                if (colortargetLogEntries[i].ColorType == EPatchType.Gray)
                {
                    for (int j = 0; j < tertiarySumAverageKeys.Count; j++)
                    {
                        if (colortargetLogEntries[i].TintPercent1 == tertiarySumAverageKeys[j])
                        {
                            if (tertiarySumAverageKeys[j] < 40)
                            {
                                cmy25Log = colortargetLogEntries[i];

                            }
                            else if (tertiarySumAverageKeys[j] < 70)
                            {
                                cmy50Log = colortargetLogEntries[i];

                            }
                            else
                            {
                                cmy75Log = colortargetLogEntries[i];
                            }
                        }
                    }
                }

                // Black tint targets are matched by black's color name, and their percents are
                // compared with the measured gray percents. They are banded the same way into
                // k25Log, k50Log and k75Log.
                if (colortargetLogEntries[i].ColorType == EPatchType.Tint && colortargetLogEntries[i].Color1.GetColorName() == black.GetColorName())
                {
                    for (int j = 0; j < tertiarySumAverageKeys.Count; j++)
                    {
                        if (colortargetLogEntries[i].TintPercent1 == tertiarySumAverageKeys[j])
                        {
                            if (tertiarySumAverageKeys[j] < 40)
                            {
                                k25Log = colortargetLogEntries[i];

                            }
                            else if (tertiarySumAverageKeys[j] < 70)
                            {
                                k50Log = colortargetLogEntries[i];

                            }
                            else
                            {
                                k75Log = colortargetLogEntries[i];
                            }
                        }
                    }
                }

                // Overprint targets are recognized by their two color names in either order, using
                // the solid roles chosen above. For example, magenta with yellow becomes redLog.
                if (colortargetLogEntries[i].ColorType == EPatchType.Secondary)
                {
                    if ((colortargetLogEntries[i].Color1.GetColorName() == yellow.GetColorName() && colortargetLogEntries[i].Color2.GetColorName() == magenta.GetColorName()) || (colortargetLogEntries[i].Color1.GetColorName() == magenta.GetColorName() && colortargetLogEntries[i].Color2.GetColorName() == yellow.GetColorName()))
                    {
                        redLog = colortargetLogEntries[i];
                    }
                    if ((colortargetLogEntries[i].Color1.GetColorName() == yellow.GetColorName() && colortargetLogEntries[i].Color2.GetColorName() == cyan.GetColorName()) || (colortargetLogEntries[i].Color1.GetColorName() == cyan.GetColorName() && colortargetLogEntries[i].Color2.GetColorName() == yellow.GetColorName()))
                    {
                        greenLog = colortargetLogEntries[i];
                    }
                    if ((colortargetLogEntries[i].Color1.GetColorName() == cyan.GetColorName() && colortargetLogEntries[i].Color2.GetColorName() == magenta.GetColorName()) || (colortargetLogEntries[i].Color1.GetColorName() == magenta.GetColorName() && colortargetLogEntries[i].Color2.GetColorName() == cyan.GetColorName()))
                    {
                        blueLog = colortargetLogEntries[i];
                    }
                }
            }

            // Keys are copied into lists so they can be sorted. Dictionary key order is not
            // sorted.
            for (int i = 0; i < cyanTintPercents.Keys.ToList().Count; i++)
            {
                sortedCyanTintPercents.Add(cyanTintPercents.Keys.ToList()[i]);
            }
            for (int i = 0; i < magentaTintPercents.Keys.ToList().Count; i++)
            {
                sortedMagentaTintPercents.Add(magentaTintPercents.Keys.ToList()[i]);
            }
            for (int i = 0; i < yellowTintPercents.Keys.ToList().Count; i++)
            {
                sortedYellowTintPercents.Add(yellowTintPercents.Keys.ToList()[i]);
            }
            for (int i = 0; i < blackTintPercents.Keys.ToList().Count; i++)
            {
                sortedBlackTintPercents.Add(blackTintPercents.Keys.ToList()[i]);
            }

            sortedCyanTintPercents.Sort();
            sortedMagentaTintPercents.Sort();
            sortedYellowTintPercents.Sort();
            sortedBlackTintPercents.Sort();
            // The dot-gain tables are cleared and rebuilt with one AverageDotGain call per
            // measured percent. The tint Lab tables are only added to, so percents from an earlier
            // call stay in them with their last values.
            cyanTints.Clear();
            for (int i = 0; i < sortedCyanTintPercents.Count; i++)
            {
                // Dictionary.Add cannot meet a duplicate here, because the percents come from a
                // dictionary's own keys.
                cyanTints.Add(sortedCyanTintPercents[i], AverageDotGain(curSheet, cyan.GetColorName(), cyan.GetColorGroupName(), sortedCyanTintPercents[i]));
                if (!cyanTintLAB.ContainsKey(sortedCyanTintPercents[i]))
                {
                    cyanTintLAB.Add(sortedCyanTintPercents[i], new CIELABCOORD());
                }
            }

            magentaTints.Clear();
            for (int i = 0; i < sortedMagentaTintPercents.Count; i++)
            {
                magentaTints.Add(sortedMagentaTintPercents[i], AverageDotGain(curSheet, magenta.GetColorName(), magenta.GetColorGroupName(), sortedMagentaTintPercents[i]));
                if (!magentaTintLAB.ContainsKey(sortedMagentaTintPercents[i]))
                {
                    magentaTintLAB.Add(sortedMagentaTintPercents[i], new CIELABCOORD());
                }
            }

            yellowTints.Clear();
            for (int i = 0; i < sortedYellowTintPercents.Count; i++)
            {
                yellowTints.Add(sortedYellowTintPercents[i], AverageDotGain(curSheet, yellow.GetColorName(), yellow.GetColorGroupName(), sortedYellowTintPercents[i]));
                if (!yellowTintLAB.ContainsKey(sortedYellowTintPercents[i]))
                {
                    yellowTintLAB.Add(sortedYellowTintPercents[i], new CIELABCOORD());
                }
            }

            blackTints.Clear();
            for (int i = 0; i < sortedBlackTintPercents.Count; i++)
            {
                blackTints.Add(sortedBlackTintPercents[i], AverageDotGain(curSheet, black.GetColorName(), black.GetColorGroupName(), sortedBlackTintPercents[i]));
                if (!blackTintLAB.ContainsKey(sortedBlackTintPercents[i]))
                {
                    blackTintLAB.Add(sortedBlackTintPercents[i], new CIELABCOORD());
                }
            }

            // Each tint percent's Lab values are averaged and stored under that percent in the
            // matching tint Lab table. The same steps are repeated for magenta, yellow and black.
            // Each list holds at least one patch, so the divisions cannot be by zero.
            for (int i = 0; i < sortedCyanTintPercents.Count; i++)
            {
                CIELABCOORD avgCAN = new CIELABCOORD();
                avgCAN = new CIELABCOORD();
                for (int j = 0; j < cyanTintPercents[sortedCyanTintPercents[i]].Count; j++)
                {
                    CIELABCOORD curColorTGray = cyanTintPercents[sortedCyanTintPercents[i]][j].MeasuredColorData.GetLab();
                    avgCAN.L += curColorTGray.L;
                    avgCAN.a += curColorTGray.a;
                    avgCAN.b += curColorTGray.b;
                }
                avgCAN.L /= cyanTintPercents[sortedCyanTintPercents[i]].Count;
                avgCAN.a /= cyanTintPercents[sortedCyanTintPercents[i]].Count;
                avgCAN.b /= cyanTintPercents[sortedCyanTintPercents[i]].Count;
                cyanTintLAB[sortedCyanTintPercents[i]] = avgCAN;
            }

            for (int i = 0; i < sortedMagentaTintPercents.Count; i++)
            {
                CIELABCOORD avgMAG = new CIELABCOORD();
                avgMAG = new CIELABCOORD();
                for (int j = 0; j < magentaTintPercents[sortedMagentaTintPercents[i]].Count; j++)
                {
                    CIELABCOORD curMagColorTGray = magentaTintPercents[sortedMagentaTintPercents[i]][j].MeasuredColorData.GetLab();
                    avgMAG.L += curMagColorTGray.L;
                    avgMAG.a += curMagColorTGray.a;
                    avgMAG.b += curMagColorTGray.b;
                }
                avgMAG.L /= magentaTintPercents[sortedMagentaTintPercents[i]].Count;
                avgMAG.a /= magentaTintPercents[sortedMagentaTintPercents[i]].Count;
                avgMAG.b /= magentaTintPercents[sortedMagentaTintPercents[i]].Count;
                magentaTintLAB[sortedMagentaTintPercents[i]] = avgMAG;
            }

            for (int i = 0; i < sortedYellowTintPercents.Count; i++)
            {
                CIELABCOORD avgYell = new CIELABCOORD();
                avgYell = new CIELABCOORD();
                for (int j = 0; j < yellowTintPercents[sortedYellowTintPercents[i]].Count; j++)
                {
                    CIELABCOORD curYellColorTGray = yellowTintPercents[sortedYellowTintPercents[i]][j].MeasuredColorData.GetLab();
                    avgYell.L += curYellColorTGray.L;
                    avgYell.a += curYellColorTGray.a;
                    avgYell.b += curYellColorTGray.b;
                }
                avgYell.L /= yellowTintPercents[sortedYellowTintPercents[i]].Count;
                avgYell.a /= yellowTintPercents[sortedYellowTintPercents[i]].Count;
                avgYell.b /= yellowTintPercents[sortedYellowTintPercents[i]].Count;
                yellowTintLAB[sortedYellowTintPercents[i]] = avgYell;
            }
            for (int i = 0; i < sortedBlackTintPercents.Count; i++)
            {
                CIELABCOORD avgBlk = new CIELABCOORD();
                avgBlk = new CIELABCOORD();
                for (int j = 0; j < blackTintPercents[sortedBlackTintPercents[i]].Count; j++)
                {
                    CIELABCOORD curBlackColorTGray = blackTintPercents[sortedBlackTintPercents[i]][j].MeasuredColorData.GetLab();
                    avgBlk.L += curBlackColorTGray.L;
                    avgBlk.a += curBlackColorTGray.a;
                    avgBlk.b += curBlackColorTGray.b;
                }
                avgBlk.L /= blackTintPercents[sortedBlackTintPercents[i]].Count;
                avgBlk.a /= blackTintPercents[sortedBlackTintPercents[i]].Count;
                avgBlk.b /= blackTintPercents[sortedBlackTintPercents[i]].Count;
                blackTintLAB[sortedBlackTintPercents[i]] = avgBlk;
            }

            // Target/tolerance entries for the gray and black steps are looked up by the names of
            // the target entries chosen above. Each group has its own try, so a lookup that throws
            // leaves it and the later ones in that group null, while other groups go on.
            TarTolsWrapper tarTolWrapper = curJob.GetTarTolsWrapper();
            TarTol cmy25L1 = null, cmy25A_1 = null, cmy25B1 = null;
            TarTol cmy50L1 = null, cmy50A_1 = null, cmy50B1 = null;
            TarTol cmy75L1 = null, cmy75A_1 = null, cmy75B1 = null;
            TarTol k25L1 = null, k25A_1 = null, k25B1 = null;
            TarTol k50L1 = null, k50A_1 = null, k50B1 = null;
            TarTol k75L1 = null, k75A_1 = null, k75B1 = null;
            TarTol k25_dL = null, k50_dL = null, k75_dL = null;

            try
            {
                cmy25L1 = tarTolWrapper.GetTarTol(cmy25Log.GetColorName(), EAttributeType.L1);
                cmy25A_1 = tarTolWrapper.GetTarTol(cmy25Log.GetColorName(), EAttributeType.A_1);
                cmy25B1 = tarTolWrapper.GetTarTol(cmy25Log.GetColorName(), EAttributeType.B1);
            }
            catch { }
            try
            {
                cmy50L1 = tarTolWrapper.GetTarTol(cmy50Log.GetColorName(), EAttributeType.L1);
                cmy50A_1 = tarTolWrapper.GetTarTol(cmy50Log.GetColorName(), EAttributeType.A_1);
                cmy50B1 = tarTolWrapper.GetTarTol(cmy50Log.GetColorName(), EAttributeType.B1);
            }
            catch { }
            try
            {
                cmy75L1 = tarTolWrapper.GetTarTol(cmy75Log.GetColorName(), EAttributeType.L1);
                cmy75A_1 = tarTolWrapper.GetTarTol(cmy75Log.GetColorName(), EAttributeType.A_1);
                cmy75B1 = tarTolWrapper.GetTarTol(cmy75Log.GetColorName(), EAttributeType.B1);
            }
            catch { }
            try
            {
                k25L1 = tarTolWrapper.GetTarTol(k25Log.GetColorName(), EAttributeType.L1);
                k25A_1 = tarTolWrapper.GetTarTol(k25Log.GetColorName(), EAttributeType.A_1);
                k25B1 = tarTolWrapper.GetTarTol(k25Log.GetColorName(), EAttributeType.B1);
                // The black steps' dL tolerance uses the CMY_Graybalance_WeightedDeltaLMaxDE
                // attribute of each K entry. It feeds colorCertK_HC_dL, colorCertK_HR_dL and
                // colorCertK_SC_dL below.
                k25_dL = tarTolWrapper.GetTarTol(k25Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLMaxDE);
            }
            catch { }
            try
            {
                k50L1 = tarTolWrapper.GetTarTol(k50Log.GetColorName(), EAttributeType.L1);
                k50A_1 = tarTolWrapper.GetTarTol(k50Log.GetColorName(), EAttributeType.A_1);
                k50B1 = tarTolWrapper.GetTarTol(k50Log.GetColorName(), EAttributeType.B1);
                k50_dL = tarTolWrapper.GetTarTol(k50Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLMaxDE);
            }
            catch { }
            try
            {
                k75L1 = tarTolWrapper.GetTarTol(k75Log.GetColorName(), EAttributeType.L1);
                k75A_1 = tarTolWrapper.GetTarTol(k75Log.GetColorName(), EAttributeType.A_1);
                k75B1 = tarTolWrapper.GetTarTol(k75Log.GetColorName(), EAttributeType.B1);
                k75_dL = tarTolWrapper.GetTarTol(k75Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLMaxDE);
            }
            catch { }

            // These four weighted average and maximum tolerances are looked up for each gray band,
            // for both L and Ch. Bands that are missing stay null and are skipped by the fallbacks
            // below.
            TarTol cmy25_LAvg = null, cmy25_LMax = null, cmy25_ChAvg = null, cmy25_ChMax = null;
            TarTol cmy50_LAvg = null, cmy50_LMax = null, cmy50_ChAvg = null, cmy50_ChMax = null;
            TarTol cmy75_LAvg = null, cmy75_LMax = null, cmy75_ChAvg = null, cmy75_ChMax = null;
            try
            {
                cmy25_LAvg = tarTolWrapper.GetTarTol(cmy25Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLAvgDE);
                cmy25_LMax = tarTolWrapper.GetTarTol(cmy25Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLMaxDE);
                cmy25_ChAvg = tarTolWrapper.GetTarTol(cmy25Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaChAvgDE);
                cmy25_ChMax = tarTolWrapper.GetTarTol(cmy25Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaChMaxDE);
            }
            catch { }
            try
            {
                cmy50_LAvg = tarTolWrapper.GetTarTol(cmy50Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLAvgDE);
                cmy50_LMax = tarTolWrapper.GetTarTol(cmy50Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLMaxDE);
                cmy50_ChAvg = tarTolWrapper.GetTarTol(cmy50Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaChAvgDE);
                cmy50_ChMax = tarTolWrapper.GetTarTol(cmy50Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaChMaxDE);
            }
            catch { }
            try
            {
                cmy75_LAvg = tarTolWrapper.GetTarTol(cmy75Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLAvgDE);
                cmy75_LMax = tarTolWrapper.GetTarTol(cmy75Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLMaxDE);
                cmy75_ChAvg = tarTolWrapper.GetTarTol(cmy75Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaChAvgDE);
                cmy75_ChMax = tarTolWrapper.GetTarTol(cmy75Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaChMaxDE);
            }
            catch { }

            // The K gray-balance tolerances use blackLog's own entries only when both attributes
            // exist for it; otherwise they are borrowed from cmy25Log. If that throws, the first
            // retry borrows from cmy50Log, and the innermost retry repeats the first lookup.
            TarTol k_Graybalance_WeightedDeltaLAvgDE_tarTol = null;
            TarTol k_Graybalance_WeightedDeltaLMaxDE_tarTol = null;
            try
            {
                if (!tarTolWrapper.HasTarTol(blackLog.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLAvgDE) || !tarTolWrapper.HasTarTol(blackLog.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLMaxDE))
                {
                    k_Graybalance_WeightedDeltaLAvgDE_tarTol = tarTolWrapper.GetTarTol(cmy25Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLAvgDE);
                    k_Graybalance_WeightedDeltaLMaxDE_tarTol = tarTolWrapper.GetTarTol(cmy25Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLMaxDE);
                }
                else
                {
                    k_Graybalance_WeightedDeltaLAvgDE_tarTol = tarTolWrapper.GetTarTol(blackLog.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLAvgDE);
                    k_Graybalance_WeightedDeltaLMaxDE_tarTol = tarTolWrapper.GetTarTol(blackLog.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLMaxDE);
                }
            }
            catch
            {
                try
                {
                    if (!tarTolWrapper.HasTarTol(blackLog.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLAvgDE) || !tarTolWrapper.HasTarTol(blackLog.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLMaxDE))
                    {
                        k_Graybalance_WeightedDeltaLAvgDE_tarTol = tarTolWrapper.GetTarTol(cmy50Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLAvgDE);
                        k_Graybalance_WeightedDeltaLMaxDE_tarTol = tarTolWrapper.GetTarTol(cmy50Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLMaxDE);
                    }
                    else
                    {
                        k_Graybalance_WeightedDeltaLAvgDE_tarTol = tarTolWrapper.GetTarTol(blackLog.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLAvgDE);
                        k_Graybalance_WeightedDeltaLMaxDE_tarTol = tarTolWrapper.GetTarTol(blackLog.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLMaxDE);
                    }
                }
                catch
                {
                    try
                    {
                        if (!tarTolWrapper.HasTarTol(blackLog.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLAvgDE) || !tarTolWrapper.HasTarTol(blackLog.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLMaxDE))
                        {
                            k_Graybalance_WeightedDeltaLAvgDE_tarTol = tarTolWrapper.GetTarTol(cmy25Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLAvgDE);
                            k_Graybalance_WeightedDeltaLMaxDE_tarTol = tarTolWrapper.GetTarTol(cmy25Log.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLMaxDE);
                        }
                        else
                        {
                            k_Graybalance_WeightedDeltaLAvgDE_tarTol = tarTolWrapper.GetTarTol(blackLog.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLAvgDE);
                            k_Graybalance_WeightedDeltaLMaxDE_tarTol = tarTolWrapper.GetTarTol(blackLog.GetColorName(), EAttributeType.CMY_Graybalance_WeightedDeltaLMaxDE);
                        }
                    }
                    catch { }
                }
            }

            // The four CMY gray-balance tolerances come from the 25 band, then from 50, then from
            // 75. A band is skipped when any call in its block throws, for example on a null
            // entry. Fields set before the throw keep their values, and the K tolerances are
            // recomputed in each attempt.
            try
            {
                CMY_Graybalance_WeightedDeltaLAvgDE = cmy25_LAvg.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                CMY_Graybalance_WeightedDeltaLMaxDE = cmy25_LMax.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                CMY_Graybalance_WeightedDeltaChAvgDE = cmy25_ChAvg.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                CMY_Graybalance_WeightedDeltaChMaxDE = cmy25_ChMax.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                K_Graybalance_WeightedDeltaLAvgDE = k_Graybalance_WeightedDeltaLAvgDE_tarTol.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                K_Graybalance_WeightedDeltaLMaxDE = k_Graybalance_WeightedDeltaLMaxDE_tarTol.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
            }
            catch
            {
                try
                {
                    CMY_Graybalance_WeightedDeltaLAvgDE = cmy50_LAvg.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                    CMY_Graybalance_WeightedDeltaLMaxDE = cmy50_LMax.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                    CMY_Graybalance_WeightedDeltaChAvgDE = cmy50_ChAvg.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                    CMY_Graybalance_WeightedDeltaChMaxDE = cmy50_ChMax.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                    K_Graybalance_WeightedDeltaLAvgDE = k_Graybalance_WeightedDeltaLAvgDE_tarTol.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                    K_Graybalance_WeightedDeltaLMaxDE = k_Graybalance_WeightedDeltaLMaxDE_tarTol.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                }
                catch
                {
                    try
                    {
                        CMY_Graybalance_WeightedDeltaLAvgDE = cmy75_LAvg.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                        CMY_Graybalance_WeightedDeltaLMaxDE = cmy75_LMax.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                        CMY_Graybalance_WeightedDeltaChAvgDE = cmy75_ChAvg.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                        CMY_Graybalance_WeightedDeltaChMaxDE = cmy75_ChMax.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                        K_Graybalance_WeightedDeltaLAvgDE = k_Graybalance_WeightedDeltaLAvgDE_tarTol.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                        K_Graybalance_WeightedDeltaLMaxDE = k_Graybalance_WeightedDeltaLMaxDE_tarTol.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
                    }
                    catch { }
                }
            }

            // Each per-band maximum falls back to 3 when its entry is missing or the call throws.
            // HC, HR and SC correspond to the 25, 50 and 75 bands.
            try { colorCertCMY_HC_dCh = cmy25_ChMax.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition); }
            catch (Exception) { colorCertCMY_HC_dCh = 3; }
            try { colorCertCMY_HC_dL = cmy25_LMax.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition); }
            catch (Exception) { colorCertCMY_HC_dL = 3; }
            try { colorCertCMY_HR_dCh = cmy50_ChMax.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition); }
            catch (Exception) { colorCertCMY_HR_dCh = 3; }
            try { colorCertCMY_HR_dL = cmy50_LMax.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition); }
            catch (Exception) { colorCertCMY_HR_dL = 3; }
            try { colorCertCMY_SC_dCh = cmy75_ChMax.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition); }
            catch (Exception) { colorCertCMY_SC_dCh = 3; }
            try { colorCertCMY_SC_dL = cmy75_LMax.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition); }
            catch (Exception) { colorCertCMY_SC_dL = 3; }
            try { colorCertK_HC_dL = k25_dL.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition); }
            catch (Exception) { colorCertK_HC_dL = 3; }
            try { colorCertK_HR_dL = k50_dL.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition); }
            catch (Exception) { colorCertK_HR_dL = 3; }
            try { colorCertK_SC_dL = k75_dL.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition); }
            catch (Exception) { colorCertK_SC_dL = 3; }

            // A CMY limit of zero or less would make the check impossible, so such values are
            // replaced by 3. For example, a control delta of 0 becomes 3. The K limits are not
            // adjusted this way.
            if (colorCertCMY_HC_dCh <= 0) { colorCertCMY_HC_dCh = 3; }
            if (colorCertCMY_HC_dL <= 0) { colorCertCMY_HC_dL = 3; }
            if (colorCertCMY_HR_dCh <= 0) { colorCertCMY_HR_dCh = 3; }
            if (colorCertCMY_HR_dL <= 0) { colorCertCMY_HR_dL = 3; }
            if (colorCertCMY_SC_dCh <= 0) { colorCertCMY_SC_dCh = 3; }
            if (colorCertCMY_SC_dL <= 0) { colorCertCMY_SC_dL = 3; }

            // DENSITY0 supplies the control tolerance for the solids and overprints. The four
            // solid lookups have no try, so a missing entry for any solid ink ends the method
            // here.
            EAttributeType toleranceAttribute = EAttributeType.DENSITY0;
            TarTol cyanL1 = tarTolWrapper.GetTarTol(cyan.GetColorName(), EAttributeType.L1);
            TarTol cyanA_1 = tarTolWrapper.GetTarTol(cyan.GetColorName(), EAttributeType.A_1);
            TarTol cyanB1 = tarTolWrapper.GetTarTol(cyan.GetColorName(), EAttributeType.B1);
            TarTol cyanTol = tarTolWrapper.GetTarTol(cyan.GetColorName(), toleranceAttribute);
            TarTol magentaL1 = tarTolWrapper.GetTarTol(magenta.GetColorName(), EAttributeType.L1);
            TarTol magentaA_1 = tarTolWrapper.GetTarTol(magenta.GetColorName(), EAttributeType.A_1);
            TarTol magentaB1 = tarTolWrapper.GetTarTol(magenta.GetColorName(), EAttributeType.B1);
            TarTol magentaTol = tarTolWrapper.GetTarTol(magenta.GetColorName(), toleranceAttribute);
            TarTol yellowL1 = tarTolWrapper.GetTarTol(yellow.GetColorName(), EAttributeType.L1);
            TarTol yellowA_1 = tarTolWrapper.GetTarTol(yellow.GetColorName(), EAttributeType.A_1);
            TarTol yellowB1 = tarTolWrapper.GetTarTol(yellow.GetColorName(), EAttributeType.B1);
            TarTol yellowTol = tarTolWrapper.GetTarTol(yellow.GetColorName(), toleranceAttribute);
            TarTol blackL1 = tarTolWrapper.GetTarTol(black.GetColorName(), EAttributeType.L1);
            TarTol blackA_1 = tarTolWrapper.GetTarTol(black.GetColorName(), EAttributeType.A_1);
            TarTol blackB1 = tarTolWrapper.GetTarTol(black.GetColorName(), EAttributeType.B1);
            TarTol blackTol = tarTolWrapper.GetTarTol(black.GetColorName(), toleranceAttribute);

            // Overprint entries are optional. A missing red, green or blue entry leaves its target
            // and tolerance at the reset values.
            TarTol redL1 = null, redA_1 = null, redB1 = null, redTol = null;
            TarTol greenL1 = null, greenA_1 = null, greenB1 = null, greenTol = null;
            TarTol blueL1 = null, blueA_1 = null, blueB1 = null, blueTol = null;
            try
            {
                redL1 = tarTolWrapper.GetTarTol(redLog.GetColorName(), EAttributeType.L1);
                redA_1 = tarTolWrapper.GetTarTol(redLog.GetColorName(), EAttributeType.A_1);
                redB1 = tarTolWrapper.GetTarTol(redLog.GetColorName(), EAttributeType.B1);
                redTol = tarTolWrapper.GetTarTol(redLog.GetColorName(), toleranceAttribute);
            }
            catch { }
            try
            {
                greenL1 = tarTolWrapper.GetTarTol(greenLog.GetColorName(), EAttributeType.L1);
                greenA_1 = tarTolWrapper.GetTarTol(greenLog.GetColorName(), EAttributeType.A_1);
                greenB1 = tarTolWrapper.GetTarTol(greenLog.GetColorName(), EAttributeType.B1);
                greenTol = tarTolWrapper.GetTarTol(greenLog.GetColorName(), toleranceAttribute);
            }
            catch { }
            try
            {
                blueL1 = tarTolWrapper.GetTarTol(blueLog.GetColorName(), EAttributeType.L1);
                blueA_1 = tarTolWrapper.GetTarTol(blueLog.GetColorName(), EAttributeType.A_1);
                blueB1 = tarTolWrapper.GetTarTol(blueLog.GetColorName(), EAttributeType.B1);
                blueTol = tarTolWrapper.GetTarTol(blueLog.GetColorName(), toleranceAttribute);
            }
            catch { }

            // All four solids share one try. If one call throws, that target and the later ones
            // keep their reset coordinates, and the later tolerances keep their previous values.
            try
            {
                cyanTarget.L = cyanL1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                cyanTarget.a = cyanA_1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                cyanTarget.b = cyanB1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                cyanTolerance = cyanTol.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);

                magentaTarget.L = magentaL1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                magentaTarget.a = magentaA_1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                magentaTarget.b = magentaB1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                magentaTolerance = magentaTol.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);

                yellowTarget.L = yellowL1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                yellowTarget.a = yellowA_1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                yellowTarget.b = yellowB1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                yellowTolerance = yellowTol.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);

                blackTarget.L = blackL1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                blackTarget.a = blackA_1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                blackTarget.b = blackB1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                blackTolerance = blackTol.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
            }
            catch (Exception) { };
            // Red, green and blue each have their own try, so a missing overprint does not block
            // the others.
            try
            {
                redTarget.L = redL1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                redTarget.a = redA_1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                redTarget.b = redB1.GetTarget(1, curJob.ColorimetricMeasurementCondition);

                redTolerance = redTol.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
            }
            catch (Exception) { };
            try
            {

                greenTarget.L = greenL1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                greenTarget.a = greenA_1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                greenTarget.b = greenB1.GetTarget(1, curJob.ColorimetricMeasurementCondition);

                greenTolerance = greenTol.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);

            }
            catch (Exception) { };
            try
            {

                blueTarget.L = blueL1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                blueTarget.a = blueA_1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                blueTarget.b = blueB1.GetTarget(1, curJob.ColorimetricMeasurementCondition);

                blueTolerance = blueTol.GetControlToleranceDelta(curJob.ColorimetricMeasurementCondition);
            }
            catch (Exception) { };

            // The 300% target is computed from the measured paper and 300% values at 100, and only
            // when a 300% patch was measured.
            if (has300Patch)
            {
                try
                {
                    CMY300Target.L = g7Calculations.CalculateAdjustedLValForCMY(paperMeasured.L, CMY300Measured.L, 100);
                    CMY300Target.a = g7Calculations.CalculateAdjustedABValForCMY(paperMeasured.a, 100);
                    CMY300Target.b = g7Calculations.CalculateAdjustedABValForCMY(paperMeasured.b, 100);
                }
                catch (Exception) { }
            }

            // With dynamic G7, the CMY gray targets are computed from the measured paper and 300%
            // values at 25, 50 and 75 instead of being read from the tables. The earlier check
            // guarantees that the 300% average exists here.
            if (ATSIICore.ATSIIAppsHelper.GetATS2IniFile().GetDynamicG7())
            {
                try
                {
                    cmy25Target.L = g7Calculations.CalculateAdjustedLValForCMY(paperMeasured.L, CMY300Measured.L, 25);
                    cmy25Target.a = g7Calculations.CalculateAdjustedABValForCMY(paperMeasured.a, 25);
                    cmy25Target.b = g7Calculations.CalculateAdjustedABValForCMY(paperMeasured.b, 25);

                    cmy50Target.L = g7Calculations.CalculateAdjustedLValForCMY(paperMeasured.L, CMY300Measured.L, 50);
                    cmy50Target.a = g7Calculations.CalculateAdjustedABValForCMY(paperMeasured.a, 50);
                    cmy50Target.b = g7Calculations.CalculateAdjustedABValForCMY(paperMeasured.b, 50);

                    cmy75Target.L = g7Calculations.CalculateAdjustedLValForCMY(paperMeasured.L, CMY300Measured.L, 75);
                    cmy75Target.a = g7Calculations.CalculateAdjustedABValForCMY(paperMeasured.a, 75);
                    cmy75Target.b = g7Calculations.CalculateAdjustedABValForCMY(paperMeasured.b, 75);
                }
                catch (Exception) { }
            }
            else
            {
                // Without dynamic G7, each gray band's target comes from its own table entries.
                // Each band has its own try, so a band whose entries are null keeps its reset
                // target.
                try
                {
                    cmy25Target.L = cmy25L1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                    cmy25Target.a = cmy25A_1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                    cmy25Target.b = cmy25B1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                }
                catch (Exception) { }
                try
                {
                    cmy50Target.L = cmy50L1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                    cmy50Target.a = cmy50A_1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                    cmy50Target.b = cmy50B1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                }
                catch (Exception) { }
                try
                {
                    cmy75Target.L = cmy75L1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                    cmy75Target.a = cmy75A_1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                    cmy75Target.b = cmy75B1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                }
                catch (Exception) { }
            }
            // All K targets share one try. If K25's entries are missing, K50 and K75 also keep
            // their reset values and the dynamic override is skipped.
            try
            {
                K25Target.L = k25L1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                K25Target.a = k25A_1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                K25Target.b = k25B1.GetTarget(1, curJob.ColorimetricMeasurementCondition);

                K50Target.L = k50L1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                K50Target.a = k50A_1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                K50Target.b = k50B1.GetTarget(1, curJob.ColorimetricMeasurementCondition);

                K75Target.L = k75L1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                K75Target.a = k75A_1.GetTarget(1, curJob.ColorimetricMeasurementCondition);
                K75Target.b = k75B1.GetTarget(1, curJob.ColorimetricMeasurementCondition);

                // With dynamic G7, only L is replaced, computed from paper L and the measured
                // solid black L at 25, 50 and 75. The a and b values stay as read from the table.
                if (ATSIICore.ATSIIAppsHelper.GetATS2IniFile().GetDynamicG7())
                {
                    K25Target.L = g7Calculations.CalculateAdjustedKLValue(paperMeasured.L, blackMeasured.L, 25);
                    K50Target.L = g7Calculations.CalculateAdjustedKLValue(paperMeasured.L, blackMeasured.L, 50);
                    K75Target.L = g7Calculations.CalculateAdjustedKLValue(paperMeasured.L, blackMeasured.L, 75);
                }
            }
            catch (Exception) { };
        }
    }
}
