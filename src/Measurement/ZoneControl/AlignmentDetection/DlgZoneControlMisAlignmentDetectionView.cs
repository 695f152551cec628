/*
 * Dialog that shows a misalignment warning with detail text, a color region viewer panel and an
 * opt-out checkbox. It turns button clicks into plain events for whoever subscribes. Its text and
 * checkbox setters marshal onto the thread that created the form, so they may be called from
 * another thread. Closing through the interface calls the base form's Close, while the template's
 * close action only raises CloseEvent.
 */
using System;
using ATSIICore.Help;
using ATSII.Measurement.AlignmentDetection;
using ColorRegionViewer;
using AlraLio.Help.UI;
using AlraLio.UI;
using AlraLio.UI.TigerStudio;
using AlraLio.Utility;

namespace ATSII.Measurement.ZoneControl.AlignmentDetection
{
	public partial class DlgZoneControlMisAlignmentDetectionView : FrmTemplate, IMisAlignmentDetectionView
    {
		public event GenericEventHandler DeleteSheetEvent;
		public event GenericEventHandler KeepSheetEvent;
        public event GenericEventHandler DisableMisAlignmentDetectionEvent;
        public event GenericEventHandler CloseEvent;

        public DlgZoneControlMisAlignmentDetectionView()
        {
            InitializeComponent();
			AdjustFormToUsersResolution();
			
			CenterPanelVisible = true;
			CloseVisible = true;
			HelpVisible = true;
			InfoVisible = false;
			// The template's close action is routed to CloseEvent so subscribers learn of it.
			CloseAction += OnCloseEventRequest;

			m_lblDetailMessage.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			scalableLabel2.TextAlign = System.Drawing.ContentAlignment.TopLeft;

			// Binds the help button to the measure-warning help topic for this form type.
			HelpEvent helpEvent = HelpHelper.CreateHelpEvent(GetType(), this, KBundlePT.HELP_MEASURE_WARNING);
			HelpAction += helpEvent.DisplayHelpDialog;
		}

		public string DetailedErrorMessage
		{
			set
			{
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
				{
					m_lblDetailMessage.Text = value;
				});
			}
		}

		public bool DisableMisAlignmentDetectionChecked
		{
			set
			{
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_btnCheckIgnore.IsChecked = value; 
                });
			}
            // Reads the checkbox directly with no marshaling, unlike the setter.
            get
            {
                return m_btnCheckIgnore.IsChecked;
            }
		}

		public string DisableMisAlignmentDetectionMessage
		{
			set
			{
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
				{
					m_lblNoMoreWarnings.Text = value;
				});
			}
		}

		/// <summary>
		/// Exposes the embedded panel so a separate presenter can drive it.
		/// </summary>
		public IColorRegionViewerView ColorRegionViewerView => pnlColorRegionViewerMinimal1;


		private void OnKeepSheetClicked(object sender, EventArgs e)
        {
			GenericEventHandlerHelper.FireEvent(KeepSheetEvent);
        }

        private void OnDeleteSheetClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(DeleteSheetEvent);
        }

        private void OnWarningCheckButtonClicked(object sender, EventArgs e)
        {
            // The checked state is flipped before the event fires, so subscribers that read
            // DisableMisAlignmentDetectionChecked see the new value.
            m_btnCheckIgnore.IsChecked = !m_btnCheckIgnore.IsChecked;
            GenericEventHandlerHelper.FireEvent(DisableMisAlignmentDetectionEvent);
        }

		private void OnCloseEventRequest()
		{
			GenericEventHandlerHelper.FireEvent(CloseEvent);
		}

		/// <summary>
		/// Explicit interface member, so only callers holding the view through
		/// IMisAlignmentDetectionView reach this path to the base Close.
		/// </summary>
		void IMisAlignmentDetectionView.Close()
		{
			base.Close();
		}
	}
}
