// P8: the program's own type, written from this program's calls (skeleton; P8 fills it in).
namespace ATSII.ColorBars
{
    public class ColorBarDataSource
    {
        private readonly int? m_jobId;

        /// <summary>The colour bar templates (the library of colour bars).</summary>
        public ColorBarDataSource()
        {
        }

        /// <summary>The colour bars of one job.</summary>
        public ColorBarDataSource(int jobId)
        {
            m_jobId = jobId;
        }
    }
}
