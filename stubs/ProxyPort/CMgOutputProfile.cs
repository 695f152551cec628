// Replacement for the maker's ProxyPort.CMgOutputProfile, written from this program's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;

namespace ProxyPort
{
    /// <summary>
    /// A printer (output) profile being made: it lays out the chart to print (CalcPatches: steps of
    /// each colorant, within the ink limit), takes the values measured on it, builds a model of the
    /// press from them (Build: each device colour's L*a*b* interpolated from the measured patches
    /// nearest it) and writes the model as an ICC version 2 profile (SaveAs: lut16 tables from
    /// device to L*a*b* and back).
    /// </summary>
    public class CMgOutputProfile : CMgProfileStream, IMgOutputPatches, IMgOutputInk, IMgOutputTable, IMgProfileConfig,
                                    IMgProfileMake, IMgNamedChannels, IDisposable
    {
        /// <summary>
        /// The chart comes from CalcPatches or is assigned through Patches. Build then keeps the
        /// patches that have device values and L*a*b* or spectral readings as the model, held as
        /// two parallel arrays (m_modelDevice and m_modelLab), and scores each patch by predicting
        /// it with that patch left out. SaveAs builds first when the model is null, so it also
        /// works after Dispose, and samples Predict for A2B0 and Invert for B2A0 on the same grid,
        /// at most 17 nodes per axis above three colorants and 33 otherwise. A progress indicator
        /// that returns false stops Build or SaveAs with an ApplicationException.
        /// </summary>
        private const int NEIGHBOURS = 8;

        private readonly mgColorSpace m_colorSpace;
        private readonly int m_iColorants;
        private readonly string[] m_colorantNames;
        private readonly int[] m_channelMaxInk;
        private CMgOutputPatch[] m_patches = new CMgOutputPatch[0];
        private ProgressIndicator m_progress;
        private double[][] m_modelDevice;
        private CIELABCOORD[] m_modelLab;
        private mgPatchStatistics[] m_patchStatistics = new mgPatchStatistics[0];
        private mgTargetStatistics m_targetStatistics = new mgTargetStatistics(0, 0);

        public CMgOutputProfile()
            : this(mgColorSpace.MG_CS_CMYK, mgPatchType.mgPatchType_Color)
        {
        }

        public CMgOutputProfile(mgColorSpace colorSpace, mgPatchType patchType)
        {
            m_colorSpace = colorSpace;
            m_iColorants = CMgColorTools.GetNumOfColorants(colorSpace);
            m_colorantNames = new string[m_iColorants];
            m_channelMaxInk = Enumerable.Repeat(100, m_iColorants).ToArray();
            PreInkLimit = new CMgInkLimit(m_iColorants);
            TotalMaxInk = 100 * m_iColorants;
            GridSize = 9;
            Illuminant = mgIlluminant.MG_ILLUM_D50;
            Observer = mgObserver.MG_OBS_2DEG;
            RenderingIntent = mgRenderingIntent.MG_INTENT_PERCEPTUAL;
            Description = string.Empty;
        }

        public void SetProgressIndicator(ProgressIndicator progressIndicator)
        {
            m_progress = progressIndicator;
        }

        public void Dispose()
        {
            m_modelDevice = null;
            m_modelLab = null;
        }

        #region IMgOutputPatches

        public bool Scrambled { get; set; }

        public CMgInkLimit PreInkLimit { get; set; }

        /// <summary>
        /// The chart: every combination of the colorants' steps (six steps for the larger charts,
        /// five for the basic one; black in fewer steps, plus a black ramp) whose total ink is
        /// within the ink limit, scrambled in a fixed order when asked.
        /// </summary>
        public void CalcPatches(mgOutputTargetType targetType, mgOutputTargetSubtype targetSubtype)
        {
            bool large = targetType != mgOutputTargetType.MG_PROFTARGET_PROFILER || targetSubtype != mgOutputTargetSubtype.MG_PROFTARGSUB1_BASIC;
            double[] steps = large ? new double[] { 0, 10, 20, 40, 70, 100 } : new double[] { 0, 25, 50, 75, 100 };
            double[] blackSteps = large ? new double[] { 0, 20, 40, 70, 100 } : new double[] { 0, 50, 100 };
            mgColorType colorType = CMgColorTools.ColorSpaceToColorType(m_colorSpace);
            int limit = PreInkLimit == null ? 100 * m_iColorants : PreInkLimit.MaxTotalInk;

            var colors = new List<double[]>();
            bool withBlack = colorType == mgColorType.MG_COLORTYPE_CMYK;
            int chromatic = withBlack ? 3 : Math.Min(m_iColorants, 4);
            foreach (double black in withBlack ? blackSteps : new[] { 0.0 })
            {
                foreach (double[] combination in Combinations(steps, chromatic))
                {
                    double[] color = new double[m_iColorants];
                    Array.Copy(combination, color, chromatic);
                    if (withBlack)
                        color[3] = black;
                    if (color.Sum() <= limit)
                        colors.Add(color);
                }
            }
            if (withBlack)
            {
                for (int k = 5; k < 100; k += 5)
                {
                    if (!blackSteps.Contains(k))
                        colors.Add(new double[] { 0, 0, 0, k });
                }
            }

            if (Scrambled)
            {
                var random = new Random(colors.Count);
                colors = colors.OrderBy(c => random.Next()).ToList();
            }
            m_patches = colors.Select(c => new CMgOutputPatch(new mgColor(colorType, c))).ToArray();
        }

        private static IEnumerable<double[]> Combinations(double[] steps, int channels)
        {
            if (channels == 0)
            {
                yield return new double[0];
                yield break;
            }
            foreach (double[] rest in Combinations(steps, channels - 1))
            {
                foreach (double step in steps)
                {
                    var combination = new double[channels];
                    Array.Copy(rest, combination, rest.Length);
                    combination[channels - 1] = step;
                    yield return combination;
                }
            }
        }

        public int NumPatches
        {
            get { return m_patches.Length; }
        }

        public CMgOutputPatch[] Patches
        {
            get { return m_patches; }
            set { m_patches = value ?? new CMgOutputPatch[0]; }
        }

        public mgPatchStatistics[] PatchStatistics
        {
            get { return m_patchStatistics; }
        }

        public mgTargetStatistics TargetStatistics
        {
            get { return m_targetStatistics; }
        }

        #endregion

        #region IMgOutputInk, IMgOutputTable, IMgProfileConfig, IMgNamedChannels

        public int TotalMaxInk { get; set; }

        internal mgBlackCurveType BlackCurve { get; private set; }

        public void set_BlackCurve(mgBlackCurveType curveType, mgPoint[] customCurve)
        {
            BlackCurve = curveType;
        }

        internal double BlackReplacement { get; private set; }

        public void set_BlackReplacement(bool bUnderColorRemoval, double dAmount)
        {
            BlackReplacement = bUnderColorRemoval ? 0 : Math.Max(0, Math.Min(100, dAmount));
        }

        public void set_ChannelMaxInk(int iChannel, int iMaxInk)
        {
            if (iChannel >= 0 && iChannel < m_iColorants)
                m_channelMaxInk[iChannel] = iMaxInk;
        }

        public int GridSize { get; set; }

        public int BlendLevel { get; set; }

        public mgRenderingIntent RenderingIntent { get; set; }

        public mgIlluminant Illuminant { get; set; }

        public mgObserver Observer { get; set; }

        public void set_ColorantName(int iChannel, string strName)
        {
            int index = iChannel - 1;
            if (index >= 0 && index < m_iColorants)
                m_colorantNames[index] = strName;
        }

        #endregion

        #region Building

        /// <summary>
        /// Takes the measured patches as the model of the press and works out how well it predicts
        /// each one when that patch is left out (the patch statistics).
        /// </summary>
        public void Build()
        {
            var device = new List<double[]>();
            var lab = new List<CIELABCOORD>();
            for (int i = 0; i < m_patches.Length; i++)
            {
                CIELABCOORD measured;
                if (m_patches[i].SrcData != null && TryGetLab(m_patches[i].DstData, out measured))
                {
                    device.Add(m_patches[i].SrcData.Channels.Select(c => c / 100.0).ToArray());
                    lab.Add(measured);
                }
            }
            if (lab.Count == 0)
                throw new ApplicationException("The chart has no measured patches to build the profile from.");
            m_modelDevice = device.ToArray();
            m_modelLab = lab.ToArray();

            var statistics = new mgPatchStatistics[m_modelLab.Length];
            for (int i = 0; i < m_modelLab.Length; i++)
            {
                CIELABCOORD predicted = Predict(m_modelDevice[i], i);
                CIELABCOORD measured = m_modelLab[i];
                statistics[i] = new mgPatchStatistics(ColorLib.LabToDE76(ref measured, ref predicted));
                if (i % 50 == 0)
                    ReportProgress(50 * i / m_modelLab.Length, "Building the profile");
            }
            m_patchStatistics = statistics;
            m_targetStatistics = statistics.Length == 0
                ? new mgTargetStatistics(0, 0)
                : new mgTargetStatistics(statistics.Average(s => s.DE), statistics.Max(s => s.DE));
        }

        private bool TryGetLab(mgPatchData data, out CIELABCOORD lab)
        {
            switch (data.type)
            {
                case mgPatchType.MG_ES_LAB:
                    lab = data.vals.Lab;
                    return true;
                case mgPatchType.MG_ES_31_V2:
                    lab = CMgSpectralTools.SpectroToLab(new[] { data }, Observer, Illuminant)[0].vals.Lab;
                    return true;
                default:
                    lab = new CIELABCOORD();
                    return false;
            }
        }

        /// <summary>
        /// L*a*b* of a device colour (channels 0 to 1): the measured patches nearest it, weighted by
        /// the inverse fourth power of their distance (a measured patch gives its own value).
        /// </summary>
        private CIELABCOORD Predict(double[] device, int iLeaveOut = -1)
        {
            var nearest = new List<KeyValuePair<double, int>>();
            for (int i = 0; i < m_modelDevice.Length; i++)
            {
                if (i == iLeaveOut)
                    continue;
                double distance = 0;
                for (int c = 0; c < device.Length; c++)
                {
                    double d = device[c] - m_modelDevice[i][c];
                    distance += d * d;
                }
                if (distance < 1e-12)
                    return m_modelLab[i];
                nearest.Add(new KeyValuePair<double, int>(distance, i));
            }
            if (nearest.Count == 0)
                return m_modelLab[0];

            double weights = 0, l = 0, a = 0, b = 0;
            foreach (KeyValuePair<double, int> n in nearest.OrderBy(n => n.Key).Take(NEIGHBOURS))
            {
                double weight = 1.0 / (n.Key * n.Key);
                weights += weight;
                l += weight * m_modelLab[n.Value].L;
                a += weight * m_modelLab[n.Value].a;
                b += weight * m_modelLab[n.Value].b;
            }
            return new CIELABCOORD(l / weights, a / weights, b / weights);
        }

        /// <summary>
        /// The device colour printing nearest a L*a*b*: among the measured patches within the ink
        /// limits, the one with the smallest ΔE*ab (with grey component replacement, the one with
        /// the most black among those within 2 ΔE of it).
        /// </summary>
        private double[] Invert(CIELABCOORD lab)
        {
            int best = -1;
            double bestDE = double.MaxValue;
            var candidates = new List<KeyValuePair<double, int>>();
            for (int i = 0; i < m_modelLab.Length; i++)
            {
                if (!WithinInkLimits(m_modelDevice[i]))
                    continue;
                CIELABCOORD measured = m_modelLab[i];
                double de = ColorLib.LabToDE76(ref lab, ref measured);
                candidates.Add(new KeyValuePair<double, int>(de, i));
                if (de < bestDE)
                {
                    bestDE = de;
                    best = i;
                }
            }
            if (best < 0)
                return new double[m_iColorants];
            if (m_iColorants == 4 && BlackReplacement > 0)
            {
                int withBlack = candidates.Where(c => c.Key <= bestDE + 2.0).OrderByDescending(c => m_modelDevice[c.Value][3]).First().Value;
                return m_modelDevice[withBlack];
            }
            return m_modelDevice[best];
        }

        private bool WithinInkLimits(double[] device)
        {
            if (device.Sum() * 100 > TotalMaxInk + 1e-6)
                return false;
            for (int c = 0; c < device.Length; c++)
            {
                if (device[c] * 100 > m_channelMaxInk[c] + 1e-6)
                    return false;
            }
            return true;
        }

        private void ReportProgress(int iPercent, string strMessage)
        {
            if (m_progress != null && !m_progress.Report(iPercent, strMessage))
                throw new ApplicationException("The profile creation was cancelled.");
        }

        #endregion

        #region Writing

        /// <summary>
        /// The chart with its measured values as CGATS text (device values and L*a*b*).
        /// </summary>
        public string ExportTarget()
        {
            var file = new CMgCgatsFile();
            var labs = new mgPatchData[m_patches.Length];
            for (int i = 0; i < m_patches.Length; i++)
            {
                CIELABCOORD lab;
                TryGetLab(m_patches[i].DstData, out lab);
                labs[i].type = mgPatchType.MG_ES_LAB;
                labs[i].vals.Lab = lab;
            }
            file.AddDefaultDataSet(m_patches.Select(p => p.SrcData).ToArray(), labs);
            return file.WriteTxtTarget();
        }

        /// <summary>
        /// Writes the profile (built first if it was not) as an ICC version 2 output profile.
        /// </summary>
        public void SaveAs(string strPath)
        {
            if (m_modelLab == null)
                Build();
            int grid = Math.Max(2, Math.Min(GridSize, m_iColorants > 3 ? 17 : 33));

            var tags = new List<KeyValuePair<string, byte[]>>
            {
                new KeyValuePair<string, byte[]>("desc", DescriptionTag(string.IsNullOrEmpty(Description) ? Path.GetFileNameWithoutExtension(strPath) : Description)),
                new KeyValuePair<string, byte[]>("cprt", TextTag("Made from the measured chart by the press tool")),
                new KeyValuePair<string, byte[]>("wtpt", XyzTag(0.9642, 1.0, 0.8249)),
                new KeyValuePair<string, byte[]>("A2B0", Lut16(m_iColorants, 3, grid, DeviceToLab)),
                new KeyValuePair<string, byte[]>("B2A0", Lut16(3, m_iColorants, Math.Min(grid, 33), LabToDevice)),
            };
            File.WriteAllBytes(strPath, Profile(tags));
        }

        private ushort[] DeviceToLab(double[] input)
        {
            CIELABCOORD lab = Predict(input);
            return EncodeLab(lab);
        }

        private ushort[] LabToDevice(double[] input)
        {
            var lab = new CIELABCOORD(input[0] * 65535.0 / 65280.0 * 100.0, input[1] * 65535.0 / 256.0 - 128.0, input[2] * 65535.0 / 256.0 - 128.0);
            return Invert(lab).Select(c => (ushort)Math.Round(Math.Max(0, Math.Min(1, c)) * 65535)).ToArray();
        }

        private static ushort[] EncodeLab(CIELABCOORD lab)
        {
            return new[]
            {
                (ushort)Math.Round(Math.Max(0, Math.Min(100, lab.L)) / 100.0 * 65280),
                (ushort)Math.Round((Math.Max(-128, Math.Min(127.996, lab.a)) + 128) * 256),
                (ushort)Math.Round((Math.Max(-128, Math.Min(127.996, lab.b)) + 128) * 256),
            };
        }

        private byte[] Lut16(int inputs, int outputs, int grid, Func<double[], ushort[]> node)
        {
            var data = new BigEndianWriter();
            data.Ascii("mft2");
            data.UInt32(0);
            data.Byte((byte)inputs);
            data.Byte((byte)outputs);
            data.Byte((byte)grid);
            data.Byte(0);
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 3; c++)
                    data.UInt32(r == c ? 0x00010000u : 0u);
            data.UInt16(2);
            data.UInt16(2);
            for (int i = 0; i < inputs; i++)
            {
                data.UInt16(0);
                data.UInt16(65535);
            }

            int nodes = (int)Math.Pow(grid, inputs);
            var index = new int[inputs];
            for (int n = 0; n < nodes; n++)
            {
                int rest = n;
                for (int i = inputs - 1; i >= 0; i--)
                {
                    index[i] = rest % grid;
                    rest /= grid;
                }
                foreach (ushort value in node(index.Select(x => x / (double)(grid - 1)).ToArray()))
                    data.UInt16(value);
                if (n % 1000 == 0)
                    ReportProgress(50 + 50 * n / nodes, "Writing the profile");
            }

            for (int o = 0; o < outputs; o++)
            {
                data.UInt16(0);
                data.UInt16(65535);
            }
            return data.ToArray();
        }

