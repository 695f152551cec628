using ATSII;
using PressInterface;
using AlraLio.ColorEnumerations;
using ColorBar;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.Targets;
using ATSIICore.Inks;
using AlraLio.Utility.IniFile;

namespace ATSII
{
    public partial class JobPerfectingMock : JobPerfecting
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public JobPerfectingMock()
            : this(new InkWellsMock(), new InkWellsMock())
        {
        }
    }
}
