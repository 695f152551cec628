/*
 * A panel that shows up to eight target slots, each a color swatch beside a value label, under a
 * header and a calculation-type label. Callers address slots by zero-based index. Each public
 * setter runs its change on the thread that created the panel, through SynchronizedInvokeHelper.
 * GetColorSwatch and GetTargetLabel turn an index into the matching child control. A click on the
 * panel or on any child raises TargetsClicked.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore;
using AlraLio.Localization;
using AlraLio.UI;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using AlraLio.Utility;

#endregion

namespace ATSII.View.TopToolbarTools
{
	public class PnlJobSetupTargets : ScalablePanel
	{
		#region Members

		/// <summary>
		/// Holds the calculation-type text set by SetCalculationType; Clear empties it.
		/// </summary>
		private ScalableLabel _lblDensity;

		private ColorSwatch _color1;
		private ColorSwatch _color4;
		private ScalableLabel _lblTarget1;
		private ScalableLabel _lblTarget4;
		private ScalableLabel _lblTarget2;
		private ColorSwatch _color2;
		private ScalableLabel _lblTarget3;
		private ColorSwatch _color3;
		private ScalableLabel _lblTarget6;
		private ColorSwatch _color6;
		private ScalableLabel _lblTarget5;
		private ColorSwatch _color5;
		private ScalableLabel _lblTarget8;
		private ColorSwatch _color8;
		private ScalableLabel _lblTarget7;
		private ColorSwatch _color7;
		private ScalableLabel _lblHeader;
		private IContainer components;
		#endregion

		/// <summary>
		/// Raised with no arguments by OnClicked, so subscribers cannot tell which swatch or label
		/// was clicked.
		/// </summary>
		public event Action TargetsClicked;

		/// <summary>
		/// Constructor
		/// </summary>
		public PnlJobSetupTargets()
		{
			// Must run first, since every child field is null until InitializeComponent creates
			// it; the left alignment set afterwards overrides whatever ApplyResources applied.
			InitializeComponent();
			_lblTarget1.TextAlign = ContentAlignment.MiddleLeft;
			_lblTarget2.TextAlign = ContentAlignment.MiddleLeft;
			_lblTarget3.TextAlign = ContentAlignment.MiddleLeft;
			_lblTarget4.TextAlign = ContentAlignment.MiddleLeft;
			_lblTarget5.TextAlign = ContentAlignment.MiddleLeft;
			_lblTarget6.TextAlign = ContentAlignment.MiddleLeft;
			_lblTarget7.TextAlign = ContentAlignment.MiddleLeft;
			_lblTarget8.TextAlign = ContentAlignment.MiddleLeft;
			// Only Asian-character cultures change fonts: full-screen aspect ratio gives density
			// 20 and targets 18, any other ratio gives 22 to all; other cultures keep the
			// designer's Size20, and the header is never touched here.
			if (CultureManager.IsCurrentCultureAsianCharacters())
			{
				if (ScreenResolution.IsFullScreenAspectRatio())
				{
					_lblDensity.AlraLioFontSize = EFontSize.Size20;
					_lblTarget1.AlraLioFontSize = EFontSize.Size18;
					_lblTarget2.AlraLioFontSize = EFontSize.Size18;
					_lblTarget3.AlraLioFontSize = EFontSize.Size18;
					_lblTarget4.AlraLioFontSize = EFontSize.Size18;
					_lblTarget5.AlraLioFontSize = EFontSize.Size18;
					_lblTarget6.AlraLioFontSize = EFontSize.Size18;
					_lblTarget7.AlraLioFontSize = EFontSize.Size18;
					_lblTarget8.AlraLioFontSize = EFontSize.Size18;
				}
				else
				{
					_lblDensity.AlraLioFontSize = EFontSize.Size22;
					_lblTarget1.AlraLioFontSize = EFontSize.Size22;
					_lblTarget2.AlraLioFontSize = EFontSize.Size22;
					_lblTarget3.AlraLioFontSize = EFontSize.Size22;
					_lblTarget4.AlraLioFontSize = EFontSize.Size22;
					_lblTarget5.AlraLioFontSize = EFontSize.Size22;
					_lblTarget6.AlraLioFontSize = EFontSize.Size22;
					_lblTarget7.AlraLioFontSize = EFontSize.Size22;
					_lblTarget8.AlraLioFontSize = EFontSize.Size22;
				}
			}
		}

		/// <summary>
		/// Clear targets when job does not exist
		/// </summary>
		public void Clear()
		{
			// Only the calculation-type label is blanked; target texts, swatch colors and
			// visibility stay as they were.
			SetCalculationType("");
		}


		/// <summary>
		/// Gets the max number of target panels in current application
		/// </summary>
		/// <returns></returns>
		public virtual int GetNumOfPanels()
		{
			// Matches the eight cases in GetColorSwatch and GetTargetLabel, so valid indexes run 0
			// to 7; an override returning more would reach their exception.
			return 8;
		}


		/// <summary>
		/// Control whether to display current target panel, including ink swatch and target label, based on current visibility state of the panel specified by target index
		/// </summary>
		/// <param name="panelIndex"></param>
		/// <param name="isVisible"></param>
		public virtual void SetPanelVisible(int panelIndex, bool isVisible)
		{
			// Swatch and label are looked up by the same index, so a slot always shows or hides as
			// a pair.
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
																	{
																		GetColorSwatch(panelIndex).Visible = isVisible;
																		GetTargetLabel(panelIndex).Visible = isVisible;
																	});
		}

		/// <summary>
		/// Sets the target value text
		/// </summary>
		/// <param name="iPanelIndex">Index</param>
		/// <param name="dVal">Value</param>
		public virtual void SetPanelTargetText(int iPanelIndex, double dVal)
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
																	{
																		// The "N" format rounds to NUM_SIG_DIGITS decimals
																		// and adds culture group separators; with 2,
																		// 1234.567 shows as 1,234.57 under en-US.
																		GetTargetLabel(iPanelIndex).Text = dVal.ToString("N" + ATSIIConstants.NUM_SIG_DIGITS);
																	});
		}

		/// <summary>
		/// Sets the ink color
		/// </summary>
		/// <param name="iPanelIndex">Index</param>
		/// <param name="color">Color</param>
		public virtual void SetPanelInkColor(int iPanelIndex, Color color)
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
																	{
																		GetColorSwatch(iPanelIndex).Color = color;
																	});
		}

		/// <summary>
		/// Sets the title of the screen to either Densities or Tone Value. 
		/// </summary>
		/// <param name="strCalculationType"></param>
		public virtual void SetCalculationType(string strCalculationType)
		{
			SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
																	{
																		_lblDensity.Text = strCalculationType;
																	});
		}

		/// <summary>
		/// Index 0 maps to _color1 through index 7 to _color8; any other value, negative included,
		/// throws ApplicationException.
		/// </summary>
		private ColorSwatch GetColorSwatch(int index)
		{
			switch(index)
			{
				case 0: return _color1;
				case 1: return _color2;
				case 2: return _color3;
				case 3: return _color4;
				case 4: return _color5;
				case 5: return _color6;
				case 6: return _color7;
				case 7: return _color8;
				default: throw new ApplicationException(string.Format("Index {0} not supported for PnlJobSetupTargets", index));
			}
		}

		/// <summary>
		/// Same zero-based mapping as GetColorSwatch, so index 3 gives _lblTarget4 next to _color4.
		/// </summary>
		private ScalableLabel GetTargetLabel(int index)
		{
			switch (index)
			{
				case 0: return _lblTarget1;
				case 1: return _lblTarget2;
				case 2: return _lblTarget3;
				case 3: return _lblTarget4;
				case 4: return _lblTarget5;
				case 5: return _lblTarget6;
				case 6: return _lblTarget7;
				case 7: return _lblTarget8;
				default: throw new ApplicationException(string.Format("Index {0} not supported for PnlJobSetupTargets", index));
			}
		}

		#region Events

		private void OnClicked(object sender, EventArgs e)
		{
			// The null-conditional call makes a click with no subscribers do nothing.
			TargetsClicked?.Invoke();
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
		/// <summary>
		/// Wires every child and the panel itself to OnClicked; swatches start as empty swatches
		/// with Color.Empty until SetPanelInkColor sets a color.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlJobSetupTargets));
			this._lblHeader = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._lblDensity = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._color1 = new AlraLio.UI.TigerStudio.ColorSwatch();
			this._color4 = new AlraLio.UI.TigerStudio.ColorSwatch();
			this._lblTarget1 = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._lblTarget4 = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._lblTarget2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._color2 = new AlraLio.UI.TigerStudio.ColorSwatch();
			this._lblTarget3 = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._color3 = new AlraLio.UI.TigerStudio.ColorSwatch();
			this._lblTarget6 = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._color6 = new AlraLio.UI.TigerStudio.ColorSwatch();
			this._lblTarget5 = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._color5 = new AlraLio.UI.TigerStudio.ColorSwatch();
			this._lblTarget8 = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._color8 = new AlraLio.UI.TigerStudio.ColorSwatch();
			this._lblTarget7 = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this._color7 = new AlraLio.UI.TigerStudio.ColorSwatch();
			this.SuspendLayout();
			// 
			// _lblHeader
			// 
			resources.ApplyResources(this._lblHeader, "_lblHeader");
			this._lblHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblHeader.BorderColor = System.Drawing.Color.Red;
			this._lblHeader.CausesValidation = false;
			this._lblHeader.Name = "_lblHeader";
			this._lblHeader.PaintBorder = false;
			this._lblHeader.AlraLioFontSize = AlraLio.UI.EFontSize.Size28;
			this._lblHeader.AlraLioFontType = AlraLio.UI.EFontType.FontLOCB;
			this._lblHeader.Click += new System.EventHandler(this.OnClicked);
			// 
			// _lblDensity
			// 
			resources.ApplyResources(this._lblDensity, "_lblDensity");
			this._lblDensity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblDensity.BorderColor = System.Drawing.Color.Red;
			this._lblDensity.CausesValidation = false;
			this._lblDensity.Name = "_lblDensity";
			this._lblDensity.PaintBorder = false;
			this._lblDensity.AlraLioFontSize = AlraLio.UI.EFontSize.Size20;
			this._lblDensity.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblDensity.AlraLioFontType = AlraLio.UI.EFontType.FontLOCB;
			this._lblDensity.Click += new System.EventHandler(this.OnClicked);
			// 
			// _color1
			//
			resources.ApplyResources(this._color1, "_color1");
			this._color1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._color1.BackGroundImageSelected = null;
			this._color1.BackGroundImageUnSelected = null;
			this._color1.BorderColor = System.Drawing.Color.White;
			this._color1.Color = System.Drawing.Color.Empty;
			this._color1.EmptySwatch = true;
			this._color1.Name = "_color1";
			this._color1.Selected = false;
			this._color1.Click += new System.EventHandler(this.OnClicked);
			// 
			// _color4
			//
			resources.ApplyResources(this._color4, "_color4");
			this._color4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._color4.BackGroundImageSelected = null;
			this._color4.BackGroundImageUnSelected = null;
			this._color4.BorderColor = System.Drawing.Color.White;
			this._color4.Color = System.Drawing.Color.Empty;
			this._color4.EmptySwatch = true;
			this._color4.Name = "_color4";
			this._color4.Selected = false;
			this._color4.Click += new System.EventHandler(this.OnClicked);
			// 
			// _lblTarget1
			// 
			resources.ApplyResources(this._lblTarget1, "_lblTarget1");
			this._lblTarget1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblTarget1.BorderColor = System.Drawing.Color.Red;
			this._lblTarget1.CausesValidation = false;
			this._lblTarget1.Name = "_lblTarget1";
			this._lblTarget1.PaintBorder = false;
			this._lblTarget1.AlraLioFontSize = AlraLio.UI.EFontSize.Size20;
			this._lblTarget1.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblTarget1.AlraLioFontType = AlraLio.UI.EFontType.FontLOCB;
			this._lblTarget1.Click += new System.EventHandler(this.OnClicked);
			// 
			// _lblTarget4
			// 
			resources.ApplyResources(this._lblTarget4, "_lblTarget4");
			this._lblTarget4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblTarget4.BorderColor = System.Drawing.Color.Red;
			this._lblTarget4.CausesValidation = false;
			this._lblTarget4.Name = "_lblTarget4";
			this._lblTarget4.PaintBorder = false;
			this._lblTarget4.AlraLioFontSize = AlraLio.UI.EFontSize.Size20;
			this._lblTarget4.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblTarget4.AlraLioFontType = AlraLio.UI.EFontType.FontLOCB;
			this._lblTarget4.Click += new System.EventHandler(this.OnClicked);
			// 
			// _lblTarget2
			// 
			resources.ApplyResources(this._lblTarget2, "_lblTarget2");
			this._lblTarget2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblTarget2.BorderColor = System.Drawing.Color.Red;
			this._lblTarget2.CausesValidation = false;
			this._lblTarget2.Name = "_lblTarget2";
			this._lblTarget2.PaintBorder = false;
			this._lblTarget2.AlraLioFontSize = AlraLio.UI.EFontSize.Size20;
			this._lblTarget2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblTarget2.AlraLioFontType = AlraLio.UI.EFontType.FontLOCB;
			this._lblTarget2.Click += new System.EventHandler(this.OnClicked);
			// 
			// _color2
			//
			resources.ApplyResources(this._color2, "_color2");
			this._color2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._color2.BackGroundImageSelected = null;
			this._color2.BackGroundImageUnSelected = null;
			this._color2.BorderColor = System.Drawing.Color.White;
			this._color2.Color = System.Drawing.Color.Empty;
			this._color2.EmptySwatch = true;
			this._color2.Name = "_color2";
			this._color2.Selected = false;
			this._color2.Click += new System.EventHandler(this.OnClicked);
			// 
			// _lblTarget3
			// 
			resources.ApplyResources(this._lblTarget3, "_lblTarget3");
			this._lblTarget3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblTarget3.BorderColor = System.Drawing.Color.Red;
			this._lblTarget3.CausesValidation = false;
			this._lblTarget3.Name = "_lblTarget3";
			this._lblTarget3.PaintBorder = false;
			this._lblTarget3.AlraLioFontSize = AlraLio.UI.EFontSize.Size20;
			this._lblTarget3.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblTarget3.AlraLioFontType = AlraLio.UI.EFontType.FontLOCB;
			this._lblTarget3.Click += new System.EventHandler(this.OnClicked);
			// 
			// _color3
			//
			resources.ApplyResources(this._color3, "_color3");
			this._color3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._color3.BackGroundImageSelected = null;
			this._color3.BackGroundImageUnSelected = null;
			this._color3.BorderColor = System.Drawing.Color.White;
			this._color3.Color = System.Drawing.Color.Empty;
			this._color3.EmptySwatch = true;
			this._color3.Name = "_color3";
			this._color3.Selected = false;
			this._color3.Click += new System.EventHandler(this.OnClicked);
			// 
			// _lblTarget6
			// 
			resources.ApplyResources(this._lblTarget6, "_lblTarget6");
			this._lblTarget6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblTarget6.BorderColor = System.Drawing.Color.Red;
			this._lblTarget6.CausesValidation = false;
			this._lblTarget6.Name = "_lblTarget6";
			this._lblTarget6.PaintBorder = false;
			this._lblTarget6.AlraLioFontSize = AlraLio.UI.EFontSize.Size20;
			this._lblTarget6.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblTarget6.AlraLioFontType = AlraLio.UI.EFontType.FontLOCB;
			this._lblTarget6.Click += new System.EventHandler(this.OnClicked);
			// 
			// _color6
			//
			resources.ApplyResources(this._color6, "_color6");
			this._color6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._color6.BackGroundImageSelected = null;
			this._color6.BackGroundImageUnSelected = null;
			this._color6.BorderColor = System.Drawing.Color.White;
			this._color6.Color = System.Drawing.Color.Empty;
			this._color6.EmptySwatch = true;
			this._color6.Name = "_color6";
			this._color6.Selected = false;
			this._color6.Click += new System.EventHandler(this.OnClicked);
			// 
			// _lblTarget5
			// 
			resources.ApplyResources(this._lblTarget5, "_lblTarget5");
			this._lblTarget5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblTarget5.BorderColor = System.Drawing.Color.Red;
			this._lblTarget5.CausesValidation = false;
			this._lblTarget5.Name = "_lblTarget5";
			this._lblTarget5.PaintBorder = false;
			this._lblTarget5.AlraLioFontSize = AlraLio.UI.EFontSize.Size20;
			this._lblTarget5.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblTarget5.AlraLioFontType = AlraLio.UI.EFontType.FontLOCB;
			this._lblTarget5.Click += new System.EventHandler(this.OnClicked);
			// 
			// _color5
			//
			resources.ApplyResources(this._color5, "_color5");
			this._color5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._color5.BackGroundImageSelected = null;
			this._color5.BackGroundImageUnSelected = null;
			this._color5.BorderColor = System.Drawing.Color.White;
			this._color5.Color = System.Drawing.Color.Empty;
			this._color5.EmptySwatch = true;
			this._color5.Name = "_color5";
			this._color5.Selected = false;
			this._color5.Click += new System.EventHandler(this.OnClicked);
			// 
			// _lblTarget8
			// 
			resources.ApplyResources(this._lblTarget8, "_lblTarget8");
			this._lblTarget8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblTarget8.BorderColor = System.Drawing.Color.Red;
			this._lblTarget8.CausesValidation = false;
			this._lblTarget8.Name = "_lblTarget8";
			this._lblTarget8.PaintBorder = false;
			this._lblTarget8.AlraLioFontSize = AlraLio.UI.EFontSize.Size20;
			this._lblTarget8.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblTarget8.AlraLioFontType = AlraLio.UI.EFontType.FontLOCB;
			this._lblTarget8.Click += new System.EventHandler(this.OnClicked);
			// 
			// _color8
			//
			resources.ApplyResources(this._color8, "_color8");
			this._color8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._color8.BackGroundImageSelected = null;
			this._color8.BackGroundImageUnSelected = null;
			this._color8.BorderColor = System.Drawing.Color.White;
			this._color8.Color = System.Drawing.Color.Empty;
			this._color8.EmptySwatch = true;
			this._color8.Name = "_color8";
			this._color8.Selected = false;
			this._color8.Click += new System.EventHandler(this.OnClicked);
			// 
			// _lblTarget7
			// 
			resources.ApplyResources(this._lblTarget7, "_lblTarget7");
			this._lblTarget7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._lblTarget7.BorderColor = System.Drawing.Color.Red;
			this._lblTarget7.CausesValidation = false;
			this._lblTarget7.Name = "_lblTarget7";
			this._lblTarget7.PaintBorder = false;
			this._lblTarget7.AlraLioFontSize = AlraLio.UI.EFontSize.Size20;
			this._lblTarget7.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this._lblTarget7.AlraLioFontType = AlraLio.UI.EFontType.FontLOCB;
			this._lblTarget7.Click += new System.EventHandler(this.OnClicked);
			// 
			// _color7
			//
			resources.ApplyResources(this._color7, "_color7");
			this._color7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this._color7.BackGroundImageSelected = null;
			this._color7.BackGroundImageUnSelected = null;
			this._color7.BorderColor = System.Drawing.Color.White;
			this._color7.Color = System.Drawing.Color.Empty;
			this._color7.EmptySwatch = true;
			this._color7.Name = "_color7";
			this._color7.Selected = false;
			this._color7.Click += new System.EventHandler(this.OnClicked);
			// 
			// PnlJobSetupTargets
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.Controls.Add(this._color8);
			this.Controls.Add(this._color7);
			this.Controls.Add(this._color6);
			this.Controls.Add(this._color5);
			this.Controls.Add(this._color3);
			this.Controls.Add(this._color2);
			this.Controls.Add(this._color4);
			this.Controls.Add(this._color1);
			this.Controls.Add(this._lblTarget8);
			this.Controls.Add(this._lblTarget7);
			this.Controls.Add(this._lblTarget6);
			this.Controls.Add(this._lblTarget5);
			this.Controls.Add(this._lblTarget3);
			this.Controls.Add(this._lblTarget2);
			this.Controls.Add(this._lblTarget4);
			this.Controls.Add(this._lblTarget1);
			this.Controls.Add(this._lblDensity);
			this.Controls.Add(this._lblHeader);
			this.ForeColor = System.Drawing.Color.White;
			this.Name = "PnlJobSetupTargets";
			resources.ApplyResources(this, "$this");
			this.Click += new System.EventHandler(this.OnClicked);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