        private static byte[] DescriptionTag(string text)
        {
            var data = new BigEndianWriter();
            data.Ascii("desc");
            data.UInt32(0);
            byte[] ascii = Encoding.ASCII.GetBytes(text + "\0");
            data.UInt32((uint)ascii.Length);
            data.Bytes(ascii);
            data.UInt32(0);
            data.UInt32(0);
            data.UInt16(0);
            data.Byte(0);
            data.Bytes(new byte[67]);
            return data.ToArray();
        }

        private static byte[] TextTag(string text)
        {
            var data = new BigEndianWriter();
            data.Ascii("text");
            data.UInt32(0);
            data.Bytes(Encoding.ASCII.GetBytes(text + "\0"));
            return data.ToArray();
        }

        private static byte[] XyzTag(double x, double y, double z)
        {
            var data = new BigEndianWriter();
            data.Ascii("XYZ ");
            data.UInt32(0);
            data.S15Fixed16(x);
            data.S15Fixed16(y);
            data.S15Fixed16(z);
            return data.ToArray();
        }

        private byte[] Profile(List<KeyValuePair<string, byte[]>> tags)
        {
            int offset = 128 + 4 + 12 * tags.Count;
            var table = new BigEndianWriter();
            var body = new BigEndianWriter();
            table.UInt32((uint)tags.Count);
            foreach (KeyValuePair<string, byte[]> tag in tags)
            {
                table.Ascii(tag.Key);
                table.UInt32((uint)(offset + body.Length));
                table.UInt32((uint)tag.Value.Length);
                body.Bytes(tag.Value);
                while (body.Length % 4 != 0)
                    body.Byte(0);
            }
            int size = offset + body.Length;

            var header = new BigEndianWriter();
            header.UInt32((uint)size);
            header.UInt32(0);
            header.UInt32(0x02100000);
            header.Ascii("prtr");
            header.Ascii(ColorSpaceSignature());
            header.Ascii("Lab ");
            DateTime now = DateTime.Now;
            foreach (int part in new[] { now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second })
                header.UInt16((ushort)part);
            header.Ascii("acsp");
            header.UInt32(0);
            header.UInt32(0);
            header.UInt32(0);
            header.UInt32(0);
            header.UInt32(0);
            header.UInt32(0);
            header.UInt32((uint)RenderingIntent);
            header.S15Fixed16(0.9642);
            header.S15Fixed16(1.0);
            header.S15Fixed16(0.8249);
            header.UInt32(0);
            header.Bytes(new byte[128 - header.Length]);

            var profile = new BigEndianWriter();
            profile.Bytes(header.ToArray());
            profile.Bytes(table.ToArray());
            profile.Bytes(body.ToArray());
            return profile.ToArray();
        }

