/*
 * Keeps static, process-wide storage for a G7 summary. The form class holds per-ink tint readings
 * keyed by integer percent, both as densities and as CIELAB values, plus lists of those percents.
 * G7Data holds CIELAB targets and their difference values. Since every field is static, all
 * instances share one copy, and the values outlive any single form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.ColorLibIII;

using ATSIICore;

using ChartDirector;


using AlraLio.UI;
using AlraLio.UI.TigerStudio;

using MC_CMYK_BRUSH = System.Single;
using CIELABCOORD = AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD;

namespace ATSII
    {
    public partial class FrmG7Summary : FrmTemplate
        {
        #region Global variables
        /// <summary>
        /// The flag and densities start at false and zero, so they read as unset until assigned.
        /// </summary>
        static bool has300Patch = false;
        static double cmy300Density = 0;
        static double paperDensity = 0;
        /// <summary>
        /// One dictionary per ink maps a tint percent to a density, so each percent appears at most
        /// once per ink.
        /// </summary>
        static Dictionary<int, double> cyanTints = new Dictionary<int, double>();
        static Dictionary<int, double> magentaTints = new Dictionary<int, double>();
        static Dictionary<int, double> yellowTints = new Dictionary<int, double>();
        static Dictionary<int, double> blackTints = new Dictionary<int, double>();

        static Dictionary<int, CIELABCOORD> cyanTintLAB = new Dictionary<int, CIELABCOORD>();
        static Dictionary<int, CIELABCOORD> magentaTintLAB = new Dictionary<int, CIELABCOORD>();
        static Dictionary<int, CIELABCOORD> yellowTintLAB = new Dictionary<int, CIELABCOORD>();
        static Dictionary<int, CIELABCOORD> blackTintLAB = new Dictionary<int, CIELABCOORD>();

        /// <summary>
        /// These lists are separate from the dictionaries, so nothing here keeps them matched to
        /// the dictionary keys.
        /// </summary>
        static List<int> sortedCyanTintPercents = new List<int>();
        static List<int> sortedMagentaTintPercents = new List<int>();
        static List<int> sortedYellowTintPercents = new List<int>();
        static List<int> sortedBlackTintPercents = new List<int>();
        /// <summary>
        /// XYPoint is a value type, so assigning it copies it; color is an Int32, the form
        /// ChartDirector uses for colors.
        /// </summary>
        public struct XYPoint { public double x; public double y; public Int32 color; }
        #endregion

        }
    
    public class G7Data
        {
        public static CIELABCOORD K25Target;
        public static CIELABCOORD K50Target;
        public static CIELABCOORD K75Target;
        public static CIELABCOORD HCTarget;
        public static CIELABCOORD HRTarget;
        public static CIELABCOORD SCTarget;
        /// <summary>
        /// Difference values start at zero until set.
        /// </summary>
        public static double K25dL = 0;
        public static double K50dL = 0;
        public static double K75dL = 0;
        public static double HCdL = 0;
        public static double HRdL = 0;
        public static double SCdL = 0;
        public static double HCdCh = 0;
        public static double HRdCh = 0;
        public static double SCdCh = 0;
        }
    }
