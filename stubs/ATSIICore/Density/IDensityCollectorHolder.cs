// Replacement for the maker's ATSIICore.Density.IDensityCollectorHolder, written from this program's calls.
using ColorBar;

namespace ATSIICore.Density
{
    /// <summary>The density collectors of a job, by patch signature.</summary>
    public interface IDensityCollectorHolder
    {
        bool ContainsKey(TPatchSignature patchSignature);
        DensityCollector this[TPatchSignature patchSignature] { get; }
    }
}
