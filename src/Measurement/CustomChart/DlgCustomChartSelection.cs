/*
 * Dialog that lists custom charts by name, with create, delete, edit and measure buttons. Each
 * button click only raises an event for a listener to handle. The listener sends state back
 * through setter-only properties: availability flags and the chart-name list. It then reads the
 * chosen chart through Selection. Most setters run their change through
 * SynchronizedInvokeHelper.ExecuteOnCreateThread. IsChartSelectionEnabled sets the list control
 * directly. A private dictionary maps each name to its list item, and Selection reads from that
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ATSIICore.Help;
using AlraLio.Help.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.ListBox;
using AlraLio.Utility;
using ListBoxItem = AlraLio.UI.TigerStudio.ListBox.ListBoxItem;

namespace ATSII.Measurement.CustomChart
{
    public partial class DlgCustomChartSelection : FrmTemplate, ICustomChartView, ICustomChartOperationsAvailabilityView
    {
        /// <summary>
        /// Maps each chart name to the list item shown for it. It is rebuilt together with the list
        /// control in the List setter, so its keys are exactly the names now displayed.
        /// </summary>
        private readonly IDictionary<string, ListBoxItem> _customCharts;
        public DlgCustomChartSelection()
        {
            _customCharts = new Dictionary<string, ListBoxItem>();
            InitializeComponent();
            // Runs after InitializeComponent because it moves controls created there. It replaces
            // the positions and sizes applied from resources.
            FixJapaneseLayout();
            CenterPanelVisible = true;
            HelpVisible = true;
            InfoVisible = false;
            CloseVisible = true;

            // Binds the help button to this dialog's help page through HelpAction.
            var helpEvent = HelpHelper.CreateHelpEvent(GetType(), this, "PT_CustomChartScan01.htm");
            HelpAction += helpEvent.DisplayHelpDialog;

            AdjustFormToUsersResolution();

            _btnCreate.Click += OnCreateClicked;
            _btnDelete.Click += OnDeleteClicked;
            _btnEdit.Click += OnEditClicked;

            m_ctrListCustomTargets.ListBoxTitle = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Charts");
        }

        /// <summary>
        /// Applies one fixed pixel layout on every call, with no culture check. The three action
        /// buttons sit at x 573 and are 186 by 44. Their tops step 64 px apart (175, 239, 303),
        /// which leaves a 20 px gap between buttons.
        /// </summary>
        private void FixJapaneseLayout()
        {
            Size = new Size(787, 700);
            this.SetTitleTextLocation(new Point(20, 20));

            _btnCreate.Location = new Point(573, 175);
            _btnCreate.Size = new Size(186, 44);
            _btnDelete.Location = new Point(573, 239);
            _btnDelete.Size = new Size(186, 44);
            _btnEdit.Location = new Point(573, 303);
            _btnEdit.Size = new Size(186, 44);

            m_btnMeasureTarget.Location = new Point(589, 644);
            m_btnMeasureTarget.Size = new Size(186, 44);

            m_ctrListCustomTargets.Location = new Point(89, 175);
            m_ctrListCustomTargets.Size = new Size(458, 443);

            m_lblText.Location = new Point(85, 81);
            m_lblText.Size = new Size(496, 80);
        }

        #region ICustomChartView Implementation

        public event GenericEventHandler MeasureTargetRequested;
        public event GenericEventHandler EditChartRequested;
        public event GenericEventHandler CreateChartRequested;
        public event GenericEventHandler DeleteChartRequested;
        public event GenericEventHandler SelectionChanged;

        public bool CreationAvailable
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => { _btnCreate.Enabled = value; }); }
        }

        public bool EditingAvailable
        {
            set
            {
                // One flag drives both Edit and Delete, so they are always enabled or disabled
                // together.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _btnEdit.Enabled = value;
                    _btnDelete.Enabled = value;
                });
            }
        }

        public bool IsChartSelectionEnabled
        {
            set { m_ctrListCustomTargets.Enabled = value; }
        }

        public bool MeasurementAvailable
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => { m_btnMeasureTarget.Enabled = value; }); }
        }

        public IList<string> List
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    // The map and the control are cleared together so they stay in step. Any
                    // earlier selection is lost. Dictionary.Add throws on a duplicate or null
                    // name, which leaves the items added before it in place.
                    _customCharts.Clear();
                    m_ctrListCustomTargets.ClearItems();
                    foreach (var item in value)
                    {
                        var listBoxItem = new ListBoxItem(item);
                        _customCharts.Add(item, listBoxItem);
                        m_ctrListCustomTargets.AddItem(listBoxItem);
                    }
                });
            }
        }

        public string Selection
        {
            // Returns the name of the first selected item in dictionary order, or "" when nothing
            // is selected, so callers get a string rather than null.
            get { return _customCharts.Where(customChart => customChart.Value.Selected).Select(customChart => customChart.Key).FirstOrDefault() ?? ""; }
        }
        #endregion

        /// <summary>
        /// Each click handler raises its event first, then clears the button's Selected state. Only
        /// the measure handler clears Selected in a finally, so that button resets even if a
        /// listener throws.
        /// </summary>
        private void OnDeleteClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(DeleteChartRequested);
            _btnDelete.Selected = false;
        }

        private void OnCreateClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(CreateChartRequested);
            _btnCreate.Selected = false;
        }

        private void OnEditClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(EditChartRequested);
            _btnEdit.Selected = false;
        }

        private void OnMeasureTargetButtonClicked(object sender, EventArgs e)
        {
            try
            {
                GenericEventHandlerHelper.FireEvent(MeasureTargetRequested);
            }
            finally
            {
                m_btnMeasureTarget.Selected = false;
            }
        }

        /// <summary>
        /// The clicked item is ignored; listeners read Selection to learn which chart is chosen.
        /// </summary>
        private void OnCustomChartItemSelected(ListBoxItem obj)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged();
            }
        }

        /// <summary>
        /// Explicit interface members forward to the Form methods, so the view interface can show
        /// and hide the dialog.
        /// </summary>
        DialogResult ICustomChartView.ShowDialog(IWin32Window owner)
        {
            return ShowDialog(owner);
        }

        void ICustomChartView.Hide()
        {
            Hide();
        }
    }
}
