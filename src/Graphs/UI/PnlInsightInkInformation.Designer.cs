namespace ATSII.Graphs.UI
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using AlraLio.UI;
    using AlraLio.UI.Scalable.Control;

    partial class PnlInsightInkInformation
    {
        #region WindowsFormsDesigner-Generated Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlInsightInkInformation));
            this.m_lblCalculation = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblControlToleranceMax = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblActionToleranceMax = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblTargetLine = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblActionToleranceMin = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblControlToleranceMin = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblInkNumber = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblTargetValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pnlExpandArrow = new AlraLio.UI.Scalable.Control.PnlGraphExpansionArrow();
            this.m_pctrbxOutOfTolerance = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this.m_lblTint = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblAverageValue = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblAverageSymbol = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblInkName = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._pantoneLiveOK = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this._pantoneLiveExpired = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this._lblMeasurementCondition = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._plLogo = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxOutOfTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pantoneLiveOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pantoneLiveExpired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._plLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblCalculation
            // 
            resources.ApplyResources(this.m_lblCalculation, "m_lblCalculation");
            this.m_lblCalculation.BackColor = System.Drawing.Color.White;
            this.m_lblCalculation.BorderColor = System.Drawing.Color.Red;
            this.m_lblCalculation.CausesValidation = false;
            this.m_lblCalculation.Name = "m_lblCalculation";
            this.m_lblCalculation.PaintBorder = false;
            this.m_lblCalculation.AlraLioFontSize = AlraLio.UI.EFontSize.eNormal;
            this.m_lblCalculation.AlraLioFontType = AlraLio.UI.EFontType.eNormal;
            this.m_lblCalculation.Click += new System.EventHandler(this.OnExpandRequestClicked);
            // 
            // m_lblControlToleranceMax
            // 
            this.m_lblControlToleranceMax.BackColor = System.Drawing.Color.Transparent;
            this.m_lblControlToleranceMax.BorderColor = System.Drawing.Color.Red;
            this.m_lblControlToleranceMax.CausesValidation = false;
            resources.ApplyResources(this.m_lblControlToleranceMax, "m_lblControlToleranceMax");
            this.m_lblControlToleranceMax.Name = "m_lblControlToleranceMax";
            this.m_lblControlToleranceMax.PaintBorder = false;
            this.m_lblControlToleranceMax.AlraLioFontSize = AlraLio.UI.EFontSize.eNormal;
            this.m_lblControlToleranceMax.AlraLioFontStyle = AlraLio.UI.EFontStyle.eItalic;
            this.m_lblControlToleranceMax.AlraLioFontType = AlraLio.UI.EFontType.eNormal;
            this.m_lblControlToleranceMax.Click += new System.EventHandler(this.OnSelectTargetEvent);
            // 
            // m_lblActionToleranceMax
            // 
            resources.ApplyResources(this.m_lblActionToleranceMax, "m_lblActionToleranceMax");
            this.m_lblActionToleranceMax.BackColor = System.Drawing.Color.Transparent;
            this.m_lblActionToleranceMax.BorderColor = System.Drawing.Color.Red;
            this.m_lblActionToleranceMax.CausesValidation = false;
            this.m_lblActionToleranceMax.Name = "m_lblActionToleranceMax";
            this.m_lblActionToleranceMax.PaintBorder = false;
            this.m_lblActionToleranceMax.AlraLioFontSize = AlraLio.UI.EFontSize.eNormal;
            this.m_lblActionToleranceMax.AlraLioFontStyle = AlraLio.UI.EFontStyle.eItalic;
            this.m_lblActionToleranceMax.AlraLioFontType = AlraLio.UI.EFontType.eNormal;
            this.m_lblActionToleranceMax.Click += new System.EventHandler(this.OnSelectTargetEvent);
            // 
            // m_lblTargetLine
            // 
            resources.ApplyResources(this.m_lblTargetLine, "m_lblTargetLine");
            this.m_lblTargetLine.BackColor = System.Drawing.Color.Transparent;
            this.m_lblTargetLine.BorderColor = System.Drawing.Color.Red;
            this.m_lblTargetLine.CausesValidation = false;
            this.m_lblTargetLine.Name = "m_lblTargetLine";
            this.m_lblTargetLine.PaintBorder = false;
            this.m_lblTargetLine.AlraLioFontSize = AlraLio.UI.EFontSize.eNormal;
            this.m_lblTargetLine.AlraLioFontStyle = AlraLio.UI.EFontStyle.eItalic;
            this.m_lblTargetLine.AlraLioFontType = AlraLio.UI.EFontType.eNormal;
            this.m_lblTargetLine.Click += new System.EventHandler(this.OnSelectTargetEvent);
            // 
            // m_lblActionToleranceMin
            // 
            resources.ApplyResources(this.m_lblActionToleranceMin, "m_lblActionToleranceMin");
            this.m_lblActionToleranceMin.BackColor = System.Drawing.Color.Transparent;
            this.m_lblActionToleranceMin.BorderColor = System.Drawing.Color.Red;
            this.m_lblActionToleranceMin.CausesValidation = false;
            this.m_lblActionToleranceMin.Name = "m_lblActionToleranceMin";
            this.m_lblActionToleranceMin.PaintBorder = false;
            this.m_lblActionToleranceMin.AlraLioFontSize = AlraLio.UI.EFontSize.eNormal;
            this.m_lblActionToleranceMin.AlraLioFontStyle = AlraLio.UI.EFontStyle.eItalic;
            this.m_lblActionToleranceMin.AlraLioFontType = AlraLio.UI.EFontType.eNormal;
            this.m_lblActionToleranceMin.Click += new System.EventHandler(this.OnSelectTargetEvent);
            // 
            // m_lblControlToleranceMin
            // 
            resources.ApplyResources(this.m_lblControlToleranceMin, "m_lblControlToleranceMin");
            this.m_lblControlToleranceMin.BackColor = System.Drawing.Color.Transparent;
            this.m_lblControlToleranceMin.BorderColor = System.Drawing.Color.Red;
            this.m_lblControlToleranceMin.CausesValidation = false;
            this.m_lblControlToleranceMin.Name = "m_lblControlToleranceMin";
            this.m_lblControlToleranceMin.PaintBorder = false;
            this.m_lblControlToleranceMin.AlraLioFontSize = AlraLio.UI.EFontSize.eNormal;
            this.m_lblControlToleranceMin.AlraLioFontStyle = AlraLio.UI.EFontStyle.eItalic;
            this.m_lblControlToleranceMin.AlraLioFontType = AlraLio.UI.EFontType.eNormal;
            this.m_lblControlToleranceMin.Click += new System.EventHandler(this.OnSelectTargetEvent);
            // 
            // m_lblInkNumber
            // 
            resources.ApplyResources(this.m_lblInkNumber, "m_lblInkNumber");
            this.m_lblInkNumber.BackColor = System.Drawing.Color.White;
            this.m_lblInkNumber.BorderColor = System.Drawing.Color.Red;
            this.m_lblInkNumber.CausesValidation = false;
            this.m_lblInkNumber.ForeColor = System.Drawing.Color.Black;
            this.m_lblInkNumber.Name = "m_lblInkNumber";
            this.m_lblInkNumber.PaintBorder = false;
            this.m_lblInkNumber.AlraLioFontSize = AlraLio.UI.EFontSize.eHugest;
            this.m_lblInkNumber.AlraLioFontType = AlraLio.UI.EFontType.eNormal;
            this.m_lblInkNumber.Click += new System.EventHandler(this.OnExpandRequestClicked);
            // 
            // m_lblTargetValue
            // 
            resources.ApplyResources(this.m_lblTargetValue, "m_lblTargetValue");
            this.m_lblTargetValue.BackColor = System.Drawing.Color.White;
            this.m_lblTargetValue.BorderColor = System.Drawing.Color.Red;
            this.m_lblTargetValue.CausesValidation = false;
            this.m_lblTargetValue.Name = "m_lblTargetValue";
            this.m_lblTargetValue.PaintBorder = false;
            this.m_lblTargetValue.AlraLioFontSize = AlraLio.UI.EFontSize.eMedium;
            this.m_lblTargetValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.eItalic;
            this.m_lblTargetValue.AlraLioFontType = AlraLio.UI.EFontType.eNormal;
            this.m_lblTargetValue.Click += new System.EventHandler(this.OnExpandRequestClicked);
            // 
            // m_pnlExpandArrow
            // 
            resources.ApplyResources(this.m_pnlExpandArrow, "m_pnlExpandArrow");
            this.m_pnlExpandArrow.Name = "m_pnlExpandArrow";
            this.m_pnlExpandArrow.OnArrowClicked += new AlraLio.UI.Scalable.Control.PnlGraphExpansionArrow.OnArrowClickedDelegate(this.OnExpandRequestClicked);
            this.m_pnlExpandArrow.Click += new System.EventHandler(this.OnExpandRequestClicked);
            // 
            // m_pctrbxOutOfTolerance
            // 
            resources.ApplyResources(this.m_pctrbxOutOfTolerance, "m_pctrbxOutOfTolerance");
            this.m_pctrbxOutOfTolerance.Name = "m_pctrbxOutOfTolerance";
            this.m_pctrbxOutOfTolerance.TabStop = false;
            this.m_pctrbxOutOfTolerance.TransparentColor = System.Drawing.Color.Transparent;
            this.m_pctrbxOutOfTolerance.Click += new System.EventHandler(this.OnDiagnosticExpand);
            // 
            // m_lblTint
            // 
            resources.ApplyResources(this.m_lblTint, "m_lblTint");
            this.m_lblTint.BackColor = System.Drawing.Color.White;
            this.m_lblTint.BorderColor = System.Drawing.Color.Red;
            this.m_lblTint.CausesValidation = false;
            this.m_lblTint.Name = "m_lblTint";
            this.m_lblTint.PaintBorder = false;
            this.m_lblTint.AlraLioFontSize = AlraLio.UI.EFontSize.eSmallest;
            this.m_lblTint.AlraLioFontStyle = AlraLio.UI.EFontStyle.eItalic;
            this.m_lblTint.AlraLioFontType = AlraLio.UI.EFontType.eNormal;
            // 
            // m_lblAverageValue
            // 
            resources.ApplyResources(this.m_lblAverageValue, "m_lblAverageValue");
            this.m_lblAverageValue.BackColor = System.Drawing.Color.Transparent;
            this.m_lblAverageValue.BorderColor = System.Drawing.Color.Red;
            this.m_lblAverageValue.CausesValidation = false;
            this.m_lblAverageValue.Name = "m_lblAverageValue";
            this.m_lblAverageValue.PaintBorder = false;
            this.m_lblAverageValue.Tag = "m_lblAverageValue";
            this.m_lblAverageValue.AlraLioFontSize = AlraLio.UI.EFontSize.eSmaller;
            this.m_lblAverageValue.AlraLioFontStyle = AlraLio.UI.EFontStyle.eItalic;
            this.m_lblAverageValue.AlraLioFontType = AlraLio.UI.EFontType.eNormal;
            this.m_lblAverageValue.Click += new System.EventHandler(this.OnExpandRequestClicked);
            // 
            // m_lblAverageSymbol
            // 
            resources.ApplyResources(this.m_lblAverageSymbol, "m_lblAverageSymbol");
            this.m_lblAverageSymbol.BackColor = System.Drawing.Color.Transparent;
            this.m_lblAverageSymbol.BorderColor = System.Drawing.Color.Red;
            this.m_lblAverageSymbol.CausesValidation = false;
            this.m_lblAverageSymbol.Name = "m_lblAverageSymbol";
            this.m_lblAverageSymbol.PaintBorder = false;
            this.m_lblAverageSymbol.Tag = "m_lblAverageValue";
            this.m_lblAverageSymbol.AlraLioFontSize = AlraLio.UI.EFontSize.eSmaller;
            this.m_lblAverageSymbol.AlraLioFontStyle = AlraLio.UI.EFontStyle.eBold;
            this.m_lblAverageSymbol.AlraLioFontType = AlraLio.UI.EFontType.eNormal;
            // 
            // m_lblInkName
            // 
            resources.ApplyResources(this.m_lblInkName, "m_lblInkName");
            this.m_lblInkName.AutoEllipsis = true;
            this.m_lblInkName.BackColor = System.Drawing.Color.White;
            this.m_lblInkName.BorderColor = System.Drawing.Color.Red;
            this.m_lblInkName.CausesValidation = false;
            this.m_lblInkName.Name = "m_lblInkName";
            this.m_lblInkName.PaintBorder = false;
            this.m_lblInkName.AlraLioFontSize = AlraLio.UI.EFontSize.eTiniest;
            this.m_lblInkName.AlraLioFontType = AlraLio.UI.EFontType.eNormal;
            // 
            // _pantoneLiveOK
            // 
            resources.ApplyResources(this._pantoneLiveOK, "_pantoneLiveOK");
            this._pantoneLiveOK.Name = "_pantoneLiveOK";
            this._pantoneLiveOK.TabStop = false;
            this._pantoneLiveOK.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // _pantoneLiveExpired
            // 
            resources.ApplyResources(this._pantoneLiveExpired, "_pantoneLiveExpired");
            this._pantoneLiveExpired.Name = "_pantoneLiveExpired";
            this._pantoneLiveExpired.TabStop = false;
            this._pantoneLiveExpired.TransparentColor = System.Drawing.Color.Yellow;
            // 
            // _lblMeasurementCondition
            // 
            resources.ApplyResources(this._lblMeasurementCondition, "_lblMeasurementCondition");
            this._lblMeasurementCondition.BackColor = System.Drawing.Color.Transparent;
            this._lblMeasurementCondition.BorderColor = System.Drawing.Color.Red;
            this._lblMeasurementCondition.CausesValidation = false;
            this._lblMeasurementCondition.Name = "_lblMeasurementCondition";
            this._lblMeasurementCondition.PaintBorder = false;
            this._lblMeasurementCondition.Tag = "";
            this._lblMeasurementCondition.AlraLioFontSize = AlraLio.UI.EFontSize.eSmaller;
            this._lblMeasurementCondition.AlraLioFontType = AlraLio.UI.EFontType.eNormal;
            // 
            // _plLogo
            // 
            resources.ApplyResources(this._plLogo, "_plLogo");
            this._plLogo.BackColor = System.Drawing.Color.White;
            this._plLogo.Name = "_plLogo";
            this._plLogo.TabStop = false;
            this._plLogo.TransparentColor = System.Drawing.Color.White;
            // 
            // PnlInsightInkInformation
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_pctrbxOutOfTolerance);
            this.Controls.Add(this._plLogo);
            this.Controls.Add(this._lblMeasurementCondition);
            this.Controls.Add(this._pantoneLiveExpired);
            this.Controls.Add(this._pantoneLiveOK);
            this.Controls.Add(this.m_lblInkName);
            this.Controls.Add(this.m_pnlExpandArrow);
            this.Controls.Add(this.m_lblTargetValue);
            this.Controls.Add(this.m_lblTint);
            this.Controls.Add(this.m_lblControlToleranceMin);
            this.Controls.Add(this.m_lblAverageValue);
            this.Controls.Add(this.m_lblInkNumber);
            this.Controls.Add(this.m_lblAverageSymbol);
            this.Controls.Add(this.m_lblControlToleranceMax);
            this.Controls.Add(this.m_lblCalculation);
            this.Controls.Add(this.m_lblActionToleranceMax);
            this.Controls.Add(this.m_lblTargetLine);
            this.Controls.Add(this.m_lblActionToleranceMin);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "PnlInsightInkInformation";
            resources.ApplyResources(this, "$this");
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(OnMainPanelClicked);
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxOutOfTolerance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pantoneLiveOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pantoneLiveExpired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._plLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected ScalableLabel m_lblCalculation;
        protected ScalableLabel m_lblControlToleranceMax;
        protected ScalableLabel m_lblActionToleranceMax;
        protected ScalableLabel m_lblActionToleranceMin;
        protected ScalableLabel m_lblControlToleranceMin;
        private ScalableLabel m_lblInkNumber;
        protected ScalableLabel m_lblTargetLine;
        private ScalableLabel m_lblTargetValue;
        protected ScalablePictureBox m_pctrbxOutOfTolerance;
        private ScalableLabel m_lblTint;
        private ScalableLabel m_lblAverageValue;
        protected ScalableLabel m_lblAverageSymbol;
        protected ScalableLabel m_lblInkName;
        private ScalablePictureBox _pantoneLiveOK;
        private ScalablePictureBox _pantoneLiveExpired;
        protected ScalableLabel _lblMeasurementCondition;
        private ScalablePictureBox _plLogo;
        private PnlGraphExpansionArrow m_pnlExpandArrow;
        #endregion
    }
}
