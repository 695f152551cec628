// Replacement for the maker's ATSIICore.Density.PaperReflectanceEnsurer, written from this program's calls.
namespace ATSIICore.Density
{
    /// <summary>Gives a paper colour with reflectances: a paper known only by its L*a*b* gets the reflectance curve of that colour.</summary>
    public class PaperReflectanceEnsurer
    {
        public PaperReflectanceEnsurer()
        {
        }

        public virtual ColorData EnsurePaperReflectance(ColorData paperColorData)
        {
            if (paperColorData == null || paperColorData.IsReflsAvailable() || !paperColorData.IsLabAvailable())
            {
                return paperColorData;
            }
            ColorData withRefls = new ColorData(ColorLibIIIEx.LabToRefl(paperColorData.GetLab(), paperColorData.GetIllumObs()),
                                                paperColorData.GetIllumObs(), paperColorData.GetDensityStatus(),
                                                paperColorData.GetCalibrationSpaceType(), paperColorData.ColorimetricMeasurementCondition);
            withRefls.DensitometricMeasurementCondition = paperColorData.DensitometricMeasurementCondition;
            return withRefls;
        }
    }
}
