// Stand-in for the ChartDirector renderer: a layer drawn as symbols only.
namespace ChartDirector
{
    public class ScatterLayer : Layer
    {
    }
}
