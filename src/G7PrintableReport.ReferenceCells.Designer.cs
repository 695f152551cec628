using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI;

namespace ATSII
{
    partial class G7PrintableReport
    {

        void InitializeComponentPart2()
        {
            this.SCRefBTextBox.TabIndex = 673;
            this.SCRefBTextBox.Text = "2.83";
            this.SCRefBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SCRefATextBox
            // 
            this.SCRefATextBox.BackColor = System.Drawing.Color.Gray;
            this.SCRefATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCRefATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.SCRefATextBox.Location = new System.Drawing.Point(682, 437);
            this.SCRefATextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.SCRefATextBox.Name = "SCRefATextBox";
            this.SCRefATextBox.ReadOnly = true;
            this.SCRefATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SCRefATextBox.Size = new System.Drawing.Size(75, 23);
            this.SCRefATextBox.TabIndex = 672;
            this.SCRefATextBox.Text = "2.83";
            this.SCRefATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SCRefLTextbox
            // 
            this.SCRefLTextbox.BackColor = System.Drawing.Color.Gray;
            this.SCRefLTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCRefLTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.SCRefLTextbox.Location = new System.Drawing.Point(607, 437);
            this.SCRefLTextbox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.SCRefLTextbox.Name = "SCRefLTextbox";
            this.SCRefLTextbox.ReadOnly = true;
            this.SCRefLTextbox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SCRefLTextbox.Size = new System.Drawing.Size(75, 23);
            this.SCRefLTextbox.TabIndex = 671;
            this.SCRefLTextbox.Text = "2.83";
            this.SCRefLTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HRRefBTextBox
            // 
            this.HRRefBTextBox.BackColor = System.Drawing.Color.DarkGray;
            this.HRRefBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HRRefBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.HRRefBTextBox.Location = new System.Drawing.Point(757, 391);
            this.HRRefBTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.HRRefBTextBox.Name = "HRRefBTextBox";
            this.HRRefBTextBox.ReadOnly = true;
            this.HRRefBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HRRefBTextBox.Size = new System.Drawing.Size(75, 23);
            this.HRRefBTextBox.TabIndex = 670;
            this.HRRefBTextBox.Text = "2.83";
            this.HRRefBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HRRefATextBox
            // 
            this.HRRefATextBox.BackColor = System.Drawing.Color.DarkGray;
            this.HRRefATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HRRefATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.HRRefATextBox.Location = new System.Drawing.Point(682, 391);
            this.HRRefATextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.HRRefATextBox.Name = "HRRefATextBox";
            this.HRRefATextBox.ReadOnly = true;
            this.HRRefATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HRRefATextBox.Size = new System.Drawing.Size(75, 23);
            this.HRRefATextBox.TabIndex = 669;
            this.HRRefATextBox.Text = "2.83";
            this.HRRefATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HRRefLTextbox
            // 
            this.HRRefLTextbox.BackColor = System.Drawing.Color.DarkGray;
            this.HRRefLTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HRRefLTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.HRRefLTextbox.Location = new System.Drawing.Point(607, 391);
            this.HRRefLTextbox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.HRRefLTextbox.Name = "HRRefLTextbox";
            this.HRRefLTextbox.ReadOnly = true;
            this.HRRefLTextbox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HRRefLTextbox.Size = new System.Drawing.Size(75, 23);
            this.HRRefLTextbox.TabIndex = 668;
            this.HRRefLTextbox.Text = "2.83";
            this.HRRefLTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HCRefBTextBox
            // 
            this.HCRefBTextBox.BackColor = System.Drawing.Color.LightGray;
            this.HCRefBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HCRefBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.HCRefBTextBox.Location = new System.Drawing.Point(757, 345);
            this.HCRefBTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.HCRefBTextBox.Name = "HCRefBTextBox";
            this.HCRefBTextBox.ReadOnly = true;
            this.HCRefBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HCRefBTextBox.Size = new System.Drawing.Size(75, 23);
            this.HCRefBTextBox.TabIndex = 667;
            this.HCRefBTextBox.Text = "2.83";
            this.HCRefBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HCRefATextBox
            // 
            this.HCRefATextBox.BackColor = System.Drawing.Color.LightGray;
            this.HCRefATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HCRefATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.HCRefATextBox.Location = new System.Drawing.Point(682, 345);
            this.HCRefATextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.HCRefATextBox.Name = "HCRefATextBox";
            this.HCRefATextBox.ReadOnly = true;
            this.HCRefATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HCRefATextBox.Size = new System.Drawing.Size(75, 23);
            this.HCRefATextBox.TabIndex = 666;
            this.HCRefATextBox.Text = "2.83";
            this.HCRefATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HCRefLTextbox
            // 
            this.HCRefLTextbox.BackColor = System.Drawing.Color.LightGray;
            this.HCRefLTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HCRefLTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.HCRefLTextbox.Location = new System.Drawing.Point(607, 345);
            this.HCRefLTextbox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.HCRefLTextbox.Name = "HCRefLTextbox";
            this.HCRefLTextbox.ReadOnly = true;
            this.HCRefLTextbox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HCRefLTextbox.Size = new System.Drawing.Size(75, 23);
            this.HCRefLTextbox.TabIndex = 665;
            this.HCRefLTextbox.Text = "2.83";
            this.HCRefLTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HCToleranceTextBox
            // 
            this.HCToleranceTextBox.BackColor = System.Drawing.Color.White;
            this.HCToleranceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HCToleranceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.HCToleranceTextBox.Location = new System.Drawing.Point(532, 345);
            this.HCToleranceTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.HCToleranceTextBox.Name = "HCToleranceTextBox";
            this.HCToleranceTextBox.ReadOnly = true;
            this.HCToleranceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HCToleranceTextBox.Size = new System.Drawing.Size(75, 23);
            this.HCToleranceTextBox.TabIndex = 664;
            this.HCToleranceTextBox.Text = "2.83";
            this.HCToleranceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BlueRefBTextBox
            // 
            this.BlueRefBTextBox.BackColor = System.Drawing.Color.Blue;
            this.BlueRefBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BlueRefBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BlueRefBTextBox.ForeColor = System.Drawing.Color.White;
            this.BlueRefBTextBox.Location = new System.Drawing.Point(757, 253);
            this.BlueRefBTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.BlueRefBTextBox.Name = "BlueRefBTextBox";
            this.BlueRefBTextBox.ReadOnly = true;
            this.BlueRefBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BlueRefBTextBox.Size = new System.Drawing.Size(75, 23);
            this.BlueRefBTextBox.TabIndex = 663;
            this.BlueRefBTextBox.Text = "2.83";
            this.BlueRefBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BlueRefATextBox
            // 
            this.BlueRefATextBox.BackColor = System.Drawing.Color.Blue;
            this.BlueRefATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BlueRefATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BlueRefATextBox.ForeColor = System.Drawing.Color.White;
            this.BlueRefATextBox.Location = new System.Drawing.Point(682, 253);
            this.BlueRefATextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.BlueRefATextBox.Name = "BlueRefATextBox";
            this.BlueRefATextBox.ReadOnly = true;
            this.BlueRefATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BlueRefATextBox.Size = new System.Drawing.Size(75, 23);
            this.BlueRefATextBox.TabIndex = 662;
            this.BlueRefATextBox.Text = "2.83";
            this.BlueRefATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BlueRefLTextBox
            // 
            this.BlueRefLTextBox.BackColor = System.Drawing.Color.Blue;
            this.BlueRefLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BlueRefLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BlueRefLTextBox.ForeColor = System.Drawing.Color.White;
            this.BlueRefLTextBox.Location = new System.Drawing.Point(607, 253);
            this.BlueRefLTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.BlueRefLTextBox.Name = "BlueRefLTextBox";
            this.BlueRefLTextBox.ReadOnly = true;
            this.BlueRefLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BlueRefLTextBox.Size = new System.Drawing.Size(75, 23);
            this.BlueRefLTextBox.TabIndex = 661;
            this.BlueRefLTextBox.Text = "2.83";
            this.BlueRefLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BlueToleranceTextBox
            // 
            this.BlueToleranceTextBox.BackColor = System.Drawing.Color.White;
            this.BlueToleranceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BlueToleranceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BlueToleranceTextBox.ForeColor = System.Drawing.Color.Black;
            this.BlueToleranceTextBox.Location = new System.Drawing.Point(494, 253);
            this.BlueToleranceTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.BlueToleranceTextBox.Name = "BlueToleranceTextBox";
            this.BlueToleranceTextBox.ReadOnly = true;
            this.BlueToleranceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BlueToleranceTextBox.Size = new System.Drawing.Size(113, 23);
            this.BlueToleranceTextBox.TabIndex = 660;
            this.BlueToleranceTextBox.Text = "2.83";
            this.BlueToleranceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // GreenRefBTextBox
            // 
            this.GreenRefBTextBox.BackColor = System.Drawing.Color.Lime;
            this.GreenRefBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GreenRefBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.GreenRefBTextBox.Location = new System.Drawing.Point(757, 230);
            this.GreenRefBTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.GreenRefBTextBox.Name = "GreenRefBTextBox";
            this.GreenRefBTextBox.ReadOnly = true;
            this.GreenRefBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GreenRefBTextBox.Size = new System.Drawing.Size(75, 23);
            this.GreenRefBTextBox.TabIndex = 659;
            this.GreenRefBTextBox.Text = "2.83";
            this.GreenRefBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // GreenRefATextBox
            // 
            this.GreenRefATextBox.BackColor = System.Drawing.Color.Lime;
            this.GreenRefATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GreenRefATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.GreenRefATextBox.Location = new System.Drawing.Point(682, 230);
            this.GreenRefATextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.GreenRefATextBox.Name = "GreenRefATextBox";
            this.GreenRefATextBox.ReadOnly = true;
            this.GreenRefATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GreenRefATextBox.Size = new System.Drawing.Size(75, 23);
            this.GreenRefATextBox.TabIndex = 658;
            this.GreenRefATextBox.Text = "2.83";
            this.GreenRefATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // GreenRefLTextbox
            // 
            this.GreenRefLTextbox.BackColor = System.Drawing.Color.Lime;
            this.GreenRefLTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GreenRefLTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.GreenRefLTextbox.Location = new System.Drawing.Point(607, 230);
            this.GreenRefLTextbox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.GreenRefLTextbox.Name = "GreenRefLTextbox";
            this.GreenRefLTextbox.ReadOnly = true;
            this.GreenRefLTextbox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GreenRefLTextbox.Size = new System.Drawing.Size(75, 23);
            this.GreenRefLTextbox.TabIndex = 657;
            this.GreenRefLTextbox.Text = "2.83";
            this.GreenRefLTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // GreenToleranceTextBox
            // 
            this.GreenToleranceTextBox.BackColor = System.Drawing.Color.White;
            this.GreenToleranceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GreenToleranceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.GreenToleranceTextBox.Location = new System.Drawing.Point(494, 230);
            this.GreenToleranceTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.GreenToleranceTextBox.Name = "GreenToleranceTextBox";
            this.GreenToleranceTextBox.ReadOnly = true;
            this.GreenToleranceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GreenToleranceTextBox.Size = new System.Drawing.Size(113, 23);
            this.GreenToleranceTextBox.TabIndex = 656;
            this.GreenToleranceTextBox.Text = "2.83";
            this.GreenToleranceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // RedRefBTextBox
            // 
            this.RedRefBTextBox.BackColor = System.Drawing.Color.Red;
            this.RedRefBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RedRefBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.RedRefBTextBox.Location = new System.Drawing.Point(757, 207);
            this.RedRefBTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.RedRefBTextBox.Name = "RedRefBTextBox";
            this.RedRefBTextBox.ReadOnly = true;
            this.RedRefBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RedRefBTextBox.Size = new System.Drawing.Size(75, 23);
            this.RedRefBTextBox.TabIndex = 655;
            this.RedRefBTextBox.Text = "2.83";
            this.RedRefBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // RedRefATextBox
            // 
            this.RedRefATextBox.BackColor = System.Drawing.Color.Red;
            this.RedRefATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RedRefATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.RedRefATextBox.Location = new System.Drawing.Point(682, 207);
            this.RedRefATextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.RedRefATextBox.Name = "RedRefATextBox";
            this.RedRefATextBox.ReadOnly = true;
            this.RedRefATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RedRefATextBox.Size = new System.Drawing.Size(75, 23);
            this.RedRefATextBox.TabIndex = 654;
            this.RedRefATextBox.Text = "2.83";
            this.RedRefATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // RedRefLTextbox
            // 
            this.RedRefLTextbox.BackColor = System.Drawing.Color.Red;
            this.RedRefLTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RedRefLTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.RedRefLTextbox.Location = new System.Drawing.Point(607, 207);
            this.RedRefLTextbox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.RedRefLTextbox.Name = "RedRefLTextbox";
            this.RedRefLTextbox.ReadOnly = true;
            this.RedRefLTextbox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RedRefLTextbox.Size = new System.Drawing.Size(75, 23);
            this.RedRefLTextbox.TabIndex = 653;
            this.RedRefLTextbox.Text = "2.83";
            this.RedRefLTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // RedToleranceTextBox
            // 
            this.RedToleranceTextBox.BackColor = System.Drawing.Color.White;
            this.RedToleranceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RedToleranceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.RedToleranceTextBox.Location = new System.Drawing.Point(494, 207);
            this.RedToleranceTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.RedToleranceTextBox.Name = "RedToleranceTextBox";
            this.RedToleranceTextBox.ReadOnly = true;
            this.RedToleranceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RedToleranceTextBox.Size = new System.Drawing.Size(113, 23);
            this.RedToleranceTextBox.TabIndex = 652;
            this.RedToleranceTextBox.Text = "2.83";
            this.RedToleranceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BlackRefBTextBox
            // 
            this.BlackRefBTextBox.BackColor = System.Drawing.Color.Black;
            this.BlackRefBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BlackRefBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BlackRefBTextBox.ForeColor = System.Drawing.Color.White;
            this.BlackRefBTextBox.Location = new System.Drawing.Point(757, 184);
            this.BlackRefBTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.BlackRefBTextBox.Name = "BlackRefBTextBox";
            this.BlackRefBTextBox.ReadOnly = true;
            this.BlackRefBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BlackRefBTextBox.Size = new System.Drawing.Size(75, 23);
            this.BlackRefBTextBox.TabIndex = 651;
            this.BlackRefBTextBox.Text = "2.83";
            this.BlackRefBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BlackRefATextBox
            // 
            this.BlackRefATextBox.BackColor = System.Drawing.Color.Black;
            this.BlackRefATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BlackRefATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BlackRefATextBox.ForeColor = System.Drawing.Color.White;
            this.BlackRefATextBox.Location = new System.Drawing.Point(682, 184);
            this.BlackRefATextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.BlackRefATextBox.Name = "BlackRefATextBox";
            this.BlackRefATextBox.ReadOnly = true;
            this.BlackRefATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BlackRefATextBox.Size = new System.Drawing.Size(75, 23);
            this.BlackRefATextBox.TabIndex = 650;
            this.BlackRefATextBox.Text = "2.83";
            this.BlackRefATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BlackRefLTextbox
            // 
            this.BlackRefLTextbox.BackColor = System.Drawing.Color.Black;
            this.BlackRefLTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BlackRefLTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BlackRefLTextbox.ForeColor = System.Drawing.Color.White;
            this.BlackRefLTextbox.Location = new System.Drawing.Point(607, 184);
            this.BlackRefLTextbox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.BlackRefLTextbox.Name = "BlackRefLTextbox";
            this.BlackRefLTextbox.ReadOnly = true;
            this.BlackRefLTextbox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BlackRefLTextbox.Size = new System.Drawing.Size(75, 23);
            this.BlackRefLTextbox.TabIndex = 649;
            this.BlackRefLTextbox.Text = "2.83";
            this.BlackRefLTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BlackToleranceTextBox
            // 
            this.BlackToleranceTextBox.BackColor = System.Drawing.Color.White;
            this.BlackToleranceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BlackToleranceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BlackToleranceTextBox.ForeColor = System.Drawing.Color.Black;
            this.BlackToleranceTextBox.Location = new System.Drawing.Point(494, 184);
            this.BlackToleranceTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.BlackToleranceTextBox.Name = "BlackToleranceTextBox";
            this.BlackToleranceTextBox.ReadOnly = true;
            this.BlackToleranceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BlackToleranceTextBox.Size = new System.Drawing.Size(113, 23);
            this.BlackToleranceTextBox.TabIndex = 648;
            this.BlackToleranceTextBox.Text = "2.83";
            this.BlackToleranceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // YellowRefBTextbox
            // 
            this.YellowRefBTextbox.BackColor = System.Drawing.Color.Yellow;
            this.YellowRefBTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.YellowRefBTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.YellowRefBTextbox.Location = new System.Drawing.Point(757, 161);
            this.YellowRefBTextbox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.YellowRefBTextbox.Name = "YellowRefBTextbox";
            this.YellowRefBTextbox.ReadOnly = true;
            this.YellowRefBTextbox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.YellowRefBTextbox.Size = new System.Drawing.Size(75, 23);
            this.YellowRefBTextbox.TabIndex = 647;
            this.YellowRefBTextbox.Text = "2.83";
            this.YellowRefBTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // YellowRefATextBox
            // 
            this.YellowRefATextBox.BackColor = System.Drawing.Color.Yellow;
            this.YellowRefATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.YellowRefATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.YellowRefATextBox.Location = new System.Drawing.Point(682, 161);
            this.YellowRefATextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.YellowRefATextBox.Name = "YellowRefATextBox";
            this.YellowRefATextBox.ReadOnly = true;
            this.YellowRefATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.YellowRefATextBox.Size = new System.Drawing.Size(75, 23);
            this.YellowRefATextBox.TabIndex = 646;
            this.YellowRefATextBox.Text = "2.83";
            this.YellowRefATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // YellowRefLTextbox
            // 
            this.YellowRefLTextbox.BackColor = System.Drawing.Color.Yellow;
            this.YellowRefLTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.YellowRefLTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.YellowRefLTextbox.Location = new System.Drawing.Point(607, 161);
            this.YellowRefLTextbox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.YellowRefLTextbox.Name = "YellowRefLTextbox";
            this.YellowRefLTextbox.ReadOnly = true;
            this.YellowRefLTextbox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.YellowRefLTextbox.Size = new System.Drawing.Size(75, 23);
            this.YellowRefLTextbox.TabIndex = 645;
            this.YellowRefLTextbox.Text = "2.83";
            this.YellowRefLTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // YellowToleranceTextBox
            // 
            this.YellowToleranceTextBox.BackColor = System.Drawing.Color.White;
            this.YellowToleranceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.YellowToleranceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.YellowToleranceTextBox.Location = new System.Drawing.Point(494, 161);
            this.YellowToleranceTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.YellowToleranceTextBox.Name = "YellowToleranceTextBox";
            this.YellowToleranceTextBox.ReadOnly = true;
            this.YellowToleranceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.YellowToleranceTextBox.Size = new System.Drawing.Size(113, 23);
            this.YellowToleranceTextBox.TabIndex = 644;
            this.YellowToleranceTextBox.Text = "2.83";
            this.YellowToleranceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MagentaRefBTextBox
            // 
            this.MagentaRefBTextBox.BackColor = System.Drawing.Color.Magenta;
            this.MagentaRefBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MagentaRefBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.MagentaRefBTextBox.Location = new System.Drawing.Point(757, 138);
            this.MagentaRefBTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.MagentaRefBTextBox.Name = "MagentaRefBTextBox";
            this.MagentaRefBTextBox.ReadOnly = true;
            this.MagentaRefBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MagentaRefBTextBox.Size = new System.Drawing.Size(75, 23);
            this.MagentaRefBTextBox.TabIndex = 643;
            this.MagentaRefBTextBox.Text = "2.83";
            this.MagentaRefBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MagentaRefATextbox
            // 
            this.MagentaRefATextbox.BackColor = System.Drawing.Color.Magenta;
            this.MagentaRefATextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MagentaRefATextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.MagentaRefATextbox.Location = new System.Drawing.Point(682, 138);
            this.MagentaRefATextbox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.MagentaRefATextbox.Name = "MagentaRefATextbox";
            this.MagentaRefATextbox.ReadOnly = true;
            this.MagentaRefATextbox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MagentaRefATextbox.Size = new System.Drawing.Size(75, 23);
            this.MagentaRefATextbox.TabIndex = 642;
            this.MagentaRefATextbox.Text = "2.83";
            this.MagentaRefATextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MagentaRefLTextBox
            // 
            this.MagentaRefLTextBox.BackColor = System.Drawing.Color.Magenta;
            this.MagentaRefLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MagentaRefLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.MagentaRefLTextBox.Location = new System.Drawing.Point(607, 138);
            this.MagentaRefLTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.MagentaRefLTextBox.Name = "MagentaRefLTextBox";
            this.MagentaRefLTextBox.ReadOnly = true;
            this.MagentaRefLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MagentaRefLTextBox.Size = new System.Drawing.Size(75, 23);
            this.MagentaRefLTextBox.TabIndex = 641;
            this.MagentaRefLTextBox.Text = "2.83";
            this.MagentaRefLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MagentaToleranceTextBox
            // 
            this.MagentaToleranceTextBox.BackColor = System.Drawing.Color.White;
            this.MagentaToleranceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MagentaToleranceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.MagentaToleranceTextBox.Location = new System.Drawing.Point(494, 138);
            this.MagentaToleranceTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.MagentaToleranceTextBox.Name = "MagentaToleranceTextBox";
            this.MagentaToleranceTextBox.ReadOnly = true;
            this.MagentaToleranceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MagentaToleranceTextBox.Size = new System.Drawing.Size(113, 23);
            this.MagentaToleranceTextBox.TabIndex = 640;
            this.MagentaToleranceTextBox.Text = "2.83";
            this.MagentaToleranceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CyanRefBTextBox
            // 
            this.CyanRefBTextBox.BackColor = System.Drawing.Color.Cyan;
            this.CyanRefBTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CyanRefBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CyanRefBTextBox.Location = new System.Drawing.Point(757, 115);
            this.CyanRefBTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.CyanRefBTextBox.Name = "CyanRefBTextBox";
            this.CyanRefBTextBox.ReadOnly = true;
            this.CyanRefBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CyanRefBTextBox.Size = new System.Drawing.Size(75, 23);
            this.CyanRefBTextBox.TabIndex = 639;
            this.CyanRefBTextBox.Text = "2.83";
            this.CyanRefBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CyanRefATextBox
            // 
            this.CyanRefATextBox.BackColor = System.Drawing.Color.Cyan;
            this.CyanRefATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CyanRefATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CyanRefATextBox.Location = new System.Drawing.Point(682, 115);
            this.CyanRefATextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.CyanRefATextBox.Name = "CyanRefATextBox";
            this.CyanRefATextBox.ReadOnly = true;
            this.CyanRefATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CyanRefATextBox.Size = new System.Drawing.Size(75, 23);
            this.CyanRefATextBox.TabIndex = 638;
            this.CyanRefATextBox.Text = "2.83";
            this.CyanRefATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CyanRefLTextBox
            // 
            this.CyanRefLTextBox.BackColor = System.Drawing.Color.Cyan;
            this.CyanRefLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CyanRefLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CyanRefLTextBox.Location = new System.Drawing.Point(607, 115);
            this.CyanRefLTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.CyanRefLTextBox.Name = "CyanRefLTextBox";
            this.CyanRefLTextBox.ReadOnly = true;
            this.CyanRefLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CyanRefLTextBox.Size = new System.Drawing.Size(75, 23);
            this.CyanRefLTextBox.TabIndex = 637;
            this.CyanRefLTextBox.Text = "2.83";
            this.CyanRefLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CyanToleranceTextBox
            // 
            this.CyanToleranceTextBox.BackColor = System.Drawing.Color.White;
            this.CyanToleranceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CyanToleranceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CyanToleranceTextBox.Location = new System.Drawing.Point(494, 115);
            this.CyanToleranceTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.CyanToleranceTextBox.Name = "CyanToleranceTextBox";
            this.CyanToleranceTextBox.ReadOnly = true;
            this.CyanToleranceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CyanToleranceTextBox.Size = new System.Drawing.Size(113, 23);
            this.CyanToleranceTextBox.TabIndex = 636;
            this.CyanToleranceTextBox.Text = "2.83";
            this.CyanToleranceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox39
            // 
            this.textBox39.BackColor = System.Drawing.Color.White;
            this.textBox39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox39.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBox39.Location = new System.Drawing.Point(457, 460);
            this.textBox39.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.textBox39.Name = "textBox39";
            this.textBox39.ReadOnly = true;
            this.textBox39.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox39.Size = new System.Drawing.Size(75, 23);
            this.textBox39.TabIndex = 635;
            this.textBox39.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox40
            // 
            this.textBox40.BackColor = System.Drawing.Color.White;
            this.textBox40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox40.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.textBox40.Location = new System.Drawing.Point(7, 460);
            this.textBox40.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.textBox40.Name = "textBox40";
            this.textBox40.ReadOnly = true;
            this.textBox40.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox40.Size = new System.Drawing.Size(75, 26);
            this.textBox40.TabIndex = 634;
            this.textBox40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox41
            // 
            this.textBox41.BackColor = System.Drawing.Color.White;
            this.textBox41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox41.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBox41.Location = new System.Drawing.Point(382, 460);
            this.textBox41.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.textBox41.Name = "textBox41";
            this.textBox41.ReadOnly = true;
            this.textBox41.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox41.Size = new System.Drawing.Size(75, 23);
            this.textBox41.TabIndex = 633;
            this.textBox41.Text = "Informative";
            this.textBox41.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CMY100BTextBox
            // 
            this.CMY100BTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.CMY100BTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CMY100BTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CMY100BTextBox.ForeColor = System.Drawing.Color.White;
            this.CMY100BTextBox.Location = new System.Drawing.Point(307, 460);
            this.CMY100BTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.CMY100BTextBox.Name = "CMY100BTextBox";
            this.CMY100BTextBox.ReadOnly = true;
            this.CMY100BTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CMY100BTextBox.Size = new System.Drawing.Size(75, 23);
            this.CMY100BTextBox.TabIndex = 632;
            this.CMY100BTextBox.Text = "2.83";
            this.CMY100BTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CMY100ATextBox
            // 
            this.CMY100ATextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.CMY100ATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CMY100ATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CMY100ATextBox.ForeColor = System.Drawing.Color.White;
            this.CMY100ATextBox.Location = new System.Drawing.Point(232, 460);
            this.CMY100ATextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.CMY100ATextBox.Name = "CMY100ATextBox";
            this.CMY100ATextBox.ReadOnly = true;
            this.CMY100ATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CMY100ATextBox.Size = new System.Drawing.Size(75, 23);
            this.CMY100ATextBox.TabIndex = 631;
            this.CMY100ATextBox.Text = "2.83";
            this.CMY100ATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CMY100LTextBox
            // 
            this.CMY100LTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.CMY100LTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CMY100LTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CMY100LTextBox.ForeColor = System.Drawing.Color.White;
            this.CMY100LTextBox.Location = new System.Drawing.Point(157, 460);
            this.CMY100LTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.CMY100LTextBox.Name = "CMY100LTextBox";
            this.CMY100LTextBox.ReadOnly = true;
            this.CMY100LTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CMY100LTextBox.Size = new System.Drawing.Size(75, 23);
            this.CMY100LTextBox.TabIndex = 630;
            this.CMY100LTextBox.Text = "2.83";
            this.CMY100LTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox45
            // 
            this.textBox45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textBox45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox45.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBox45.ForeColor = System.Drawing.Color.White;
            this.textBox45.Location = new System.Drawing.Point(82, 460);
            this.textBox45.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.textBox45.Name = "textBox45";
            this.textBox45.ReadOnly = true;
            this.textBox45.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox45.Size = new System.Drawing.Size(75, 23);
            this.textBox45.TabIndex = 629;
            this.textBox45.Text = "CMY 100%";
            this.textBox45.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K75dChTextBox
            // 
            this.K75dChTextBox.BackColor = System.Drawing.Color.Black;
            this.K75dChTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K75dChTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.K75dChTextBox.Location = new System.Drawing.Point(457, 414);
            this.K75dChTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K75dChTextBox.Name = "K75dChTextBox";
            this.K75dChTextBox.ReadOnly = true;
            this.K75dChTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K75dChTextBox.Size = new System.Drawing.Size(75, 23);
            this.K75dChTextBox.TabIndex = 628;
            this.K75dChTextBox.Text = "2.83";
            this.K75dChTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K75PassTextBox
            // 
            this.K75PassTextBox.BackColor = System.Drawing.Color.White;
            this.K75PassTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K75PassTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.K75PassTextBox.Location = new System.Drawing.Point(7, 414);
            this.K75PassTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K75PassTextBox.Name = "K75PassTextBox";
            this.K75PassTextBox.ReadOnly = true;
            this.K75PassTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K75PassTextBox.Size = new System.Drawing.Size(75, 26);
            this.K75PassTextBox.TabIndex = 627;
            this.K75PassTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K75dLTextBox
            // 
            this.K75dLTextBox.BackColor = System.Drawing.Color.White;
            this.K75dLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K75dLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.K75dLTextBox.Location = new System.Drawing.Point(382, 414);
            this.K75dLTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K75dLTextBox.Name = "K75dLTextBox";
            this.K75dLTextBox.ReadOnly = true;
            this.K75dLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K75dLTextBox.Size = new System.Drawing.Size(75, 23);
            this.K75dLTextBox.TabIndex = 626;
            this.K75dLTextBox.Text = "2.83";
            this.K75dLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K75BTextBox
            // 
            this.K75BTextBox.BackColor = System.Drawing.Color.Gray;
            this.K75BTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K75BTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.K75BTextBox.Location = new System.Drawing.Point(307, 414);
            this.K75BTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K75BTextBox.Name = "K75BTextBox";
            this.K75BTextBox.ReadOnly = true;
            this.K75BTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K75BTextBox.Size = new System.Drawing.Size(75, 23);
            this.K75BTextBox.TabIndex = 625;
            this.K75BTextBox.Text = "2.83";
            this.K75BTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K75ATextBox
            // 
            this.K75ATextBox.BackColor = System.Drawing.Color.Gray;
            this.K75ATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K75ATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.K75ATextBox.Location = new System.Drawing.Point(232, 414);
            this.K75ATextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K75ATextBox.Name = "K75ATextBox";
            this.K75ATextBox.ReadOnly = true;
            this.K75ATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K75ATextBox.Size = new System.Drawing.Size(75, 23);
            this.K75ATextBox.TabIndex = 624;
            this.K75ATextBox.Text = "2.83";
            this.K75ATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K75LTextBox
            // 
            this.K75LTextBox.BackColor = System.Drawing.Color.Gray;
            this.K75LTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K75LTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.K75LTextBox.Location = new System.Drawing.Point(157, 414);
            this.K75LTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K75LTextBox.Name = "K75LTextBox";
            this.K75LTextBox.ReadOnly = true;
            this.K75LTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K75LTextBox.Size = new System.Drawing.Size(75, 23);
            this.K75LTextBox.TabIndex = 623;
            this.K75LTextBox.Text = "2.83";
            this.K75LTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox74
            // 
            this.textBox74.BackColor = System.Drawing.Color.Gray;
            this.textBox74.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox74.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBox74.Location = new System.Drawing.Point(82, 414);
            this.textBox74.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.textBox74.Name = "textBox74";
            this.textBox74.ReadOnly = true;
            this.textBox74.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox74.Size = new System.Drawing.Size(75, 23);
            this.textBox74.TabIndex = 622;
            this.textBox74.Text = "K 75%";
            this.textBox74.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K50dChTextBox
            // 
            this.K50dChTextBox.BackColor = System.Drawing.Color.Black;
            this.K50dChTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K50dChTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.K50dChTextBox.Location = new System.Drawing.Point(457, 368);
            this.K50dChTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K50dChTextBox.Name = "K50dChTextBox";
            this.K50dChTextBox.ReadOnly = true;
            this.K50dChTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K50dChTextBox.Size = new System.Drawing.Size(75, 23);
            this.K50dChTextBox.TabIndex = 621;
            this.K50dChTextBox.Text = "2.83";
            this.K50dChTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K50PassTextBox
            // 
            this.K50PassTextBox.BackColor = System.Drawing.Color.White;
            this.K50PassTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K50PassTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.K50PassTextBox.Location = new System.Drawing.Point(7, 368);
            this.K50PassTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K50PassTextBox.Name = "K50PassTextBox";
            this.K50PassTextBox.ReadOnly = true;
            this.K50PassTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K50PassTextBox.Size = new System.Drawing.Size(75, 26);
            this.K50PassTextBox.TabIndex = 620;
            this.K50PassTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K50dLTextBox
            // 
            this.K50dLTextBox.BackColor = System.Drawing.Color.White;
            this.K50dLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K50dLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.K50dLTextBox.Location = new System.Drawing.Point(382, 368);
            this.K50dLTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K50dLTextBox.Name = "K50dLTextBox";
            this.K50dLTextBox.ReadOnly = true;
            this.K50dLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K50dLTextBox.Size = new System.Drawing.Size(75, 23);
            this.K50dLTextBox.TabIndex = 619;
            this.K50dLTextBox.Text = "2.83";
            this.K50dLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K50BTextBox
            // 
            this.K50BTextBox.BackColor = System.Drawing.Color.DarkGray;
            this.K50BTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K50BTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.K50BTextBox.Location = new System.Drawing.Point(307, 368);
            this.K50BTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K50BTextBox.Name = "K50BTextBox";
            this.K50BTextBox.ReadOnly = true;
            this.K50BTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K50BTextBox.Size = new System.Drawing.Size(75, 23);
            this.K50BTextBox.TabIndex = 618;
            this.K50BTextBox.Text = "2.83";
            this.K50BTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K50ATextBox
            // 
            this.K50ATextBox.BackColor = System.Drawing.Color.DarkGray;
            this.K50ATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K50ATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.K50ATextBox.Location = new System.Drawing.Point(232, 368);
            this.K50ATextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K50ATextBox.Name = "K50ATextBox";
            this.K50ATextBox.ReadOnly = true;
            this.K50ATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K50ATextBox.Size = new System.Drawing.Size(75, 23);
            this.K50ATextBox.TabIndex = 617;
            this.K50ATextBox.Text = "2.83";
            this.K50ATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K50LTextBox
            // 
            this.K50LTextBox.BackColor = System.Drawing.Color.DarkGray;
            this.K50LTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K50LTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.K50LTextBox.Location = new System.Drawing.Point(157, 368);
            this.K50LTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K50LTextBox.Name = "K50LTextBox";
            this.K50LTextBox.ReadOnly = true;
            this.K50LTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K50LTextBox.Size = new System.Drawing.Size(75, 23);
            this.K50LTextBox.TabIndex = 616;
            this.K50LTextBox.Text = "2.83";
            this.K50LTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox62
            // 
            this.textBox62.BackColor = System.Drawing.Color.DarkGray;
            this.textBox62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox62.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBox62.Location = new System.Drawing.Point(82, 368);
            this.textBox62.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.textBox62.Name = "textBox62";
            this.textBox62.ReadOnly = true;
            this.textBox62.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox62.Size = new System.Drawing.Size(75, 23);
            this.textBox62.TabIndex = 615;
            this.textBox62.Text = "K 50%";
            this.textBox62.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K25dChTextBox
            // 
            this.K25dChTextBox.BackColor = System.Drawing.Color.Black;
            this.K25dChTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K25dChTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.K25dChTextBox.Location = new System.Drawing.Point(457, 322);
            this.K25dChTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K25dChTextBox.Name = "K25dChTextBox";
            this.K25dChTextBox.ReadOnly = true;
            this.K25dChTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K25dChTextBox.Size = new System.Drawing.Size(75, 23);
            this.K25dChTextBox.TabIndex = 614;
            this.K25dChTextBox.Text = "2.83";
            this.K25dChTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HCdChTextBox
            // 
            this.HCdChTextBox.BackColor = System.Drawing.Color.White;
            this.HCdChTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HCdChTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.HCdChTextBox.Location = new System.Drawing.Point(457, 345);
            this.HCdChTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.HCdChTextBox.Name = "HCdChTextBox";
            this.HCdChTextBox.ReadOnly = true;
            this.HCdChTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HCdChTextBox.Size = new System.Drawing.Size(75, 23);
            this.HCdChTextBox.TabIndex = 613;
            this.HCdChTextBox.Text = "2.83";
            this.HCdChTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K25PassTextBox
            // 
            this.K25PassTextBox.BackColor = System.Drawing.Color.White;
            this.K25PassTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K25PassTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.K25PassTextBox.Location = new System.Drawing.Point(7, 322);
            this.K25PassTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K25PassTextBox.Name = "K25PassTextBox";
            this.K25PassTextBox.ReadOnly = true;
            this.K25PassTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K25PassTextBox.Size = new System.Drawing.Size(75, 26);
            this.K25PassTextBox.TabIndex = 612;
            this.K25PassTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K25dLTextBox
            // 
            this.K25dLTextBox.BackColor = System.Drawing.Color.White;
            this.K25dLTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K25dLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.K25dLTextBox.Location = new System.Drawing.Point(382, 322);
            this.K25dLTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K25dLTextBox.Name = "K25dLTextBox";
            this.K25dLTextBox.ReadOnly = true;
            this.K25dLTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K25dLTextBox.Size = new System.Drawing.Size(75, 23);
            this.K25dLTextBox.TabIndex = 611;
            this.K25dLTextBox.Text = "2.83";
            this.K25dLTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K25BTextBox
            // 
            this.K25BTextBox.BackColor = System.Drawing.Color.LightGray;
            this.K25BTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K25BTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.K25BTextBox.Location = new System.Drawing.Point(307, 322);
            this.K25BTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K25BTextBox.Name = "K25BTextBox";
            this.K25BTextBox.ReadOnly = true;
            this.K25BTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K25BTextBox.Size = new System.Drawing.Size(75, 23);
            this.K25BTextBox.TabIndex = 610;
            this.K25BTextBox.Text = "2.83";
            this.K25BTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K25ATextBox
            // 
            this.K25ATextBox.BackColor = System.Drawing.Color.LightGray;
            this.K25ATextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K25ATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.K25ATextBox.Location = new System.Drawing.Point(232, 322);
            this.K25ATextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K25ATextBox.Name = "K25ATextBox";
            this.K25ATextBox.ReadOnly = true;
            this.K25ATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K25ATextBox.Size = new System.Drawing.Size(75, 23);
            this.K25ATextBox.TabIndex = 609;
            this.K25ATextBox.Text = "2.83";
            this.K25ATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // K25LTextBox
            // 
            this.K25LTextBox.BackColor = System.Drawing.Color.LightGray;
            this.K25LTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.K25LTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.K25LTextBox.Location = new System.Drawing.Point(157, 322);
            this.K25LTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.K25LTextBox.Name = "K25LTextBox";
            this.K25LTextBox.ReadOnly = true;
            this.K25LTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.K25LTextBox.Size = new System.Drawing.Size(75, 23);
            this.K25LTextBox.TabIndex = 608;
            this.K25LTextBox.Text = "2.83";
            this.K25LTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox47
            // 
            this.textBox47.BackColor = System.Drawing.Color.LightGray;
            this.textBox47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox47.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBox47.Location = new System.Drawing.Point(82, 322);
            this.textBox47.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.textBox47.Name = "textBox47";
            this.textBox47.ReadOnly = true;
            this.textBox47.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox47.Size = new System.Drawing.Size(75, 23);
            this.textBox47.TabIndex = 607;
            this.textBox47.Text = "K 25%";
            this.textBox47.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox28
            // 
            this.textBox28.BackColor = System.Drawing.Color.White;
            this.textBox28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox28.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBox28.Location = new System.Drawing.Point(457, 299);
            this.textBox28.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.textBox28.Name = "textBox28";
            this.textBox28.ReadOnly = true;
            this.textBox28.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox28.Size = new System.Drawing.Size(75, 23);
            this.textBox28.TabIndex = 606;
            this.textBox28.Text = "wΔCh";
            this.textBox28.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox30
            // 
            this.textBox30.BackColor = System.Drawing.Color.White;
            this.textBox30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox30.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBox30.Location = new System.Drawing.Point(382, 299);
            this.textBox30.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.textBox30.Name = "textBox30";
            this.textBox30.ReadOnly = true;
            this.textBox30.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox30.Size = new System.Drawing.Size(75, 23);
            this.textBox30.TabIndex = 605;
            this.textBox30.Text = "wΔL";
            this.textBox30.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox31
            // 
            this.textBox31.BackColor = System.Drawing.Color.White;
            this.textBox31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox31.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBox31.Location = new System.Drawing.Point(307, 299);
            this.textBox31.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.textBox31.Name = "textBox31";
            this.textBox31.ReadOnly = true;
            this.textBox31.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBox31.Size = new System.Drawing.Size(75, 23);
            this.textBox31.TabIndex = 604;
        }
    }
}
