/*
 * Shows four stacked offset buttons (zero, one quarter, one half, three quarters), each of which
 * raises its own parameterless event when clicked. InitializeComponent routes every button's Click
 * to the inherited OnControlClicked handler. The OnControlClickedImpl override then finds which
 * button sits at the inherited selected index and raises that button's event. Callers set the
 * highlighted state separately through the four SetXxxAsSelected methods.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace ATSII.SheetInfo.UI
{
   public class PnlKeyOffset : ScalableRadioButtonPanel
  {
     private BtnKeyOffset m_btnKeyOffsetZero;
     private BtnKeyOffset m_btnKeyOffsetOneQuarter;
     private BtnKeyOffset m_btnKeyOffsetOneHalf;
     private BtnKeyOffset m_btnKeyOffsetThreeQuarters;

     public event ZeroOffsetButtonClickedDelegate ZeroOffsetButtonClicked;
     public delegate void ZeroOffsetButtonClickedDelegate();

     public event OneQuarterOffsetButtonClickedDelegate OneQuarterOffsetButtonClicked;
     public delegate void OneQuarterOffsetButtonClickedDelegate();

     public event OneHalfOffsetButtonClickedDelegate OneHalfOffsetButtonClicked;
     public delegate void OneHalfOffsetButtonClickedDelegate();

     public event ThreeQuartersOffsetButtonClickedDelegate ThreeQuartersOffsetButtonClicked;
     public delegate void ThreeQuartersOffsetButtonClickedDelegate();

     public PnlKeyOffset()
     {
        InitializeComponent();
     }

     /// <summary>
     /// Sets only this button's Selected flag and raises no event. The other three buttons are left
     /// untouched, so the caller must deselect them itself.
     /// </summary>
     public void SetZeroOffsetButtonAsSelected(bool bSelected)
     {
        m_btnKeyOffsetZero.Selected = bSelected;
     }
     public void SetOneQuarterOffsetButtonAsSelected(bool bSelected)
     {
        m_btnKeyOffsetOneQuarter.Selected = bSelected;
     }
     public void SetOneHalfOffsetButtonAsSelected(bool bSelected)
     {
        m_btnKeyOffsetOneHalf.Selected = bSelected;
     }
     public void SetThreeQuartersOffsetButtonAsSelected(bool bSelected)
     {
        m_btnKeyOffsetThreeQuarters.Selected = bSelected;
     }
     protected override void OnControlClickedImpl()
     {
        // Compares references against Controls at the inherited index. The indices follow the
        // Controls.Add order in InitializeComponent: zero is at 0, one quarter at 1, one half at 2
        // and three quarters at 3.
        if(Controls[m_iSelectedIndex] == m_btnKeyOffsetZero)
        {
           OnZeroOffsetButtonClicked();
        }
        else if(Controls[m_iSelectedIndex] == m_btnKeyOffsetOneQuarter)
        {
           OnOneQuarterOffsetButtonClicked();
        }
        else if(Controls[m_iSelectedIndex] == m_btnKeyOffsetOneHalf)
        {
           OnOneHalfOffsetButtonClicked();
        }
        else if(Controls[m_iSelectedIndex] == m_btnKeyOffsetThreeQuarters)
        {
           OnThreeQuartersOffsetButtonClicked();
        }
        else
        {
           // Reached when the control at that index is none of the four buttons, for example a
           // control added to the panel later.
           throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("An invalid Button was selected"));
        }
     }
     private void OnZeroOffsetButtonClicked()
     {
        // Skips raising the event when no handler is subscribed, so a click with no listener does
        // nothing.
        if(ZeroOffsetButtonClicked != null)
        {
           ZeroOffsetButtonClicked();
        }
     }
     private void OnOneQuarterOffsetButtonClicked()
     {
        if(OneQuarterOffsetButtonClicked != null)
        {
           OneQuarterOffsetButtonClicked();
        }
     }
     private void OnOneHalfOffsetButtonClicked()
     {
        if(OneHalfOffsetButtonClicked != null)
        {
           OneHalfOffsetButtonClicked();
        }
     }
     private void OnThreeQuartersOffsetButtonClicked()
     {
        if(ThreeQuartersOffsetButtonClicked != null)
        {
           ThreeQuartersOffsetButtonClicked();
        }
     }

     // Component Designer-generated code



     /// <summary>
     /// Required method for Designer support - do not modify
     /// the contents of this method with the code editor.
     /// </summary>
     private void InitializeComponent()
     {
   this.m_btnKeyOffsetZero = new AlraLio.UI.Scalable.Control.BtnKeyOffset();
   this.m_btnKeyOffsetOneQuarter = new AlraLio.UI.Scalable.Control.BtnKeyOffset();
   this.m_btnKeyOffsetOneHalf = new AlraLio.UI.Scalable.Control.BtnKeyOffset();
   this.m_btnKeyOffsetThreeQuarters = new AlraLio.UI.Scalable.Control.BtnKeyOffset();
   this.SuspendLayout();
   // 
   // m_btnKeyOffsetZero
   // 
   this.m_btnKeyOffsetZero.BackColor = System.Drawing.Color.Transparent;
   this.m_btnKeyOffsetZero.InActive = false;
   this.m_btnKeyOffsetZero.Location = new System.Drawing.Point(4, 4);
   this.m_btnKeyOffsetZero.Name = "m_btnKeyOffsetZero";
   this.m_btnKeyOffsetZero.Selected = false;
   this.m_btnKeyOffsetZero.Size = new System.Drawing.Size(130, 90);
   this.m_btnKeyOffsetZero.TabIndex = 0;
   this.m_btnKeyOffsetZero.Text = "##-0 Offset";
   this.m_btnKeyOffsetZero.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
   this.m_btnKeyOffsetZero.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
   this.m_btnKeyOffsetZero.AlraLioFontType = AlraLio.UI.EFontType.AlraLio;
   this.m_btnKeyOffsetZero.Click += new System.EventHandler(this.OnControlClicked);
   // 
   // m_btnKeyOffsetOneQuarter
   // 
   this.m_btnKeyOffsetOneQuarter.BackColor = System.Drawing.Color.Transparent;
   this.m_btnKeyOffsetOneQuarter.InActive = false;
   this.m_btnKeyOffsetOneQuarter.Location = new System.Drawing.Point(4, 100);
   this.m_btnKeyOffsetOneQuarter.Name = "m_btnKeyOffsetOneQuarter";
   this.m_btnKeyOffsetOneQuarter.Selected = false;
   this.m_btnKeyOffsetOneQuarter.Size = new System.Drawing.Size(130, 90);
   this.m_btnKeyOffsetOneQuarter.TabIndex = 1;
   this.m_btnKeyOffsetOneQuarter.Text = "##-1/4 Offset";
   this.m_btnKeyOffsetOneQuarter.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
   this.m_btnKeyOffsetOneQuarter.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
   this.m_btnKeyOffsetOneQuarter.AlraLioFontType = AlraLio.UI.EFontType.AlraLio;
   this.m_btnKeyOffsetOneQuarter.Click += new System.EventHandler(this.OnControlClicked);
   // 
   // m_btnKeyOffsetOneHalf
   // 
   this.m_btnKeyOffsetOneHalf.BackColor = System.Drawing.Color.Transparent;
   this.m_btnKeyOffsetOneHalf.InActive = false;
   this.m_btnKeyOffsetOneHalf.Location = new System.Drawing.Point(4, 196);
   this.m_btnKeyOffsetOneHalf.Name = "m_btnKeyOffsetOneHalf";
   this.m_btnKeyOffsetOneHalf.Selected = false;
   this.m_btnKeyOffsetOneHalf.Size = new System.Drawing.Size(130, 90);
   this.m_btnKeyOffsetOneHalf.TabIndex = 2;
   this.m_btnKeyOffsetOneHalf.Text = "##-1/2 Offset";
   this.m_btnKeyOffsetOneHalf.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
   this.m_btnKeyOffsetOneHalf.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
   this.m_btnKeyOffsetOneHalf.AlraLioFontType = AlraLio.UI.EFontType.AlraLio;
   this.m_btnKeyOffsetOneHalf.Click += new System.EventHandler(this.OnControlClicked);
   // 
   // m_btnKeyOffsetThreeQuarters
   // 
   this.m_btnKeyOffsetThreeQuarters.BackColor = System.Drawing.Color.Transparent;
   this.m_btnKeyOffsetThreeQuarters.InActive = false;
   this.m_btnKeyOffsetThreeQuarters.Location = new System.Drawing.Point(4, 292);
   this.m_btnKeyOffsetThreeQuarters.Name = "m_btnKeyOffsetThreeQuarters";
   this.m_btnKeyOffsetThreeQuarters.Selected = false;
   this.m_btnKeyOffsetThreeQuarters.Size = new System.Drawing.Size(130, 92);
   this.m_btnKeyOffsetThreeQuarters.TabIndex = 3;
   this.m_btnKeyOffsetThreeQuarters.Text = "##-3/4 Offset";
   this.m_btnKeyOffsetThreeQuarters.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
   this.m_btnKeyOffsetThreeQuarters.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
   this.m_btnKeyOffsetThreeQuarters.AlraLioFontType = AlraLio.UI.EFontType.AlraLio;
   this.m_btnKeyOffsetThreeQuarters.Click += new System.EventHandler(this.OnControlClicked);
   // 
   // PnlKeyOffset
   // 
   this.Controls.Add(this.m_btnKeyOffsetZero);
   this.Controls.Add(this.m_btnKeyOffsetOneQuarter);
   this.Controls.Add(this.m_btnKeyOffsetOneHalf);
   this.Controls.Add(this.m_btnKeyOffsetThreeQuarters);
   this.Name = "PnlKeyOffset";
   this.Size = new System.Drawing.Size(140, 392);
   this.ResumeLayout(false);

     }
  }
}
