/*
 * Shows four density readings; ISynchronizeInvoke lets callers marshal updates onto the view's
 * thread.
 */
using System.ComponentModel;

namespace ATSII.Measurement.CustomChart.Edit
{
    public interface ICustomChartEditorHandheldView : ISynchronizeInvoke
    {
        void UpdateDensities(double v, double c, double m, double y);
    }
}
