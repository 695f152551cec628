/*
 * Delegate shape for events whose handlers take two typed arguments.
 */
namespace ATSII.PELTETIX
{
    public delegate void GenericEventWithTwoArgumentsHandler<T1, T2>(T1 argument1, T2 argument2);
}
