namespace ATSII
{
    public partial class G7PrintableReport : System.Windows.Forms.Form
    {
        private void InitializeComponentPart3()
        {
            this.textBox31.Text = "b*";
            this.textBox31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox32
            // 
            this.textBox32.BackColor = System.Drawing.Color.White;
            this.textBox32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox32.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox32.Location = new System.Drawing.Point(232, 299);
            this.textBox32.Margin = new System.Windows.Forms.Padding(0);
            this.textBox32.Name = "textBox32";
            this.textBox32.ReadOnly = true;
            this.textBox32.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox32.Size = new System.Drawing.Size(75, 23);
            this.textBox32.TabIndex = 603;
            this.textBox32.Text = "a*";
            this.textBox32.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox33
            // 
            this.textBox33.BackColor = System.Drawing.Color.White;
            this.textBox33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox33.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox33.Location = new System.Drawing.Point(157, 299);
            this.textBox33.Margin = new System.Windows.Forms.Padding(0);
            this.textBox33.Name = "textBox33";
            this.textBox33.ReadOnly = true;
            this.textBox33.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox33.Size = new System.Drawing.Size(75, 23);
            this.textBox33.TabIndex = 602;
            this.textBox33.Text = "L*";
            this.textBox33.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox29
            // 
            this.textBox29.BackColor = System.Drawing.Color.White;
            this.textBox29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox29.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox29.Location = new System.Drawing.Point(7, 299);
            this.textBox29.Margin = new System.Windows.Forms.Padding(0);
            this.textBox29.Name = "textBox29";
            this.textBox29.ReadOnly = true;
            this.textBox29.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox29.Size = new System.Drawing.Size(75, 23);
            this.textBox29.TabIndex = 601;
            this.textBox29.Text = "P/F";
            this.textBox29.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox35
            // 
            this.textBox35.BackColor = System.Drawing.Color.White;
            this.textBox35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox35.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox35.Location = new System.Drawing.Point(82, 299);
            this.textBox35.Margin = new System.Windows.Forms.Padding(0);
            this.textBox35.Name = "textBox35";
            this.textBox35.ReadOnly = true;
            this.textBox35.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox35.Size = new System.Drawing.Size(75, 23);
            this.textBox35.TabIndex = 600;
            this.textBox35.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox22
            // 
            this.textBox22.BackColor = System.Drawing.Color.White;
            this.textBox22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox22.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox22.Location = new System.Drawing.Point(82, 69);
            this.textBox22.Margin = new System.Windows.Forms.Padding(0);
            this.textBox22.Name = "textBox22";
            this.textBox22.ReadOnly = true;
            this.textBox22.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox22.Size = new System.Drawing.Size(525, 23);
            this.textBox22.TabIndex = 599;
            this.textBox22.Text = "Measured Values";
            this.textBox22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox16
            // 
            this.textBox16.BackColor = System.Drawing.Color.White;
            this.textBox16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox16.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox16.Location = new System.Drawing.Point(7, 92);
            this.textBox16.Margin = new System.Windows.Forms.Padding(0);
            this.textBox16.Name = "textBox16";
            this.textBox16.ReadOnly = true;
            this.textBox16.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox16.Size = new System.Drawing.Size(75, 23);
            this.textBox16.TabIndex = 598;
            this.textBox16.Text = "P/F";
            this.textBox16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox17
            // 
            this.textBox17.BackColor = System.Drawing.Color.White;
            this.textBox17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox17.Location = new System.Drawing.Point(382, 92);
            this.textBox17.Margin = new System.Windows.Forms.Padding(0);
            this.textBox17.Name = "textBox17";
            this.textBox17.ReadOnly = true;
            this.textBox17.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox17.Size = new System.Drawing.Size(112, 23);
            this.textBox17.TabIndex = 597;
            this.textBox17.Text = "ΔE00";
            this.textBox17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox18
            // 
            this.textBox18.BackColor = System.Drawing.Color.White;
            this.textBox18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox18.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox18.Location = new System.Drawing.Point(307, 92);
            this.textBox18.Margin = new System.Windows.Forms.Padding(0);
            this.textBox18.Name = "textBox18";
            this.textBox18.ReadOnly = true;
            this.textBox18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox18.Size = new System.Drawing.Size(75, 23);
            this.textBox18.TabIndex = 596;
            this.textBox18.Text = "b*";
            this.textBox18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox19
            // 
            this.textBox19.BackColor = System.Drawing.Color.White;
            this.textBox19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox19.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox19.Location = new System.Drawing.Point(232, 92);
            this.textBox19.Margin = new System.Windows.Forms.Padding(0);
            this.textBox19.Name = "textBox19";
            this.textBox19.ReadOnly = true;
            this.textBox19.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox19.Size = new System.Drawing.Size(75, 23);
            this.textBox19.TabIndex = 595;
            this.textBox19.Text = "a*";
            this.textBox19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox20
            // 
            this.textBox20.BackColor = System.Drawing.Color.White;
            this.textBox20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox20.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox20.Location = new System.Drawing.Point(157, 92);
            this.textBox20.Margin = new System.Windows.Forms.Padding(0);
            this.textBox20.Name = "textBox20";
            this.textBox20.ReadOnly = true;
            this.textBox20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox20.Size = new System.Drawing.Size(75, 23);
            this.textBox20.TabIndex = 594;
            this.textBox20.Text = "L*";
            this.textBox20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox21
            // 
            this.textBox21.BackColor = System.Drawing.Color.White;
            this.textBox21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox21.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox21.Location = new System.Drawing.Point(82, 92);
            this.textBox21.Margin = new System.Windows.Forms.Padding(0);
            this.textBox21.Name = "textBox21";
            this.textBox21.ReadOnly = true;
            this.textBox21.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox21.Size = new System.Drawing.Size(75, 23);
            this.textBox21.TabIndex = 593;
            this.textBox21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox130
            // 
            this.textBox130.BackColor = System.Drawing.Color.White;
            this.textBox130.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox130.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox130.Location = new System.Drawing.Point(82, 483);
            this.textBox130.Margin = new System.Windows.Forms.Padding(0);
            this.textBox130.Name = "textBox130";
            this.textBox130.ReadOnly = true;
            this.textBox130.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox130.Size = new System.Drawing.Size(225, 23);
            this.textBox130.TabIndex = 592;
            this.textBox130.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // KLMaxPass
            // 
            this.KLMaxPass.BackColor = System.Drawing.Color.White;
            this.KLMaxPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KLMaxPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KLMaxPass.ForeColor = System.Drawing.Color.Black;
            this.KLMaxPass.Location = new System.Drawing.Point(532, 552);
            this.KLMaxPass.Margin = new System.Windows.Forms.Padding(0);
            this.KLMaxPass.Name = "KLMaxPass";
            this.KLMaxPass.ReadOnly = true;
            this.KLMaxPass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.KLMaxPass.Size = new System.Drawing.Size(75, 23);
            this.KLMaxPass.TabIndex = 591;
            this.KLMaxPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // KLMaxTextBox
            // 
            this.KLMaxTextBox.BackColor = System.Drawing.Color.White;
            this.KLMaxTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KLMaxTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KLMaxTextBox.ForeColor = System.Drawing.Color.Black;
            this.KLMaxTextBox.Location = new System.Drawing.Point(457, 552);
            this.KLMaxTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.KLMaxTextBox.Name = "KLMaxTextBox";
            this.KLMaxTextBox.ReadOnly = true;
            this.KLMaxTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.KLMaxTextBox.Size = new System.Drawing.Size(75, 23);
            this.KLMaxTextBox.TabIndex = 590;
            this.KLMaxTextBox.Text = "2.83";
            this.KLMaxTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // KLAvgPass
            // 
            this.KLAvgPass.BackColor = System.Drawing.Color.White;
            this.KLAvgPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KLAvgPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KLAvgPass.ForeColor = System.Drawing.Color.Black;
            this.KLAvgPass.Location = new System.Drawing.Point(382, 552);
            this.KLAvgPass.Margin = new System.Windows.Forms.Padding(0);
            this.KLAvgPass.Name = "KLAvgPass";
            this.KLAvgPass.ReadOnly = true;
            this.KLAvgPass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.KLAvgPass.Size = new System.Drawing.Size(75, 23);
            this.KLAvgPass.TabIndex = 589;
            this.KLAvgPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // KLAvgTextBox
            // 
            this.KLAvgTextBox.BackColor = System.Drawing.Color.White;
            this.KLAvgTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KLAvgTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KLAvgTextBox.ForeColor = System.Drawing.Color.Black;
            this.KLAvgTextBox.Location = new System.Drawing.Point(307, 552);
            this.KLAvgTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.KLAvgTextBox.Name = "KLAvgTextBox";
            this.KLAvgTextBox.ReadOnly = true;
            this.KLAvgTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.KLAvgTextBox.Size = new System.Drawing.Size(75, 23);
            this.KLAvgTextBox.TabIndex = 588;
            this.KLAvgTextBox.Text = "2.83";
            this.KLAvgTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CMYChMaxPass
            // 
            this.CMYChMaxPass.BackColor = System.Drawing.Color.White;
            this.CMYChMaxPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CMYChMaxPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMYChMaxPass.Location = new System.Drawing.Point(532, 529);
            this.CMYChMaxPass.Margin = new System.Windows.Forms.Padding(0);
            this.CMYChMaxPass.Name = "CMYChMaxPass";
            this.CMYChMaxPass.ReadOnly = true;
            this.CMYChMaxPass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CMYChMaxPass.Size = new System.Drawing.Size(75, 23);
            this.CMYChMaxPass.TabIndex = 587;
            this.CMYChMaxPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CMYChMaxTextBox
            // 
            this.CMYChMaxTextBox.BackColor = System.Drawing.Color.White;
            this.CMYChMaxTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CMYChMaxTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMYChMaxTextBox.Location = new System.Drawing.Point(457, 529);
            this.CMYChMaxTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.CMYChMaxTextBox.Name = "CMYChMaxTextBox";
            this.CMYChMaxTextBox.ReadOnly = true;
            this.CMYChMaxTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CMYChMaxTextBox.Size = new System.Drawing.Size(75, 23);
            this.CMYChMaxTextBox.TabIndex = 586;
            this.CMYChMaxTextBox.Text = "2.83";
            this.CMYChMaxTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CMYChAvgPass
            // 
            this.CMYChAvgPass.BackColor = System.Drawing.Color.White;
            this.CMYChAvgPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CMYChAvgPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMYChAvgPass.Location = new System.Drawing.Point(382, 529);
            this.CMYChAvgPass.Margin = new System.Windows.Forms.Padding(0);
            this.CMYChAvgPass.Name = "CMYChAvgPass";
            this.CMYChAvgPass.ReadOnly = true;
            this.CMYChAvgPass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CMYChAvgPass.Size = new System.Drawing.Size(75, 23);
            this.CMYChAvgPass.TabIndex = 585;
            this.CMYChAvgPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CMYChAvgTextBox
            // 
            this.CMYChAvgTextBox.BackColor = System.Drawing.Color.White;
            this.CMYChAvgTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CMYChAvgTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMYChAvgTextBox.Location = new System.Drawing.Point(307, 529);
            this.CMYChAvgTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.CMYChAvgTextBox.Name = "CMYChAvgTextBox";
            this.CMYChAvgTextBox.ReadOnly = true;
            this.CMYChAvgTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CMYChAvgTextBox.Size = new System.Drawing.Size(75, 23);
            this.CMYChAvgTextBox.TabIndex = 584;
            this.CMYChAvgTextBox.Text = "2.83";
            this.CMYChAvgTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CMYLMaxPass
            // 
            this.CMYLMaxPass.BackColor = System.Drawing.Color.White;
            this.CMYLMaxPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CMYLMaxPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMYLMaxPass.Location = new System.Drawing.Point(532, 506);
            this.CMYLMaxPass.Margin = new System.Windows.Forms.Padding(0);
            this.CMYLMaxPass.Name = "CMYLMaxPass";
            this.CMYLMaxPass.ReadOnly = true;
            this.CMYLMaxPass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CMYLMaxPass.Size = new System.Drawing.Size(75, 23);
            this.CMYLMaxPass.TabIndex = 583;
            this.CMYLMaxPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CMYLMaxTextBox
            // 
            this.CMYLMaxTextBox.BackColor = System.Drawing.Color.White;
            this.CMYLMaxTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CMYLMaxTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMYLMaxTextBox.Location = new System.Drawing.Point(457, 506);
            this.CMYLMaxTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.CMYLMaxTextBox.Name = "CMYLMaxTextBox";
            this.CMYLMaxTextBox.ReadOnly = true;
            this.CMYLMaxTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CMYLMaxTextBox.Size = new System.Drawing.Size(75, 23);
            this.CMYLMaxTextBox.TabIndex = 582;
            this.CMYLMaxTextBox.Text = "2.83";
            this.CMYLMaxTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CMYLAvgPass
            // 
            this.CMYLAvgPass.BackColor = System.Drawing.Color.White;
            this.CMYLAvgPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CMYLAvgPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMYLAvgPass.Location = new System.Drawing.Point(382, 506);
            this.CMYLAvgPass.Margin = new System.Windows.Forms.Padding(0);
            this.CMYLAvgPass.Name = "CMYLAvgPass";
            this.CMYLAvgPass.ReadOnly = true;
            this.CMYLAvgPass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CMYLAvgPass.Size = new System.Drawing.Size(75, 23);
            this.CMYLAvgPass.TabIndex = 581;
            this.CMYLAvgPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CMYLAvgTextBox
            // 
            this.CMYLAvgTextBox.BackColor = System.Drawing.Color.White;
            this.CMYLAvgTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CMYLAvgTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMYLAvgTextBox.Location = new System.Drawing.Point(307, 506);
            this.CMYLAvgTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.CMYLAvgTextBox.Name = "CMYLAvgTextBox";
            this.CMYLAvgTextBox.ReadOnly = true;
            this.CMYLAvgTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CMYLAvgTextBox.Size = new System.Drawing.Size(75, 23);
            this.CMYLAvgTextBox.TabIndex = 580;
            this.CMYLAvgTextBox.Text = "2.83";
            this.CMYLAvgTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox123
            // 
            this.textBox123.BackColor = System.Drawing.Color.White;
            this.textBox123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox123.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox123.Location = new System.Drawing.Point(532, 483);
            this.textBox123.Margin = new System.Windows.Forms.Padding(0);
            this.textBox123.Name = "textBox123";
            this.textBox123.ReadOnly = true;
            this.textBox123.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox123.Size = new System.Drawing.Size(75, 23);
            this.textBox123.TabIndex = 579;
            this.textBox123.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox124
            // 
            this.textBox124.BackColor = System.Drawing.Color.White;
            this.textBox124.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox124.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox124.Location = new System.Drawing.Point(457, 483);
            this.textBox124.Margin = new System.Windows.Forms.Padding(0);
            this.textBox124.Name = "textBox124";
            this.textBox124.ReadOnly = true;
            this.textBox124.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox124.Size = new System.Drawing.Size(75, 23);
            this.textBox124.TabIndex = 578;
            this.textBox124.Text = "Max";
            this.textBox124.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox125
            // 
            this.textBox125.BackColor = System.Drawing.Color.White;
            this.textBox125.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox125.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox125.Location = new System.Drawing.Point(382, 483);
            this.textBox125.Margin = new System.Windows.Forms.Padding(0);
            this.textBox125.Name = "textBox125";
            this.textBox125.ReadOnly = true;
            this.textBox125.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox125.Size = new System.Drawing.Size(73, 23);
            this.textBox125.TabIndex = 577;
            this.textBox125.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox126
            // 
            this.textBox126.BackColor = System.Drawing.Color.White;
            this.textBox126.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox126.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox126.Location = new System.Drawing.Point(307, 483);
            this.textBox126.Margin = new System.Windows.Forms.Padding(0);
            this.textBox126.Name = "textBox126";
            this.textBox126.ReadOnly = true;
            this.textBox126.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox126.Size = new System.Drawing.Size(75, 23);
            this.textBox126.TabIndex = 576;
            this.textBox126.Text = "AVG";
            this.textBox126.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox127
            // 
            this.textBox127.BackColor = System.Drawing.Color.White;
            this.textBox127.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox127.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox127.ForeColor = System.Drawing.Color.Black;
            this.textBox127.Location = new System.Drawing.Point(82, 552);
            this.textBox127.Margin = new System.Windows.Forms.Padding(0);
            this.textBox127.Name = "textBox127";
            this.textBox127.ReadOnly = true;
            this.textBox127.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox127.Size = new System.Drawing.Size(225, 23);
            this.textBox127.TabIndex = 575;
            this.textBox127.Text = "K wdL*";
            this.textBox127.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox128
            // 
            this.textBox128.BackColor = System.Drawing.Color.White;
            this.textBox128.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox128.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox128.Location = new System.Drawing.Point(82, 529);
            this.textBox128.Margin = new System.Windows.Forms.Padding(0);
            this.textBox128.Name = "textBox128";
            this.textBox128.ReadOnly = true;
            this.textBox128.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox128.Size = new System.Drawing.Size(225, 23);
            this.textBox128.TabIndex = 574;
            this.textBox128.Text = "CMY wdCh*";
            this.textBox128.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox129
            // 
            this.textBox129.BackColor = System.Drawing.Color.White;
            this.textBox129.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox129.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox129.Location = new System.Drawing.Point(82, 506);
            this.textBox129.Margin = new System.Windows.Forms.Padding(0);
            this.textBox129.Name = "textBox129";
            this.textBox129.ReadOnly = true;
            this.textBox129.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox129.Size = new System.Drawing.Size(225, 23);
            this.textBox129.TabIndex = 573;
            this.textBox129.Text = "CMY wdL*";
            this.textBox129.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // WhitePassTextBox
            // 
            this.WhitePassTextBox.BackColor = System.Drawing.Color.White;
            this.WhitePassTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.WhitePassTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WhitePassTextBox.Location = new System.Drawing.Point(7, 276);
            this.WhitePassTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.WhitePassTextBox.Name = "WhitePassTextBox";
            this.WhitePassTextBox.ReadOnly = true;
            this.WhitePassTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.WhitePassTextBox.Size = new System.Drawing.Size(75, 26);
            this.WhitePassTextBox.TabIndex = 572;
            this.WhitePassTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // WhitedETextBox
            // 
            this.WhitedETextBox.BackColor = System.Drawing.Color.White;
            this.WhitedETextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.WhitedETextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WhitedETextBox.Location = new System.Drawing.Point(382, 276);
            this.WhitedETextBox.Margin = new System.Windows.Forms.Padding(0);
            this.WhitedETextBox.Name = "WhitedETextBox";
            this.WhitedETextBox.ReadOnly = true;
            this.WhitedETextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.WhitedETextBox.Size = new System.Drawing.Size(112, 23);
            this.WhitedETextBox.TabIndex = 571;
            this.WhitedETextBox.Text = "2.83";
            this.WhitedETextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // WhiteBTextBox
            // 
            this.WhiteBTextBox.BackColor = System.Drawing.Color.White;
            this.WhiteBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.WhiteBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WhiteBTextBox.Location = new System.Drawing.Point(307, 276);
            this.WhiteBTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.WhiteBTextBox.Name = "WhiteBTextBox";
            this.WhiteBTextBox.ReadOnly = true;
            this.WhiteBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.WhiteBTextBox.Size = new System.Drawing.Size(75, 23);
            this.WhiteBTextBox.TabIndex = 570;
            this.WhiteBTextBox.Text = "2.83";
            this.WhiteBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // WhiteATextBox
            // 
            this.WhiteATextBox.BackColor = System.Drawing.Color.White;
            this.WhiteATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.WhiteATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WhiteATextBox.Location = new System.Drawing.Point(232, 276);
            this.WhiteATextBox.Margin = new System.Windows.Forms.Padding(0);
            this.WhiteATextBox.Name = "WhiteATextBox";
            this.WhiteATextBox.ReadOnly = true;
            this.WhiteATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.WhiteATextBox.Size = new System.Drawing.Size(75, 23);
            this.WhiteATextBox.TabIndex = 569;
            this.WhiteATextBox.Text = "2.83";
            this.WhiteATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // WhiteLTextBox
            // 
            this.WhiteLTextBox.BackColor = System.Drawing.Color.White;
            this.WhiteLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.WhiteLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WhiteLTextBox.Location = new System.Drawing.Point(157, 276);
            this.WhiteLTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.WhiteLTextBox.Name = "WhiteLTextBox";
            this.WhiteLTextBox.ReadOnly = true;
            this.WhiteLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.WhiteLTextBox.Size = new System.Drawing.Size(75, 23);
            this.WhiteLTextBox.TabIndex = 568;
            this.WhiteLTextBox.Text = "2.83";
            this.WhiteLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SCdChTextBox
            // 
            this.SCdChTextBox.BackColor = System.Drawing.Color.White;
            this.SCdChTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCdChTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SCdChTextBox.Location = new System.Drawing.Point(457, 437);
            this.SCdChTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.SCdChTextBox.Name = "SCdChTextBox";
            this.SCdChTextBox.ReadOnly = true;
            this.SCdChTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SCdChTextBox.Size = new System.Drawing.Size(75, 23);
            this.SCdChTextBox.TabIndex = 567;
            this.SCdChTextBox.Text = "2.83";
            this.SCdChTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SCPassTextBox
            // 
            this.SCPassTextBox.BackColor = System.Drawing.Color.White;
            this.SCPassTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCPassTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SCPassTextBox.Location = new System.Drawing.Point(7, 437);
            this.SCPassTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.SCPassTextBox.Name = "SCPassTextBox";
            this.SCPassTextBox.ReadOnly = true;
            this.SCPassTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SCPassTextBox.Size = new System.Drawing.Size(75, 26);
            this.SCPassTextBox.TabIndex = 566;
            this.SCPassTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SCdLTextBox
            // 
            this.SCdLTextBox.BackColor = System.Drawing.Color.White;
            this.SCdLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCdLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SCdLTextBox.Location = new System.Drawing.Point(382, 437);
            this.SCdLTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.SCdLTextBox.Name = "SCdLTextBox";
            this.SCdLTextBox.ReadOnly = true;
            this.SCdLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SCdLTextBox.Size = new System.Drawing.Size(75, 23);
            this.SCdLTextBox.TabIndex = 565;
            this.SCdLTextBox.Text = "2.83";
            this.SCdLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SCBTextBox
            // 
            this.SCBTextBox.BackColor = System.Drawing.Color.Gray;
            this.SCBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SCBTextBox.Location = new System.Drawing.Point(307, 437);
            this.SCBTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.SCBTextBox.Name = "SCBTextBox";
            this.SCBTextBox.ReadOnly = true;
            this.SCBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SCBTextBox.Size = new System.Drawing.Size(75, 23);
            this.SCBTextBox.TabIndex = 564;
            this.SCBTextBox.Text = "2.83";
            this.SCBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SCATextBox
            // 
            this.SCATextBox.BackColor = System.Drawing.Color.Gray;
            this.SCATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SCATextBox.Location = new System.Drawing.Point(232, 437);
            this.SCATextBox.Margin = new System.Windows.Forms.Padding(0);
            this.SCATextBox.Name = "SCATextBox";
            this.SCATextBox.ReadOnly = true;
            this.SCATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SCATextBox.Size = new System.Drawing.Size(75, 23);
            this.SCATextBox.TabIndex = 563;
            this.SCATextBox.Text = "2.83";
            this.SCATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SCLTextBox
            // 
            this.SCLTextBox.BackColor = System.Drawing.Color.Gray;
            this.SCLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SCLTextBox.Location = new System.Drawing.Point(157, 437);
            this.SCLTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.SCLTextBox.Name = "SCLTextBox";
            this.SCLTextBox.ReadOnly = true;
            this.SCLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SCLTextBox.Size = new System.Drawing.Size(75, 23);
            this.SCLTextBox.TabIndex = 562;
            this.SCLTextBox.Text = "2.83";
            this.SCLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HRdChTextBox
            // 
            this.HRdChTextBox.BackColor = System.Drawing.Color.White;
            this.HRdChTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HRdChTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HRdChTextBox.Location = new System.Drawing.Point(457, 391);
            this.HRdChTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.HRdChTextBox.Name = "HRdChTextBox";
            this.HRdChTextBox.ReadOnly = true;
            this.HRdChTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HRdChTextBox.Size = new System.Drawing.Size(75, 23);
            this.HRdChTextBox.TabIndex = 561;
            this.HRdChTextBox.Text = "2.83";
            this.HRdChTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HRPassTextBox
            // 
            this.HRPassTextBox.BackColor = System.Drawing.Color.White;
            this.HRPassTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HRPassTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HRPassTextBox.Location = new System.Drawing.Point(7, 391);
            this.HRPassTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.HRPassTextBox.Name = "HRPassTextBox";
            this.HRPassTextBox.ReadOnly = true;
            this.HRPassTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HRPassTextBox.Size = new System.Drawing.Size(75, 26);
            this.HRPassTextBox.TabIndex = 560;
            this.HRPassTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HRdLTextBox
            // 
            this.HRdLTextBox.BackColor = System.Drawing.Color.White;
            this.HRdLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HRdLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HRdLTextBox.Location = new System.Drawing.Point(382, 391);
            this.HRdLTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.HRdLTextBox.Name = "HRdLTextBox";
            this.HRdLTextBox.ReadOnly = true;
            this.HRdLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HRdLTextBox.Size = new System.Drawing.Size(75, 23);
            this.HRdLTextBox.TabIndex = 559;
            this.HRdLTextBox.Text = "2.83";
            this.HRdLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HRBTextBox
            // 
            this.HRBTextBox.BackColor = System.Drawing.Color.DarkGray;
            this.HRBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HRBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HRBTextBox.Location = new System.Drawing.Point(307, 391);
            this.HRBTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.HRBTextBox.Name = "HRBTextBox";
            this.HRBTextBox.ReadOnly = true;
            this.HRBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HRBTextBox.Size = new System.Drawing.Size(75, 23);
            this.HRBTextBox.TabIndex = 558;
            this.HRBTextBox.Text = "2.83";
            this.HRBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HRATextBox
            // 
            this.HRATextBox.BackColor = System.Drawing.Color.DarkGray;
            this.HRATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HRATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HRATextBox.Location = new System.Drawing.Point(232, 391);
            this.HRATextBox.Margin = new System.Windows.Forms.Padding(0);
            this.HRATextBox.Name = "HRATextBox";
            this.HRATextBox.ReadOnly = true;
            this.HRATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HRATextBox.Size = new System.Drawing.Size(75, 23);
            this.HRATextBox.TabIndex = 557;
            this.HRATextBox.Text = "2.83";
            this.HRATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HRLTextBox
            // 
            this.HRLTextBox.BackColor = System.Drawing.Color.DarkGray;
            this.HRLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HRLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HRLTextBox.Location = new System.Drawing.Point(157, 391);
            this.HRLTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.HRLTextBox.Name = "HRLTextBox";
            this.HRLTextBox.ReadOnly = true;
            this.HRLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HRLTextBox.Size = new System.Drawing.Size(75, 23);
            this.HRLTextBox.TabIndex = 556;
            this.HRLTextBox.Text = "2.83";
            this.HRLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HCPassTextBox
            // 
            this.HCPassTextBox.BackColor = System.Drawing.Color.White;
            this.HCPassTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HCPassTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HCPassTextBox.Location = new System.Drawing.Point(7, 345);
            this.HCPassTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.HCPassTextBox.Name = "HCPassTextBox";
            this.HCPassTextBox.ReadOnly = true;
            this.HCPassTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HCPassTextBox.Size = new System.Drawing.Size(75, 26);
            this.HCPassTextBox.TabIndex = 555;
            this.HCPassTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HCdLTextBox
            // 
            this.HCdLTextBox.BackColor = System.Drawing.Color.White;
            this.HCdLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HCdLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HCdLTextBox.Location = new System.Drawing.Point(382, 345);
            this.HCdLTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.HCdLTextBox.Name = "HCdLTextBox";
            this.HCdLTextBox.ReadOnly = true;
            this.HCdLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HCdLTextBox.Size = new System.Drawing.Size(75, 23);
            this.HCdLTextBox.TabIndex = 554;
            this.HCdLTextBox.Text = "2.83";
            this.HCdLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HCBTextBox
            // 
            this.HCBTextBox.BackColor = System.Drawing.Color.LightGray;
            this.HCBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HCBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HCBTextBox.Location = new System.Drawing.Point(307, 345);
            this.HCBTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.HCBTextBox.Name = "HCBTextBox";
            this.HCBTextBox.ReadOnly = true;
            this.HCBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HCBTextBox.Size = new System.Drawing.Size(75, 23);
            this.HCBTextBox.TabIndex = 553;
            this.HCBTextBox.Text = "2.83";
            this.HCBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HCATextBox
            // 
            this.HCATextBox.BackColor = System.Drawing.Color.LightGray;
            this.HCATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HCATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HCATextBox.Location = new System.Drawing.Point(232, 345);
            this.HCATextBox.Margin = new System.Windows.Forms.Padding(0);
            this.HCATextBox.Name = "HCATextBox";
            this.HCATextBox.ReadOnly = true;
            this.HCATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HCATextBox.Size = new System.Drawing.Size(75, 23);
            this.HCATextBox.TabIndex = 552;
            this.HCATextBox.Text = "2.83";
            this.HCATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HCLTextBox
            // 
            this.HCLTextBox.BackColor = System.Drawing.Color.LightGray;
            this.HCLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HCLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HCLTextBox.Location = new System.Drawing.Point(157, 345);
            this.HCLTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.HCLTextBox.Name = "HCLTextBox";
            this.HCLTextBox.ReadOnly = true;
            this.HCLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HCLTextBox.Size = new System.Drawing.Size(75, 23);
            this.HCLTextBox.TabIndex = 551;
            this.HCLTextBox.Text = "2.83";
            this.HCLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BluePassTextBox
            // 
            this.BluePassTextBox.BackColor = System.Drawing.Color.White;
            this.BluePassTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BluePassTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BluePassTextBox.ForeColor = System.Drawing.Color.Black;
            this.BluePassTextBox.Location = new System.Drawing.Point(7, 253);
            this.BluePassTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.BluePassTextBox.Name = "BluePassTextBox";
            this.BluePassTextBox.ReadOnly = true;
            this.BluePassTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BluePassTextBox.Size = new System.Drawing.Size(75, 26);
            this.BluePassTextBox.TabIndex = 550;
            this.BluePassTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BluedETextBox
            // 
            this.BluedETextBox.BackColor = System.Drawing.Color.White;
            this.BluedETextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BluedETextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BluedETextBox.ForeColor = System.Drawing.Color.Black;
            this.BluedETextBox.Location = new System.Drawing.Point(382, 253);
            this.BluedETextBox.Margin = new System.Windows.Forms.Padding(0);
            this.BluedETextBox.Name = "BluedETextBox";
            this.BluedETextBox.ReadOnly = true;
            this.BluedETextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BluedETextBox.Size = new System.Drawing.Size(112, 23);
            this.BluedETextBox.TabIndex = 549;
            this.BluedETextBox.Text = "2.83";
            this.BluedETextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BlueBTextBox
            // 
            this.BlueBTextBox.BackColor = System.Drawing.Color.Blue;
            this.BlueBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BlueBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BlueBTextBox.ForeColor = System.Drawing.Color.White;
            this.BlueBTextBox.Location = new System.Drawing.Point(307, 253);
            this.BlueBTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.BlueBTextBox.Name = "BlueBTextBox";
            this.BlueBTextBox.ReadOnly = true;
            this.BlueBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BlueBTextBox.Size = new System.Drawing.Size(75, 23);
            this.BlueBTextBox.TabIndex = 548;
            this.BlueBTextBox.Text = "2.83";
            this.BlueBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BlueATextBox
            // 
            this.BlueATextBox.BackColor = System.Drawing.Color.Blue;
            this.BlueATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BlueATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BlueATextBox.ForeColor = System.Drawing.Color.White;
            this.BlueATextBox.Location = new System.Drawing.Point(232, 253);
            this.BlueATextBox.Margin = new System.Windows.Forms.Padding(0);
            this.BlueATextBox.Name = "BlueATextBox";
            this.BlueATextBox.ReadOnly = true;
            this.BlueATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BlueATextBox.Size = new System.Drawing.Size(75, 23);
            this.BlueATextBox.TabIndex = 547;
            this.BlueATextBox.Text = "2.83";
            this.BlueATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BlueLTextBox
            // 
            this.BlueLTextBox.BackColor = System.Drawing.Color.Blue;
            this.BlueLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BlueLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BlueLTextBox.ForeColor = System.Drawing.Color.White;
            this.BlueLTextBox.Location = new System.Drawing.Point(157, 253);
            this.BlueLTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.BlueLTextBox.Name = "BlueLTextBox";
            this.BlueLTextBox.ReadOnly = true;
            this.BlueLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BlueLTextBox.Size = new System.Drawing.Size(75, 23);
            this.BlueLTextBox.TabIndex = 546;
            this.BlueLTextBox.Text = "2.83";
            this.BlueLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // GreenPassTextBox
            // 
            this.GreenPassTextBox.BackColor = System.Drawing.Color.White;
            this.GreenPassTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GreenPassTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GreenPassTextBox.Location = new System.Drawing.Point(7, 230);
            this.GreenPassTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.GreenPassTextBox.Name = "GreenPassTextBox";
            this.GreenPassTextBox.ReadOnly = true;
            this.GreenPassTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GreenPassTextBox.Size = new System.Drawing.Size(75, 26);
            this.GreenPassTextBox.TabIndex = 545;
            this.GreenPassTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // GreendETextBox
            // 
            this.GreendETextBox.BackColor = System.Drawing.Color.White;
            this.GreendETextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GreendETextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GreendETextBox.Location = new System.Drawing.Point(382, 230);
            this.GreendETextBox.Margin = new System.Windows.Forms.Padding(0);
            this.GreendETextBox.Name = "GreendETextBox";
            this.GreendETextBox.ReadOnly = true;
            this.GreendETextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GreendETextBox.Size = new System.Drawing.Size(112, 23);
            this.GreendETextBox.TabIndex = 544;
            this.GreendETextBox.Text = "2.83";
            this.GreendETextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // GreenBTextBox
            // 
            this.GreenBTextBox.BackColor = System.Drawing.Color.Lime;
            this.GreenBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GreenBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GreenBTextBox.Location = new System.Drawing.Point(307, 230);
            this.GreenBTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.GreenBTextBox.Name = "GreenBTextBox";
            this.GreenBTextBox.ReadOnly = true;
            this.GreenBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GreenBTextBox.Size = new System.Drawing.Size(75, 23);
            this.GreenBTextBox.TabIndex = 543;
            this.GreenBTextBox.Text = "2.83";
            this.GreenBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // GreenATextBox
            // 
            this.GreenATextBox.BackColor = System.Drawing.Color.Lime;
            this.GreenATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GreenATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GreenATextBox.Location = new System.Drawing.Point(232, 230);
            this.GreenATextBox.Margin = new System.Windows.Forms.Padding(0);
            this.GreenATextBox.Name = "GreenATextBox";
            this.GreenATextBox.ReadOnly = true;
            this.GreenATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GreenATextBox.Size = new System.Drawing.Size(75, 23);
            this.GreenATextBox.TabIndex = 542;
            this.GreenATextBox.Text = "2.83";
            this.GreenATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // GreenLTextBox
            // 
            this.GreenLTextBox.BackColor = System.Drawing.Color.Lime;
            this.GreenLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GreenLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GreenLTextBox.Location = new System.Drawing.Point(157, 230);
            this.GreenLTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.GreenLTextBox.Name = "GreenLTextBox";
            this.GreenLTextBox.ReadOnly = true;
            this.GreenLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GreenLTextBox.Size = new System.Drawing.Size(75, 23);
            this.GreenLTextBox.TabIndex = 541;
            this.GreenLTextBox.Text = "2.83";
            this.GreenLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // RedPassTextBox
            // 
            this.RedPassTextBox.BackColor = System.Drawing.Color.White;
            this.RedPassTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RedPassTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RedPassTextBox.Location = new System.Drawing.Point(7, 207);
            this.RedPassTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.RedPassTextBox.Name = "RedPassTextBox";
            this.RedPassTextBox.ReadOnly = true;
            this.RedPassTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RedPassTextBox.Size = new System.Drawing.Size(75, 26);
            this.RedPassTextBox.TabIndex = 540;
            this.RedPassTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ReddETextBox
            // 
            this.ReddETextBox.BackColor = System.Drawing.Color.White;
            this.ReddETextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ReddETextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReddETextBox.Location = new System.Drawing.Point(382, 207);
            this.ReddETextBox.Margin = new System.Windows.Forms.Padding(0);
            this.ReddETextBox.Name = "ReddETextBox";
            this.ReddETextBox.ReadOnly = true;
            this.ReddETextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ReddETextBox.Size = new System.Drawing.Size(112, 23);
            this.ReddETextBox.TabIndex = 539;
            this.ReddETextBox.Text = "2.83";
            this.ReddETextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // RedBTextBox
            // 
            this.RedBTextBox.BackColor = System.Drawing.Color.Red;
            this.RedBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RedBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RedBTextBox.Location = new System.Drawing.Point(307, 207);
            this.RedBTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.RedBTextBox.Name = "RedBTextBox";
            this.RedBTextBox.ReadOnly = true;
            this.RedBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RedBTextBox.Size = new System.Drawing.Size(75, 23);
            this.RedBTextBox.TabIndex = 538;
            this.RedBTextBox.Text = "2.83";
            this.RedBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // RedATextBox
            // 
            this.RedATextBox.BackColor = System.Drawing.Color.Red;
            this.RedATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RedATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RedATextBox.Location = new System.Drawing.Point(232, 207);
            this.RedATextBox.Margin = new System.Windows.Forms.Padding(0);
            this.RedATextBox.Name = "RedATextBox";
            this.RedATextBox.ReadOnly = true;
            this.RedATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RedATextBox.Size = new System.Drawing.Size(75, 23);
            this.RedATextBox.TabIndex = 537;
            this.RedATextBox.Text = "2.83";
            this.RedATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // RedLTextBox
            // 
            this.RedLTextBox.BackColor = System.Drawing.Color.Red;
            this.RedLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RedLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RedLTextBox.Location = new System.Drawing.Point(157, 207);
            this.RedLTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.RedLTextBox.Name = "RedLTextBox";
            this.RedLTextBox.ReadOnly = true;
            this.RedLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RedLTextBox.Size = new System.Drawing.Size(75, 23);
            this.RedLTextBox.TabIndex = 536;
            this.RedLTextBox.Text = "2.83";
            this.RedLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BlackPassTextBox
            // 
            this.BlackPassTextBox.BackColor = System.Drawing.Color.White;
            this.BlackPassTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BlackPassTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BlackPassTextBox.ForeColor = System.Drawing.Color.Black;
            this.BlackPassTextBox.Location = new System.Drawing.Point(7, 184);
            this.BlackPassTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.BlackPassTextBox.Name = "BlackPassTextBox";
            this.BlackPassTextBox.ReadOnly = true;
            this.BlackPassTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BlackPassTextBox.Size = new System.Drawing.Size(75, 26);
            this.BlackPassTextBox.TabIndex = 535;
            this.BlackPassTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BlackdETextBox
            // 
            this.BlackdETextBox.BackColor = System.Drawing.Color.White;
            this.BlackdETextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BlackdETextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BlackdETextBox.ForeColor = System.Drawing.Color.Black;
            this.BlackdETextBox.Location = new System.Drawing.Point(382, 184);
            this.BlackdETextBox.Margin = new System.Windows.Forms.Padding(0);
            this.BlackdETextBox.Name = "BlackdETextBox";
            this.BlackdETextBox.ReadOnly = true;
            this.BlackdETextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BlackdETextBox.Size = new System.Drawing.Size(112, 23);
            this.BlackdETextBox.TabIndex = 534;
            this.BlackdETextBox.Text = "2.83";
            this.BlackdETextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BlackBTextbox
            // 
            this.BlackBTextbox.BackColor = System.Drawing.Color.Black;
            this.BlackBTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BlackBTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BlackBTextbox.ForeColor = System.Drawing.Color.White;
            this.BlackBTextbox.Location = new System.Drawing.Point(307, 184);
            this.BlackBTextbox.Margin = new System.Windows.Forms.Padding(0);
            this.BlackBTextbox.Name = "BlackBTextbox";
            this.BlackBTextbox.ReadOnly = true;
            this.BlackBTextbox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BlackBTextbox.Size = new System.Drawing.Size(75, 23);
            this.BlackBTextbox.TabIndex = 533;
            this.BlackBTextbox.Text = "2.83";
            this.BlackBTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BlackATextBox
            // 
            this.BlackATextBox.BackColor = System.Drawing.Color.Black;
            this.BlackATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BlackATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BlackATextBox.ForeColor = System.Drawing.Color.White;
            this.BlackATextBox.Location = new System.Drawing.Point(232, 184);
            this.BlackATextBox.Margin = new System.Windows.Forms.Padding(0);
            this.BlackATextBox.Name = "BlackATextBox";
            this.BlackATextBox.ReadOnly = true;
            this.BlackATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BlackATextBox.Size = new System.Drawing.Size(75, 23);
            this.BlackATextBox.TabIndex = 532;
            this.BlackATextBox.Text = "2.83";
            this.BlackATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BlackLTextBox
            // 
            this.BlackLTextBox.BackColor = System.Drawing.Color.Black;
            this.BlackLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }
    }
}
