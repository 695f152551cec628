// Stand-in for the ChartDirector renderer: a layer drawn as straight lines between its points.
namespace ChartDirector
{
    public class LineLayer : Layer
    {
    }
}
