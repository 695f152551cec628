// Stand-in for the maker's ATSIICore.UI.VirtualHandheldHelperFactory (the virtual handheld), written from this
// program's calls: F9 in a window that listens to the handheld measures the next spot scan file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using AlraLio.UI.Scalable.Form;
using ATSIICore.Connection;
using Handheld;

namespace ATSIICore.UI
{
    /// <summary>
    /// Lets a window measure with the virtual handheld: F9 in the window (or, when no control has the
    /// keyboard focus, while the window is the active one) takes the next scan file
    /// (the format of ScanFile) of the folder "handheld" in the program's scan file folder (vsf),
    /// in name order and round again, and hands the first patch of its first strip to the
    /// handheld device manager as one reading per measurement condition (the row's Set) in the
    /// system's calibration space. A missing or broken file is a handheld error.
    /// </summary>
    public class VirtualHandheldHelperFactory
    {
        private const System.Windows.Forms.Keys MeasureKey = System.Windows.Forms.Keys.F9;
        private const string HandheldFolder = "handheld";

        private static readonly object s_lock = new object();
        private static readonly Dictionary<IKeyCallThrough, Action> s_views = new Dictionary<IKeyCallThrough, Action>();
        private static int s_iNextFile;

        public virtual void CreateVirtualHandheldHelper(HandheldDeviceManager deviceManager, IKeyCallThrough view,
            ICurrentSystemCalSpaceType currentSystemCalSpaceType)
        {
            lock (s_lock)
            {
                // One helper per window, however often the window starts listening.
                if (s_views.ContainsKey(view))
                {
                    return;
                }
                s_views[view] = () => Measure(deviceManager, currentSystemCalSpaceType);
                if (s_views.Count == 1)
                {
                    Application.AddMessageFilter(new NoFocusMeasureKeyFilter());
                }
            }
            view.KeyPreview = true;
            view.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == MeasureKey)
                {
                    e.Handled = true;
                    Measure(deviceManager, currentSystemCalSpaceType);
                }
            };
        }

        /// <summary>
        /// The measure key pressed while no control of the program has the keyboard focus (Mono
        /// leaves none after a dialog or message box closes) measures for the active window (without
        /// a window manager, the visible listening window opened last) when it listens to the handheld.
        /// </summary>
        private sealed class NoFocusMeasureKeyFilter : IMessageFilter
        {
            private const int WM_KEYDOWN = 0x0100;

            public bool PreFilterMessage(ref Message m)
            {
                Action measure = null;
                IKeyCallThrough active = System.Windows.Forms.Form.ActiveForm as IKeyCallThrough;
                if (m.Msg != WM_KEYDOWN || (System.Windows.Forms.Keys)(int)m.WParam != MeasureKey || Control.FromHandle(m.HWnd) != null)
                {
                    return false;
                }
                lock (s_lock)
                {
                    // Without a window manager no window is the active one: the visible listening
                    // window opened last takes the key.
                    if (System.Windows.Forms.Form.ActiveForm == null)
                    {
                        active = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()
                            .LastOrDefault(f => f.Visible && f is IKeyCallThrough && s_views.ContainsKey((IKeyCallThrough)f)) as IKeyCallThrough;
                    }
                    if (active == null)
                    {
                        return false;
                    }
                    s_views.TryGetValue(active, out measure);
                }
                if (measure != null)
                {
                    measure();
                }
                return measure != null;
            }
        }

        private static void Measure(HandheldDeviceManager deviceManager, ICurrentSystemCalSpaceType currentSystemCalSpaceType)
        {
            List<HandheldData> readings;
            try
            {
                readings = ReadNextSpot(currentSystemCalSpaceType == null ? ECalSpaceType.XRGA : currentSystemCalSpaceType.CurrentCalSpace);
            }
            catch (Exception ex)
            {
                deviceManager.OnHandheldError(ex);
                return;
            }
            deviceManager.OnHandheldMeasurement(readings);
        }

        private static List<HandheldData> ReadNextSpot(ECalSpaceType calSpaceType)
        {
            string folder = Path.Combine(ScanFile.ResolveFolder(ScanFile.DefaultFolder), HandheldFolder);
            string[] files = ScanFile.ListScanFiles(folder);
            if (files.Length == 0)
            {
                throw new FileNotFoundException("The virtual handheld has no scan file in " + folder);
            }
            string path;
            lock (s_lock)
            {
                path = files[s_iNextFile % files.Length];
                s_iNextFile++;
            }

            ScanFile scanFile = ScanFile.Load(path);
            IList<int> strips = scanFile.GetStrips();
            var readings = new List<HandheldData>();
            if (strips.Count == 0)
            {
                throw new ScanFileException("The scan file " + path + " holds no patch.");
            }
            int iFirstPatch = -1;
            foreach (ScanFilePatch patch in scanFile.GetStrip(strips[0]))
            {
                if (iFirstPatch == -1)
                {
                    iFirstPatch = patch.Patch;
                }
                if (patch.Patch != iFirstPatch)
                {
                    continue;
                }
                if (patch.Spectrum == null)
                {
                    throw new ScanFileException("The scan file " + path + " holds no spectrum for the handheld.");
                }
                DeviceMeasurementCondition condition = ToMeasurementCondition(patch.Set);
                readings.Add(new HandheldData((double[])patch.Spectrum.Clone(), calSpaceType, condition, condition));
            }
            return readings;
        }

        private static DeviceMeasurementCondition ToMeasurementCondition(string strSet)
        {
            DeviceMeasurementCondition condition;
            return Enum.TryParse(strSet, true, out condition) ? condition : DeviceMeasurementCondition.M1;
        }
    }
}
