// Replacement for the maker's ATSIICore.FileWriters.CCJJobDetails, written from this program's calls.
namespace ATSIICore.FileWriters
{
    /// <summary>
    /// The job details a ColorCert job (CCJ) carries about the printed product.
    /// </summary>
    public class CCJJobDetails
    {
        public string DesignName { get; set; }
        public string JobNo { get; set; }
        public string Customer { get; set; }
        public string BusinessUnit { get; set; }
        public string Brand { get; set; }
        public string Variety { get; set; }
        public string UPC_SpecNo { get; set; }
        public string ProdOrderNo { get; set; }
        public string ArtworkTarget { get; set; }
    }
}
