// Replacement for the maker's ATSIICore.ColorLibrary.ColorDataSource, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using ATSIICore.Database;
using ATSIICore.Inks;
using ATSIICore.Targets;
using ColorBar;

namespace ATSIICore.ColorLibrary
{
    /// <summary>
    /// The colour libraries: colour groups and the named colours (inks, papers) in them, kept in
    /// the data store (tables ColorGroups and Colors, see below). A colour is stored as measured
    /// (reflectances, else L*a*b*, else densities, with its calibration space and measurement
    /// conditions); a data source hands colours out computed for its illuminant/observer and
    /// density status.
    ///
    /// ColorGroups: one record per group (id a number): Name, PLPaletteOID, PLVersion,
    /// PLExpiration, PLStatus.
    /// Colors: one record per colour (id a number): Group (the group's name), Name, Type
    /// (EPatchType), DensityResponse (EDensityResponse), PantoneLiveID, and the list ColorData, one
    /// record per measurement: Refls, L, a, b, V, C, M, Y, CalSpace, ColorimetricCondition,
    /// DensitometricCondition.
    /// </summary>
    public class ColorDataSource
    {
        public const string ColorGroupsTable = "ColorGroups";
        public const string ColorsTable = "Colors";
        public const string InkDefinitionsTable = "InkDefinitions";

        /// <summary>PLStatus of a PantoneLIVE group whose palette is no longer valid.</summary>
        public const int PantoneLiveInvalid = 0;

        private readonly EIllumObs _illumObs;
        private readonly EDensityStatus _densityStatus;
        private readonly DataStore _store;

        public ColorDataSource(EIllumObs illumObs, EDensityStatus densityStatus, DataStore store)
        {
            _illumObs = illumObs;
            _densityStatus = densityStatus;
            _store = store;
        }

        /// <summary>
        /// For mocks only.
        /// </summary>
        protected ColorDataSource()
        {
        }

        private RecordTable Groups
        {
            get { return (_store ?? DataStore.Current).GetTable(ColorGroupsTable); }
        }

        private RecordTable Colors
        {
            get { return (_store ?? DataStore.Current).GetTable(ColorsTable); }
        }

        #region Colour groups

        public virtual List<TemplateColorGroup> ListColorGroups()
        {
            return Groups.GetAll().Select(ToColorGroup).ToList();
        }

        public virtual IList<TemplateColorGroup> GetTemplateColorGroups()
        {
            return ListColorGroups();
        }

        /// <summary>
        /// The group of that name, or null.
        /// </summary>
        public virtual TemplateColorGroup LoadTemplateColorGroup(string colorGroupName)
        {
            Record group = FindGroup(colorGroupName);
            return group == null ? null : ToColorGroup(group);
        }

        /// <summary>
        /// Adds a group and returns its id; a group of that name must not exist yet.
        /// </summary>
        public virtual int AddColorGroup(string strColorGroupName, string plPaletteOID, int plVersion, DateTime? plExpiration, int plStatus)
        {
            if (string.IsNullOrEmpty(strColorGroupName))
            {
                throw new ArgumentException("A colour group needs a name.", "strColorGroupName");
            }
            if (FindGroup(strColorGroupName) != null)
            {
                throw new ApplicationException(string.Format("The colour library {0} already exists.", strColorGroupName));
            }
            RecordTable groups = Groups;
            Record group = groups.AddNew();
            SetGroup(group, strColorGroupName, plPaletteOID, plVersion, plExpiration, plStatus);
            groups.Save();
            return int.Parse(group.Id, CultureInfo.InvariantCulture);
        }

        public virtual void UpdateColorGroup(int coGrId, string colorGroupName, string plPaletteOID, int plVersion, DateTime? plExpiration, int plStatus)
        {
            RecordTable groups = Groups;
            Record group = groups.Get(coGrId.ToString(CultureInfo.InvariantCulture));
            if (group == null)
            {
                throw new ApplicationException(string.Format("There is no colour library with the id {0}.", coGrId));
            }
            string oldName = group["Name"];
            SetGroup(group, colorGroupName, plPaletteOID, plVersion, plExpiration, plStatus);
            groups.Save();
            if (!string.Equals(oldName, colorGroupName, StringComparison.Ordinal))
            {
                MoveColors(oldName, colorGroupName);
            }
        }

