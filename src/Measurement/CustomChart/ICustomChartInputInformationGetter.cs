/*
 * Lists target names and, for any such name, returns its input information or its full path.
 */
using System.Collections.Generic;
namespace ATSII.Measurement.CustomChart
{
    public interface ICustomChartInputInformationGetter
    {
        List<string> ListOfTargets { get; }
        ICustomTargetInputInformation GetCustomTargetInputInformation(string name);
        string GetFullPathForName(string name);
    }
}
