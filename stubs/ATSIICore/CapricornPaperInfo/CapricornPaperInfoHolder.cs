// Replacement for the maker's ATSIICore.CapricornPaperInfo.CapricornPaperInfoHolder, written from this program's calls.
namespace ATSIICore.CapricornPaperInfo
{
    /// <summary>Holds the paper info it is given; made without one, it has none.</summary>
    public class CapricornPaperInfoHolder : ICapricornPaperInfoHolder
    {
        private readonly bool _hasPaperInfo;
        private readonly TCapricornPaperInfo _paperInfo;

        public CapricornPaperInfoHolder()
        {
        }

        public CapricornPaperInfoHolder(TCapricornPaperInfo paperInfo)
        {
            _paperInfo = paperInfo;
            _hasPaperInfo = true;
        }

        public bool HasPaperInfo()
        {
            return _hasPaperInfo;
        }

        public TCapricornPaperInfo PaperInfo
        {
            get { return _paperInfo; }
        }
    }
}
