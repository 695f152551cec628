// Replacement for the maker's ATSIICore.FileWriters.VisualScore, written from this program's calls.
namespace ATSIICore.FileWriters
{
    /// <summary>
    /// The grades an operator gives a printed sheet by eye: a 0-5 grade per ink (up to 16 inks),
    /// the print clarity (1-5), which of the 14 print defects were seen, and the barcode grade.
    /// Kept with the sheet as JSON.
    /// </summary>
    public class VisualScore
    {
        public const int MaximumInks = 16;
        public const int NumberOfDefects = 14;

        public int numInks;
        public string[] inkName = new string[MaximumInks];
        public int[] inkScore = new int[MaximumInks];
        public int printClarityScore;
        public bool[] defect = new bool[NumberOfDefects];
        public string barcodeQuality;
    }
}
