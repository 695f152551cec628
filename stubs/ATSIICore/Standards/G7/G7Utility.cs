// Replacement for the maker's ATSIICore.Standards.G7.G7Utility, written from this program's calls.
using System;
using AlraLio.ColorEnumerations;
using ATSIICore.Targets;
using ColorBar;

namespace ATSIICore.Standards.G7
{
    /// <summary>
    /// The patches of the G7 method: the gray balance patches HR (25/19/19 CMY), HC (50/40/40) and
    /// SC (75/66/66), and the black neutral tints of 25, 50 and 75 %.
    /// </summary>
    public class G7Utility
    {
        private static readonly int[][] GrayBalanceTints = { new[] { 25, 19, 19 }, new[] { 50, 40, 40 }, new[] { 75, 66, 66 } };
        private static readonly int[] NeutralTints = { 25, 50, 75 };

        /// <summary>
        /// Which G7 gray balance patch a patch is, or None.
        /// </summary>
        public virtual EG7GrayBalancePatch GetG7PatchType(TPatchSignature signature)
        {
            if (signature == null)
            {
                return EG7GrayBalancePatch.None;
            }
            int[] tints = { signature.ITintPercent1, signature.ITintPercent2, signature.ITintPercent3 };
            for (int i = 0; i < GrayBalanceTints.Length; i++)
            {
                if (tints[0] == GrayBalanceTints[i][0] && tints[1] == GrayBalanceTints[i][1] && tints[2] == GrayBalanceTints[i][2])
                {
                    return (EG7GrayBalancePatch)(i + 1);
                }
            }
            return EG7GrayBalancePatch.None;
        }

        public virtual string GetGrayTintPatchName(EG7GrayBalancePatch patch)
        {
            switch (patch)
            {
                case EG7GrayBalancePatch.HR:
                    return "HR";
                case EG7GrayBalancePatch.HC:
                    return "HC";
                case EG7GrayBalancePatch.SC:
                    return "SC";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The name of a black neutral tint after the gray balance patch of its dot ("HR K").
        /// </summary>
        public virtual string GetNeutralTintPatchName(TPatchSignature signature)
        {
            int index = Array.IndexOf(NeutralTints, signature.ITintPercent1);
            return index < 0 ? string.Empty : GetGrayTintPatchName((EG7GrayBalancePatch)(index + 1)) + " K";
        }

        /// <summary>
        /// A black tint of 25, 50 or 75 %.
        /// </summary>
        public static bool IsValidNeutralTintPatch(TargetColor tint)
        {
            return tint.ColorType == EPatchType.Tint && tint.DensityResponse == EDensityResponse.Visual
                && Array.IndexOf(NeutralTints, tint.TintPercent1) >= 0;
        }

        /// <summary>
        /// The neutral density target of a black tint: the share of its solid's density the G7
        /// neutral tone curve gives its dot.
        /// </summary>
        public virtual double GetNeutralTintDensityTarget(TargetColor tint)
        {
            ColorData solid = tint.Color1.ColorData;
            double dSolidDensity = solid == null ? 0.0 : solid.GetDensity(EDensityResponse.Visual);
            return dSolidDensity * Math.Pow(Math.Max(0, Math.Min(100, tint.TintPercent1)) / 100.0, 1.5);
        }
    }
}