        private string ColorSpaceSignature()
        {
            switch (m_colorSpace)
            {
                case mgColorSpace.MG_CS_GRAY: return "GRAY";
                case mgColorSpace.MG_CS_RGB: return "RGB ";
                case mgColorSpace.MG_CS_CMY: return "CMY ";
                case mgColorSpace.MG_CS_CMYK: return "CMYK";
                default: return string.Format("{0:X}CLR", m_iColorants);
            }
        }

        /// <summary>Bytes written big-endian, as ICC files are.</summary>
        private class BigEndianWriter
        {
            private readonly MemoryStream m_stream = new MemoryStream();

            public int Length
            {
                get { return (int)m_stream.Length; }
            }

            public void Byte(byte value) { m_stream.WriteByte(value); }
            public void Bytes(byte[] values) { m_stream.Write(values, 0, values.Length); }
            public void Ascii(string text) { Bytes(Encoding.ASCII.GetBytes(text)); }
            public void UInt16(ushort value) { Byte((byte)(value >> 8)); Byte((byte)value); }
            public void UInt32(uint value) { UInt16((ushort)(value >> 16)); UInt16((ushort)value); }
            public void S15Fixed16(double value) { UInt32((uint)(int)Math.Round(value * 65536)); }
            public byte[] ToArray() { return m_stream.ToArray(); }
        }

        #endregion
    }
}
