#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using AlraLio.Utility;

#endregion

namespace ATSII.View.TopToolbarTools
{
	/// <summary>
	/// Row of mini ink-well swatches, rebuilt for 8, 12 or 16 wells by InitializeInkWells. Clicks
	/// on a well are reported as a Click of the panel.
	/// </summary>
	public class PnlMiniInkwells : ScalablePanel
	{
	    #region Members

		/// <summary>
		/// List index equals ink-well index. It is valid only after InitializeInkWells and only up
		/// to the amount created.
		/// </summary>
		private readonly List<ColorSwatch> _pnlInkWells = new List<ColorSwatch>();
		private IContainer components;
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public PnlMiniInkwells()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Initializes Ink Wells
		/// </summary>
		/// <param name="eInkWellAmount">Ink Well Amount</param>
		public void InitializeInkWells(EInkWellAmount eInkWellAmount)
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
																	{
																		// Removing the old wells first keeps a repeated call
																		// from stacking a second row and from leaving stale
																		// indices. Any other enum value leaves the panel
																		// empty.
																		RemoveAllInkWellsComponents();
																		if (eInkWellAmount == EInkWellAmount.EIWA_8_InkWells)
																		{
																			CreateInkWells(8, 15, 20, 0);
																		}
																		else if (eInkWellAmount == EInkWellAmount.EIWA_12_InkWells)
																		{
																			CreateInkWells(12, 15, 20, 0);
																		}
																		else if (eInkWellAmount == EInkWellAmount.EIWA_16_InkWells)
																		{
																			// Sixteen wells use a 17 unit pitch instead of 20
																			// and move down 2 units. At scale 1 the row ends at
																			// 15*17+15 = 270 units, compared with 11*20+15 = 235
																			// for twelve wells.
																			CreateInkWells(16, 15, 17, 2);
																		}
																	});
		}

		/// <summary>
		/// Sets the Visibility of the Ink Well Index
		/// </summary>
		/// <param name="iIndex">Ink Well Index</param>
		/// <param name="bVisible">Ink Well Visibility</param>
		public virtual void SetInkWellVisible(int iIndex, bool bVisible)
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
																	{
																		// An index at or beyond the created count throws
																		// ArgumentOutOfRangeException from the list.
																		_pnlInkWells[iIndex].Visible = bVisible;
																	});
		}

		/// <summary>
		/// Sets an Ink Well's Color
		/// </summary>
		/// <param name="iIndex">Ink Well Index</param>
		/// <param name="color">Ink Well Color</param>
		public virtual void SetInkWellColor(int iIndex, Color color)
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
																	{
																		_pnlInkWells[iIndex].Color = color;
																	});
		}

		/// <summary>
		/// Sets an Ink Well's Empty swatch status
		/// </summary>
		/// <param name="iIndex">Ink Well Index</param>
		/// <param name="bInkWellEmpty">Ink Well Empty Flag</param>
		public virtual void SetInkWellEmpty(int iIndex, bool bInkWellEmpty)
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
																	{
																		_pnlInkWells[iIndex].EmptySwatch = bInkWellEmpty;
																	});
		}

		/// <summary>
		/// Creates Ink wells
		/// </summary>
		/// <param name="iAmount">Ink amount</param>
		/// <param name="iInkWellSize">Size the ink well should appear with</param>
		/// <param name="iXDiffrence">Location diffrence</param>
		/// <param name="iYValue">The Y location for the ink wells</param>
		private void CreateInkWells(int iAmount, int iInkWellSize, int iXDiffrence, int iYValue)
		{
			double widthScaleFactor = ScreenResolution.GetScaleFactorX();
			double heightScaleFactor = ScreenResolution.GetScaleFactorY();

			for (int i = 0; i < iAmount; i++)
			{
				ColorSwatch pnlInkWell = new ColorSwatch();
				// Sizes and positions are given in base units and scaled per axis. For example,
				// size 15 at an X factor of 1.5 becomes 22 pixels, with the fraction cut off.
				pnlInkWell.Size = new Size((int)(iInkWellSize * widthScaleFactor), (int)(iInkWellSize * heightScaleFactor));
				pnlInkWell.Location = new Point((int)(i * iXDiffrence * widthScaleFactor), (int)(iYValue * heightScaleFactor));
				pnlInkWell.Click += InkWellClicked;
                // New wells start hidden, and callers must make each one visible through
                // SetInkWellVisible.
                pnlInkWell.Visible = false;
				Controls.Add(pnlInkWell);
				_pnlInkWells.Add(pnlInkWell);
			}
		}

		/// <summary>
		/// Removs all Ink Wells
		/// </summary>
		private void RemoveAllInkWellsComponents()
		{
			foreach (ColorSwatch pnlInkWell in _pnlInkWells)
			{
				// The controls are only detached from the panel, not disposed.
				Controls.Remove(pnlInkWell);
			}
			_pnlInkWells.Clear();
		}

		#region Events

		private void InkWellClicked(object sender, EventArgs e)
		{
			// Forwards the click as the panel's own Click with the panel as sender, so subscribers
			// do not need to attach to the rebuilt swatches.
			OnClick(e);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlMiniInkwells));
			this.SuspendLayout();
			// 
			// PnlMiniInkwells
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.Name = "PnlMiniInkwells";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
		}
	}
}