        /// <summary>
        /// Renames a group and moves its colours with it; returns the number of groups renamed.
        /// </summary>
        public virtual int RenameColorGroup(string strCurrentName, string strNewName)
        {
            Record group = FindGroup(strCurrentName);
            if (group == null)
            {
                return 0;
            }
            if (FindGroup(strNewName) != null)
            {
                throw new ApplicationException(string.Format("The colour library {0} already exists.", strNewName));
            }
            group.Set("Name", strNewName);
            Groups.Save();
            MoveColors(strCurrentName, strNewName);
            return 1;
        }

        /// <summary>
        /// A group can be deleted when it exists and is not a PantoneLIVE palette (those go with
        /// DeletePantoneLiveColorGroups).
        /// </summary>
        public virtual bool CanDeleteColorGroup(string strColorGroupName)
        {
            Record group = FindGroup(strColorGroupName);
            return group != null && string.IsNullOrEmpty(group["PLPaletteOID"]);
        }

        /// <summary>
        /// Deletes a group with all its colours.
        /// </summary>
        public virtual void DeleteColorGroup(string strColorGroupName)
        {
            Record group = FindGroup(strColorGroupName);
            if (group == null)
            {
                return;
            }
            RemoveColorsOf(strColorGroupName);
            Groups.Remove(group.Id);
            Groups.Save();
        }

        public virtual void DeletePantoneLiveColorGroups()
        {
            foreach (Record group in Groups.FindAll(IsPantoneLiveGroup))
            {
                RemoveColorsOf(group["Name"]);
            }
            Groups.RemoveAll(IsPantoneLiveGroup);
            Groups.Save();
        }

        /// <summary>
        /// Marks every PantoneLIVE group invalid (its palette has to be fetched again).
        /// </summary>
        public virtual void InvalidatePantoneLiveColorGroups()
        {
            foreach (Record group in Groups.FindAll(IsPantoneLiveGroup))
            {
                group.Set("PLStatus", PantoneLiveInvalid);
            }
            Groups.Save();
        }

        #endregion

        #region Colours

        /// <summary>
        /// Names of the inks (solids) of a group.
        /// </summary>
        public virtual ArrayList ListInkNames(string strColorGroupName)
        {
            return new ArrayList(ColorsOf(strColorGroupName)
                .Where(c => c.GetEnum("Type", EPatchType.Solid) == EPatchType.Solid)
                .Select(c => c["Name"]).ToList());
        }

        /// <summary>
        /// Names of the colours of one type (ink, paper ...) in a group.
        /// </summary>
        public virtual ArrayList ListTargetColorNames(string strColorGroupName, EPatchType ePatchType)
        {
            return new ArrayList(ColorsOf(strColorGroupName)
                .Where(c => c.GetEnum("Type", EPatchType.Solid) == ePatchType)
                .Select(c => c["Name"]).ToList());
        }

        public virtual bool HasTargetColor(string strColorName, string strColorGroupName)
        {
            return FindColor(strColorGroupName, strColorName) != null;
        }

        /// <summary>
        /// A colour of a group; throws when the group has no colour of that name.
        /// </summary>
        public virtual TargetColor LoadTargetColor(string strColorName, string strColorGroupName)
        {
            return ToTargetColor(GetColor(strColorGroupName, strColorName));
        }

        /// <summary>
        /// The colour with that PantoneLIVE id; throws when there is none.
        /// </summary>
        public virtual TargetColor LoadTargetColor(Guid plGuid)
        {
            string id = plGuid.ToString();
            Record color = Colors.FindFirst(c => string.Equals(c["PantoneLiveID"], id, StringComparison.OrdinalIgnoreCase));
            if (color == null)
            {
                throw new ApplicationException(string.Format("There is no PantoneLIVE colour {0} in the colour libraries.", id));
            }
            return ToTargetColor(color);
        }

        /// <summary>
        /// An ink of a group, with the colours it was measured in.
        /// </summary>
        public virtual Ink LoadInk(string strColorGroupName, string strColorName)
        {
            Record color = GetColor(strColorGroupName, strColorName);
            return new Ink(color["Name"], LoadTemplateColorGroup(strColorGroupName), 0, color["Name"],
                color.GetEnum("DensityResponse", EDensityResponse.Visual), ReadColorData(color));
        }

