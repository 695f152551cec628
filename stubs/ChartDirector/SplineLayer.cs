// Stand-in for the ChartDirector renderer: a layer drawn as a smooth curve through its points.
namespace ChartDirector
{
    public class SplineLayer : Layer
    {
    }
}
