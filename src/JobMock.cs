/*
 * Job subclass whose parameterless constructor passes a new InkWellsMock to an overload taking an
 * ink-wells object; it also declares a protected inkwell count of five.
 */
using ATSII;
using PressInterface;
using AlraLio.ColorEnumerations;
using ColorBar;
using ATSIICore;
using ATSIICore.Jobs;
using AlraLio.UI;
using ATSIICore.Targets;
using ATSIICore.Inks;
using AlraLio.Utility.IniFile;

namespace ATSII
{
    public partial class JobMock : Job
    {
        #region Constructor
        protected const int NUM_INKWELLS = 5;

        /// <summary>
        /// Constructor
        /// </summary>
        public JobMock()
            : this(new InkWellsMock())
        {
        }
        #endregion
    }
}
