using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ATSII.View;
using ATSII.View.JobSetup;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// Drives the running program for the job tests: starts it as Main does (the ATS2App
    /// constructor on a single-threaded apartment thread of its own, which runs the message loop
    /// until the main window closes), finds its forms and controls, clicks as the user does and
    /// exits through the top bar's Exit. Everything that touches a control runs on the program's
    /// thread. An exception that reaches the program's message loop, which would otherwise wait
    /// in the runtime's exception dialog, is kept and fails the test at its next call here.
    /// </summary>
    public sealed class ProgramDriver : IDisposable
    {
        private const int StartTimeoutMs = 60000;
        private const int EndTimeoutMs = 30000;
        private static readonly string ProgramFolder = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string ApplicationTypeFile = Path.Combine(ProgramFolder, "ApplicationType.ini");

        private static readonly string InstrumentSettingsFile = Path.Combine(ProgramFolder, "ini", "ATSIIInst.ini");
        private static readonly string DataFolder = Path.Combine(ProgramFolder, "Data");

        // The data folder's tables as they were before the program started, put back when it
        // ends (the jobs a test stores would clash with the next test's project and job names).
        private static Dictionary<string, byte[]> s_savedData;
        private readonly bool m_bRestoresData;

        private readonly string m_savedApplicationType;
        private readonly string m_savedInstrumentSettings;
        private Thread m_thread;
        private Exception m_failure;
        private string m_loadedJob;
        private int m_lastTouch = Environment.TickCount - 60000;

        private ProgramDriver(string applicationType, bool belrero, string scanFolder)
        {
            m_savedApplicationType = File.Exists(ApplicationTypeFile) ? File.ReadAllText(ApplicationTypeFile) : null;
            File.WriteAllText(ApplicationTypeFile,
                "[Application]\r\nType=" + applicationType + "\r\nBelrero=" + (belrero ? 1 : 0) + "\r\n");
            if (scanFolder != null)
            {
                // The instruments' scan folder, as the user sets it in the instrument settings.
                m_savedInstrumentSettings = File.ReadAllText(InstrumentSettingsFile);
                var settings = new AlraLio.Utility.IniFile.INIFile(InstrumentSettingsFile, System.Text.Encoding.UTF8);
                settings.SetValue("Virtual Scanning Instrument", "ScanFolder", Path.GetFullPath(scanFolder));
                settings.SetValue("Virtual Instrument", "ScanFolder", Path.GetFullPath(scanFolder));
            }
            if (s_savedData == null)
            {
                s_savedData = ReadData();
                m_bRestoresData = true;
            }
        }

        /// <summary>
        /// Keeps what the programs started until the returned object is disposed store in the data
        /// folder from one program to the next (a job stored, then continued), and puts the data
        /// folder back as it is now at the end.
        /// </summary>
        public static IDisposable KeepData()
        {
            s_savedData = ReadData();
            return new DataRestorer();
        }

        private static Dictionary<string, byte[]> ReadData()
        {
            Directory.CreateDirectory(DataFolder);
            return Directory.GetFiles(DataFolder, "*.xml").ToDictionary(f => f, File.ReadAllBytes);
        }

        private static void RestoreData()
        {
            foreach (string file in Directory.GetFiles(DataFolder, "*.xml").Where(f => !s_savedData.ContainsKey(f)))
                File.Delete(file);
            foreach (var file in s_savedData)
                File.WriteAllBytes(file.Key, file.Value);
            s_savedData = null;
        }

        private sealed class DataRestorer : IDisposable
        {
            public void Dispose()
            {
                RestoreData();
            }
        }

        /// <summary>The program's main window, once shown.</summary>
        public FrmPressTool MainWindow { get; private set; }

        /// <summary>True while the program runs (its thread has not returned from ATS2App).</summary>
        public bool IsRunning
        {
            get { return m_thread.IsAlive; }
        }

        /// <summary>
        /// Starts the program as Main does, with the application type (IntelliTrax, Capricorn or
        /// ZoneControl) written to ApplicationType.ini beside the program (restored at Dispose), and
        /// waits for the main window. Job Info, which the program opens on its first idle, is left
        /// open (WaitForForm&lt;FrmJobInfo&gt;() finds it).
        /// </summary>
        public static ProgramDriver Start(string applicationType = "IntelliTrax", params string[] commandLine)
        {
            return Start(applicationType, false, null, commandLine);
        }

        /// <summary>
        /// Starts the program as above, as the Belrero edition when belrero is set, with the
        /// instruments measuring the scan files of scanFolder (in name order, one a measurement)
        /// when it is given (the instrument settings are restored at Dispose).
        /// </summary>
        public static ProgramDriver Start(string applicationType, bool belrero, string scanFolder, params string[] commandLine)
        {
            var driver = new ProgramDriver(applicationType, belrero, scanFolder);
            ForgetEarlierRun();
            driver.m_thread = new Thread(delegate()
            {
                try
                {
                    Application.ThreadException += (sender, e) => driver.m_failure = driver.m_failure ?? e.Exception;
                    new ATS2App(new CommandLineParser(commandLine));
                }
                catch (Exception e)
                {
                    driver.m_failure = driver.m_failure ?? e;
                }
            }) { IsBackground = true, Name = "program" };
            driver.m_thread.SetApartmentState(ApartmentState.STA);
            driver.m_thread.Start();
            try
            {
                var deadline = DateTime.Now.AddMilliseconds(StartTimeoutMs);
                while (driver.MainWindow == null)
                {
                    if (!driver.m_thread.IsAlive || DateTime.Now > deadline)
                        throw new InvalidOperationException("The main window did not show" +
                            (driver.m_thread.IsAlive ? "" : " (the program ended)") + ": " + driver.Describe());
                    driver.MainWindow = driver.FormsOfProgram(null).OfType<FrmPressTool>()
                        .FirstOrDefault(f => f.IsHandleCreated && f.Visible);
                    Thread.Sleep(100);
                }
                // The program opens Job Info on its first idle: the start ends after that idle.
                bool idle = false;
                EventHandler onIdle = null;
                onIdle = (sender, e) => { idle = true; Application.Idle -= onIdle; };
                driver.OnUi(() => Application.Idle += onIdle);
                driver.WaitUntil(() => idle, StartTimeoutMs);
                driver.OnUi(delegate
                {
                    if (JobContainer.GetInstance() != null)
                        JobContainer.GetInstance().JobLoadedEvent += () => driver.m_loadedJob = JobContainer.GetInstance().GetJobDefinition().GetJobName();
                });
            }
            catch
            {
                driver.Dispose();
                throw;
            }
            return driver;
        }

        /// <summary>
        /// The program keeps some state once per process: the job container (CreateJobContainer
        /// ignores later calls), the graph panels (GraphManager.InitializeGraphs builds them once),
        /// the scan logger, which CleanUp turns off for good, and the data store's tables as read. A test process starts the program
        /// more than once, so before each start the driver drops what an earlier run left there, as
        /// a new process starts without it; otherwise the next run would use the ended run's
        /// windows and listeners.
        /// </summary>
        private static void ForgetEarlierRun()
        {
            SetStatic(typeof(JobContainer), "TheJobContainer", null);
            SetStatic(typeof(GraphManager), "s_pnlGraphBucket", null);
            SetStatic(typeof(AlraLio.Utility.Logging.ATSIIScanLogger), "s_turnedOff", false);
            SetStatic(typeof(ATSIICore.Database.DataStore), "s_current", null);
        }

        private static void SetStatic(Type type, string field, object value)
        {
            type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
        }

        /// <summary>Runs the action on the program's thread; rethrows what it throws.</summary>
        public void OnUi(Action action)
        {
            OnUi<object>(delegate { action(); return null; });
        }

        public T OnUi<T>(Func<T> func)
        {
            ThrowFailure();
            T result = default(T);
            Exception thrown = null;
            MainWindow.Invoke((MethodInvoker)delegate
            {
                try { result = func(); }
                catch (Exception e) { thrown = e; }
            });
            if (thrown != null)
                throw new TargetInvocationException(thrown.Message, thrown);
            return result;
        }

        /// <summary>Waits for an open form of the type (a modal one too) and gives it back.</summary>
        public T WaitForForm<T>(int timeoutMs = 20000) where T : Form
        {
            return (T)WaitForForm(f => f is T, timeoutMs);
        }

        /// <summary>Waits for an open, shown form of the program's that matches.</summary>
        public Form WaitForForm(Func<Form, bool> match, int timeoutMs = 20000)
        {
            Form found = null;
            WaitUntil(() => (found = FormsOfProgram(f => f.Visible && match(f)).LastOrDefault()) != null, timeoutMs);
            return found;
        }

        /// <summary>
        /// The first control under root (root itself included), depth first, of the type that
        /// matches; null when there is none. Call it inside OnUi or after the form is shown.
        /// </summary>
        public T FindControl<T>(Control root, Func<T, bool> match = null) where T : Control
        {
            return OnUi(() => Find(root, match));
        }

        private static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            var control = root as T;
            if (control != null && (match == null || match(control)))
                return control;
            foreach (Control child in root.Controls)
            {
                var found = Find(child, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// The user's click: it fails at once when the control is hidden or disabled (the user can't
        /// click it), else it is posted to the program's thread, so a modal dialog it opens doesn't
        /// block the test (wait for it with WaitForForm).
        /// </summary>
        public void Click(Control control)
        {
            OnUi(delegate
            {
                if (!control.Visible || !control.Enabled)
                    throw new InvalidOperationException(control.Name + " can't be clicked: " +
                        (control.Visible ? "it is disabled" : "it is hidden"));
                control.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        var button = control as IButtonControl;
                        if (button != null)
                            button.PerformClick();
                        else
                            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(control, new object[] { EventArgs.Empty });
                    }
                    catch (Exception e)
                    {
                        m_failure = m_failure ?? (e is TargetInvocationException ? e.InnerException : e);
                    }
                });
            });
        }

        [StructLayout(LayoutKind.Sequential, Size = 192)]
        private struct XKeyEvent
        {
            public int Type; public IntPtr Serial; public int SendEvent; public IntPtr Display, Window, Root, Subwindow, Time;
            public int X, Y, XRoot, YRoot; public uint State, Keycode; public int SameScreen;
        }
        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern IntPtr XStringToKeysym(string name);
        [DllImport("libX11")] private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport("libX11")] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XKeyEvent e);
        [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// The user's key (press and release) from the X server, as the keyboard's: Mono gives it to the
        /// control that has its keyboard focus (none after a dialog has closed, without a window manager).
        /// Enter is the X key Return.
        /// </summary>
        public void Key(Keys key)
        {
            Press(key == Keys.Enter ? "Return" : key.ToString());
        }

        /// <summary>
        /// The user selects what the box with the keyboard focus holds (Ctrl+A), types the text
        /// (digits, letters, points) and Enter, with keys as Key's.
        /// </summary>
        public void Type(string text)
        {
            Send(OnUi(() => MainWindow.Handle), 2, "Control_L");
            Press("a");
            Send(OnUi(() => MainWindow.Handle), 3, "Control_L");
            foreach (char c in text)
                Press(c == '.' ? "period" : c.ToString());
            Press("Return");
        }

        /// <summary>
        /// Waits, as the user waits for a dialog just closed over the form (a message box answered)
        /// to go, until the loop that runs is the form's or the program's: Mono keeps the closed
        /// dialog's modal loop until its next message, and the code after its ShowDialog runs only then.
        /// </summary>
        public void WaitForLoopOf(Form form)
        {
            WaitUntil(() => InLoopOf(form) || InProgramLoop());
        }

        /// <summary>
        /// The user's touch (left button press and release in its middle) from the X server, as the
        /// mouse's: a box touched takes the keyboard focus, a pop-up loses it.
        /// </summary>
        public void Touch(Control control)
        {
            // Mono takes a press at the same place of a window (of any window) within the double-click
            // time of the one before as a double click, which selects no box: the user's next touch comes later.
            while (Environment.TickCount - m_lastTouch <= SystemInformation.DoubleClickTime)
                Thread.Sleep(10);
            // Mono drops presses on other windows in a dialog's modal loop.
            WaitForLoopOf(OnUi(() => control.FindForm()));
            var at = OnUi(() => new { control.Handle, X = control.Width / 2, Y = control.Height / 2 });
            Send(at.Handle, 4, null, at.X, at.Y);
            Send(at.Handle, 5, null, at.X, at.Y);
            m_lastTouch = Environment.TickCount;
        }

        private void Press(string keysym)
        {
            Send(OnUi(() => MainWindow.Handle), 2, keysym);
            Send(OnUi(() => MainWindow.Handle), 3, keysym);
        }

        /// <summary>An X event of that type (2/3 key press/release, 4/5 button press/release) to the window.</summary>
        private static void Send(IntPtr window, int type, string keysym, int x = 0, int y = 0)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            var e = new XKeyEvent { Type = type, Display = display, Window = window, SameScreen = 1, X = x, Y = y, Time = (IntPtr)Environment.TickCount,
                Keycode = keysym == null ? 1u : XKeysymToKeycode(display, XStringToKeysym(keysym)) };
            XSendEvent(display, e.Window, false, IntPtr.Zero, ref e);
            XCloseDisplay(display);
        }

        /// <summary>Waits until the condition, evaluated on the program's thread, holds.</summary>
        public void WaitUntil(Func<bool> condition, int timeoutMs = 20000)
        {
            var deadline = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!OnUi(condition))
            {
                if (DateTime.Now > deadline)
                    throw new TimeoutException("Waited " + timeoutMs + " ms in vain; " + Describe());
                Thread.Sleep(50);
            }
        }

        /// <summary>The user's touch on the item of that text in a list (a ScalableListBox or a ListBox).</summary>
        public void ClickItem(Control list, string item)
        {
            OnUi(delegate
            {
                var listBox = Find<ListBox>(list, null);
                int index = listBox.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf(item);
                if (index < 0)
                    throw new InvalidOperationException(item + " is not listed in " + list.Name);
                var row = listBox.GetItemRectangle(index);
                var click = new MouseEventArgs(MouseButtons.Left, 1, row.X + row.Width / 2, row.Y + row.Height / 2, 0);
                var onMouseClick = typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic);
                listBox.BeginInvoke((MethodInvoker)(() => onMouseClick.Invoke(listBox, new object[] { click })));
            });
        }

        /// <summary>The items a list shows (a ScalableListBox or a ListBox).</summary>
        public string[] ItemsOf(Control list)
        {
            return OnUi(() => Find<ListBox>(list, null).Items.Cast<object>().Select(o => o.ToString()).ToArray());
        }

        /// <summary>Types the text into the prompt (or keyboard) that shows next, and OK (or Finish).</summary>
        public void Enter(string text, int timeoutMs = 20000)
        {
            Func<Button, bool> ok = b => b.Text.Replace("&", "") == "OK" || b.DialogResult == DialogResult.OK;
            var prompt = WaitForForm(f => Find<TextBox>(f, null) != null && Find(f, ok) != null, timeoutMs);
            OnUi(() => Find<TextBox>(prompt, null).Text = text);
            Click(FindControl(prompt, ok));
            WaitUntil(() => !prompt.Visible);
        }

        /// <summary>
        /// The user's New Job: Job Info (the one open, else from the job bar) → New Job → the
        /// template → the project of the template's name → the job name typed → the job loads.
        /// Gives back the job name (a new one each call when none is given).
        /// </summary>
        public string NewJob(string template = "CMYK Sheetfed", string jobName = null)
        {
            jobName = jobName ?? "Job " + DateTime.Now.ToString("MMdd-HHmmss-fff");
            var jobInfo = OnUi(() => FormsOfProgram(f => f is FrmJobInfo && f.Visible).FirstOrDefault());
            if (jobInfo == null)
            {
                if (!OnUi(() => MainWindow.JobToolsToolbar.Visible))
                    Click(FindControl<Control>(MainWindow.TopToolbar, c => c.Name == "_btnLeftSlider"));
                WaitUntil(() => MainWindow.JobToolsToolbar.Visible);
                var panel = FindControl<Control>(MainWindow.JobToolsToolbar, c => c.Name == "_pnlJobSetupJobInfo");
                Click(FindControl<Control>(panel, c => c.Name == "_lblHeader"));
                jobInfo = WaitForForm<FrmJobInfo>();
            }
            var newJob = FindControl<Control>(jobInfo, c => c.Name == "_btnNewJob");
            WaitUntil(() => newJob.Enabled);
            Click(newJob);
            var projects = FindControl<Control>(jobInfo, c => c.Name == "_lstbxProjects");
            WaitUntil(() => ItemsOf(projects).Contains(template));
            ClickItem(projects, template);
            ChooseProject(template);
            Enter(jobName);
            WaitForJob(jobInfo, jobName);
            return jobName;
        }

        /// <summary>
        /// Waits until Job Info has closed and the job's load has ended (the program shows the job's
        /// name before that).
        /// </summary>
        public void WaitForJob(Form jobInfo, string jobName)
        {
            WaitUntil(() => !jobInfo.Visible && m_loadedJob == jobName && JobContainer.GetInstance().GetJobDefinition().GetJobName() == jobName, 60000);
        }

        /// <summary>
        /// The user's Save that reloads the job (Press &amp; Inks, Colour bars, Sheet Info), then the
        /// wait until the program's "Loading the job..." box has come and gone: the program starts it
        /// from a task of its own and shows it on its thread once the load there has ended, on a busy
        /// machine a moment after the job is back and Measure enabled.
        /// </summary>
        public void SaveAndWaitForReload(Action save)
        {
            var box = typeof(JobSetupController).GetField("m_DlgWait", BindingFlags.Instance | BindingFlags.NonPublic);
            object before = OnUi(() => box.GetValue(ATS2App._jobSetupController));
            save();
            WaitUntil(() =>
            {
                var shown = (Form)box.GetValue(ATS2App._jobSetupController);
                return shown != before && shown.DialogResult != DialogResult.None && !shown.Visible && InProgramLoop();
            }, 60000);
        }

        /// <summary>
        /// The project chooser of New Job (and Run Again): the project when it is listed, else
        /// New and the name typed (a chooser that lists no project asks for the name by itself).
        /// </summary>
        public void ChooseProject(string project)
        {
            var chooser = WaitForForm(f => f is FrmProjectChooser || (!(f is FrmJobInfo) && Find<TextBox>(f, null) != null &&
                Find<Button>(f, b => b.Text.Replace("&", "") == "OK" || b.DialogResult == DialogResult.OK) != null));
            var projects = chooser is FrmProjectChooser ? ItemsOf(FindControl<Control>(chooser, c => c.Name == "_lstbxProjects")) : new string[0];
            if (projects.Contains(project))
            {
                ClickItem(FindControl<Control>(chooser, c => c.Name == "_lstbxProjects"), project);
                return;
            }
            if (projects.Length > 0)
                Click(FindControl<Control>(chooser, c => c.Name == "_btnNew"));
            Enter(project);
        }

        /// <summary>
        /// The user's Measure on the bottom bar (and Accept of the strip's scan on ZoneControl); waits
        /// until the measurement is done (the job has stored the new sheet's data) and gives back
        /// the number of sheets.
        /// </summary>
        public int Measure(int timeoutMs = 60000)
        {
            // As the station button does, Measure waits until the program takes a request (a
            // measurement that has stored its sheet may still be ending on the instrument's thread),
            // and as the user for the button (enabled once the bar has heard of a reconnection).
            var measure = FindControl<Control>((Control)MainWindow.BottomToolbar, c => c.Name == "_btnMeasure");
            WaitUntil(() => measure.Enabled && IsReadyToMeasure(), timeoutMs);
            bool done = false;
            JobContainer.MeasurementCompleteFinalizationCompleteDelegate onDone = () => done = true;
            OnUi(() => JobContainer.GetInstance().eMeasurementCompleteFinalizationCompleteDelegate += onDone);
            try
            {
                Click(measure);
                // ZoneControl shows the strip's scan and waits for its Accept.
                Form strip = null;
                WaitUntil(() => done || (strip = FormsOfProgram(f => f.Visible && f is ATSII.Measurement.ZoneControl.DlgMeasurementInProgress).FirstOrDefault()) != null, timeoutMs);
                if (!done)
                {
                    var accept = FindControl<Control>(strip, c => c.Name == "_btnAcceptMeasurement");
                    WaitUntil(() => strip.Controls.Find("_scanCompleteCheck", true).All(c => c.Visible), timeoutMs);
                    TypeStartingZones(strip);
                    WaitUntil(() => accept.Enabled, timeoutMs);
                    Click(accept);
                }
                WaitUntil(() => done, timeoutMs);
            }
            finally
            {
                OnUi(() => JobContainer.GetInstance().eMeasurementCompleteFinalizationCompleteDelegate -= onDone);
            }
            return OnUi(() => JobContainer.GetInstance().SheetController.GetNumberOfElement());
        }

        /// <summary>Waits until the program takes a measurement request, as Measure does before its click.</summary>
        public void WaitUntilReadyToMeasure(int timeoutMs = 60000)
        {
            WaitUntil(IsReadyToMeasure, timeoutMs);
        }

        /// <summary>The user touches the starting zone of each strip of the scan dialog that has none and types 1 (and Enter).</summary>
        public void TypeStartingZones(Control strip)
        {
            foreach (var zone in OnUi(() => strip.Controls.Find("_startingZoneNumericBtn", true).OfType<AlraLio.UI.TigerStudio.NumericEditBox>().ToArray()))
            {
                if (OnUi(() => zone.GetValue()) >= 1)
                    continue;
                Touch(FindControl<TextBox>(zone));
                Type("1");
                WaitUntil(() => zone.GetValue() == 1);
            }
        }

        /// <summary>
        /// The bottom bar controller's own test before a measurement: none is in progress and the
        /// instrument takes a request (ToolBarBottomController.OnPreMeasuredConditions).
        /// </summary>
        private bool IsReadyToMeasure()
        {
            object bar = MainWindow.BottomToolbar;
            FieldInfo handler = null;
            for (var type = bar.GetType(); handler == null; type = type.BaseType)
                handler = type.GetField("MeasureButtonClicked", BindingFlags.Instance | BindingFlags.NonPublic);
            object controller = ((Delegate)handler.GetValue(bar)).Target;
            const BindingFlags Field = BindingFlags.Instance | BindingFlags.NonPublic;
            var model = (ATSII.BottomToolBar.Data.ToolBarBottomModel)controller.GetType().GetField("_model", Field).GetValue(controller);
            return !(bool)controller.GetType().GetField("_bMeasurementInProgress", Field).GetValue(controller)
                && model.IsMeasurementRequestAvailable;
        }

        /// <summary>
        /// Waits for a message box of the program's (the runtime's message box or the program's own
        /// prompt), answers it with the button of that text ("Yes", "No", "OK", …) and gives back
        /// its message.
        /// </summary>
        public string AnswerMessageBox(string button, int timeoutMs = 20000)
        {
            var box = WaitForForm(f => MessageOf(f) != null, timeoutMs);
            string message = OnUi(() => MessageOf(box));
            Click(FindControl<Button>(box, b => b.Text.Replace("&", "") == button));
            return message;
        }

        private static string MessageOf(Form form)
        {
            var field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (field != null)
                return (string)field.GetValue(form);
            if (form.GetType().Name != "ShowerDialog")
                return null;
            var label = Find<Label>(form, null);
            return label == null ? "" : label.Text;
        }

        /// <summary>
        /// Exits as the user does: the job bar's right slider brings up the top bar when the job
        /// bar shows, then Exit and Yes; waits for the program to end.
        /// </summary>
        public void Exit()
        {
            // As the user waits for a dialog to go: one just closed stays in its modal loop until
            // its next message, and the main window closed by a click run in there ends no loop.
            WaitUntil(InProgramLoop);
            if (!OnUi(() => MainWindow.TopToolbar.Visible))
                Click(FindControl<Control>(MainWindow.JobToolsToolbar, c => c.Name == "_btnRightSlider"));
            WaitUntil(() => MainWindow.TopToolbar.Visible);
            // Exit is disabled while a scan runs: the user waits for it.
            var exit = FindControl<Control>(MainWindow.TopToolbar, c => c.Name == "_btnExit");
            WaitUntil(() => exit.Enabled);
            Click(exit);
            AnswerMessageBox("Yes");
            if (!m_thread.Join(EndTimeoutMs))
                throw new TimeoutException("The program did not end: " + Describe());
            ThrowFailure();
        }

        /// <summary>
        /// Exits as the user does (Exit) if the program still runs; when that can't be done (a test
        /// failed with a dialog open or a measurement running) it closes the program's forms, so
        /// the program ends anyway. Restores ApplicationType.ini, the instrument settings and the data folder. Throws
        /// nothing, so it hides no failure of the test's own.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (MainWindow != null && m_thread.IsAlive)
                {
                    m_failure = null;
                    // The dialogs left open (Job Info, which the program opens at start, …) are
                    // closed first, as the user would before Exit: an open modal disables the main window.
                    OnUi(delegate
                    {
                        foreach (var form in FormsOfProgram(f => f != MainWindow && f.Visible).Reverse())
                            form.BeginInvoke((MethodInvoker)form.Close);
                    });
                    WaitUntil(() => FormsOfProgram(f => f != MainWindow && f.Visible).Length == 0, 5000);
                    Exit();
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("ProgramDriver: Exit failed, the program's forms are closed instead: " + e.Message);
            }
            try
            {
                for (int attempt = 0; attempt < 60 && !m_thread.Join(attempt == 0 ? 0 : 500); attempt++)
                {
                    // Closes what shows, topmost (last opened) first, so the program ends; the main
                    // window from the program's own loop (as Exit waits for it).
                    var forms = FormsOfProgram(f => f.IsHandleCreated);
                    foreach (var form in forms.Reverse())
                        form.BeginInvoke((MethodInvoker)delegate { if (form != MainWindow || InProgramLoop()) form.Close(); });
                }
                if (m_thread.IsAlive)
                    Console.Error.WriteLine("ProgramDriver: the program did not end: " + Describe());
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("ProgramDriver: closing the program failed: " + e.Message);
            }
            finally
            {
                if (m_bRestoresData)
                    RestoreData();
                if (m_savedApplicationType == null)
                    File.Delete(ApplicationTypeFile);
                else
                    File.WriteAllText(ApplicationTypeFile, m_savedApplicationType);
                if (m_savedInstrumentSettings != null)
                    File.WriteAllText(InstrumentSettingsFile, m_savedInstrumentSettings);
            }
        }

        /// <summary>
        /// On the program's thread: whether the message loop that runs is the program's own (its
        /// main window's), not a dialog's modal loop, which Mono leaves only at a message after the
        /// dialog's close (the driver's invokes run inside it). Mono posts the quit for a closed
        /// main window only from the program's own loop.
        /// </summary>
        private bool InProgramLoop()
        {
            return InLoopOf(MainWindow);
        }

        /// <summary>On the program's thread: whether the message loop that runs is the form's.</summary>
        private static bool InLoopOf(Form form)
        {
            var thread = typeof(Application).GetNestedType("MWFThread", BindingFlags.NonPublic);
            var current = thread.GetProperty("Current", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
            var context = (ApplicationContext)thread.GetProperty("Context", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(current);
            return context != null && context.MainForm == form;
        }

        private void ThrowFailure()
        {
            var failure = m_failure;
            if (failure != null)
            {
                m_failure = null;
                throw new TargetInvocationException("The program failed: " + failure.Message, failure);
            }
        }

        /// <summary>
        /// The program's open forms: on the program's thread, the forms of that thread; on the
        /// test's thread (before the main window shows, or when closing), every open form.
        /// </summary>
        private Form[] FormsOfProgram(Func<Form, bool> match)
        {
            bool onProgramThread = Thread.CurrentThread == m_thread;
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>()
                        .Where(f => !f.IsDisposed && (!onProgramThread || !f.InvokeRequired) && (match == null || match(f)))
                        .ToArray();
                }
                catch (InvalidOperationException) when (attempt < 10)
                {
                    // The program's thread changed the collection while the test's thread read it.
                    Thread.Sleep(20);
                }
            }
        }

        /// <summary>What shows: the titles and messages of the open forms, for a failure's text.</summary>
        private string Describe()
        {
            try
            {
                return "open forms: " + string.Join("; ", Application.OpenForms.Cast<Form>()
                    .Select(f => f.GetType().Name + " '" + f.Text + "'" + (MessageOf(f) != null ? " \"" + MessageOf(f) + "\"" : "")))
                    + (m_failure != null ? "; failure: " + m_failure : "");
            }
            catch (Exception e)
            {
                return "(open forms unreadable: " + e.Message + ")";
            }
        }
    }
}
