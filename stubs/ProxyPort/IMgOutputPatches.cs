// Replacement for the maker's ProxyPort.IMgOutputPatches, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// The chart a printer profile is made from: its patches (device colour printed, values
    /// measured) and, once the profile is built, how well the profile predicts each patch.
    /// </summary>
    public interface IMgOutputPatches
    {
        /// <summary>Whether the patches are laid out in a shuffled order.</summary>
        bool Scrambled { get; set; }

        /// <summary>Patches carrying more ink than this are left out of the chart.</summary>
        CMgInkLimit PreInkLimit { get; set; }

        void CalcPatches(mgOutputTargetType targetType, mgOutputTargetSubtype targetSubtype);

        int NumPatches { get; }

        CMgOutputPatch[] Patches { get; set; }

        mgPatchStatistics[] PatchStatistics { get; }

        mgTargetStatistics TargetStatistics { get; }
    }
}
