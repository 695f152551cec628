// Replacement for the maker's AlraLio.ColorBar.ColorBarDataSourceFactory, written from this program's calls.
using ATSII.ColorBars;

namespace AlraLio.ColorBar
{
    /// <summary>Opens the colour bar data: the templates, or the bars of one job.</summary>
    public class ColorBarDataSourceFactory
    {
        public virtual ColorBarDataSource CreateTemplateColorBarDataSource()
        {
            return new ColorBarDataSource();
        }

        public virtual ColorBarDataSource CreateCurrentColorBarDataSource(int jobId)
        {
            return new ColorBarDataSource(jobId);
        }
    }
}
