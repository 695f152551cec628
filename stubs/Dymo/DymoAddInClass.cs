// Stand-in for the Dymo label SDK's COM class DymoAddInClass (the label printer), in the namespace its interop assembly gives it: the program only creates it, and no printer is behind it.
namespace Dymo
{
    public class DymoAddInClass
    {
    }
}
