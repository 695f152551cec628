// Replacement for the maker's ATSIICore.Connection.IntelliTraxConnectionConstructor, written from this program's calls.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ATSII.Help;
using ATSIICore.CalibrationCheck;
using ATSIICore.Sheets;
using ATSIICore.Util;
using GenericGUI;
using ATSIICore.Connection.Instrument;

namespace ATSIICore.Connection
{
    /// <summary>
    /// Builds the scanning instrument's connection dialog and the presenter that runs it on the
    /// connection model: connect to an instrument by name and port, disconnect, calibrate, check
    /// the calibration against a reference file, switch the vacuum off and measure the paper.
    /// </summary>
    public class IntelliTraxConnectionConstructor
    {
        private readonly IIntelliTraxConnectionModel _model;
        private readonly Shower _shower;
        private readonly CalibrationCheckReportGenerator _reportGenerator;
        private readonly HelpShower _helpShower;
        private readonly ILEDController _ledController;
        private readonly ICapricornMeasurementMode _measurementMode;
        private readonly PressToolOptionsFromIniFile _pressToolOptions;

        public IntelliTraxConnectionConstructor(IIntelliTraxConnectionModel model, Shower shower,
            CalibrationCheckReportGenerator reportGenerator, HelpShower helpShower, ILEDController ledController,
            ICapricornMeasurementMode measurementMode, PressToolOptionsFromIniFile pressToolOptions)
        {
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }
            _model = model;
            _shower = shower;
            _reportGenerator = reportGenerator;
            _helpShower = helpShower;
            _ledController = ledController;
            _measurementMode = measurementMode;
            _pressToolOptions = pressToolOptions;
        }

        public virtual IIntelliTraxConnectionView CreateIntelliTraxConnectionView()
        {
            // The paper is measured through the Capricorn measurement mode; without one there is nothing to measure it with.
            return new IntelliTraxConnectionDialog(_measurementMode != null);
        }

        public virtual void CreateHandheldConnectionPresenter(IIntelliTraxConnectionView view)
        {
            var dialog = view as IntelliTraxConnectionDialog;
            if (dialog == null)
            {
                throw new ArgumentException("The view was not made by this constructor.", "view");
            }
            new Presenter(dialog, _model, _shower, _ledController, _reportGenerator);
        }

        /// <summary>
        /// Keeps the dialog and the model in step; lives as long as the dialog's events.
        /// </summary>
        private sealed class Presenter
        {
            private readonly IntelliTraxConnectionDialog _view;
            private readonly IIntelliTraxConnectionModel _model;
            private readonly Shower _shower;
            private readonly ILEDController _ledController;
            private readonly CalibrationCheckReportGenerator _reportGenerator;

            public Presenter(IntelliTraxConnectionDialog view, IIntelliTraxConnectionModel model, Shower shower,
                ILEDController ledController, CalibrationCheckReportGenerator reportGenerator)
            {
                _reportGenerator = reportGenerator;
                _view = view;
                _model = model;
                _shower = shower;
                _ledController = ledController;

                _view.InstrumentName = _model.InstrumentName;
                _view.Port = _model.ConnectionPort;
                _view.ConnectClicked += OnConnect;
                _view.DisconnectClicked += () => Run(_model.Disconnect);
                _view.CalibrateClicked += OnCalibrate;
                _view.CalibrationCheckClicked += OnCalibrationCheck;
                _view.VacuumOffClicked += () => Run(_model.TurnOffVacuum);
                _view.MeasurePaperClicked += () => Run(_model.MeasurePaper);
                UpdateState();
            }

            private void OnConnect()
            {
                Run(() =>
                {
                    _model.InstrumentName = _view.InstrumentName;
                    _model.ConnectionPort = _view.Port;
                    if (!_model.Connect())
                    {
                        ShowError(string.Format(CultureInfo.CurrentCulture, "Could not connect to the instrument {0} on port {1}.",
                            _view.InstrumentName, _view.Port), string.Empty);
                    }
                });
            }

            private void OnCalibrate()
            {
                Run(() =>
                {
                    if (!_model.SetupCalibration() || !_model.Calibrate())
                    {
                        ShowError("The instrument could not be calibrated.", string.Empty);
                    }
                });
            }

            private void OnCalibrationCheck()
            {
                Run(() =>
                {
                    string targetFile = _model.LaunchCalibrationCheckFileChooser(_view);
                    if (string.IsNullOrEmpty(targetFile))
                    {
                        return;
                    }
                    string report = string.Empty;
                    int statusCode = 0;
                    if (_model.CalibrationCheck(targetFile, ref report, ref statusCode))
                    {
                        string file = _reportGenerator.WriteReport(report);
                        if (_shower != null)
                        {
                            _shower.PopupMessageBoxWithTitle(report + Environment.NewLine + file, "Calibration check");
                        }
                    }
                    else
                    {
                        ShowError("The calibration check failed.",
                            string.Format(CultureInfo.CurrentCulture, "Status {0}. {1}", statusCode, report));
                    }
                });
            }

