namespace ATSII
{
    public partial class G7PrintableReport : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            g7TargetedCompliantLabel = new System.Windows.Forms.Label();
            g7TargetedCompliancyMark = new System.Windows.Forms.PictureBox();
            ReportTitle = new System.Windows.Forms.Label();
            GrayBalancePlot = new ChartDirector.WinChartViewer();
            CMYwdCHChart = new ChartDirector.WinChartViewer();
            SpiderChart = new ChartDirector.WinChartViewer();
            ColorCalibration = new System.Windows.Forms.Label();
            TVIChart = new ChartDirector.WinChartViewer();
            CMYKdLChart = new ChartDirector.WinChartViewer();
            dAdBChart = new ChartDirector.WinChartViewer();
            KwdLOverallPass = new System.Windows.Forms.TextBox();
            CMYwdLOverallPass = new System.Windows.Forms.TextBox();
            CMYwdChOverallPass = new System.Windows.Forms.TextBox();
            textBox49 = new System.Windows.Forms.TextBox();
            textBox25 = new System.Windows.Forms.TextBox();
            textBox34 = new System.Windows.Forms.TextBox();
            textBox37 = new System.Windows.Forms.TextBox();
            textBox38 = new System.Windows.Forms.TextBox();
            K25 = new System.Windows.Forms.TextBox();
            CMY25 = new System.Windows.Forms.TextBox();
            textBox91 = new System.Windows.Forms.TextBox();
            textBox85 = new System.Windows.Forms.TextBox();
            K75 = new System.Windows.Forms.TextBox();
            K50 = new System.Windows.Forms.TextBox();
            textBox82 = new System.Windows.Forms.TextBox();
            CMY75 = new System.Windows.Forms.TextBox();
            CMY50 = new System.Windows.Forms.TextBox();
            textBox81 = new System.Windows.Forms.TextBox();
            textBox80 = new System.Windows.Forms.TextBox();
            textBox78 = new System.Windows.Forms.TextBox();
            textBox77 = new System.Windows.Forms.TextBox();
            SCToleranceTextBox = new System.Windows.Forms.TextBox();
            K75ToleranceTextBox = new System.Windows.Forms.TextBox();
            K75RefBTextBox = new System.Windows.Forms.TextBox();
            K75RefATextBox = new System.Windows.Forms.TextBox();
            K75RefLTextBox = new System.Windows.Forms.TextBox();
            HRToleranceTextBox = new System.Windows.Forms.TextBox();
            K50RefBTextBox = new System.Windows.Forms.TextBox();
            K50RefATextBox = new System.Windows.Forms.TextBox();
            K50RefLTextBox = new System.Windows.Forms.TextBox();
            K50ToleranceTextBox = new System.Windows.Forms.TextBox();
            K25RefBTextBox = new System.Windows.Forms.TextBox();
            K25RefATextBox = new System.Windows.Forms.TextBox();
            K25RefLTextBox = new System.Windows.Forms.TextBox();
            K25ToleranceTextBox = new System.Windows.Forms.TextBox();
            textBox36 = new System.Windows.Forms.TextBox();
            textBox24 = new System.Windows.Forms.TextBox();
            textBox26 = new System.Windows.Forms.TextBox();
            textBox27 = new System.Windows.Forms.TextBox();
            textBox12 = new System.Windows.Forms.TextBox();
            textBox13 = new System.Windows.Forms.TextBox();
            textBox14 = new System.Windows.Forms.TextBox();
            textBox23 = new System.Windows.Forms.TextBox();
            textBox15 = new System.Windows.Forms.TextBox();
            WhiteRefBTextBox = new System.Windows.Forms.TextBox();
            WhiteRefATextBox = new System.Windows.Forms.TextBox();
            WhiteRefLTextbox = new System.Windows.Forms.TextBox();
            WhiteToleranceTextBox = new System.Windows.Forms.TextBox();
            SCRefBTextBox = new System.Windows.Forms.TextBox();
            SCRefATextBox = new System.Windows.Forms.TextBox();
            SCRefLTextbox = new System.Windows.Forms.TextBox();
            HRRefBTextBox = new System.Windows.Forms.TextBox();
            HRRefATextBox = new System.Windows.Forms.TextBox();
            HRRefLTextbox = new System.Windows.Forms.TextBox();
            HCRefBTextBox = new System.Windows.Forms.TextBox();
            HCRefATextBox = new System.Windows.Forms.TextBox();
            HCRefLTextbox = new System.Windows.Forms.TextBox();
            HCToleranceTextBox = new System.Windows.Forms.TextBox();
            BlueRefBTextBox = new System.Windows.Forms.TextBox();
            BlueRefATextBox = new System.Windows.Forms.TextBox();
            BlueRefLTextBox = new System.Windows.Forms.TextBox();
            BlueToleranceTextBox = new System.Windows.Forms.TextBox();
            GreenRefBTextBox = new System.Windows.Forms.TextBox();
            GreenRefATextBox = new System.Windows.Forms.TextBox();
            GreenRefLTextbox = new System.Windows.Forms.TextBox();
            GreenToleranceTextBox = new System.Windows.Forms.TextBox();
            RedRefBTextBox = new System.Windows.Forms.TextBox();
            RedRefATextBox = new System.Windows.Forms.TextBox();
            RedRefLTextbox = new System.Windows.Forms.TextBox();
            RedToleranceTextBox = new System.Windows.Forms.TextBox();
            BlackRefBTextBox = new System.Windows.Forms.TextBox();
            BlackRefATextBox = new System.Windows.Forms.TextBox();
            BlackRefLTextbox = new System.Windows.Forms.TextBox();
            BlackToleranceTextBox = new System.Windows.Forms.TextBox();
            YellowRefBTextbox = new System.Windows.Forms.TextBox();
            YellowRefATextBox = new System.Windows.Forms.TextBox();
            YellowRefLTextbox = new System.Windows.Forms.TextBox();
            YellowToleranceTextBox = new System.Windows.Forms.TextBox();
            MagentaRefBTextBox = new System.Windows.Forms.TextBox();
            MagentaRefATextbox = new System.Windows.Forms.TextBox();
            MagentaRefLTextBox = new System.Windows.Forms.TextBox();
            MagentaToleranceTextBox = new System.Windows.Forms.TextBox();
            CyanRefBTextBox = new System.Windows.Forms.TextBox();
            CyanRefATextBox = new System.Windows.Forms.TextBox();
            CyanRefLTextBox = new System.Windows.Forms.TextBox();
            CyanToleranceTextBox = new System.Windows.Forms.TextBox();
            textBox39 = new System.Windows.Forms.TextBox();
            textBox40 = new System.Windows.Forms.TextBox();
            textBox41 = new System.Windows.Forms.TextBox();
            CMY100BTextBox = new System.Windows.Forms.TextBox();
            CMY100ATextBox = new System.Windows.Forms.TextBox();
            CMY100LTextBox = new System.Windows.Forms.TextBox();
            textBox45 = new System.Windows.Forms.TextBox();
            K75dChTextBox = new System.Windows.Forms.TextBox();
            K75PassTextBox = new System.Windows.Forms.TextBox();
            K75dLTextBox = new System.Windows.Forms.TextBox();
            K75BTextBox = new System.Windows.Forms.TextBox();
            K75ATextBox = new System.Windows.Forms.TextBox();
            K75LTextBox = new System.Windows.Forms.TextBox();
            textBox74 = new System.Windows.Forms.TextBox();
            K50dChTextBox = new System.Windows.Forms.TextBox();
            K50PassTextBox = new System.Windows.Forms.TextBox();
            K50dLTextBox = new System.Windows.Forms.TextBox();
            K50BTextBox = new System.Windows.Forms.TextBox();
            K50ATextBox = new System.Windows.Forms.TextBox();
            K50LTextBox = new System.Windows.Forms.TextBox();
            textBox62 = new System.Windows.Forms.TextBox();
            K25dChTextBox = new System.Windows.Forms.TextBox();
            HCdChTextBox = new System.Windows.Forms.TextBox();
            K25PassTextBox = new System.Windows.Forms.TextBox();
            K25dLTextBox = new System.Windows.Forms.TextBox();
            K25BTextBox = new System.Windows.Forms.TextBox();
            K25ATextBox = new System.Windows.Forms.TextBox();
            K25LTextBox = new System.Windows.Forms.TextBox();
            textBox47 = new System.Windows.Forms.TextBox();
            textBox28 = new System.Windows.Forms.TextBox();
            textBox30 = new System.Windows.Forms.TextBox();
            textBox31 = new System.Windows.Forms.TextBox();
            textBox32 = new System.Windows.Forms.TextBox();
            textBox33 = new System.Windows.Forms.TextBox();
            textBox29 = new System.Windows.Forms.TextBox();
            textBox35 = new System.Windows.Forms.TextBox();
            textBox22 = new System.Windows.Forms.TextBox();
            textBox16 = new System.Windows.Forms.TextBox();
            textBox17 = new System.Windows.Forms.TextBox();
            textBox18 = new System.Windows.Forms.TextBox();
            textBox19 = new System.Windows.Forms.TextBox();
            textBox20 = new System.Windows.Forms.TextBox();
            textBox21 = new System.Windows.Forms.TextBox();
            textBox130 = new System.Windows.Forms.TextBox();
            KLMaxPass = new System.Windows.Forms.TextBox();
            KLMaxTextBox = new System.Windows.Forms.TextBox();
            KLAvgPass = new System.Windows.Forms.TextBox();
            KLAvgTextBox = new System.Windows.Forms.TextBox();
            CMYChMaxPass = new System.Windows.Forms.TextBox();
            CMYChMaxTextBox = new System.Windows.Forms.TextBox();
            CMYChAvgPass = new System.Windows.Forms.TextBox();
            CMYChAvgTextBox = new System.Windows.Forms.TextBox();
            CMYLMaxPass = new System.Windows.Forms.TextBox();
            CMYLMaxTextBox = new System.Windows.Forms.TextBox();
            CMYLAvgPass = new System.Windows.Forms.TextBox();
            CMYLAvgTextBox = new System.Windows.Forms.TextBox();
            textBox123 = new System.Windows.Forms.TextBox();
            textBox124 = new System.Windows.Forms.TextBox();
            textBox125 = new System.Windows.Forms.TextBox();
            textBox126 = new System.Windows.Forms.TextBox();
            textBox127 = new System.Windows.Forms.TextBox();
            textBox128 = new System.Windows.Forms.TextBox();
            textBox129 = new System.Windows.Forms.TextBox();
            WhitePassTextBox = new System.Windows.Forms.TextBox();
            WhitedETextBox = new System.Windows.Forms.TextBox();
            WhiteBTextBox = new System.Windows.Forms.TextBox();
            WhiteATextBox = new System.Windows.Forms.TextBox();
            WhiteLTextBox = new System.Windows.Forms.TextBox();
            SCdChTextBox = new System.Windows.Forms.TextBox();
            SCPassTextBox = new System.Windows.Forms.TextBox();
            SCdLTextBox = new System.Windows.Forms.TextBox();
            SCBTextBox = new System.Windows.Forms.TextBox();
            SCATextBox = new System.Windows.Forms.TextBox();
            SCLTextBox = new System.Windows.Forms.TextBox();
            HRdChTextBox = new System.Windows.Forms.TextBox();
            HRPassTextBox = new System.Windows.Forms.TextBox();
            HRdLTextBox = new System.Windows.Forms.TextBox();
            HRBTextBox = new System.Windows.Forms.TextBox();
            HRATextBox = new System.Windows.Forms.TextBox();
            HRLTextBox = new System.Windows.Forms.TextBox();
            HCPassTextBox = new System.Windows.Forms.TextBox();
            HCdLTextBox = new System.Windows.Forms.TextBox();
            HCBTextBox = new System.Windows.Forms.TextBox();
            HCATextBox = new System.Windows.Forms.TextBox();
            HCLTextBox = new System.Windows.Forms.TextBox();
            BluePassTextBox = new System.Windows.Forms.TextBox();
            BluedETextBox = new System.Windows.Forms.TextBox();
            BlueBTextBox = new System.Windows.Forms.TextBox();
            BlueATextBox = new System.Windows.Forms.TextBox();
            BlueLTextBox = new System.Windows.Forms.TextBox();
            GreenPassTextBox = new System.Windows.Forms.TextBox();
            GreendETextBox = new System.Windows.Forms.TextBox();
            GreenBTextBox = new System.Windows.Forms.TextBox();
            GreenATextBox = new System.Windows.Forms.TextBox();
            GreenLTextBox = new System.Windows.Forms.TextBox();
            RedPassTextBox = new System.Windows.Forms.TextBox();
            ReddETextBox = new System.Windows.Forms.TextBox();
            RedBTextBox = new System.Windows.Forms.TextBox();
            RedATextBox = new System.Windows.Forms.TextBox();
            RedLTextBox = new System.Windows.Forms.TextBox();
            BlackPassTextBox = new System.Windows.Forms.TextBox();
            BlackdETextBox = new System.Windows.Forms.TextBox();
            BlackBTextbox = new System.Windows.Forms.TextBox();
            BlackATextBox = new System.Windows.Forms.TextBox();
            BlackLTextBox = new System.Windows.Forms.TextBox();
            YellowPassTextBox = new System.Windows.Forms.TextBox();
            YellowdETextbox = new System.Windows.Forms.TextBox();
            YellowBTextbox = new System.Windows.Forms.TextBox();
            YellowATextBox = new System.Windows.Forms.TextBox();
            YellowLTextBox = new System.Windows.Forms.TextBox();
            MagentaPassTextBox = new System.Windows.Forms.TextBox();
            MagentadETextBox = new System.Windows.Forms.TextBox();
            MagentaBTextBox = new System.Windows.Forms.TextBox();
            MagentaATextBox = new System.Windows.Forms.TextBox();
            MagentaLTextBox = new System.Windows.Forms.TextBox();
            CyanPassTextBox = new System.Windows.Forms.TextBox();
            CyandETextBox = new System.Windows.Forms.TextBox();
            CyanBTextBox = new System.Windows.Forms.TextBox();
            CyanATextBox = new System.Windows.Forms.TextBox();
            CyanLTextBox = new System.Windows.Forms.TextBox();
            textBox11 = new System.Windows.Forms.TextBox();
            textBox10 = new System.Windows.Forms.TextBox();
            textBox9 = new System.Windows.Forms.TextBox();
            textBox8 = new System.Windows.Forms.TextBox();
            textBox7 = new System.Windows.Forms.TextBox();
            textBox6 = new System.Windows.Forms.TextBox();
            textBox5 = new System.Windows.Forms.TextBox();
            textBox4 = new System.Windows.Forms.TextBox();
            textBox3 = new System.Windows.Forms.TextBox();
            textBox2 = new System.Windows.Forms.TextBox();
            textBox1 = new System.Windows.Forms.TextBox();
            g7GreyscaleCompliantLabel = new System.Windows.Forms.Label();
            g7GreyscaleCompliancyMark = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)g7TargetedCompliancyMark).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GrayBalancePlot).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CMYwdCHChart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SpiderChart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TVIChart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CMYKdLChart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dAdBChart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)g7GreyscaleCompliancyMark).BeginInit();
            SuspendLayout();
            //
            // g7TargetedCompliantLabel
            //
            g7TargetedCompliantLabel.AutoSize = true;
            g7TargetedCompliantLabel.BackColor = System.Drawing.Color.White;
            g7TargetedCompliantLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            g7TargetedCompliantLabel.ForeColor = System.Drawing.Color.Black;
            g7TargetedCompliantLabel.Location = new System.Drawing.Point(678, 18);
            g7TargetedCompliantLabel.Name = "g7TargetedCompliantLabel";
            g7TargetedCompliantLabel.Size = new System.Drawing.Size(136, 24);
            g7TargetedCompliantLabel.TabIndex = 306;
            g7TargetedCompliantLabel.Text = "Non-Compliant";
            //
            // g7TargetedCompliancyMark
            //
            g7TargetedCompliancyMark.BackColor = System.Drawing.Color.Transparent;
            g7TargetedCompliancyMark.Image = PressToolStrings.imgFail;
            g7TargetedCompliancyMark.Location = new System.Drawing.Point(632, 14);
            g7TargetedCompliancyMark.Name = "g7TargetedCompliancyMark";
            g7TargetedCompliancyMark.Size = new System.Drawing.Size(30, 30);
            g7TargetedCompliancyMark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            g7TargetedCompliancyMark.TabIndex = 725;
            g7TargetedCompliancyMark.TabStop = false;
            //
            // ReportTitle
            //
            ReportTitle.AutoSize = true;
            ReportTitle.BackColor = System.Drawing.Color.White;
            ReportTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ReportTitle.Location = new System.Drawing.Point(33, 9);
            ReportTitle.Name = "ReportTitle";
            ReportTitle.Size = new System.Drawing.Size(191, 24);
            ReportTitle.TabIndex = 299;
            ReportTitle.Text = "G7 Production Report";
            //
            // GrayBalancePlot
            //
            GrayBalancePlot.Location = new System.Drawing.Point(7, 819);
            GrayBalancePlot.Name = "GrayBalancePlot";
            GrayBalancePlot.Size = new System.Drawing.Size(235, 235);
            GrayBalancePlot.TabIndex = 298;
            GrayBalancePlot.TabStop = false;
            //
            // CMYwdCHChart
            //
            CMYwdCHChart.Location = new System.Drawing.Point(248, 698);
            CMYwdCHChart.Name = "CMYwdCHChart";
            CMYwdCHChart.Size = new System.Drawing.Size(583, 115);
            CMYwdCHChart.TabIndex = 297;
            CMYwdCHChart.TabStop = false;
            //
            // SpiderChart
            //
            SpiderChart.Location = new System.Drawing.Point(7, 578);
            SpiderChart.Name = "SpiderChart";
            SpiderChart.Size = new System.Drawing.Size(235, 235);
            SpiderChart.TabIndex = 296;
            SpiderChart.TabStop = false;
            //
            // ColorCalibration
            //
            ColorCalibration.AutoSize = true;
            ColorCalibration.BackColor = System.Drawing.Color.White;
            ColorCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            ColorCalibration.Location = new System.Drawing.Point(34, 35);
            ColorCalibration.Name = "ColorCalibration";
            ColorCalibration.Size = new System.Drawing.Size(146, 17);
            ColorCalibration.TabIndex = 309;
            ColorCalibration.Text = "G7 Production Report";
            //
            // TVIChart
            //
            TVIChart.Location = new System.Drawing.Point(248, 939);
            TVIChart.Name = "TVIChart";
            TVIChart.Size = new System.Drawing.Size(578, 115);
            TVIChart.TabIndex = 312;
            TVIChart.TabStop = false;
            //
            // CMYKdLChart
            //
            CMYKdLChart.Location = new System.Drawing.Point(248, 578);
            CMYKdLChart.Name = "CMYKdLChart";
            CMYKdLChart.Size = new System.Drawing.Size(584, 115);
            CMYKdLChart.TabIndex = 311;
            CMYKdLChart.TabStop = false;
            //
            // dAdBChart
            //
            dAdBChart.Location = new System.Drawing.Point(248, 819);
            dAdBChart.Name = "dAdBChart";
            dAdBChart.Size = new System.Drawing.Size(578, 115);
            dAdBChart.TabIndex = 310;
            dAdBChart.TabStop = false;
            //
            // KwdLOverallPass
            //
            KwdLOverallPass.BackColor = System.Drawing.Color.White;
            KwdLOverallPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            KwdLOverallPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            KwdLOverallPass.Location = new System.Drawing.Point(7, 551);
            KwdLOverallPass.Margin = new System.Windows.Forms.Padding(0);
            KwdLOverallPass.Name = "KwdLOverallPass";
            KwdLOverallPass.ReadOnly = true;
            KwdLOverallPass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            KwdLOverallPass.Size = new System.Drawing.Size(75, 26);
            KwdLOverallPass.TabIndex = 721;
            KwdLOverallPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // CMYwdLOverallPass
            //
            CMYwdLOverallPass.BackColor = System.Drawing.Color.White;
            CMYwdLOverallPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            CMYwdLOverallPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            CMYwdLOverallPass.Location = new System.Drawing.Point(7, 505);
            CMYwdLOverallPass.Margin = new System.Windows.Forms.Padding(0);
            CMYwdLOverallPass.Name = "CMYwdLOverallPass";
            CMYwdLOverallPass.ReadOnly = true;
            CMYwdLOverallPass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            CMYwdLOverallPass.Size = new System.Drawing.Size(75, 26);
            CMYwdLOverallPass.TabIndex = 720;
            CMYwdLOverallPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // CMYwdChOverallPass
            //
            CMYwdChOverallPass.BackColor = System.Drawing.Color.White;
            CMYwdChOverallPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            CMYwdChOverallPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            CMYwdChOverallPass.Location = new System.Drawing.Point(7, 529);
            CMYwdChOverallPass.Margin = new System.Windows.Forms.Padding(0);
            CMYwdChOverallPass.Name = "CMYwdChOverallPass";
            CMYwdChOverallPass.ReadOnly = true;
            CMYwdChOverallPass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            CMYwdChOverallPass.Size = new System.Drawing.Size(75, 26);
            CMYwdChOverallPass.TabIndex = 719;
            CMYwdChOverallPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox49
            //
            textBox49.BackColor = System.Drawing.Color.White;
            textBox49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox49.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox49.Location = new System.Drawing.Point(7, 484);
            textBox49.Margin = new System.Windows.Forms.Padding(0);
            textBox49.Name = "textBox49";
            textBox49.ReadOnly = true;
            textBox49.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox49.Size = new System.Drawing.Size(75, 22);
            textBox49.TabIndex = 718;
            textBox49.Text = "P/F";
            textBox49.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox25
            //
            textBox25.BackColor = System.Drawing.Color.White;
            textBox25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox25.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox25.Location = new System.Drawing.Point(532, 460);
            textBox25.Margin = new System.Windows.Forms.Padding(0);
            textBox25.Name = "textBox25";
            textBox25.ReadOnly = true;
            textBox25.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox25.Size = new System.Drawing.Size(75, 23);
            textBox25.TabIndex = 717;
            textBox25.Text = "Informative";
            textBox25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox34
            //
            textBox34.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            textBox34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox34.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox34.ForeColor = System.Drawing.Color.White;
            textBox34.Location = new System.Drawing.Point(757, 460);
            textBox34.Margin = new System.Windows.Forms.Padding(0);
            textBox34.Name = "textBox34";
            textBox34.ReadOnly = true;
            textBox34.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox34.Size = new System.Drawing.Size(75, 23);
            textBox34.TabIndex = 716;
            textBox34.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox37
            //
            textBox37.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            textBox37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox37.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox37.ForeColor = System.Drawing.Color.White;
            textBox37.Location = new System.Drawing.Point(682, 460);
            textBox37.Margin = new System.Windows.Forms.Padding(0);
            textBox37.Name = "textBox37";
            textBox37.ReadOnly = true;
            textBox37.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox37.Size = new System.Drawing.Size(75, 23);
            textBox37.TabIndex = 715;
            textBox37.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox38
            //
            textBox38.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            textBox38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox38.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox38.ForeColor = System.Drawing.Color.White;
            textBox38.Location = new System.Drawing.Point(607, 460);
            textBox38.Margin = new System.Windows.Forms.Padding(0);
            textBox38.Name = "textBox38";
            textBox38.ReadOnly = true;
            textBox38.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox38.Size = new System.Drawing.Size(75, 23);
            textBox38.TabIndex = 714;
            textBox38.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // K25
            //
            K25.BackColor = System.Drawing.Color.LightGray;
            K25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            K25.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            K25.Location = new System.Drawing.Point(757, 522);
            K25.Margin = new System.Windows.Forms.Padding(0);
            K25.Name = "K25";
            K25.ReadOnly = true;
            K25.RightToLeft = System.Windows.Forms.RightToLeft.No;
            K25.Size = new System.Drawing.Size(75, 18);
            K25.TabIndex = 713;
            K25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // CMY25
            //
            CMY25.BackColor = System.Drawing.Color.LightGray;
            CMY25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            CMY25.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CMY25.Location = new System.Drawing.Point(682, 522);
            CMY25.Margin = new System.Windows.Forms.Padding(0);
            CMY25.Name = "CMY25";
            CMY25.ReadOnly = true;
            CMY25.RightToLeft = System.Windows.Forms.RightToLeft.No;
            CMY25.Size = new System.Drawing.Size(75, 18);
            CMY25.TabIndex = 712;
            CMY25.Text = "CMY25";
            CMY25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox91
            //
            textBox91.BackColor = System.Drawing.Color.LightGray;
            textBox91.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox91.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox91.Location = new System.Drawing.Point(607, 522);
            textBox91.Margin = new System.Windows.Forms.Padding(0);
            textBox91.Name = "textBox91";
            textBox91.ReadOnly = true;
            textBox91.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox91.Size = new System.Drawing.Size(75, 18);
            textBox91.TabIndex = 711;
            textBox91.Text = "25";
            textBox91.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox85
            //
            textBox85.BackColor = System.Drawing.Color.White;
            textBox85.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox85.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox85.Location = new System.Drawing.Point(757, 506);
            textBox85.Margin = new System.Windows.Forms.Padding(0);
            textBox85.Name = "textBox85";
            textBox85.ReadOnly = true;
            textBox85.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox85.Size = new System.Drawing.Size(75, 16);
            textBox85.TabIndex = 710;
            textBox85.Text = "K";
            textBox85.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // K75
            //
            K75.BackColor = System.Drawing.Color.Gray;
            K75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            K75.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            K75.Location = new System.Drawing.Point(757, 557);
            K75.Margin = new System.Windows.Forms.Padding(0);
            K75.Name = "K75";
            K75.ReadOnly = true;
            K75.RightToLeft = System.Windows.Forms.RightToLeft.No;
            K75.Size = new System.Drawing.Size(75, 18);
            K75.TabIndex = 709;
            K75.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // K50
            //
            K50.BackColor = System.Drawing.Color.DarkGray;
            K50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            K50.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            K50.Location = new System.Drawing.Point(757, 540);
            K50.Margin = new System.Windows.Forms.Padding(0);
            K50.Name = "K50";
            K50.ReadOnly = true;
            K50.RightToLeft = System.Windows.Forms.RightToLeft.No;
            K50.Size = new System.Drawing.Size(75, 18);
            K50.TabIndex = 708;
            K50.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox82
            //
            textBox82.BackColor = System.Drawing.Color.White;
            textBox82.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox82.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox82.Location = new System.Drawing.Point(682, 506);
            textBox82.Margin = new System.Windows.Forms.Padding(0);
            textBox82.Name = "textBox82";
            textBox82.ReadOnly = true;
            textBox82.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox82.Size = new System.Drawing.Size(75, 16);
            textBox82.TabIndex = 707;
            textBox82.Text = "CMY";
            textBox82.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // CMY75
            //
            CMY75.BackColor = System.Drawing.Color.Gray;
            CMY75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            CMY75.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CMY75.Location = new System.Drawing.Point(682, 557);
            CMY75.Margin = new System.Windows.Forms.Padding(0);
            CMY75.Name = "CMY75";
            CMY75.ReadOnly = true;
            CMY75.RightToLeft = System.Windows.Forms.RightToLeft.No;
            CMY75.Size = new System.Drawing.Size(75, 18);
            CMY75.TabIndex = 706;
            CMY75.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // CMY50
            //
            CMY50.BackColor = System.Drawing.Color.DarkGray;
            CMY50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            CMY50.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CMY50.Location = new System.Drawing.Point(682, 540);
            CMY50.Margin = new System.Windows.Forms.Padding(0);
            CMY50.Name = "CMY50";
            CMY50.ReadOnly = true;
            CMY50.RightToLeft = System.Windows.Forms.RightToLeft.No;
            CMY50.Size = new System.Drawing.Size(75, 18);
            CMY50.TabIndex = 705;
            CMY50.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox81
            //
            textBox81.BackColor = System.Drawing.Color.White;
            textBox81.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox81.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox81.Location = new System.Drawing.Point(607, 506);
            textBox81.Margin = new System.Windows.Forms.Padding(0);
            textBox81.Name = "textBox81";
            textBox81.ReadOnly = true;
            textBox81.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox81.Size = new System.Drawing.Size(75, 16);
            textBox81.TabIndex = 704;
            textBox81.Text = "%";
            textBox81.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox80
            //
            textBox80.BackColor = System.Drawing.Color.Gray;
            textBox80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox80.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox80.Location = new System.Drawing.Point(607, 557);
            textBox80.Margin = new System.Windows.Forms.Padding(0);
            textBox80.Name = "textBox80";
            textBox80.ReadOnly = true;
            textBox80.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox80.Size = new System.Drawing.Size(75, 18);
            textBox80.TabIndex = 703;
            textBox80.Text = "75";
            textBox80.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox78
            //
            textBox78.BackColor = System.Drawing.Color.DarkGray;
            textBox78.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox78.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox78.Location = new System.Drawing.Point(607, 540);
            textBox78.Margin = new System.Windows.Forms.Padding(0);
            textBox78.Name = "textBox78";
            textBox78.ReadOnly = true;
            textBox78.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox78.Size = new System.Drawing.Size(75, 18);
            textBox78.TabIndex = 702;
            textBox78.Text = "50";
            textBox78.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox77
            //
            textBox77.BackColor = System.Drawing.Color.White;
            textBox77.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox77.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox77.Location = new System.Drawing.Point(607, 483);
            textBox77.Margin = new System.Windows.Forms.Padding(0);
            textBox77.Name = "textBox77";
            textBox77.ReadOnly = true;
            textBox77.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox77.Size = new System.Drawing.Size(225, 23);
            textBox77.TabIndex = 701;
            textBox77.Text = "ND Paper Excluded";
            textBox77.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // SCToleranceTextBox
            //
            SCToleranceTextBox.BackColor = System.Drawing.Color.White;
            SCToleranceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            SCToleranceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            SCToleranceTextBox.Location = new System.Drawing.Point(532, 437);
            SCToleranceTextBox.Margin = new System.Windows.Forms.Padding(0);
            SCToleranceTextBox.Name = "SCToleranceTextBox";
            SCToleranceTextBox.ReadOnly = true;
            SCToleranceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            SCToleranceTextBox.Size = new System.Drawing.Size(75, 23);
            SCToleranceTextBox.TabIndex = 700;
            SCToleranceTextBox.Text = "2.83";
            SCToleranceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // K75ToleranceTextBox
            //
            K75ToleranceTextBox.BackColor = System.Drawing.Color.White;
            K75ToleranceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            K75ToleranceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            K75ToleranceTextBox.Location = new System.Drawing.Point(532, 414);
            K75ToleranceTextBox.Margin = new System.Windows.Forms.Padding(0);
            K75ToleranceTextBox.Name = "K75ToleranceTextBox";
            K75ToleranceTextBox.ReadOnly = true;
            K75ToleranceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            K75ToleranceTextBox.Size = new System.Drawing.Size(75, 23);
            K75ToleranceTextBox.TabIndex = 699;
            K75ToleranceTextBox.Text = "2.83";
            K75ToleranceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // K75RefBTextBox
            //
            K75RefBTextBox.BackColor = System.Drawing.Color.Gray;
            K75RefBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            K75RefBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            K75RefBTextBox.Location = new System.Drawing.Point(757, 414);
            K75RefBTextBox.Margin = new System.Windows.Forms.Padding(0);
            K75RefBTextBox.Name = "K75RefBTextBox";
            K75RefBTextBox.ReadOnly = true;
            K75RefBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            K75RefBTextBox.Size = new System.Drawing.Size(75, 23);
            K75RefBTextBox.TabIndex = 698;
            K75RefBTextBox.Text = "2.83";
            K75RefBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // K75RefATextBox
            //
            K75RefATextBox.BackColor = System.Drawing.Color.Gray;
            K75RefATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            K75RefATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            K75RefATextBox.Location = new System.Drawing.Point(682, 414);
            K75RefATextBox.Margin = new System.Windows.Forms.Padding(0);
            K75RefATextBox.Name = "K75RefATextBox";
            K75RefATextBox.ReadOnly = true;
            K75RefATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            K75RefATextBox.Size = new System.Drawing.Size(75, 23);
            K75RefATextBox.TabIndex = 697;
            K75RefATextBox.Text = "2.83";
            K75RefATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // K75RefLTextBox
            //
            K75RefLTextBox.BackColor = System.Drawing.Color.Gray;
            K75RefLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            K75RefLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            K75RefLTextBox.Location = new System.Drawing.Point(607, 414);
            K75RefLTextBox.Margin = new System.Windows.Forms.Padding(0);
            K75RefLTextBox.Name = "K75RefLTextBox";
            K75RefLTextBox.ReadOnly = true;
            K75RefLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            K75RefLTextBox.Size = new System.Drawing.Size(75, 23);
            K75RefLTextBox.TabIndex = 696;
            K75RefLTextBox.Text = "2.83";
            K75RefLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // HRToleranceTextBox
            //
            HRToleranceTextBox.BackColor = System.Drawing.Color.White;
            HRToleranceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            HRToleranceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            HRToleranceTextBox.Location = new System.Drawing.Point(532, 391);
            HRToleranceTextBox.Margin = new System.Windows.Forms.Padding(0);
            HRToleranceTextBox.Name = "HRToleranceTextBox";
            HRToleranceTextBox.ReadOnly = true;
            HRToleranceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            HRToleranceTextBox.Size = new System.Drawing.Size(75, 23);
            HRToleranceTextBox.TabIndex = 695;
            HRToleranceTextBox.Text = "2.83";
            HRToleranceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // K50RefBTextBox
            //
            K50RefBTextBox.BackColor = System.Drawing.Color.DarkGray;
            K50RefBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            K50RefBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            K50RefBTextBox.Location = new System.Drawing.Point(757, 368);
            K50RefBTextBox.Margin = new System.Windows.Forms.Padding(0);
            K50RefBTextBox.Name = "K50RefBTextBox";
            K50RefBTextBox.ReadOnly = true;
            K50RefBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            K50RefBTextBox.Size = new System.Drawing.Size(75, 23);
            K50RefBTextBox.TabIndex = 694;
            K50RefBTextBox.Text = "2.83";
            K50RefBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // K50RefATextBox
            //
            K50RefATextBox.BackColor = System.Drawing.Color.DarkGray;
            K50RefATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            K50RefATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            K50RefATextBox.Location = new System.Drawing.Point(682, 368);
            K50RefATextBox.Margin = new System.Windows.Forms.Padding(0);
            K50RefATextBox.Name = "K50RefATextBox";
            K50RefATextBox.ReadOnly = true;
            K50RefATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            K50RefATextBox.Size = new System.Drawing.Size(75, 23);
            K50RefATextBox.TabIndex = 693;
            K50RefATextBox.Text = "2.83";
            K50RefATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // K50RefLTextBox
            //
            K50RefLTextBox.BackColor = System.Drawing.Color.DarkGray;
            K50RefLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            K50RefLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            K50RefLTextBox.Location = new System.Drawing.Point(607, 368);
            K50RefLTextBox.Margin = new System.Windows.Forms.Padding(0);
            K50RefLTextBox.Name = "K50RefLTextBox";
            K50RefLTextBox.ReadOnly = true;
            K50RefLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            K50RefLTextBox.Size = new System.Drawing.Size(75, 23);
            K50RefLTextBox.TabIndex = 692;
            K50RefLTextBox.Text = "2.83";
            K50RefLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // K50ToleranceTextBox
            //
            K50ToleranceTextBox.BackColor = System.Drawing.Color.White;
            K50ToleranceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            K50ToleranceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            K50ToleranceTextBox.Location = new System.Drawing.Point(532, 368);
            K50ToleranceTextBox.Margin = new System.Windows.Forms.Padding(0);
            K50ToleranceTextBox.Name = "K50ToleranceTextBox";
            K50ToleranceTextBox.ReadOnly = true;
            K50ToleranceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            K50ToleranceTextBox.Size = new System.Drawing.Size(75, 23);
            K50ToleranceTextBox.TabIndex = 691;
            K50ToleranceTextBox.Text = "2.83";
            K50ToleranceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // K25RefBTextBox
            //
            K25RefBTextBox.BackColor = System.Drawing.Color.LightGray;
            K25RefBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            K25RefBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            K25RefBTextBox.Location = new System.Drawing.Point(757, 322);
            K25RefBTextBox.Margin = new System.Windows.Forms.Padding(0);
            K25RefBTextBox.Name = "K25RefBTextBox";
            K25RefBTextBox.ReadOnly = true;
            K25RefBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            K25RefBTextBox.Size = new System.Drawing.Size(75, 23);
            K25RefBTextBox.TabIndex = 690;
            K25RefBTextBox.Text = "2.83";
            K25RefBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // K25RefATextBox
            //
            K25RefATextBox.BackColor = System.Drawing.Color.LightGray;
            K25RefATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            K25RefATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            K25RefATextBox.Location = new System.Drawing.Point(682, 322);
            K25RefATextBox.Margin = new System.Windows.Forms.Padding(0);
            K25RefATextBox.Name = "K25RefATextBox";
            K25RefATextBox.ReadOnly = true;
            K25RefATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            K25RefATextBox.Size = new System.Drawing.Size(75, 23);
            K25RefATextBox.TabIndex = 689;
            K25RefATextBox.Text = "2.83";
            K25RefATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // K25RefLTextBox
            //
            K25RefLTextBox.BackColor = System.Drawing.Color.LightGray;
            K25RefLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            K25RefLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            K25RefLTextBox.Location = new System.Drawing.Point(607, 322);
            K25RefLTextBox.Margin = new System.Windows.Forms.Padding(0);
            K25RefLTextBox.Name = "K25RefLTextBox";
            K25RefLTextBox.ReadOnly = true;
            K25RefLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            K25RefLTextBox.Size = new System.Drawing.Size(75, 23);
            K25RefLTextBox.TabIndex = 688;
            K25RefLTextBox.Text = "2.83";
            K25RefLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // K25ToleranceTextBox
            //
            K25ToleranceTextBox.BackColor = System.Drawing.Color.White;
            K25ToleranceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            K25ToleranceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            K25ToleranceTextBox.Location = new System.Drawing.Point(532, 322);
            K25ToleranceTextBox.Margin = new System.Windows.Forms.Padding(0);
            K25ToleranceTextBox.Name = "K25ToleranceTextBox";
            K25ToleranceTextBox.ReadOnly = true;
            K25ToleranceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            K25ToleranceTextBox.Size = new System.Drawing.Size(75, 23);
            K25ToleranceTextBox.TabIndex = 687;
            K25ToleranceTextBox.Text = "2.83";
            K25ToleranceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox36
            //
            textBox36.BackColor = System.Drawing.Color.White;
            textBox36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox36.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox36.Location = new System.Drawing.Point(532, 299);
            textBox36.Margin = new System.Windows.Forms.Padding(0);
            textBox36.Name = "textBox36";
            textBox36.ReadOnly = true;
            textBox36.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox36.Size = new System.Drawing.Size(75, 23);
            textBox36.TabIndex = 686;
            textBox36.Text = "Tolerance";
            textBox36.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox24
            //
            textBox24.BackColor = System.Drawing.Color.White;
            textBox24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox24.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox24.Location = new System.Drawing.Point(757, 299);
            textBox24.Margin = new System.Windows.Forms.Padding(0);
            textBox24.Name = "textBox24";
            textBox24.ReadOnly = true;
            textBox24.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox24.Size = new System.Drawing.Size(75, 23);
            textBox24.TabIndex = 685;
            textBox24.Text = "b*";
            textBox24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox26
            //
            textBox26.BackColor = System.Drawing.Color.White;
            textBox26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox26.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox26.Location = new System.Drawing.Point(682, 299);
            textBox26.Margin = new System.Windows.Forms.Padding(0);
            textBox26.Name = "textBox26";
            textBox26.ReadOnly = true;
            textBox26.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox26.Size = new System.Drawing.Size(75, 23);
            textBox26.TabIndex = 684;
            textBox26.Text = "a*";
            textBox26.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox27
            //
            textBox27.BackColor = System.Drawing.Color.White;
            textBox27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox27.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox27.Location = new System.Drawing.Point(607, 299);
            textBox27.Margin = new System.Windows.Forms.Padding(0);
            textBox27.Name = "textBox27";
            textBox27.ReadOnly = true;
            textBox27.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox27.Size = new System.Drawing.Size(75, 23);
            textBox27.TabIndex = 683;
            textBox27.Text = "L*";
            textBox27.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox12
            //
            textBox12.BackColor = System.Drawing.Color.White;
            textBox12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox12.Location = new System.Drawing.Point(757, 92);
            textBox12.Margin = new System.Windows.Forms.Padding(0);
            textBox12.Name = "textBox12";
            textBox12.ReadOnly = true;
            textBox12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox12.Size = new System.Drawing.Size(75, 23);
            textBox12.TabIndex = 682;
            textBox12.Text = "b*";
            textBox12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox13
            //
            textBox13.BackColor = System.Drawing.Color.White;
            textBox13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox13.Location = new System.Drawing.Point(682, 92);
            textBox13.Margin = new System.Windows.Forms.Padding(0);
            textBox13.Name = "textBox13";
            textBox13.ReadOnly = true;
            textBox13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox13.Size = new System.Drawing.Size(75, 23);
            textBox13.TabIndex = 681;
            textBox13.Text = "a*";
            textBox13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox14
            //
            textBox14.BackColor = System.Drawing.Color.White;
            textBox14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox14.Location = new System.Drawing.Point(607, 92);
            textBox14.Margin = new System.Windows.Forms.Padding(0);
            textBox14.Name = "textBox14";
            textBox14.ReadOnly = true;
            textBox14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox14.Size = new System.Drawing.Size(75, 23);
            textBox14.TabIndex = 680;
            textBox14.Text = "L*";
            textBox14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox23
            //
            textBox23.BackColor = System.Drawing.Color.White;
            textBox23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox23.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox23.Location = new System.Drawing.Point(607, 69);
            textBox23.Margin = new System.Windows.Forms.Padding(0);
            textBox23.Name = "textBox23";
            textBox23.ReadOnly = true;
            textBox23.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox23.Size = new System.Drawing.Size(225, 23);
            textBox23.TabIndex = 679;
            textBox23.Text = "Reference Values";
            textBox23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBox15
            //
            textBox15.BackColor = System.Drawing.Color.White;
            textBox15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox15.Location = new System.Drawing.Point(494, 92);
            textBox15.Margin = new System.Windows.Forms.Padding(0);
            textBox15.Name = "textBox15";
            textBox15.ReadOnly = true;
            textBox15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            textBox15.Size = new System.Drawing.Size(113, 23);
            textBox15.TabIndex = 678;
            textBox15.Text = "Tolerance";
            textBox15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // WhiteRefBTextBox
            //
            WhiteRefBTextBox.BackColor = System.Drawing.Color.White;
            WhiteRefBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            WhiteRefBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            WhiteRefBTextBox.Location = new System.Drawing.Point(757, 276);
            WhiteRefBTextBox.Margin = new System.Windows.Forms.Padding(0);
            WhiteRefBTextBox.Name = "WhiteRefBTextBox";
            WhiteRefBTextBox.ReadOnly = true;
            WhiteRefBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            WhiteRefBTextBox.Size = new System.Drawing.Size(75, 23);
            WhiteRefBTextBox.TabIndex = 677;
            WhiteRefBTextBox.Text = "2.83";
            WhiteRefBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // WhiteRefATextBox
            //
            WhiteRefATextBox.BackColor = System.Drawing.Color.White;
            WhiteRefATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            WhiteRefATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            WhiteRefATextBox.Location = new System.Drawing.Point(682, 276);
            WhiteRefATextBox.Margin = new System.Windows.Forms.Padding(0);
            WhiteRefATextBox.Name = "WhiteRefATextBox";
            WhiteRefATextBox.ReadOnly = true;
            WhiteRefATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            WhiteRefATextBox.Size = new System.Drawing.Size(75, 23);
            WhiteRefATextBox.TabIndex = 676;
            WhiteRefATextBox.Text = "2.83";
            WhiteRefATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // WhiteRefLTextbox
            //
            WhiteRefLTextbox.BackColor = System.Drawing.Color.White;
            WhiteRefLTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            WhiteRefLTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            WhiteRefLTextbox.Location = new System.Drawing.Point(607, 276);
            WhiteRefLTextbox.Margin = new System.Windows.Forms.Padding(0);
            WhiteRefLTextbox.Name = "WhiteRefLTextbox";
            WhiteRefLTextbox.ReadOnly = true;
            WhiteRefLTextbox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            WhiteRefLTextbox.Size = new System.Drawing.Size(75, 23);
            WhiteRefLTextbox.TabIndex = 675;
            WhiteRefLTextbox.Text = "2.83";
            WhiteRefLTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // WhiteToleranceTextBox
            //
            WhiteToleranceTextBox.BackColor = System.Drawing.Color.White;
            WhiteToleranceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            WhiteToleranceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            WhiteToleranceTextBox.Location = new System.Drawing.Point(494, 276);
            WhiteToleranceTextBox.Margin = new System.Windows.Forms.Padding(0);
            WhiteToleranceTextBox.Name = "WhiteToleranceTextBox";
            WhiteToleranceTextBox.ReadOnly = true;
            WhiteToleranceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            WhiteToleranceTextBox.Size = new System.Drawing.Size(113, 23);
            WhiteToleranceTextBox.TabIndex = 674;
            WhiteToleranceTextBox.Text = "2.83";
            WhiteToleranceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // SCRefBTextBox
            //
            SCRefBTextBox.BackColor = System.Drawing.Color.Gray;
            SCRefBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            SCRefBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            SCRefBTextBox.Location = new System.Drawing.Point(757, 437);
            SCRefBTextBox.Margin = new System.Windows.Forms.Padding(0);
            SCRefBTextBox.Name = "SCRefBTextBox";
            SCRefBTextBox.ReadOnly = true;
            SCRefBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            SCRefBTextBox.Size = new System.Drawing.Size(75, 23);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
        #endregion

    }
}
