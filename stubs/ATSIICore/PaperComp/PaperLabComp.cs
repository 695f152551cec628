// Replacement for the maker's ATSIICore.PaperComp.PaperLabComp, written from this program's calls: the paper
// compensation the Capricorn target update (TarTolUpdate) applies to a colour's targets.
namespace ATSIICore.PaperComp
{
    /// <summary>
    /// Moves a colour defined on one paper to another paper (substrate correction): at each
    /// wavelength the colour's reflectance is scaled by the ratio of the new paper's reflectance
    /// to the one the colour was defined on. Its Lab under the job's illuminant is then the
    /// compensated target.
    /// </summary>
    public class PaperLabComp
    {
        public virtual double[] CompensateRefls(double[] colorRefls, double[] referencePaperRefls, double[] actualPaperRefls)
        {
            var refls = new double[colorRefls.Length];
            for (int i = 0; i < refls.Length; i++)
            {
                double reference = i < referencePaperRefls.Length ? referencePaperRefls[i] : 0.0;
                double actual = i < actualPaperRefls.Length ? actualPaperRefls[i] : reference;
                refls[i] = reference > 0.0 ? colorRefls[i] * actual / reference : colorRefls[i];
            }
            return refls;
        }
    }
}
