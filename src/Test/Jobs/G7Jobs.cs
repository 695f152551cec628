using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlraLio.UI.TigerStudio.ListBox;
using ATSII.View.JobSetup;
using ATSIICore.Targets;
using NUnit.Framework;

namespace ATSII.Test.Jobs
{
    /// <summary>
    /// The G7 jobs (jobs.md §3: the G7 graph sets of 31, 39, 42) through the running program, on a
    /// job made from the default template "CMYK Sheetfed", whose colour bar prints the G7 gray
    /// balance patches (HR, HC, SC) with the four process inks, which makes its side a G7 side.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class G7Jobs
    {
        [Test]
        public void Explore()
        {
            using (var program = ProgramDriver.Start())
            {
                NewJob(program, "CMYK Sheetfed", "G7 " + DateTime.Now.Ticks);
                Console.WriteLine("standard " + program.OnUi(() => JobContainer.GetInstance().GetJobDefinition().CurrentSideStandardType));
                var measure = program.FindControl<Control>(program.MainWindow, c => c.Name == "_btnMeasure");
                Console.WriteLine("measure " + (measure == null ? "none" : measure.GetType().Name));
                program.Click(measure);
                program.WaitUntil(() => JobContainer.GetInstance().GetJobDefinition().GetSheetsModelVisitor().GetSheets(true).Count > 0, 60000);
                System.Threading.Thread.Sleep(3000);
                program.OnUi(() => { });
            }
        }

        /// <summary>
        /// Job Info's New Job, as the user takes it: the template from the list, a new project name
        /// and the job name typed on the on-screen keyboard; waits until Job Info closes.
        /// </summary>
        private static void NewJob(ProgramDriver program, string template, string name)
        {
            var jobInfo = program.WaitForForm<FrmJobInfo>();
            program.Click(program.FindControl<Control>(jobInfo, c => c.Name == "_btnNewJob"));
            var projects = program.FindControl<ScalableListBox>(jobInfo, c => c.Name == "_lstbxProjects");
            ListBox list = program.FindControl<ListBox>(projects);
            program.WaitUntil(() => list.Items.Cast<ListBoxItem>().Any(i => i.Name == template));
            program.OnUi(delegate
            {
                int index = list.Items.Cast<ListBoxItem>().ToList().FindIndex(i => i.Name == template);
                var at = list.GetItemRectangle(index);
                var click = new MouseEventArgs(MouseButtons.Left, 1, at.X + 2, at.Y + 2, 0);
                list.BeginInvoke((MethodInvoker)(() => typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(list, new object[] { click })));
            });
            var chooser = program.WaitForForm(f => f is FrmProjectChooser || f.GetType().Name == "DlgVirtualKeyboard");
            if (chooser is FrmProjectChooser)
            {
                program.Click(program.FindControl<Control>(chooser, c => c.Name == "_btnNew"));
            }
            Type(program, name);
            Type(program, name);
            program.WaitUntil(() => !jobInfo.Visible, 60000);
        }

        /// <summary>Types the text on the on-screen keyboard that is open, then OK.</summary>
        private static void Type(ProgramDriver program, string text)
        {
            var keyboard = program.WaitForForm(f => f.GetType().Name == "DlgVirtualKeyboard");
            program.OnUi(() => program.FindControl<TextBox>(keyboard).Text = text);
            program.Click(program.FindControl<Button>(keyboard, b => b.Text == "OK"));
            program.WaitUntil(() => keyboard.IsDisposed || !keyboard.Visible);
        }
    }
}
