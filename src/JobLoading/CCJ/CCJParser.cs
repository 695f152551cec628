/*
 * Turns a colour-certification job XML file into a CCJJob and exposes parts of it through
 * IColorCertParser. The constructor reads the whole file once, parses the root element and keeps
 * the raw bytes on the job. All parsing is static and passes every attribute through small readers
 * (Text, Bool, Number, Numbers, Percent, EnumValue). These return the given default when the
 * attribute is missing and throw CCJParseException when it is present but malformed. Inks are
 * parsed before non-solids because each non-solid resolves its InkPercent entries against the
 * job's ink list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ATSIICore;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSII.JobLoading.CCJ
{
  /// <summary>
  /// Reads a colour-certification job file (.ccj) into a CCJJob. The file is XML:
  /// <code>
  /// &lt;ColorCertJob Name="..." Illuminant="D50" Observer="TwoDegree" MeasurementCondition="M0"
  ///     MinusPaper="false" QuarterTint="25" HalfTint="50" ThreeQuarterTint="75" MinDot="5"
  ///     DotGainMethod="Density"&gt;
  ///   &lt;Ink Number="1" Name="Cyan" ColorType="Cyan" CalSpace="tFullSpectralLab2DegD50"
  ///        L="55.18" a="-34.91" b="-50.55" Refls="0.21 0.22 ... (31 values)"
  ///        MeasurementCondition="M0" PantoneLive="false" PLGUID="..." PLVersion="0"&gt;
  ///     &lt;TarTol Attribute="Density" Target="1.45" Action="0.10" Control="0.15"/&gt;
  ///     &lt;DotGain Percent="50" Target="14" Action="3" Control="5"/&gt;
  ///   &lt;/Ink&gt;
  ///   &lt;Substrate Name="..." CalSpace="..." L="..." a="..." b="..." Refls="..."/&gt;
  ///   &lt;NonSolid Name="Red" ColorType="Overprint" L="..." a="..." b="..."&gt;
  ///     &lt;InkPercent Ink="2" Percent="100"/&gt;
  ///     &lt;TarTol .../&gt;
  ///   &lt;/NonSolid&gt;
  ///   &lt;ColorBar Name="untitled" PatchWidth="5"&gt;
  ///     &lt;Patch Type="Paper|Solid|Tint|Overprint" Units="1 2" Tints="50 100"/&gt;
  ///   &lt;/ColorBar&gt;
  ///   &lt;TolerancePriority Name="..." Color="..." ColorType="Spot"/&gt;
  /// &lt;/ColorCertJob&gt;
  /// </code>
  /// Numbers use a decimal point; percents are whole numbers from 0 to 100. Missing settings
  /// keep the defaults of a new CCJJob. A file that is not of this form, or a percent that is
  /// not a whole number from 0 to 100, throws CCJParseException.
  /// </summary>
  class CCJParser : IColorCertParser
  {
    private readonly CCJJob m_job;

    public CCJParser(string strFilePath)
    {
      // The file is read into memory once so the same bytes can be parsed and then stored on the
      // job; IO errors from reading are not wrapped and reach the caller unchanged.
      byte[] fileBytes = File.ReadAllBytes(strFilePath);
      XDocument document;
      try
      {
        using (var stream = new MemoryStream(fileBytes))
        {
          document = XDocument.Load(stream);
        }
      }
      catch (System.Xml.XmlException ex)
      {
        // Only malformed XML becomes a CCJParseException here, and its message carries the path
        // and the XML error.
        throw new CCJParseException(string.Format("{0} is not a colour-certification job: {1}", strFilePath, ex.Message));
      }

      m_job = Parse(document.Root);
      // Set only after parsing succeeds, so a failing file never yields a job.
      m_job.CCJBytes = fileBytes;
    }

    #region Job data

    /// <summary>
    /// These properties read straight from the parsed job, so changes made to its lists show
    /// through them.
    /// </summary>
    public CCJJob JobData
    {
      get { return m_job; }
    }

    public List<Ink> Inks
    {
      get { return m_job.Inks; }
    }

    public List<NonSolid> NonSolids
    {
      get { return m_job.NonSolids; }
    }

    public IList<ColorCertPatch> Patches
    {
      get { return m_job.Patches; }
    }

    public string ColorbarName
    {
      get { return m_job.ColorbarName; }
    }

    public int QuarterTintPercent
    {
      get { return m_job.QuarterTintPercent; }
    }

    public int HalfTintPercent
    {
      get { return m_job.HalfTintPercent; }
    }

    public int ThreeQuarterTintPercent
    {
      get { return m_job.ThreeQuarterTintPercent; }
    }

    #endregion

    #region Parsing

    private static CCJJob Parse(XElement root)
    {
      // A root element of any other name throws before any setting is read.
      if (root == null || root.Name.LocalName != "ColorCertJob")
      {
        throw new CCJParseException("The file holds no colour-certification job.");
      }

      var job = new CCJJob();
      job.JobName = Text(root, "Name", job.JobName);
      job.Illuminant = Text(root, "Illuminant", job.Illuminant);
      job.ObserverAngle = Text(root, "Observer", job.ObserverAngle);
      job.MeasurementCondition = EnumValue(root, "MeasurementCondition", job.MeasurementCondition);
      job.UseMinusPaper = Bool(root, "MinusPaper", job.UseMinusPaper);
      // The tint percents default to 25, 50 and 75 and the minimum dot to 0 when absent; the other
      // settings fall back to what a new CCJJob already holds.
      job.QuarterTintPercent = Percent(root, "QuarterTint", 25);
      job.HalfTintPercent = Percent(root, "HalfTint", 50);
      job.ThreeQuarterTintPercent = Percent(root, "ThreeQuarterTint", 75);
      job.MindotPercent = Percent(root, "MinDot", 0);
      job.DGMethod = EnumValue(root, "DotGainMethod", CCJDGType.Density);

      // This must stay before the non-solids, because ParseNonSolid looks up inks in job.Inks;
      // inks also read job.DGMethod and job.MeasurementCondition, so those are set first.
      job.Inks = root.Elements("Ink").Select(element => ParseInk(element, job)).ToList();
      job.NumberOfInks = job.Inks.Count;
      // Counted from the Ink elements only; the substrate is parsed separately and never lands in
      // Inks.
      job.NumberOfSpotColors = job.Inks.Count(ink => ink.ColorType == CCJColorType.Spot);

      XElement substrate = root.Element("Substrate");
      // The substrate goes through the ink parser for its Lab, reflectances and tolerances, and
      // its colour type is then forced to Substrate whatever the file says.
      job.Paper = substrate == null ? null : ParseInk(substrate, job);
      if (job.Paper != null)
      {
        job.Paper.ColorType = CCJColorType.Substrate;
      }

      job.NonSolids = root.Elements("NonSolid").Select(element => ParseNonSolid(element, job)).ToList();

      XElement colorBar = root.Element("ColorBar");
      // Always a new list, so a job without a ColorBar has an empty Patches list rather than null.
      job.Patches = new List<ColorCertPatch>();
      if (colorBar != null)
      {
        job.ColorbarName = Text(colorBar, "Name", job.ColorbarName);
        // PatchWidth keeps fractions, and Custom defaults to false.
        job.PatchWidth = Number(colorBar, "PatchWidth", 0);
        job.UseCustomStrip = Bool(colorBar, "Custom", false);
        foreach (XElement patch in colorBar.Elements("Patch"))
        {
          job.Patches.Add(ParsePatch(patch));
        }
      }

      foreach (XElement priority in root.Elements("TolerancePriority"))
      {
        // Keyed by the Name attribute; a missing Name or Color becomes an empty string, and a
        // missing ColorType means Spot.
        job.TolerancePriority[Text(priority, "Name", string.Empty)] = Tuple.Create(Text(priority, "Color", string.Empty),
          EnumValue(priority, "ColorType", CCJColorType.Spot));
      }
      return job;
    }

    private static Ink ParseInk(XElement element, CCJJob job)
    {
      var ink = new Ink();
      // ParseTarget takes the tolerances' ink number from the element's own Number attribute, so
      // it does not need InkNumber to be set first.
      ParseTarget(element, ink, job);
      // The cast truncates: Number="2.7" gives ink 2.
      ink.InkNumber = (int)Number(element, "Number", 0);
      ink.Lab = Lab(element);
      ink.Refls = Numbers(element, "Refls");
      ink.CalSpaceType = EnumValue(element, "CalSpace", ECalSpaceType.tFullSpectralLab2DegD50);
      ink.IsPantoneLive = Bool(element, "PantoneLive", false);
      Guid guid;
      // A missing or unparsable PLGUID becomes Guid.Empty instead of failing the file.
      ink.PLGUID = Guid.TryParse(Text(element, "PLGUID", string.Empty), out guid) ? guid : Guid.Empty;
      ink.PLVersion = (int)Number(element, "PLVersion", 0);
      // Dot gain entries take the ink number set above and the job-wide dot gain method, and their
      // Percent must be a whole value from 0 to 100.
      ink.DGTarTols = element.Elements("DotGain").Select(dotGain =>
      {
        var tarTol = new CCJDotGainTarTol();
        ReadTarTol(dotGain, tarTol, ink.InkNumber);
        tarTol.Percent = Percent(dotGain, "Percent", 0);
        tarTol.DGMethod = job.DGMethod;
        return tarTol;
      }).ToList();
      return ink;
    }

    private static NonSolid ParseNonSolid(XElement element, CCJJob job)
    {
      var nonSolid = new NonSolid();
      ParseTarget(element, nonSolid, job);
      nonSolid.Lab = Lab(element);
      nonSolid.InkPercents = element.Elements("InkPercent").Select(inkPercent =>
      {
        int iInkNumber = (int)Number(inkPercent, "Ink", 0);
        // Matched by InkNumber; with two inks of the same number, the first in file order wins.
        Ink ink = job.Inks.FirstOrDefault(candidate => candidate.InkNumber == iInkNumber);
        if (ink == null)
        {
          throw new CCJParseException(string.Format("{0} names the ink {1}, which the job does not have.", nonSolid.Name, iInkNumber));
        }
        // A missing Percent means the ink prints at 100.
        return new InkPercentPair(iInkNumber, ink, Percent(inkPercent, "Percent", 100));
      }).ToList();
      return nonSolid;
    }

    private static void ParseTarget(XElement element, CCJTarget target, CCJJob job)
    {
      target.Name = Text(element, "Name", string.Empty);
      target.ColorType = EnumValue(element, "ColorType", CCJColorType.Spot);
      // A target without its own MeasurementCondition inherits the job's.
      target.MeasurementCondition = EnumValue(element, "MeasurementCondition", job.MeasurementCondition);
      target.TarTols = new Dictionary<EAttributeType, CCJTarTol>();
      foreach (XElement tarTolElement in element.Elements("TarTol"))
      {
        var tarTol = new CCJTarTol();
        // The number comes from the parent element, not from TarTol; non-solids have no Number, so
        // their tolerances carry ink 0.
        ReadTarTol(tarTolElement, tarTol, (int)Number(element, "Number", 0));
        // Keyed by Attribute, with Density as the default, so two TarTol elements for the same
        // attribute leave only the last one.
        target.TarTols[EnumValue(tarTolElement, "Attribute", EAttributeType.Density)] = tarTol;
      }
    }

    private static void ReadTarTol(XElement element, CCJTarTol tarTol, int iInkNumber)
    {
      tarTol.InkNumber = iInkNumber;
      tarTol.Target = Number(element, "Target", 0);
      tarTol.ActionTolerance = Number(element, "Action", 0);
      tarTol.ControlTolerance = Number(element, "Control", 0);
    }

    private static ColorCertPatch ParsePatch(XElement element)
    {
      ColorBar.EPatchType patchType = EnumValue(element, "Type", ColorBar.EPatchType.Solid);
      // Units are truncated to int, while tints must be whole percents.
      int[] units = Numbers(element, "Units").Select(unit => (int)unit).ToArray();
      int[] tints = Numbers(element, "Tints").Select(tint => ToPercent(tint, "Tints")).ToArray();
      // Example: Units="1 2 3" with Tints="50" gives tints 50, 100, 100; surplus tints are kept as
      // given.
      if (tints.Length < units.Length)
      {
        // A unit without its tint prints solid.
        tints = tints.Concat(Enumerable.Repeat(100, units.Length - tints.Length)).ToArray();
      }
      return new ColorCertPatch(units, tints, patchType);
    }

    #endregion

    #region Attributes

    private static string Text(XElement element, string strName, string strDefault)
    {
      XAttribute attribute = element.Attribute(strName);
      return attribute == null ? strDefault : attribute.Value;
    }

    private static bool Bool(XElement element, string strName, bool bDefault)
    {
      string strValue = Text(element, strName, null);
      // Only "1" or "true" in any case means true; any other present value, such as "yes" or "0",
      // means false.
      return strValue == null ? bDefault : strValue == "1" || strValue.Equals("true", StringComparison.OrdinalIgnoreCase);
    }

    private static double Number(XElement element, string strName, double dDefault)
    {
      string strValue = Text(element, strName, null);
      return strValue == null ? dDefault : ToNumber(strValue, strName);
    }

    private static double[] Numbers(XElement element, string strName)
    {
      string strValue = Text(element, strName, null);
      if (string.IsNullOrWhiteSpace(strValue))
      {
        // A missing, empty or blank list gives an empty array, never null.
        return new double[0];
      }
      // Values may be separated by spaces, tabs, commas or semicolons, which is why a decimal
      // comma cannot be used.
      return strValue.Split(new[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
        .Select(value => ToNumber(value, strName)).ToArray();
    }

    private static int Percent(XElement element, string strName, int iDefault)
    {
      string strValue = Text(element, strName, null);
      // Example: "50.0" gives 50, while "12.5", "-1" or "101" throw.
      return strValue == null ? iDefault : ToPercent(ToNumber(strValue, strName), strName);
    }

    private static CIELABCOORD Lab(XElement element)
    {
      return new CIELABCOORD(Number(element, "L", 0), Number(element, "a", 0), Number(element, "b", 0));
    }

    private static T EnumValue<T>(XElement element, string strName, T defaultValue) where T : struct
    {
      string strValue = Text(element, strName, null);
      if (strValue == null)
      {
        return defaultValue;
      }
      T value;
      // The text is trimmed and matched case-insensitively, so " density " reads as Density.
      if (!Enum.TryParse(strValue.Trim(), true, out value))
      {
        throw new CCJParseException(string.Format("{0}=\"{1}\" is not a {2}.", strName, strValue, typeof(T).Name));
      }
      return value;
    }

    private static double ToNumber(string strValue, string strName)
    {
      double dValue;
      // Invariant culture with NumberStyles.Float allows a point decimal separator, an optional
      // sign and an exponent such as "1e-3"; thousands separators are not allowed, so "1,5"
      // throws.
      if (!double.TryParse(strValue.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
      {
        throw new CCJParseException(string.Format("{0}=\"{1}\" is not a number.", strName, strValue));
      }
      return dValue;
    }

    private static int ToPercent(double dValue, string strName)
    {
      // The 1e-9 allowance accepts round-off such as 49.9999999999 and rounds it to 50.
      if (dValue < 0 || dValue > 100 || Math.Abs(dValue - Math.Round(dValue)) > 1e-9)
      {
        throw new CCJParseException(string.Format("{0} holds {1}, which is no whole percent from 0 to 100.", strName, dValue));
      }
      return (int)Math.Round(dValue);
    }

    #endregion
  }
}
