// Part of the replacement for the maker's ATSIICore: how colour data, inks and measured sheets are written into the records of the data store and read back.
using System;
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.Database;
using ATSIICore.Inks;
using ATSIICore.Sheets;
using ColorBar;
using CIELABCOORD = AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD;
using DENSITYSTRUCT_NS = AlraLio.ColorEnumerations.ColorStructs.DENSITYSTRUCT_NS;

namespace ATSIICore
{
    /// <summary>
    /// Writes the core library's values into data store records and reads them back: colour
    /// data, inks, and sheets with their measured patches and zone averages.
    /// </summary>
    internal static class StoreRecords
    {
        #region Colour data

        public static void WriteColorData(Record record, ColorData colorData)
        {
            record.Set("Null", colorData.IsNull);
            if (colorData.IsNull)
            {
                return;
            }
            record.Set("IllumObs", colorData.GetIllumObs());
            record.Set("DensityStatus", colorData.GetDensityStatus());
            record.Set("CalSpace", colorData.GetCalibrationSpaceType());
            record.Set("Colorimetric", colorData.ColorimetricMeasurementCondition);
            record.Set("Densitometric", colorData.DensitometricMeasurementCondition);
            if (colorData.IsReflsAvailable())
            {
                record.SetDoubles("Refls", colorData.GetRefls());
            }
            double[] polarized = colorData.PolarizedRefls;
            if (polarized != null)
            {
                record.SetDoubles("PolarizedRefls", polarized);
            }
            if (colorData.IsLabGiven)
            {
                CIELABCOORD lab = colorData.GetLab();
                record.SetDoubles("Lab", new[] { lab.L, lab.a, lab.b });
            }
            if (colorData.IsDensityGiven)
            {
                DENSITYSTRUCT_NS d = colorData.GetDensity();
                record.SetDoubles("Density", new[] { d.v, d.c, d.m, d.y });
            }
        }

        public static ColorData ReadColorData(Record record)
        {
            if (record.GetBool("Null", false))
            {
                return ColorData.GetNull();
            }
            double[] refls = record.GetDoubles("Refls");
            double[] polarized = record.GetDoubles("PolarizedRefls");
            double[] lab = record.GetDoubles("Lab");
            double[] density = record.GetDoubles("Density");
            return ColorData.Restore(refls.Length > 0 ? refls : null,
                                     polarized.Length > 0 ? polarized : null,
                                     lab.Length == 3 ? new CIELABCOORD(lab[0], lab[1], lab[2]) : (CIELABCOORD?)null,
                                     density.Length == 4 ? new DENSITYSTRUCT_NS(density[1], density[2], density[3], density[0], 0, 0, 0, 0, 0, 0, 0) : (DENSITYSTRUCT_NS?)null,
                                     record.GetEnum("IllumObs", ATSIIConstants.ILLUMOBS),
                                     record.GetEnum("DensityStatus", ATSIIConstants.EDENSITYSTATUS),
                                     record.GetEnum("CalSpace", ECalSpaceType.NoType),
                                     record.GetEnum("Colorimetric", DeviceMeasurementCondition.M0),
                                     record.GetEnum("Densitometric", DeviceMeasurementCondition.M0));
        }

        #endregion

        #region Inks

        /// <summary>Writes the inks of the wells (one record per filled well) into the list.</summary>
        public static void WriteInks(List<Record> records, InkWellsInterface inkWells)
        {
            records.Clear();
            if (inkWells == null)
            {
                return;
            }
            for (int i = 0; i < inkWells.NumberOfInkWells; i++)
            {
                int iInkWell = i + inkWells.StartLocation;
                Ink ink = inkWells.GetInk(iInkWell);
                if (ink == null)
                {
                    continue;
                }
                Record record = new Record(iInkWell.ToString());
                record.Set("Well", iInkWell);
                record.Set("Name", ink.GetColorName());
                record.Set("Library", ink.GetColorGroupName());
                record.Set("UniqueName", ink.InkUniqueName);
                record.Set("Response", ink.DensityResponse);
                record.Set("Standard", ink.StandardType);
                List<Record> colors = record.GetList("Colors");
                int iColor = 0;
                foreach (ColorData colorData in ink.GetInkColorList())
                {
                    Record colorRecord = new Record((iColor++).ToString());
                    WriteColorData(colorRecord, colorData);
                    colors.Add(colorRecord);
                }
                records.Add(record);
            }
        }