        /// <summary>
        /// Adds an ink to a group (the group is made when it does not exist) and returns the
        /// colour's id.
        /// </summary>
        public virtual int AddColor(string strGroupName, Ink ink)
        {
            if (FindColor(strGroupName, ink.GetColorName()) != null)
            {
                throw new ApplicationException(string.Format("The colour library {0} already holds the colour {1}.",
                    strGroupName, ink.GetColorName()));
            }
            if (FindGroup(strGroupName) == null)
            {
                AddColorGroup(strGroupName, null, 0, null, 0);
            }
            RecordTable colors = Colors;
            Record color = colors.AddNew();
            WriteInk(color, strGroupName, ink);
            colors.Save();
            return int.Parse(color.Id, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Replaces the ink stored under its old name.
        /// </summary>
        public virtual void UpdateInk(string strColorGroupName, Ink ink, string strInkOldName)
        {
            Record color = GetColor(strColorGroupName, strInkOldName);
            WriteInk(color, strColorGroupName, ink);
            Colors.Save();
        }

        /// <summary>
        /// Renames a colour; returns the number of colours renamed.
        /// </summary>
        public virtual int RenameTargetColor(string strColorGroupName, string strColorName, string strNewColorName)
        {
            Record color = FindColor(strColorGroupName, strColorName);
            if (color == null)
            {
                return 0;
            }
            if (FindColor(strColorGroupName, strNewColorName) != null)
            {
                throw new ApplicationException(string.Format("The colour library {0} already holds the colour {1}.",
                    strColorGroupName, strNewColorName));
            }
            color.Set("Name", strNewColorName);
            Colors.Save();
            return 1;
        }

        /// <summary>
        /// A colour can be deleted when it is in the library and the library is the program's own.
        /// </summary>
        public virtual bool CanDeleteColor(string strColorGroupName, string strColorName)
        {
            return FindColor(strColorGroupName, strColorName) != null && CanDeleteColorGroup(strColorGroupName);
        }

        public virtual void DeleteColor(string strColorGroupName, string strColorName)
        {
            Record color = FindColor(strColorGroupName, strColorName);
            if (color != null)
            {
                Colors.Remove(color.Id);
                Colors.Save();
            }
        }

        #endregion

        #region Ink definitions

        /// <summary>
        /// Stores an ink definition and returns its id.
        /// </summary>
        public virtual int StoreInkDefinition(InkDefinition inkDefn)
        {
            RecordTable definitions = (_store ?? DataStore.Current).GetTable(InkDefinitionsTable);
            Record record = definitions.AddNew();
            definitions.Save();
            return int.Parse(record.Id, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The ink definition stored under that name, or null.
        /// </summary>
        public virtual InkDefinition LoadInkDefinition(string name)
        {
            RecordTable definitions = (_store ?? DataStore.Current).GetTable(InkDefinitionsTable);
            return definitions.FindBy("Name", name) == null ? null : new InkDefinition();
        }

        #endregion

        #region Records

        private Record FindGroup(string name)
        {
            return Groups.FindFirst(g => string.Equals(g["Name"], name, StringComparison.OrdinalIgnoreCase));
        }

        private static bool IsPantoneLiveGroup(Record group)
        {
            return !string.IsNullOrEmpty(group["PLPaletteOID"]);
        }

        private static TemplateColorGroup ToColorGroup(Record group)
        {
            string oid = group["PLPaletteOID"];
            return new TemplateColorGroup { Name = group["Name"], PLPaletteOID = string.IsNullOrEmpty(oid) ? null : oid };
        }

        private static void SetGroup(Record group, string name, string plPaletteOID, int plVersion, DateTime? plExpiration, int plStatus)
        {
            group.Set("Name", name);
            group.Set("PLPaletteOID", plPaletteOID ?? string.Empty);
            group.Set("PLVersion", plVersion);
            group.Set("PLExpiration", plExpiration.HasValue
                ? plExpiration.Value.ToString("o", CultureInfo.InvariantCulture) : string.Empty);
            group.Set("PLStatus", plStatus);
        }

        private List<Record> ColorsOf(string groupName)
        {
            return Colors.FindAll(c => string.Equals(c["Group"], groupName, StringComparison.OrdinalIgnoreCase));
        }

        private Record FindColor(string groupName, string colorName)
        {
            return Colors.FindFirst(c => string.Equals(c["Group"], groupName, StringComparison.OrdinalIgnoreCase) &&
                                         string.Equals(c["Name"], colorName, StringComparison.OrdinalIgnoreCase));
        }

        private Record GetColor(string groupName, string colorName)
        {
            Record color = FindColor(groupName, colorName);
            if (color == null)
            {
                throw new ApplicationException(string.Format("The colour library {0} holds no colour {1}.", groupName, colorName));
            }
            return color;
        }

        private void MoveColors(string oldGroupName, string newGroupName)
        {
            foreach (Record color in ColorsOf(oldGroupName))
            {
                color.Set("Group", newGroupName);
            }
            Colors.Save();
        }

        private void RemoveColorsOf(string groupName)
        {
            Colors.RemoveAll(c => string.Equals(c["Group"], groupName, StringComparison.OrdinalIgnoreCase));
            Colors.Save();
        }

        private static void WriteInk(Record color, string groupName, Ink ink)
        {
            color.Set("Group", groupName);
            color.Set("Name", ink.GetColorName());
            color.Set("Type", EPatchType.Solid);
            color.Set("DensityResponse", ink.DensityResponse);
            WriteColorData(color, ink.GetInkColorList());
        }

        private static void WriteColorData(Record color, IEnumerable<ColorData> colorData)
        {
            color.RemoveList("ColorData");
            List<Record> list = color.GetList("ColorData");
            foreach (ColorData data in colorData)
            {
                var entry = new Record(list.Count.ToString(CultureInfo.InvariantCulture));
                if (data.IsReflsAvailable())
                {
                    entry.SetDoubles("Refls", data.GetRefls());
                }
                else if (data.IsLabAvailable())
                {
                    CIELABCOORD lab = data.GetLab();
                    entry.Set("L", lab.L);
                    entry.Set("a", lab.a);
                    entry.Set("b", lab.b);
                }
                else if (data.IsDensityAvailable())
                {
                    DENSITYSTRUCT_NS density = data.GetDensity();
                    entry.Set("V", density.v);
                    entry.Set("C", density.c);
                    entry.Set("M", density.m);
                    entry.Set("Y", density.y);
                }
                entry.Set("CalSpace", data.GetCalibrationSpaceType());
                entry.Set("ColorimetricCondition", data.ColorimetricMeasurementCondition);
                entry.Set("DensitometricCondition", data.DensitometricMeasurementCondition);
                list.Add(entry);
            }
        }

        /// <summary>
        /// The stored measurements of a colour, computed for this source's illuminant/observer and
        /// density status.
        /// </summary>
        private List<ColorData> ReadColorData(Record color)
        {
            var result = new List<ColorData>();
            foreach (Record entry in color.GetList("ColorData"))
            {
                ECalSpaceType calSpace = entry.GetEnum("CalSpace", ECalSpaceType.XRGA);
                ColorData data;
                double[] refls = entry.GetDoubles("Refls");
                if (refls != null && refls.Length > 0)
                {
                    data = new ColorData(refls, _illumObs, _densityStatus, calSpace);
                }
                else if (entry.Has("L"))
                {
                    var lab = new CIELABCOORD(entry.GetDouble("L"), entry.GetDouble("a"), entry.GetDouble("b"));
                    data = new ColorData(lab, _illumObs, _densityStatus, calSpace);
                }
                else
                {
                    data = new ColorData(entry.GetDouble("V"), entry.GetDouble("C"), entry.GetDouble("M"),
                        entry.GetDouble("Y"), _densityStatus, calSpace);
                }
                data.ColorimetricMeasurementCondition = entry.GetEnum("ColorimetricCondition", DeviceMeasurementCondition.M0);
                data.DensitometricMeasurementCondition = entry.GetEnum("DensitometricCondition", DeviceMeasurementCondition.M0);
                result.Add(data);
            }
            return result;
        }

        private TargetColor ToTargetColor(Record color)
        {
            var group = new TemplateColorGroup { Name = color["Group"] };
            int id = int.Parse(color.Id, CultureInfo.InvariantCulture);
            string pantoneLiveId = string.IsNullOrEmpty(color["PantoneLiveID"]) ? null : color["PantoneLiveID"];
            List<ColorData> colorData = ReadColorData(color);
            if (color.GetEnum("Type", EPatchType.Solid) == EPatchType.Paper)
            {
                return TargetColor.CreatePaper(color["Name"], group, id, pantoneLiveId, colorData,
                    color.GetEnum("DensityResponse", EDensityResponse.Visual));
            }
            return TargetColor.CreateSolid(color["Name"], group, id, pantoneLiveId, colorData);
        }

        #endregion
    }
}
