/*
 * Exposes two read-only flags that tell whether paging up or down is possible.
 */
namespace ATSII
{
    public interface IPageInfo
    {
        bool CanPageUp { get; }
        bool CanPageDown { get; }
    }
}
