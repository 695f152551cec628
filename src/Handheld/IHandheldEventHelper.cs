using System.Windows.Forms;
using AlraLio.UI.Scalable.Form;
using ATSIICore;
using ATSIICore.Util;

namespace Handheld
{
    /// <summary>
    /// Lets a window listen to the handheld's measurements while it is open.
    /// </summary>
    public interface IHandheldEventHelper
    {
        /// <summary>
        /// handheldListener gets each measurement, errorListener each error. The owner shows the
        /// handheld's messages; with the key call through a key in the window measures with the
        /// virtual handheld, in the current calibration space and measurement conditions.
        /// </summary>
        void ConfigureHandheldListener(HandheldDelegate handheldListener, ErrorEventHandler errorListener,
            IWin32Window owner, IKeyCallThrough keyCallThrough, InstrumentOptions instrumentOptions,
            ICurrentSystemCalSpaceType currentSystemCalSpaceType,
            ICurrentMeasurementConditionHolder currentMeasurementConditionHolder, ATS2IniFile ats2IniFile);

        void RemoveHandheldListener(HandheldDelegate handheldListener);
    }
}
