// Stand-in for the Dymo label SDK's COM class DymoLabelsClass (the label being printed), in the namespace its interop assembly gives it: the program only creates it.
namespace Dymo
{
    public class DymoLabelsClass
    {
    }
}
