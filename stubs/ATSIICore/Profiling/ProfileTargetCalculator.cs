// Replacement for the maker's ATSIICore.Profiling.ProfileTargetCalculator, written from this program's calls.
using System;

namespace ATSIICore.Profiling
{
    /// <summary>
    /// Lays the patches of a profiling target out: as many whole patches on a row as the target's
    /// width holds, rows filled in order, and pages of at most the given number of rows. Only the
    /// last row and the last page may be short.
    /// </summary>
    public class ProfileTargetCalculator : IProfileTargetCalculator
    {
        private int _numberOfPatches;
        private int _patchesPerRow = 1;
        private int _maximumRowsOnPage = 1;
        private double _targetWidth;

        public virtual void Initialize(int numberOfPatches, eApertureType apertureType, double targetWidth,
            double patchWidth, double patchHeight, int maximumRowsOnPage)
        {
            _numberOfPatches = Math.Max(numberOfPatches, 0);
            _targetWidth = targetWidth;
            PatchWidth = patchWidth;
            PatchHeight = patchHeight;
            _patchesPerRow = patchWidth > 0 ? Math.Max((int)Math.Floor(targetWidth / patchWidth + 1e-9), 1) : 1;
            _maximumRowsOnPage = Math.Max(maximumRowsOnPage, 1);
        }

        public virtual double PatchWidth { get; private set; }

        public virtual double PatchHeight { get; private set; }

        /// <summary>
        /// The width of a page: the target's width.
        /// </summary>
        public virtual double PageWidth
        {
            get { return _targetWidth; }
        }

        public virtual int RowCount
        {
            get { return (_numberOfPatches + _patchesPerRow - 1) / _patchesPerRow; }
        }

        public virtual int PageCount
        {
            get { return (RowCount + _maximumRowsOnPage - 1) / _maximumRowsOnPage; }
        }

        public virtual int RowsOnPage(int pageIndex)
        {
            if (pageIndex < 0 || pageIndex >= PageCount)
            {
                return 0;
            }
            return Math.Min(_maximumRowsOnPage, RowCount - pageIndex * _maximumRowsOnPage);
        }

        public virtual int PatchCountOnRow(int pageIndex, int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= RowsOnPage(pageIndex))
            {
                return 0;
            }
            int row = pageIndex * _maximumRowsOnPage + rowIndex;
            return Math.Min(_patchesPerRow, _numberOfPatches - row * _patchesPerRow);
        }

        public virtual int PatchCountOnPage(int pageIndex)
        {
            int count = 0;
            for (int row = 0; row < RowsOnPage(pageIndex); row++)
            {
                count += PatchCountOnRow(pageIndex, row);
            }
            return count;
        }
    }
}
