/*
 * Builds the target ink or target paper for one side of a job. When the job already holds the same
 * colour, the target is filled from the job's own targets; otherwise it gets default values and
 * tolerances. GetTargetInk looks the ink well's solid patch up in the side's map from patch
 * signature to target colour, and also takes the tint percents for that well from the map's keys.
 * GetTargetPaper compares the job's paper for the side with the requested paper. Every call
 * returns a newly created target object.
 */
#region "Using"

using System;
using System.Collections;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.DefaultSettings;
using ATSIICore.Jobs;
using ATSIICore.TargetTolerance;
using ATSIICore.Targets;

#endregion

namespace ATSII
{
    public class JobTargetGetter : IJobTargetGetter
    {
        #region "Fields"

        /// <summary>
        /// Source of the side maps, paper, print contrast and default delta-E calculation; it is
        /// also what matching targets are filled from.
        /// </summary>
        private readonly Job m_job;
        /// <summary>
        /// Used only on the fallback path, when the requested colour does not match what the job
        /// holds.
        /// </summary>
        private readonly ITarTolTargetCalculator tarTolTargetCalc;
        private readonly IDefaultSettingsDataSource defaultSettingsDS;
        /// <summary>
        /// Creates the solid patch signature that serves as the lookup key in the side's target
        /// colour map.
        /// </summary>
        private readonly ColorBar.TPatchSignatureUtility m_patchFactory;
        private readonly TargetColorUtility m_targetColorUtility;
        private readonly TargetUtility m_targetUtility;
        #endregion

        #region "Constructors"

        public JobTargetGetter(Job job, ITarTolTargetCalculator tarTolTargetCalc, IDefaultSettingsDataSource defaultSettingsDS, ColorBar.TPatchSignatureUtility patchFactory,
            TargetColorUtility targetColorUtility, TargetUtility targetUtility)
        {
            m_job = job;
            this.tarTolTargetCalc = tarTolTargetCalc;
            this.defaultSettingsDS = defaultSettingsDS;
            this.m_patchFactory = patchFactory;
            this.m_targetColorUtility = targetColorUtility;
            this.m_targetUtility = targetUtility;
        }

        #endregion



        /// <summary>
        /// Returns a new target ink for the requested solid colour. bFront selects the side's map
        /// and paper.
        /// </summary>
        public virtual TargetInk GetTargetInk(bool bFront, int inkWell, IList<ColorData> cd, string name, TemplateColorGroup tcg)
        {
            Dictionary<ColorBar.TPatchSignature, TargetColor> tpsToTargetColorTable = GetTpsToTargetColorTable(bFront);
            // Found only if the map holds a key equal to this solid signature for the same ink
            // well.
            ColorBar.TPatchSignature tps = m_patchFactory.CreateSolidPatch(inkWell);

            // Tints are collected from every tint patch of this ink well in the side's map, so
            // the target ink knows which tint percents the colour bar carries.
            var tintValues = GetTintValues(tpsToTargetColorTable.Keys, inkWell);

            IValidPrintContrast validPrintContrast = m_job.GetValidPrintContrast();
            TargetColor colorToFind = m_targetColorUtility.CreateSolid(name, tcg, cd);
            TargetInk ti = m_targetUtility.CreateTargetInk(colorToFind, tintValues, m_job.GetDefaultDeltaECalculation(), validPrintContrast, colorToFind.GetSupportedMeasurementConditions());

            TargetColor tc = null;

            // Guarded because the Dictionary indexer throws KeyNotFoundException for a key that is
            // not present.
            if (tpsToTargetColorTable.ContainsKey(tps))
                tc = tpsToTargetColorTable[tps];

            // A stored colour alone is not enough; its name and colour values must also equal the
            // requested solid. For example, a well the job has as one colour but is now asked as
            // another falls back to defaults, computed against the side's paper.
            if (tc != null && tc.NameAndColorsEqual(colorToFind))
                m_targetUtility.FillTargetFromJob(m_job, ti, bFront);
            else
                tarTolTargetCalc.UpdateTargetWithDefaultValuesAndTarTols(ti, m_job.GetPaper(bFront), defaultSettingsDS);

            return ti;
        } //end GetTargetInk

        /// <summary>
        /// Wraps the requested paper in a colour group named after library and compares it with the
        /// job's paper for the side.
        /// </summary>
        public virtual TargetPaper GetTargetPaper(bool bFront, List<ColorData> cds, string name, string library)
        {
            TemplateColorGroup colorGroup = new TemplateColorGroup() { Name = library };
            TargetColor colorToFind = TargetColor.CreatePaper(name, colorGroup, 0, null, cds);
            TargetPaper targetPaper = Target.CreateTargetPaper(colorToFind, m_job.GetDefaultDeltaECalculation(), colorToFind.GetSupportedMeasurementConditions());

            TargetColor paper = m_job.GetPaper(bFront);
            // On a mismatch, the defaults are computed against the job's actual paper, not the
            // requested one.
            if (paper.Equals(colorToFind))
                m_targetUtility.FillTargetFromJob(m_job, targetPaper, bFront);
            else
                tarTolTargetCalc.UpdateTargetWithDefaultValuesAndTarTols(targetPaper, paper, defaultSettingsDS);

            return targetPaper;
        } //end GetTargetPaper

        #region "Private methods"

        /// <summary>
        /// The keys are a non-generic collection, so foreach casts each one to TPatchSignature. For
        /// keys TINT well 3 at 50, TINT well 3 at 25 and SOLID well 3, asking for well 3 returns
        /// {50, 25}, in enumeration order. A well with no tint patches yields an empty array.
        /// </summary>
        private static int[] GetTintValues(ICollection keys, int inkWell)
        {
            List<int> tintValues = new List<int>();
            
            foreach (ColorBar.TPatchSignature key in keys)
            {
                if (key.PatchType == ColorBar.EPatchType.TINT && key.IInkWell1 == inkWell)
                {
                    tintValues.Add(key.ITintPercent1);
                }
            }
            return tintValues.ToArray();
        }
        
        private Dictionary<ColorBar.TPatchSignature, TargetColor> GetTpsToTargetColorTable(bool bFront)
        {
            Dictionary<ColorBar.TPatchSignature, TargetColor> tpsToTargetColorTable;

            // A non-perfecting job has a single map shared by both sides, so bFront has no effect
            // here.
            if (!m_job.IsPerfecting())
            {
                tpsToTargetColorTable = m_job.GetTargetColorMap();
            }
            else
            {
                // A perfecting job keeps separate front and back maps, which only the
                // JobPerfecting type exposes.
                JobPerfecting jobPerfecting = m_job as JobPerfecting;
                if (jobPerfecting != null)
                    tpsToTargetColorTable = jobPerfecting.GetTargetColorMap(bFront);
                else
                    throw new ApplicationException("Job marked as Perfecting, but is not a JobPerfecting object");
            }
            return tpsToTargetColorTable;
        }

        

        #endregion
    }//end class
}//end namespace