            /// <summary>
            /// Runs a command of the dialog; a failure is shown with the error light on.
            /// </summary>
            private void Run(Action command)
            {
                try
                {
                    if (_shower != null)
                    {
                        _shower.HourglassVisible = true;
                    }
                    command();
                }
                catch (Exception e)
                {
                    ShowError(e.Message, e.ToString());
                }
                finally
                {
                    if (_shower != null)
                    {
                        _shower.HourglassVisible = false;
                    }
                    UpdateState();
                }
            }

            private void ShowError(string message, string detail)
            {
                if (_ledController != null)
                {
                    _ledController.SetMeasurementErrorState();
                }
                if (_shower != null)
                {
                    _shower.PopupErrorMessageBox(message, detail);
                }
                else
                {
                    MessageBox.Show(_view, message + Environment.NewLine + detail);
                }
                if (_ledController != null)
                {
                    _ledController.SetDefaultState();
                }
            }

            private void UpdateState()
            {
                _view.Connected = _model.Connected;
            }
        }

        /// <summary>
        /// The connection dialog.
        /// </summary>
        private sealed class IntelliTraxConnectionDialog : Form, IIntelliTraxConnectionView
        {
            private readonly TextBox _name = new TextBox();
            private readonly NumericUpDown _port = new NumericUpDown();
            private readonly Label _status = new Label();
            private readonly Button _connect = new Button();
            private readonly Button _disconnect = new Button();
            private readonly Button _calibrate = new Button();
            private readonly Button _calibrationCheck = new Button();
            private readonly Button _vacuumOff = new Button();
            private readonly Button _measurePaper = new Button();
            private readonly Button _close = new Button();

            public event Action ConnectClicked;
            public event Action DisconnectClicked;
            public event Action CalibrateClicked;
            public event Action CalibrationCheckClicked;
            public event Action VacuumOffClicked;
            public event Action MeasurePaperClicked;

            public IntelliTraxConnectionDialog(bool canMeasurePaper)
            {
                Text = "Instrument Connection";
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                StartPosition = FormStartPosition.CenterParent;
                ClientSize = new Size(420, 250);

                AddLabel("Instrument name", 12, 15);
                _name.SetBounds(130, 12, 270, 23);
                AddLabel("Port", 12, 47);
                _port.SetBounds(130, 44, 100, 23);
                _port.Minimum = 1;
                _port.Maximum = 65535;
                _status.SetBounds(12, 78, 390, 23);
                Controls.AddRange(new Control[] { _name, _port, _status });

                AddButton(_connect, "Connect", 12, 110, () => Raise(ConnectClicked));
                AddButton(_disconnect, "Disconnect", 142, 110, () => Raise(DisconnectClicked));
                AddButton(_calibrate, "Calibrate", 272, 110, () => Raise(CalibrateClicked));
                AddButton(_calibrationCheck, "Calibration Check", 12, 150, () => Raise(CalibrationCheckClicked));
                AddButton(_vacuumOff, "Vacuum Off", 142, 150, () => Raise(VacuumOffClicked));
                AddButton(_measurePaper, "Measure Paper", 272, 150, () => Raise(MeasurePaperClicked));
                _measurePaper.Visible = canMeasurePaper;
                AddButton(_close, "Close", 272, 205, Close);
                _close.DialogResult = DialogResult.OK;
                AcceptButton = _connect;
                CancelButton = _close;
            }

            public string InstrumentName
            {
                get { return _name.Text.Trim(); }
                set { _name.Text = value ?? string.Empty; }
            }

            public int Port
            {
                get { return (int)_port.Value; }
                set { _port.Value = Math.Max(_port.Minimum, Math.Min(_port.Maximum, value)); }
            }

            public bool Connected
            {
                set
                {
                    _status.Text = value ? "Connected." : "Not connected.";
                    _connect.Enabled = !value;
                    _disconnect.Enabled = value;
                    _calibrate.Enabled = value;
                    _calibrationCheck.Enabled = value;
                    _vacuumOff.Enabled = value;
                    _measurePaper.Enabled = value;
                }
            }

            private void AddLabel(string text, int x, int y)
            {
                var label = new Label { Text = text, AutoSize = true, Location = new Point(x, y + 3) };
                Controls.Add(label);
            }

            private void AddButton(Button button, string text, int x, int y, Action onClick)
            {
                button.Text = text;
                button.SetBounds(x, y, 125, 32);
                button.Click += (sender, e) => onClick();
                Controls.Add(button);
            }

            private static void Raise(Action handler)
            {
                if (handler != null)
                {
                    handler();
                }
            }
        }
    }
}
