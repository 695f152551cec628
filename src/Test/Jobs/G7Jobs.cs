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
                try { NewJob(program, "CMYK Sheetfed", "G7 " + DateTime.Now.Ticks); }
                catch (Exception e) { Console.WriteLine("NEWJOB FAILED " + e); Console.WriteLine(program.OnUi(() => string.Join(" | ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text)))); throw; }
                Console.WriteLine("standard " + program.OnUi(() => JobContainer.GetInstance().GetJobDefinition().CurrentSideStandardType));
                var measure = program.FindControl<Control>(program.MainWindow, c => c.Name == "_btnMeasure");
                Console.WriteLine("measure " + (measure == null ? "none" : measure.GetType().Name));
                program.Click(measure);
                try {
                program.WaitUntil(() => JobContainer.GetInstance().GetJobDefinition().GetSheetsModelVisitor().GetSheets(true).Count > 0, 60000);
                program.WaitUntil(() => measure.Enabled, 60000);
                } catch (Exception e) { Console.WriteLine("MEASURE FAILED " + e); Console.WriteLine(program.OnUi(() => string.Join(" | ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text)))); throw; }
                Console.WriteLine("forms " + program.OnUi(() => string.Join(" | ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text))));
                Console.WriteLine("graphs " + Graphs(program));
                foreach (var name in new[] { "_btnG7", "_btnG7Gray", "_btnG7Summary" })
                {
                    var b = program.FindControl<Control>(program.MainWindow, c => c.Name == name);
                    Console.WriteLine(name + " " + (b == null ? "none" : program.OnUi(() => b.Visible + " " + b.Enabled)));
                }
                program.Click(program.FindControl<Control>(program.MainWindow, c => c.Name == "_btnG7"));
                System.Threading.Thread.Sleep(2000);
                Console.WriteLine("G7 graphs " + Graphs(program));
                program.Click(program.FindControl<Control>(program.MainWindow, c => c.Name == "_btnG7Gray"));
                System.Threading.Thread.Sleep(2000);
                Console.WriteLine("G7 gray graphs " + Graphs(program));
                Console.WriteLine("forms " + program.OnUi(() => string.Join(" | ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text))));
            }
        }

        private static string Graphs(ProgramDriver program)
        {
            return program.OnUi(() => string.Join(",", All(program.MainWindow).OfType<ATSII.Graphs.UI.PnlGraph>().Where(g => g.Visible && g.Parent != null && g.Parent.Visible)
                .GroupBy(g => g.GetType().Name).Select(g => g.Key + "x" + g.Count())));
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control root)
        {
            return new[] { root }.Concat(root.Controls.Cast<Control>().SelectMany(All));
        }

        /// <summary>
        /// Job Info's New Job, as the user takes it: the template from the list, a new project name
        /// and the job name typed on the on-screen keyboard; waits until Job Info closes.
        /// </summary>
        private static void NewJob(ProgramDriver program, string template, string name)
        {
            var jobInfo = program.WaitForForm<FrmJobInfo>();
            Console.WriteLine("jobinfo");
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
            Console.WriteLine("clicked template");
            var chooser = program.WaitForForm(f => f is FrmProjectChooser || f.GetType().Name == "DlgVirtualKeyboard");
            if (chooser is FrmProjectChooser)
            {
                program.Click(program.FindControl<Control>(chooser, c => c.Name == "_btnNew"));
            }
            Console.WriteLine("chooser " + chooser.GetType().Name);
            Type(program, name);
            Console.WriteLine("typed project");
            Type(program, name);
            Console.WriteLine("typed job");
            program.WaitUntil(() => !jobInfo.Visible, 60000);
        }

        private static T Find<T>(Control root) where T : Control
        {
            return root as T ?? root.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
        }

        /// <summary>Types the text on the on-screen keyboard that is open, then OK.</summary>
        private static void Type(ProgramDriver program, string text)
        {
            var keyboard = program.WaitForForm(f => f.GetType().Name == "DlgVirtualKeyboard" || f.GetType().Name == "ShowerDialog" && Find<TextBox>(f) != null);
            program.OnUi(() => Find<TextBox>(keyboard).Text = text);
            program.Click(program.FindControl<Button>(keyboard, b => b.Text == "OK"));
            program.WaitUntil(() => keyboard.IsDisposed || !keyboard.Visible);
        }
    }
}