        /// <summary>Fills the wells with the inks of the list.</summary>
        public static void ReadInks(List<Record> records, InkWellsInterface inkWells)
        {
            foreach (Record record in records)
            {
                List<ColorData> colors = new List<ColorData>();
                foreach (Record colorRecord in record.GetList("Colors"))
                {
                    colors.Add(ReadColorData(colorRecord));
                }
                TemplateColorGroup group = new TemplateColorGroup { Name = record.GetString("Library") };
                Ink ink = new Ink(record.GetString("Name"), group, 0, record.GetString("UniqueName"),
                                  record.GetEnum("Response", EDensityResponse.Visual), colors,
                                  record.GetEnum("Standard", Targets.EStandardType.UNKNOWN));
                inkWells.FillInk(ink, record.GetInt("Well"));
            }
        }

        /// <summary>Writes a paper (name, library, density response and its colours) into the record.</summary>
        public static void WritePaper(Record record, Targets.TargetColor paper)
        {
            record.Set("Name", paper.ColorName);
            record.Set("Library", paper.ColorGroupName);
            record.Set("Response", paper.DensityResponse);
            List<Record> colors = record.GetList("Colors");
            colors.Clear();
            foreach (ColorData colorData in paper.ColorDataList)
            {
                Record colorRecord = new Record(colors.Count.ToString());
                WriteColorData(colorRecord, colorData);
                colors.Add(colorRecord);
            }
        }

        public static Targets.TargetColor ReadPaper(Record record)
        {
            List<ColorData> colors = record.GetList("Colors").ConvertAll(ReadColorData);
            return Targets.TargetColor.CreatePaper(record.GetString("Name"), new TemplateColorGroup { Name = record.GetString("Library") }, 0, null,
                                                   colors, record.GetEnum("Response", EDensityResponse.Visual));
        }

        #endregion

        #region Sheets

        /// <summary>Writes the sheet (state, texts, and every measured patch zone by zone) into the record.</summary>
        public static void WriteSheet(Record record, Sheet sheet)
        {
            record.Set("CreationTime", sheet.CreationTime);
            record.Set("State", sheet.GetState());
            record.Set("Barcode", sheet.Barcode);
            record.Set("Memo", sheet.SheetMemo);
            record.Set("Scores", sheet.JsonString);
            record.Set("VisualScores", sheet.VisualScoresJson);
            List<Record> zones = record.GetList("Zones");
            zones.Clear();
            foreach (KeyValuePair<int, MeasuredColorBarSegment[]> zone in sheet.Zones)
            {
                for (int iTier = 0; iTier < zone.Value.Length; iTier++)
                {
                    MeasuredColorBarSegment segment = zone.Value[iTier];
                    if (segment == null)
                    {
                        continue;
                    }
                    for (int i = 0; i < segment.Count; i++)
                    {
                        PatchMeasured patch = segment[i];
                        Record patchRecord = new Record(zones.Count.ToString());
                        patchRecord.Set("Zone", zone.Key);
                        patchRecord.Set("Tier", iTier);
                        patchRecord.Set("Tiers", zone.Value.Length);
                        WritePatch(patchRecord, patch);
                        zones.Add(patchRecord);
                    }
                }
            }
            List<Record> averages = record.GetList("Averages");
            averages.Clear();
            foreach (KeyValuePair<int, Dictionary<TColorKeyAndEAttribute, AverageCalculatedValue>> zone in sheet.ZoneAverages.Zones)
            {
                foreach (KeyValuePair<TColorKeyAndEAttribute, AverageCalculatedValue> average in zone.Value)
                {
                    Record averageRecord = new Record(averages.Count.ToString());
                    averageRecord.Set("Zone", zone.Key);
                    averageRecord.Set("Color", average.Key.ColorKey.ColorName);
                    averageRecord.Set("Group", average.Key.ColorKey.GroupName);
                    averageRecord.Set("Attribute", (int)average.Key.AttrType);
                    AverageCalculatedValue.Values values = average.Value.ActualValue;
                    averageRecord.SetDoubles("Values", new[] { values.DValue1, values.DValue2, values.DValue3, values.DValue4 });
                    averages.Add(averageRecord);
                }
            }
        }

