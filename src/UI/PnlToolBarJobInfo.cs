/*
 * A toolbar panel that shows the current job's name, project, measurement conditions and status
 * icons in a set of child labels and picture boxes. Each view property writes straight into one
 * child control. Some setters move the write to the control's thread (Invoke, InvokeIfRequired,
 * SynchronizedInvokeHelper), while the plain setters assume the caller is already on that thread.
 * Clicks on most child controls are raised as clicks on the panel itself.
 */
using System;
using ATSIICore;
using ATSII.TopToolBar.UI;
using Handheld;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;

namespace ATSII.UI
{
	public partial class PnlToolBarJobInfo : ScalablePanel, ITopBarJobInfoPanelView
	{
    #region Constructor

    /// <summary>
    /// InitializeComponent must run first, because the setters that follow write into the child
    /// controls it creates.
    /// </summary>
    public PnlToolBarJobInfo()
		{
			InitializeComponent();
			UsingMinusPaper = false;
			JobColorMeasurementCondition = DeviceMeasurementCondition.Undefined;
			JobDensitoMeasurementCondition = DeviceMeasurementCondition.Undefined;

      //Assign m_pctrbxPerfectingBottom and m_pctrbxPerfectingTop to the same location
      //because there is no way to do so in InitializeComponent.
      m_pctrbxPerfectingBottom.Location = m_pctrbxPerfectingTop.Location;

    }

		#endregion

    #region PartialClass Implementation

    /// <summary>
    /// Clears the names, measurement labels and icons; NetProfilerLogoVisible is not changed here.
    /// </summary>
    public void Clear()
    {
      JobName = "";
			ProjectName = "";
      UsingMinusPaper = false;
      JobColorMeasurementCondition = DeviceMeasurementCondition.Undefined;
      JobDensitoMeasurementCondition = DeviceMeasurementCondition.Undefined;
      G7IconVisible = false;
      IsoIconVisible = false;
      EIllumObs = "";
      EDensityStatus = "";
      PerfectingTopVisible = false;
      PerfectingBottomVisible = false;
      XRGALogoVisible = false;
      PantoneLiveLogoVisible = false;
      SubstrateCompVisible = false;

			// These run after the condition setters above, which wrote the description of
			// Undefined into both labels, so the labels end up empty.
			m_lblPolarization.InvokeIfRequired( () => m_lblPolarization.Text = string.Empty );
			_lblColorMeasCond.InvokeIfRequired( () => _lblColorMeasCond.Text = string.Empty );

		}

		#endregion

    #region ITopBarJobInfoPanelView Members

    /// <summary>
    /// The getter returns whatever text the label currently shows; neither accessor marshals to the
    /// UI thread.
    /// </summary>
    public virtual string JobName
		{
			get { return m_lbl1.Text; }
			set
			{
				m_lbl1.Text = value;
			}
		}

		public virtual string ProjectName
		{
			get { return m_lbl2.Text; }
			set
			{
				m_lbl2.Text = value;
			}
		}

		/// <summary>
		/// Write-only: the shown text cannot be read back through this view.
		/// </summary>
		public virtual string EIllumObs
		{
			set { m_lblIllumObs.Text = value; }
		}

		public virtual string EDensityStatus
		{
			set { m_lblDensityStatus.Text = value; }
		}

		public virtual bool UsingMinusPaper
		{
			set { SetUsingMinusPaper(value); }
		}

		/// <summary>
		/// When called off the control's thread, it re-enters itself through a blocking Invoke and
		/// then returns, so the visibility is set only once and only on the UI thread.
		/// </summary>
		public void SetUsingMinusPaper(bool b)
		{
				if (m_pctrbxMinusPaper.InvokeRequired)
				{
					m_pctrbxMinusPaper.Invoke(new ValueChanged(SetUsingMinusPaper), b);
					return;
				}
				m_pctrbxMinusPaper.Visible = b;

		}

		public virtual  DeviceMeasurementCondition JobDensitoMeasurementCondition
		{
			set { SetJobDensMeasurementCondition(value);  }
		}

    public virtual DeviceMeasurementCondition JobColorMeasurementCondition
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _lblColorMeasCond.Text = MeasurementConditionUtility.GetDescription(value)); }
		}

		/// <summary>
		/// This setter does not marshal, while FrontIndicatorVisible sets the same picture box
		/// through SynchronizedInvokeHelper.
		/// </summary>
		public bool PerfectingTopVisible
		{
			set { m_pctrbxPerfectingTop.Visible = value; }
		}

		public bool PerfectingBottomVisible
		{
			set { m_pctrbxPerfectingBottom.Visible = value; }
		}

		public bool G7IconVisible
		{
			set { m_pctrbxG7Job.Visible = value; }
		}

		public bool SubstrateCompVisible
		{
			set { m_substrateComp.Visible = value; }
		}

    public bool PantoneLiveLogoVisible
    {
      set { _plLogo.Visible = value; }
    }

		private bool _NetProfilerExpired;

		public bool NetProfilerLogoVisible
		{
			set { _npLogo.Visible = value; }
		}

		public bool NetProfilerExpired
		{
			set { _NetProfilerExpired = false; }
		}

		public bool IsoIconVisible
		{
			set { m_pctrbxIsoJob.Visible = value; }
		}

		public bool FrontIndicatorVisible
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () => m_pctrbxPerfectingTop.Visible = value ); }
		}

		public bool BackIndicatorVisible
		{
			set { SynchronizedInvokeHelper.ExecuteOnCreateThread( this, () => m_pctrbxPerfectingBottom.Visible = value ); }
		}

    public bool XRGALogoVisible
    {
      set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _xrgaLogoSmall.Visible = value); }
    }

		#endregion

		#region Private methods

		/// <summary>
		/// The polarized icon is shown only for M3; any other condition, including Undefined, hides
		/// it. The label text is updated through its own InvokeIfRequired in both branches.
		/// </summary>
		private void SetJobDensMeasurementCondition( DeviceMeasurementCondition measurementCondition )
		{
			if ( m_pctrbxPolarizedState.InvokeRequired )
			{
				m_pctrbxPolarizedState.Invoke(new Action(() => SetJobDensMeasurementCondition(measurementCondition)));
			}
			else
				m_pctrbxPolarizedState.Visible = ( measurementCondition == DeviceMeasurementCondition.M3 );

		  m_lblPolarization.InvokeIfRequired( () => m_lblPolarization.Text = MeasurementConditionUtility.GetDescription(measurementCondition) );
		}

		#endregion

		/// <summary>
		/// Forwards the click to base.OnClick, so handlers on the panel's Click also fire when a
		/// wired child control is clicked.
		/// </summary>
		private void OnJobInfoClicked(object sender, System.EventArgs e)
		{
      base.OnClick(e);
		}

		#region Private and Protected methods
		/// <summary>
		/// Its signature matches SetUsingMinusPaper, so that method can be passed to
		/// Control.Invoke.
		/// </summary>
		private delegate void ValueChanged( bool b );
		#endregion
	}
}
