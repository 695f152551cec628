// Replacement for the maker's ATSIICore.UI.FrmSplashScreen, written from this program's calls: the window shown while
// the program starts, with what it is loading.
using System.Drawing;
using System.Windows.Forms;
using ATSII.Profile.GraphSetting;

namespace ATSIICore.UI
{
    /// <summary>
    /// ShowSplashScreen shows it (without blocking); CurrentItem names the step under way,
    /// CurrentItemLoading what is being loaded; CloseSplashScreen closes it. Each property may be
    /// set from any thread.
    /// </summary>
    public class FrmSplashScreen : Form
    {
        private readonly Label _lblTitle;
        private readonly Label _lblEdition;
        private readonly Label _lblCurrentItem;
        private readonly Label _lblLoading;

        public FrmSplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = true;
            BackColor = Color.FromArgb(51, 51, 51);
            ForeColor = Color.White;
            ClientSize = new Size(600, 300);
            var resources = AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool();
            Text = resources.GetString("ATS2App.Press Tool");
            _lblTitle = AddLabel(new Rectangle(20, 40, 560, 60), 24f, Text);
            _lblEdition = AddLabel(new Rectangle(20, 110, 560, 30), 12f, string.Empty);
            _lblCurrentItem = AddLabel(new Rectangle(20, 200, 560, 30), 10f, string.Empty);
            _lblLoading = AddLabel(new Rectangle(20, 240, 560, 30), 10f, resources.GetString("Loading..."));
        }

        public string CurrentItem
        {
            get { return _lblCurrentItem.Text; }
            set { SetText(_lblCurrentItem, value); }
        }

        public string CurrentItemLoading
        {
            get { return _lblLoading.Text; }
            set { SetText(_lblLoading, value); }
        }

        public void ShowSplashScreen(SplashScreenSettings settings)
        {
            string edition = settings.ApplicationType.ToString();
            if (settings.IsDensityOnly)
            {
                edition += " - " + AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Density");
            }
            _lblEdition.Text = edition;
            Show();
            Refresh();
        }

        public void CloseSplashScreen()
        {
            Run(Close);
        }

        private Label AddLabel(Rectangle bounds, float size, string text)
        {
            var label = new Label
            {
                Bounds = bounds,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(FontFamily.GenericSansSerif, size),
                Text = text
            };
            Controls.Add(label);
            return label;
        }

        private void SetText(Label label, string text)
        {
            Run(() =>
            {
                label.Text = text;
                label.Refresh();
            });
        }

        private void Run(MethodInvoker action)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
