// Replacement for the maker's ColorBars.Editor.TypeConstructorFactory, written from this program's calls.
namespace ColorBars.Editor
{
    /// <summary>
    /// Makes instances of a slow-to-build type (an editor form or panel) ahead of need:
    /// Initialize makes one, GetCreatedType hands it out. AlraLio.Utility's
    /// TypeConstructorFactoryCultureSpecific is the kind the program uses.
    /// </summary>
    public abstract class TypeConstructorFactory
    {
        public abstract void Initialize();

        public abstract object GetCreatedType();
    }
}
