// Replacement for the maker's ColorBar.Patch, written from this program's calls.
using System;

namespace ColorBar
{
    /// <summary>
    /// One patch of a colour bar: what it prints (its signature), its size in millimetres, its
    /// number along the bar, the ink key zone it falls in (-1 until placed) and whether it is
    /// measured.
    /// </summary>
    public class Patch : ICloneable
    {
        private TPatchSignature m_tPatchSignature;

        protected Patch()
            : this(new TPatchSignature(EPatchType.Unknown), 0, 0, true, 0)
        {
        }

        protected Patch(TPatchSignature tPatchSignature, double dWidthMM, double dHeightMM, bool bEnabled, int iPatchNumber)
        {
            if (tPatchSignature == null)
                throw new ArgumentNullException("tPatchSignature");
            m_tPatchSignature = tPatchSignature;
            WidthMM = dWidthMM;
            HeightMM = dHeightMM;
            Enabled = bEnabled;
            PatchNumber = iPatchNumber;
            ZoneNumber = -1;
        }

        #region Creation

        public static Patch CreatePatch(TPatchSignature tPatchSignature, double dWidthMM, double dHeightMM, bool bEnabled, int iPatchNumber)
        {
            return new Patch(tPatchSignature, dWidthMM, dHeightMM, bEnabled, iPatchNumber);
        }

        public static Patch CreateSolid(int iInkWell, double dWidthMM, double dHeightMM)
        {
            return CreateSolid(iInkWell, dWidthMM, dHeightMM, true, 0);
        }

        public static Patch CreateSolid(int iInkWell, double dWidthMM, double dHeightMM, bool bEnabled, int iPatchNumber)
        {
            return CreatePatch(new TPatchSignature(EPatchType.Solid, iInkWell, -1, -1, 100, -1, -1), dWidthMM, dHeightMM, bEnabled, iPatchNumber);
        }

        public static Patch CreateTint(int iInkWell, int iTintPercent, double dWidthMM, double dHeightMM)
        {
            return CreateTint(iInkWell, iTintPercent, dWidthMM, dHeightMM, true, 0);
        }

        public static Patch CreateTint(int iInkWell, int iTintPercent, double dWidthMM, double dHeightMM, bool bEnabled, int iPatchNumber)
        {
            return CreatePatch(new TPatchSignature(EPatchType.Tint, iInkWell, -1, -1, iTintPercent, -1, -1), dWidthMM, dHeightMM, bEnabled, iPatchNumber);
        }

        public static Patch CreateOverPrint(int iInkWell1, int iInkWell2, double dWidthMM, double dHeightMM)
        {
            return CreateOverPrint(iInkWell1, iInkWell2, dWidthMM, dHeightMM, true, 0);
        }

        public static Patch CreateOverPrint(int iInkWell1, int iInkWell2, double dWidthMM, double dHeightMM, bool bEnabled, int iPatchNumber)
        {
            return CreatePatch(new TPatchSignature(EPatchType.Overprint, iInkWell1, iInkWell2, -1, 100, 100, -1), dWidthMM, dHeightMM, bEnabled, iPatchNumber);
        }

        public static Patch CreatePaper(double dWidthMM, double dHeightMM, bool bEnabled, int iPatchNumber)
        {
            return CreatePatch(new TPatchSignature(EPatchType.Paper), dWidthMM, dHeightMM, bEnabled, iPatchNumber);
        }

        #endregion

        public virtual EPatchType Type
        {
            get { return m_tPatchSignature.PatchType; }
        }

        public virtual TPatchSignature GetTPatchSignature()
        {
            return m_tPatchSignature;
        }

        internal void SetTPatchSignature(TPatchSignature tPatchSignature)
        {
            m_tPatchSignature = tPatchSignature;
        }

        public virtual double WidthMM { get; set; }

        public virtual double HeightMM { get; set; }

        public virtual bool Enabled { get; set; }

        /// <summary>
        /// 1-based number of the patch along its bar.
        /// </summary>
        public virtual int PatchNumber { get; set; }

        /// <summary>
        /// Ink key zone the patch lies in; -1 while it is not placed.
        /// </summary>
        public virtual int ZoneNumber { get; set; }

        /// <summary>
        /// The ink wells the patch prints, in signature order; empty for paper.
        /// </summary>
        public virtual int[] GetInkwellsForPatch()
        {
            return m_tPatchSignature.GetInkWells();
        }

        /// <summary>
        /// The tint percent of each ink well GetInkwellsForPatch returns.
        /// </summary>
        public virtual int[] GetTintsForPatch()
        {
            return m_tPatchSignature.GetTintPercents();
        }

        /// <summary>
        /// True when the patch is of the given kind and prints exactly the given ink wells in that
        /// order.
        /// </summary>
        public virtual bool DoesPatchCorrespond(EPatchType ePatchType, int[] iInkWells)
        {
            if (Type != ePatchType || iInkWells == null)
                return false;
            int[] mine = GetInkwellsForPatch();
            if (mine.Length != iInkWells.Length)
                return false;
            for (int i = 0; i < mine.Length; i++)
            {
                if (mine[i] != iInkWells[i])
                    return false;
            }
            return true;
        }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return string.Format("Patch {0}: {1}", PatchNumber, m_tPatchSignature);
        }
    }
}
