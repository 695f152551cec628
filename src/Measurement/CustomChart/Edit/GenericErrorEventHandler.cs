// P8: the program's own type, written from this program's calls (skeleton; P8 fills it in).
namespace ATSII.Measurement.CustomChart.Edit
{
    public delegate void GenericErrorEventHandler(System.Exception error);
}
