/*
 * Two radio-button panels, one for G7 and one default, are stacked at the same spot. SetView shows
 * one of them and flips defaultPanelActive, and ActivePanel routes every other call to the panel
 * that is shown. Buttons are found by a Tag holding an EGraphView rather than by fixed position.
 * Clicks from either panel reach OnButtonClicked, which forwards the chosen view through
 * ButtonClicked.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AlraLio.UI.Scalable.Control;
using AlraLio.UI;
using AlraLio.Utility;

using ATSIICore;
using ATSIICore.Targets;

namespace ATSII.UI
{
	public class PnlGraphViews : ScalablePanel, IPnlGraphViews
	{
		public event GraphViewsButtonClickedDelegate ButtonClicked;
		
		public PnlGraphViews():base()
		{
			InitializeComponent();
            // Both panels get the same origin and 288×108 size, so switching views swaps them in
            // place.
            m_pnlG7View.Location = new Point(0, 0);
            m_pnlG7View.Size = new Size(288, 108);
            m_pnlDefaultView.Location = new Point(0, 0);
            m_pnlDefaultView.Size = new Size(288, 108);
            defaultPanelActive = true;
			m_pnlG7View.GraphViewClicked += new GraphViewsButtonClickedDelegate(OnButtonClicked);
			m_pnlDefaultView.GraphViewClicked += new GraphViewsButtonClickedDelegate(OnButtonClicked);
            // Any standard other than G7 shows the default panel; this starts on it.
            SetView(EStandardType.ANSI_Standard);
			this.ActivePanel.SetAsSelected(this.GetButtonIndex(EGraphView.Density));
		}

		public void SetGraphSetViewSelected(EGraphView viewId)
		{
			// Clears the previous selection, then selects the button found for viewId, using
			// GetButtonIndex's fallbacks.
			this.ExecuteOnCreateThread(delegate {
                                                    this.ActivePanel.UnSelectCurrentScalableControl();
                                                    this.ActivePanel.SetAsSelected(GetButtonIndex(viewId));
			                                });

		}


		/// <summary>
		/// Returns the position in ActivePanel.Controls of the first control whose Tag equals
		/// viewId. If none matches, it retries with EGraphView.More. If More is missing too, it
		/// returns 0, so the result is never negative. Example: a view the G7 panel lacks maps to
		/// that panel's More button, or else to its first control.
		/// </summary>
		private int GetButtonIndex(EGraphView viewId)
		{
			for(int iIndex = 0; iIndex < this.ActivePanel.Controls.Count; iIndex++)
			{
				object button = this.ActivePanel.Controls[iIndex].Tag;
				if(button is EGraphView && (EGraphView)button == viewId)
				{
					return iIndex;
				}
			}
			if (viewId == EGraphView.More)
			{
				return 0; //this is choice one pnlViewDefault
			}
			return GetButtonIndex(EGraphView.More);
		}


        public void SetView(EStandardType view)
        {
            this.ExecuteOnCreateThread(delegate
            {
                if (view == EStandardType.G7)
                {
                    m_pnlG7View.Visible = true;
                    m_pnlDefaultView.Visible = false;
                    defaultPanelActive = false;
                }
                else
                {
                    m_pnlG7View.Visible = false;
                    m_pnlDefaultView.Visible = true;
                    defaultPanelActive = true;
                }
                // Every view switch resets the selection to Density on the newly shown panel.
                SetGraphSetViewSelected(EGraphView.Density);
            });
        }


		public void SetButtonsEnabled(bool enabled)
		{
			this.ExecuteOnCreateThread(delegate {
			                                                 // Only the active panel changes; the hidden panel
			                                                 // keeps its own enabled state across a later
			                                                 // SetView.
			                                                 this.ActivePanel.Enabled = enabled;
			                                     });
			
		}
		
	
		/// <summary>
		/// Acts on the active panel only, so the change does not carry over when SetView switches
		/// panels.
		/// </summary>
		public void ButtonEnabled(EGraphView viewId, bool enabled)
		{
			int iIndex = GetButtonIndex(viewId);
			if(iIndex >= 0)
			{
				this.ActivePanel.Controls[iIndex].Enabled = enabled;
			}
		}
		
		/// <summary>
		/// An unmatched view reports the location of the More button or the first control, as
		/// GetButtonIndex resolves it.
		/// </summary>
		public Point ButtonLocation(EGraphView eGraphSetType)
		{
			int index = this.GetButtonIndex(eGraphSetType);
            if(index >= 0)
            {
                return this.ActivePanel.Controls[index].Location;
            }
            return new Point(0,0);
		}
		
		public int ButtonHeight(EGraphView eGraphSetType)
		{
			int index = this.GetButtonIndex(eGraphSetType);
			if (index >= 0)
			{
				return this.ActivePanel.Controls[index].Height;
			}
			return 0;
		}

	    private ScalableRadioButtonPanel ActivePanel
	    {
	        get
	        {
	            if (defaultPanelActive)
	            {
	                return m_pnlDefaultView;
	            }
	            return m_pnlG7View;
	        }
	    }
		
		#region Event Handlers
		/// <summary>
		/// Clears the active panel's selection, then hands the clicked view to ButtonClicked if
		/// anything is subscribed.
		/// </summary>
		private void OnButtonClicked(EGraphView graphSetType)
		{
		    this.ActivePanel.UnSelectCurrentScalableControl();
			//message our container by calling OnButtonClicked describing which panel was clicked
			if(this.ButtonClicked != null)
			{
				this.ButtonClicked(graphSetType);
			}

		}
		#endregion

		
		#region Windows Forms Designer Code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlGraphViews));
		    
            this.m_pnlG7View = new PnlGraphViewG7();
            this.m_pnlDefaultView = new PnlGraphViewDefault();

            this.SuspendLayout();

			resources.ApplyResources(this.m_pnlG7View, "m_pnlG7View");
			this.m_pnlG7View.BackColor = System.Drawing.Color.Transparent;
			this.m_pnlG7View.BackGroundImageSelected = null;
			this.m_pnlG7View.BackGroundImageUnSelected = null;
			this.m_pnlG7View.Name = "m_pnlG7View";
			this.m_pnlG7View.Selected = false;

            resources.ApplyResources(this.m_pnlDefaultView, "m_pnlDefaultView");
            this.m_pnlDefaultView.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlDefaultView.BackGroundImageSelected = null;
            this.m_pnlDefaultView.BackGroundImageUnSelected = null;
            this.m_pnlDefaultView.Name = "m_pnlDefaultView";
            this.m_pnlDefaultView.Selected = false;

			this.Controls.Add(this.m_pnlG7View);
			this.Controls.Add(this.m_pnlDefaultView);

			this.Name = "PnlGraphViews";
			resources.ApplyResources(this, "$this");
            
			this.ResumeLayout(false);
			
		}
		#endregion

		#region Data Members
        private PnlGraphViewG7 m_pnlG7View = null;
        private PnlGraphViewDefault m_pnlDefaultView = null;
        /// <summary>
        /// True while the default panel is shown; ActivePanel reads it to pick a panel.
        /// </summary>
        private bool defaultPanelActive = false;

		#endregion
	}
}
