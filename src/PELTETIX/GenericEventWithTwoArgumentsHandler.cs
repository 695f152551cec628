// P8: the program's own type, written from this program's calls (skeleton; P8 fills it in).
namespace ATSII.PELTETIX
{
    public delegate void GenericEventWithTwoArgumentsHandler<T1, T2>(T1 argument1, T2 argument2);
}
