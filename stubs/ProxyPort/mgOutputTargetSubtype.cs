// Part of the replacement for the maker's ProxyPort library: the size of a profiling chart of a
// kind (the basic one, or the larger ones with more steps).
namespace ProxyPort
{
    public enum mgOutputTargetSubtype
    {
        MG_PROFTARGSUB1_BASIC = 0,
        MG_PROFTARGSUB2_EXTENDED = 1,
    }
}
