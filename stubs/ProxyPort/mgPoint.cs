// Replacement for the maker's mgPoint, written from this program's calls: a point of a custom
// black curve (input and output, 0 to 100).
namespace ProxyPort
{
    public struct mgPoint
    {
        public double X;
        public double Y;
    }
}
