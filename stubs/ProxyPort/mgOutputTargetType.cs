// Part of the replacement for the maker's ProxyPort library: the chart a printer profile is made
// from (ProfilingTargetItem.TargetType, IMgOutputPatches.CalcPatches).
namespace ProxyPort
{
    public enum mgOutputTargetType
    {
        MG_PROFTARGET_PROFILER = 0,
        MG_PROFTARGET_PROFILER_PRO = 1,
        MG_PROFTARGET_IT873 = 2,
        MG_PROFTARGET_IT874 = 3,
        MG_PROFTARGET_EXTENDED = 4,
    }
}