        public static Sheet ReadSheet(Record record)
        {
            Sheet sheet = new Sheet(record.GetDateTime("CreationTime", DateTime.Now));
            sheet.SetState(record.GetEnum("State", ESheetState.eUNDEFINED));
            sheet.Barcode = record.GetString("Barcode", string.Empty);
            sheet.SheetMemo = record.GetString("Memo", string.Empty);
            sheet.JsonString = record.GetString("Scores");
            sheet.VisualScoresJson = record.GetString("VisualScores");
            SortedDictionary<int, MeasuredColorBarSegment[]> zones = new SortedDictionary<int, MeasuredColorBarSegment[]>();
            foreach (Record patchRecord in record.GetList("Zones"))
            {
                int iZone = patchRecord.GetInt("Zone");
                MeasuredColorBarSegment[] segments;
                if (!zones.TryGetValue(iZone, out segments))
                {
                    segments = new MeasuredColorBarSegment[Math.Max(1, patchRecord.GetInt("Tiers", 1))];
                    for (int i = 0; i < segments.Length; i++)
                    {
                        segments[i] = new MeasuredColorBarSegment();
                    }
                    zones.Add(iZone, segments);
                }
                int iTier = Math.Min(patchRecord.GetInt("Tier"), segments.Length - 1);
                segments[iTier].AddPatchMeasured(ReadPatch(patchRecord));
            }
            foreach (KeyValuePair<int, MeasuredColorBarSegment[]> zone in zones)
            {
                sheet.AddZone(zone.Key, zone.Value);
            }
            foreach (Record averageRecord in record.GetList("Averages"))
            {
                double[] values = averageRecord.GetDoubles("Values");
                sheet.ZoneAverages.Set(averageRecord.GetInt("Zone"),
                    new TColorKeyAndEAttribute(new ColorKey(averageRecord.GetString("Color"), averageRecord.GetString("Group")),
                                               (EAttributeType)averageRecord.GetInt("Attribute")),
                    new AverageCalculatedValue(At(values, 0), At(values, 1), At(values, 2), At(values, 3)));
            }
            return sheet;
        }

        private static void WritePatch(Record record, PatchMeasured patch)
        {
            TPatchSignature tps = patch.GetTPatchSignature();
            record.Set("Type", tps.PatchType);
            record.SetDoubles("Inks", new double[] { tps.IInkWell1, tps.IInkWell2, tps.IInkWell3 });
            record.SetDoubles("Tints", new double[] { tps.ITintPercent1, tps.ITintPercent2, tps.ITintPercent3 });
            record.Set("Width", patch.WidthMM);
            record.Set("Height", patch.HeightMM);
            record.Set("Enabled", patch.Enabled);
            record.Set("Number", patch.PatchNumber);
            record.Set("PatchZone", patch.ZoneNumber);
            record.Set("MeasuredStart", patch.MeasuredLeftmostStartPos);
            record.Set("MeasuredWidth", patch.MeasuredWidth);
            record.Set("Dud", patch.IsDud);
            if (patch.MeasuredColorData != null)
            {
                Record colorRecord = new Record("0");
                WriteColorData(colorRecord, patch.MeasuredColorData);
                record.GetList("Color").Add(colorRecord);
            }
        }

        private static PatchMeasured ReadPatch(Record record)
        {
            double[] inks = record.GetDoubles("Inks");
            double[] tints = record.GetDoubles("Tints");
            TPatchSignature tps = new TPatchSignature(record.GetEnum("Type", EPatchType.Normal),
                                                      (int)At(inks, 0), (int)At(inks, 1), (int)At(inks, 2),
                                                      At(tints, 0), At(tints, 1), At(tints, 2));
            Patch patch = Patch.CreatePatch(tps, record.GetDouble("Width"), record.GetDouble("Height"),
                                            record.GetBool("Enabled", true), record.GetInt("Number"));
            patch.ZoneNumber = record.GetInt("PatchZone");
            List<Record> color = record.GetList("Color");
            ColorData colorData = color.Count > 0 ? ReadColorData(color[0]) : null;
            return new PatchMeasured(patch, colorData, record.GetDouble("MeasuredStart"), record.GetDouble("MeasuredWidth"),
                                     record.GetBool("Dud", false));
        }

        private static double At(double[] values, int i)
        {
            return i < values.Length ? values[i] : -1;
        }

        #endregion
    }
}
