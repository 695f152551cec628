/*
 * Prints one page by copying controls of the report form onto the printer's Graphics, one control
 * at a time. DrawDataTable first copies the _jobName and _colorCal fields into ReportTitle and
 * ColorCalibration. It then paints each control it names into an off-screen Bitmap of the same
 * size and draws that bitmap at the control's Location on e.Graphics. The page therefore follows
 * the form's layout, and only the controls named here reach paper, in the order they are drawn.
 * The two compliancy marks are handled differently: their Image is drawn straight into a rectangle
 * the size of the mark control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.Localization;
using TargetLibraryEditor;

namespace ATSII
{
    public partial class G7PrintableReport : Form
    {
        /// <summary>
        /// Paints one printed page from the form's current state. Nothing here reads measurement
        /// data. Every value on the page is whatever the listed controls show when this runs, so
        /// they must be filled before printing starts. Positions come straight from each control's
        /// Location, with no offset taken from e.MarginBounds. The method leaves e.HasMorePages as
        /// it received it, so whether another page follows is decided outside this method.
        /// </summary>
        private void DrawDataTable(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The Text assignments come before any capture because DrawToBitmap paints what a
            // control shows at that moment. Moving them below the ReportTitle capture would print
            // the title with its old text.
            try
            {
                // The printed title always comes from _jobName and overwrites anything typed into
                // ReportTitle on screen.
                ReportTitle.Text = _jobName;
                // Both assignments share one try block. If the first one throws, this one is
                // skipped and ColorCalibration keeps its previous text.
                ColorCalibration.Text = _colorCal;
            }
            catch(Exception)
            {
                // The empty statement discards the exception. The method carries on and captures
                // the two controls with whatever text they already held.
                ;
            }
            
            // Capture step for the greyscale label. The bitmap is exactly the control's Width by
            // Height, so a 200 x 24 label becomes a 200 x 24 image. The Bitmap constructor throws
            // ArgumentException for a zero width or height, and this call has no try around it.
            Bitmap greyscaleBitmap= new Bitmap(this.g7GreyscaleCompliantLabel.Width, this.g7GreyscaleCompliantLabel.Height);
            // The target rectangle starts at (0, 0) and spans the whole bitmap, so the control
            // fills the bitmap from its top-left corner.
            g7GreyscaleCompliantLabel.DrawToBitmap(greyscaleBitmap, new Rectangle(0, 0, this.g7GreyscaleCompliantLabel.Width, this.g7GreyscaleCompliantLabel.Height));
            // DrawImage with a Point takes only the top-left corner from the control and sizes the
            // image from its own pixel size and resolution. Location is relative to the control's
            // parent. A label at (30, 90) inside a container placed at (100, 200) therefore still
            // prints at (30, 90).
            e.Graphics.DrawImage((System.Drawing.Image)greyscaleBitmap, new System.Drawing.Point(this.g7GreyscaleCompliantLabel.Location.X, this.g7GreyscaleCompliantLabel.Location.Y));
            // The mark is not snapshotted. Its Image is drawn into a rectangle made from the mark
            // control's Location and size, so the picture is scaled to Width x Height page units.
            // A 64 x 64 image in a 32 x 32 control prints at half size.
            Rectangle destRectangle = new Rectangle(g7GreyscaleCompliancyMark.Location.X, g7GreyscaleCompliancyMark.Location.Y, g7GreyscaleCompliancyMark.Width, g7GreyscaleCompliancyMark.Height);
            // If the mark's Image is null, Graphics.DrawImage throws ArgumentNullException, and
            // nothing after this point is drawn on the page.
            e.Graphics.DrawImage(g7GreyscaleCompliancyMark.Image, destRectangle);

            // The targeted label repeats the greyscale capture. The two label-and-mark pairs share
            // nothing but destRectangle, so either pair can be moved or removed on its own.
            Bitmap targetedBitmap= new Bitmap(this.g7TargetedCompliantLabel.Width, this.g7TargetedCompliantLabel.Height);
            g7TargetedCompliantLabel.DrawToBitmap(targetedBitmap, new Rectangle(0, 0, this.g7TargetedCompliantLabel.Width, this.g7TargetedCompliantLabel.Height));
            e.Graphics.DrawImage((System.Drawing.Image)targetedBitmap, new System.Drawing.Point(this.g7TargetedCompliantLabel.Location.X, this.g7TargetedCompliantLabel.Location.Y));
             // destRectangle is reassigned rather than redeclared. Rectangle is a value type, so
             // the earlier DrawImage already used its own copy and is unaffected by the new value.
             destRectangle = new Rectangle(g7TargetedCompliancyMark.Location.X, g7TargetedCompliancyMark.Location.Y, g7TargetedCompliancyMark.Width, g7TargetedCompliancyMark.Height);
            // The null rule of the greyscale mark applies here too: a null Image ends the method
            // before the title and the table are drawn.
            e.Graphics.DrawImage(g7TargetedCompliancyMark.Image, destRectangle);

            // One variable serves every remaining capture. Each block assigns a new Bitmap before
            // rendering, so no snapshot carries over from the previous control.
            Bitmap bitmap;

            // The title is captured after its Text was set at the top of the method. The page
            // shows _jobName unless that assignment threw.
            bitmap = new Bitmap(this.ReportTitle.Width, this.ReportTitle.Height);
            ReportTitle.DrawToBitmap(bitmap, new Rectangle(0, 0, this.ReportTitle.Width, this.ReportTitle.Height));
            // From here on, controls are drawn in the order written. Where two overlap on the
            // page, the one drawn later covers the earlier one.
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.ReportTitle.Location.X, this.ReportTitle.Location.Y));

            // This is the only capture with its own try. A zero-sized ColorCalibration makes the
            // Bitmap constructor throw, the exception is discarded, and the page goes on without
            // this control.
            try
            {
                bitmap = new Bitmap(this.ColorCalibration.Width, this.ColorCalibration.Height);
                // This is the same capture pattern as for every other control. Sitting inside the
                // try means its failure cannot stop the blocks after it.
                ColorCalibration.DrawToBitmap(bitmap, new Rectangle(0, 0, this.ColorCalibration.Width, this.ColorCalibration.Height));
                e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.ColorCalibration.Location.X, this.ColorCalibration.Location.Y));
            }
            catch(Exception)
            {
                // The whole block is discarded on failure. An exception from DrawImage after a
                // successful capture also just leaves ColorCalibration off the page.
                ;
            }

            // Each block from here follows the same three steps for one control: allocate a bitmap
            // of its size, render it with DrawToBitmap, then draw it at its Location. All three
            // lines of a block must name the same control. Taking the size from one control and
            // the Location from another would print a cropped or misplaced copy.
            bitmap = new Bitmap(this.textBox22.Width, this.textBox22.Height);
            this.textBox22.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox22.Width, this.textBox22.Height));
            // The new Point is built from Location.X and Location.Y, so it equals the control's
            // Location. Moving a control on the form moves it on paper by the same number of page
            // units.
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox22.Location.X, this.textBox22.Location.Y));

            // None of the blocks below has a try. A zero-width or zero-height control here throws
            // out of DrawDataTable, and no control after it reaches the page.
            bitmap = new Bitmap(this.textBox23.Width, this.textBox23.Height);
            this.textBox23.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox23.Width, this.textBox23.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox23.Location.X, this.textBox23.Location.Y));

            // With the default Display page unit of a printer Graphics, one unit is a hundredth of
            // an inch. A Location.X of 250 puts the left edge 2.5 inches from the Graphics origin.
            bitmap = new Bitmap(this.textBox20.Width, this.textBox20.Height);
            this.textBox20.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox20.Width, this.textBox20.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox20.Location.X, this.textBox20.Location.Y));

            // Size is also read at print time. If this control is resized while the form is shown,
            // the bitmap follows its current Width and Height, not the designer size.
            bitmap = new Bitmap(this.textBox19.Width, this.textBox19.Height);
            this.textBox19.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox19.Width, this.textBox19.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox19.Location.X, this.textBox19.Location.Y));

            // A control that exists on the form but has no block in this method never appears on
            // the page. Printing another field means adding its own three-line block.
            bitmap = new Bitmap(this.textBox18.Width, this.textBox18.Height);
            this.textBox18.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox18.Width, this.textBox18.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox18.Location.X, this.textBox18.Location.Y));

            // The page receives raster images of the controls rather than drawn text. How text
            // looks on paper therefore follows the pixel size of each captured bitmap.
            bitmap = new Bitmap(this.textBox17.Width, this.textBox17.Height);
            this.textBox17.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox17.Width, this.textBox17.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox17.Location.X, this.textBox17.Location.Y));

            // Field names are case-sensitive and must match the form's declarations exactly,
            // including the mixed Textbox and TextBox endings used further down.
            bitmap = new Bitmap(this.textBox15.Width, this.textBox15.Height);
            this.textBox15.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox15.Width, this.textBox15.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox15.Location.X, this.textBox15.Location.Y));

            // Removing a control from the form removes its field, so its block here must be
            // removed as well or the class no longer compiles.
            bitmap = new Bitmap(this.textBox14.Width, this.textBox14.Height);
            this.textBox14.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox14.Width, this.textBox14.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox14.Location.X, this.textBox14.Location.Y));

            // DrawToBitmap renders the control's current text, colours and font. Formatting set on
            // the control before printing, such as a back colour, appears on paper as it is on
            // screen.
            bitmap = new Bitmap(this.textBox13.Width, this.textBox13.Height);
            this.textBox13.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox13.Width, this.textBox13.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox13.Location.X, this.textBox13.Location.Y));

            // The numbered boxes in this run are drawn in this order: textBox22, 23, 20, 19, 18,
            // 17, 15, 14, 13, 12, 33, 32, 31, 30, 28, 36, 27, 26, 24, 126, 124, 16, 29, 49.
            // Reordering them changes only which one wins where two overlap.
            bitmap = new Bitmap(this.textBox12.Width, this.textBox12.Height);
            this.textBox12.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox12.Width, this.textBox12.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox12.Location.X, this.textBox12.Location.Y));

            // For a control at Location (400, 310) sized 60 x 20, the bitmap is 60 x 20 and its
            // top-left corner is placed at (400, 310) on the page.
            bitmap = new Bitmap(this.textBox33.Width, this.textBox33.Height);
            this.textBox33.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox33.Width, this.textBox33.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox33.Location.X, this.textBox33.Location.Y));

            bitmap = new Bitmap(this.textBox32.Width, this.textBox32.Height);
            this.textBox32.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox32.Width, this.textBox32.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox32.Location.X, this.textBox32.Location.Y));

            bitmap = new Bitmap(this.textBox31.Width, this.textBox31.Height);
            this.textBox31.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox31.Width, this.textBox31.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox31.Location.X, this.textBox31.Location.Y));

            bitmap = new Bitmap(this.textBox30.Width, this.textBox30.Height);
            this.textBox30.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox30.Width, this.textBox30.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox30.Location.X, this.textBox30.Location.Y));

            bitmap = new Bitmap(this.textBox28.Width, this.textBox28.Height);
            this.textBox28.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox28.Width, this.textBox28.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox28.Location.X, this.textBox28.Location.Y));

            // textBox36 sits between textBox28 and textBox27 in drawing order. Its place on paper
            // comes only from its Location, not from where its block appears in this list.
            bitmap = new Bitmap(this.textBox36.Width, this.textBox36.Height);
            this.textBox36.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox36.Width, this.textBox36.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox36.Location.X, this.textBox36.Location.Y));

            bitmap = new Bitmap(this.textBox27.Width, this.textBox27.Height);
            this.textBox27.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox27.Width, this.textBox27.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox27.Location.X, this.textBox27.Location.Y));

            bitmap = new Bitmap(this.textBox26.Width, this.textBox26.Height);
            this.textBox26.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox26.Width, this.textBox26.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox26.Location.X, this.textBox26.Location.Y));

            bitmap = new Bitmap(this.textBox24.Width, this.textBox24.Height);
            this.textBox24.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox24.Width, this.textBox24.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox24.Location.X, this.textBox24.Location.Y));

            // textBox126 and textBox124 are placed like the others. Changing where they print
            // means changing the form layout, because this method copies Location as it is.
            bitmap = new Bitmap(this.textBox126.Width, this.textBox126.Height);
            this.textBox126.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox126.Width, this.textBox126.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox126.Location.X, this.textBox126.Location.Y));

            bitmap = new Bitmap(this.textBox124.Width, this.textBox124.Height);
            this.textBox124.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox124.Width, this.textBox124.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox124.Location.X, this.textBox124.Location.Y));

            bitmap = new Bitmap(this.textBox16.Width, this.textBox16.Height);
            this.textBox16.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox16.Width, this.textBox16.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox16.Location.X, this.textBox16.Location.Y));

            bitmap = new Bitmap(this.textBox29.Width, this.textBox29.Height);
            this.textBox29.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox29.Width, this.textBox29.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox29.Location.X, this.textBox29.Location.Y));

            // textBox49 ends the run of numbered boxes. The blocks that follow are grouped by name
            // prefix.
            bitmap = new Bitmap(this.textBox49.Width, this.textBox49.Height);
            this.textBox49.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox49.Width, this.textBox49.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox49.Location.X, this.textBox49.Location.Y));

            // The Cyan run draws ten controls in this order: CyanPassTextBox, textBox1,
            // CyanLTextBox, CyanATextBox, CyanBTextBox, CyandETextBox, CyanToleranceTextBox,
            // CyanRefLTextBox, CyanRefATextBox and CyanRefBTextBox. The Magenta, Yellow, Black,
            // Red, Green, Blue and White runs below repeat this order, each with its own prefix
            // and numbered box.
            bitmap = new Bitmap(this.CyanPassTextBox.Width, this.CyanPassTextBox.Height);
            this.CyanPassTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CyanPassTextBox.Width, this.CyanPassTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CyanPassTextBox.Location.X, this.CyanPassTextBox.Location.Y));

            // textBox1 is the only control in the Cyan run without the Cyan prefix. Each of the
            // eight prefixed runs pairs its Pass box with one numbered box: textBox1 to textBox7,
            // then textBox11 for White.
            bitmap = new Bitmap(this.textBox1.Width, this.textBox1.Height);
            this.textBox1.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox1.Width, this.textBox1.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox1.Location.X, this.textBox1.Location.Y));

            // The L, A and B boxes are placed by their own Locations. The method has no notion of
            // rows or columns, so lining them up on paper means lining them up on the form.
            bitmap = new Bitmap(this.CyanLTextBox.Width, this.CyanLTextBox.Height);
            this.CyanLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CyanLTextBox.Width, this.CyanLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CyanLTextBox.Location.X, this.CyanLTextBox.Location.Y));

            bitmap = new Bitmap(this.CyanATextBox.Width, this.CyanATextBox.Height);
            this.CyanATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CyanATextBox.Width, this.CyanATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CyanATextBox.Location.X, this.CyanATextBox.Location.Y));

            bitmap = new Bitmap(this.CyanBTextBox.Width, this.CyanBTextBox.Height);
            this.CyanBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CyanBTextBox.Width, this.CyanBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CyanBTextBox.Location.X, this.CyanBTextBox.Location.Y));

            // CyandETextBox keeps the lower-case d of its field name. The same pattern holds for
            // MagentadETextBox, YellowdETextbox and the other dE boxes.
            bitmap = new Bitmap(this.CyandETextBox.Width, this.CyandETextBox.Height);
            this.CyandETextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CyandETextBox.Width, this.CyandETextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CyandETextBox.Location.X, this.CyandETextBox.Location.Y));

            bitmap = new Bitmap(this.CyanToleranceTextBox.Width, this.CyanToleranceTextBox.Height);
            this.CyanToleranceTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CyanToleranceTextBox.Width, this.CyanToleranceTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CyanToleranceTextBox.Location.X, this.CyanToleranceTextBox.Location.Y));

            // In every one of the eight runs the Ref boxes come after Tolerance. Since positions
            // come from Location, this sequence affects only overlap, not layout.
            bitmap = new Bitmap(this.CyanRefLTextBox.Width, this.CyanRefLTextBox.Height);
            this.CyanRefLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CyanRefLTextBox.Width, this.CyanRefLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CyanRefLTextBox.Location.X, this.CyanRefLTextBox.Location.Y));

            bitmap = new Bitmap(this.CyanRefATextBox.Width, this.CyanRefATextBox.Height);
            this.CyanRefATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CyanRefATextBox.Width, this.CyanRefATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CyanRefATextBox.Location.X, this.CyanRefATextBox.Location.Y));

            // CyanRefBTextBox ends the Cyan run. Adding a box to every one of these runs means one
            // new block in each of the eight runs.
            bitmap = new Bitmap(this.CyanRefBTextBox.Width, this.CyanRefBTextBox.Height);
            this.CyanRefBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CyanRefBTextBox.Width, this.CyanRefBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CyanRefBTextBox.Location.X, this.CyanRefBTextBox.Location.Y));

            // The Magenta run follows the same ten-control order as Cyan, with textBox2 as its
            // numbered box.
            bitmap = new Bitmap(this.MagentaPassTextBox.Width, this.MagentaPassTextBox.Height);
            this.MagentaPassTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.MagentaPassTextBox.Width, this.MagentaPassTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.MagentaPassTextBox.Location.X, this.MagentaPassTextBox.Location.Y));

            bitmap = new Bitmap(this.textBox2.Width, this.textBox2.Height);
            this.textBox2.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox2.Width, this.textBox2.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox2.Location.X, this.textBox2.Location.Y));

            bitmap = new Bitmap(this.MagentaLTextBox.Width, this.MagentaLTextBox.Height);
            this.MagentaLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.MagentaLTextBox.Width, this.MagentaLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.MagentaLTextBox.Location.X, this.MagentaLTextBox.Location.Y));

            bitmap = new Bitmap(this.MagentaATextBox.Width, this.MagentaATextBox.Height);
            this.MagentaATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.MagentaATextBox.Width, this.MagentaATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.MagentaATextBox.Location.X, this.MagentaATextBox.Location.Y));

            bitmap = new Bitmap(this.MagentaBTextBox.Width, this.MagentaBTextBox.Height);
            this.MagentaBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.MagentaBTextBox.Width, this.MagentaBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.MagentaBTextBox.Location.X, this.MagentaBTextBox.Location.Y));

            bitmap = new Bitmap(this.MagentadETextBox.Width, this.MagentadETextBox.Height);
            this.MagentadETextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.MagentadETextBox.Width, this.MagentadETextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.MagentadETextBox.Location.X, this.MagentadETextBox.Location.Y));

            bitmap = new Bitmap(this.MagentaToleranceTextBox.Width, this.MagentaToleranceTextBox.Height);
            this.MagentaToleranceTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.MagentaToleranceTextBox.Width, this.MagentaToleranceTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.MagentaToleranceTextBox.Location.X, this.MagentaToleranceTextBox.Location.Y));

            bitmap = new Bitmap(this.MagentaRefLTextBox.Width, this.MagentaRefLTextBox.Height);
            this.MagentaRefLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.MagentaRefLTextBox.Width, this.MagentaRefLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.MagentaRefLTextBox.Location.X, this.MagentaRefLTextBox.Location.Y));

            // MagentaRefATextbox ends in lower-case box, unlike its neighbours, and all three
            // lines of the block use that exact spelling.
            bitmap = new Bitmap(this.MagentaRefATextbox.Width, this.MagentaRefATextbox.Height);
            this.MagentaRefATextbox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.MagentaRefATextbox.Width, this.MagentaRefATextbox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.MagentaRefATextbox.Location.X, this.MagentaRefATextbox.Location.Y));

            bitmap = new Bitmap(this.MagentaRefBTextBox.Width, this.MagentaRefBTextBox.Height);
            this.MagentaRefBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.MagentaRefBTextBox.Width, this.MagentaRefBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.MagentaRefBTextBox.Location.X, this.MagentaRefBTextBox.Location.Y));

            // The Yellow run uses textBox3. Four of its fields end in Textbox: YellowBTextbox,
            // YellowdETextbox, YellowRefLTextbox and YellowRefBTextbox.
            bitmap = new Bitmap(this.YellowPassTextBox.Width, this.YellowPassTextBox.Height);
            this.YellowPassTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.YellowPassTextBox.Width, this.YellowPassTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.YellowPassTextBox.Location.X, this.YellowPassTextBox.Location.Y));

            bitmap = new Bitmap(this.textBox3.Width, this.textBox3.Height);
            this.textBox3.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox3.Width, this.textBox3.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox3.Location.X, this.textBox3.Location.Y));

            bitmap = new Bitmap(this.YellowLTextBox.Width, this.YellowLTextBox.Height);
            this.YellowLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.YellowLTextBox.Width, this.YellowLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.YellowLTextBox.Location.X, this.YellowLTextBox.Location.Y));

            bitmap = new Bitmap(this.YellowATextBox.Width, this.YellowATextBox.Height);
            this.YellowATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.YellowATextBox.Width, this.YellowATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.YellowATextBox.Location.X, this.YellowATextBox.Location.Y));

            bitmap = new Bitmap(this.YellowBTextbox.Width, this.YellowBTextbox.Height);
            this.YellowBTextbox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.YellowBTextbox.Width, this.YellowBTextbox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.YellowBTextbox.Location.X, this.YellowBTextbox.Location.Y));

            bitmap = new Bitmap(this.YellowdETextbox.Width, this.YellowdETextbox.Height);
            this.YellowdETextbox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.YellowdETextbox.Width, this.YellowdETextbox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.YellowdETextbox.Location.X, this.YellowdETextbox.Location.Y));

            bitmap = new Bitmap(this.YellowToleranceTextBox.Width, this.YellowToleranceTextBox.Height);
            this.YellowToleranceTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.YellowToleranceTextBox.Width, this.YellowToleranceTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.YellowToleranceTextBox.Location.X, this.YellowToleranceTextBox.Location.Y));

            bitmap = new Bitmap(this.YellowRefLTextbox.Width, this.YellowRefLTextbox.Height);
            this.YellowRefLTextbox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.YellowRefLTextbox.Width, this.YellowRefLTextbox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.YellowRefLTextbox.Location.X, this.YellowRefLTextbox.Location.Y));

            bitmap = new Bitmap(this.YellowRefATextBox.Width, this.YellowRefATextBox.Height);
            this.YellowRefATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.YellowRefATextBox.Width, this.YellowRefATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.YellowRefATextBox.Location.X, this.YellowRefATextBox.Location.Y));

            bitmap = new Bitmap(this.YellowRefBTextbox.Width, this.YellowRefBTextbox.Height);
            this.YellowRefBTextbox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.YellowRefBTextbox.Width, this.YellowRefBTextbox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.YellowRefBTextbox.Location.X, this.YellowRefBTextbox.Location.Y));

            // The Black run uses textBox4. BlackBTextbox and BlackRefLTextbox use the Textbox
            // spelling.
            bitmap = new Bitmap(this.BlackPassTextBox.Width, this.BlackPassTextBox.Height);
            this.BlackPassTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BlackPassTextBox.Width, this.BlackPassTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BlackPassTextBox.Location.X, this.BlackPassTextBox.Location.Y));

            bitmap = new Bitmap(this.textBox4.Width, this.textBox4.Height);
            this.textBox4.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox4.Width, this.textBox4.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox4.Location.X, this.textBox4.Location.Y));

            bitmap = new Bitmap(this.BlackLTextBox.Width, this.BlackLTextBox.Height);
            this.BlackLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BlackLTextBox.Width, this.BlackLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BlackLTextBox.Location.X, this.BlackLTextBox.Location.Y));

            bitmap = new Bitmap(this.BlackATextBox.Width, this.BlackATextBox.Height);
            this.BlackATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BlackATextBox.Width, this.BlackATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BlackATextBox.Location.X, this.BlackATextBox.Location.Y));

            bitmap = new Bitmap(this.BlackBTextbox.Width, this.BlackBTextbox.Height);
            this.BlackBTextbox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BlackBTextbox.Width, this.BlackBTextbox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BlackBTextbox.Location.X, this.BlackBTextbox.Location.Y));

            bitmap = new Bitmap(this.BlackdETextBox.Width, this.BlackdETextBox.Height);
            this.BlackdETextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BlackdETextBox.Width, this.BlackdETextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BlackdETextBox.Location.X, this.BlackdETextBox.Location.Y));

            bitmap = new Bitmap(this.BlackToleranceTextBox.Width, this.BlackToleranceTextBox.Height);
            this.BlackToleranceTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BlackToleranceTextBox.Width, this.BlackToleranceTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BlackToleranceTextBox.Location.X, this.BlackToleranceTextBox.Location.Y));

            bitmap = new Bitmap(this.BlackRefLTextbox.Width, this.BlackRefLTextbox.Height);
            this.BlackRefLTextbox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BlackRefLTextbox.Width, this.BlackRefLTextbox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BlackRefLTextbox.Location.X, this.BlackRefLTextbox.Location.Y));

            bitmap = new Bitmap(this.BlackRefATextBox.Width, this.BlackRefATextBox.Height);
            this.BlackRefATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BlackRefATextBox.Width, this.BlackRefATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BlackRefATextBox.Location.X, this.BlackRefATextBox.Location.Y));

            bitmap = new Bitmap(this.BlackRefBTextBox.Width, this.BlackRefBTextBox.Height);
            this.BlackRefBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BlackRefBTextBox.Width, this.BlackRefBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BlackRefBTextBox.Location.X, this.BlackRefBTextBox.Location.Y));

            // The Red run uses textBox5. RedRefLTextbox is its one field spelled Textbox.
            bitmap = new Bitmap(this.RedPassTextBox.Width, this.RedPassTextBox.Height);
            this.RedPassTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.RedPassTextBox.Width, this.RedPassTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.RedPassTextBox.Location.X, this.RedPassTextBox.Location.Y));

            bitmap = new Bitmap(this.textBox5.Width, this.textBox5.Height);
            this.textBox5.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox5.Width, this.textBox5.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox5.Location.X, this.textBox5.Location.Y));

            bitmap = new Bitmap(this.RedLTextBox.Width, this.RedLTextBox.Height);
            this.RedLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.RedLTextBox.Width, this.RedLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.RedLTextBox.Location.X, this.RedLTextBox.Location.Y));

            bitmap = new Bitmap(this.RedATextBox.Width, this.RedATextBox.Height);
            this.RedATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.RedATextBox.Width, this.RedATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.RedATextBox.Location.X, this.RedATextBox.Location.Y));

            bitmap = new Bitmap(this.RedBTextBox.Width, this.RedBTextBox.Height);
            this.RedBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.RedBTextBox.Width, this.RedBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.RedBTextBox.Location.X, this.RedBTextBox.Location.Y));

            // ReddETextBox is the Red prefix followed directly by the dE part, giving the double d
            // in its name.
            bitmap = new Bitmap(this.ReddETextBox.Width, this.ReddETextBox.Height);
            this.ReddETextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.ReddETextBox.Width, this.ReddETextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.ReddETextBox.Location.X, this.ReddETextBox.Location.Y));

            bitmap = new Bitmap(this.RedToleranceTextBox.Width, this.RedToleranceTextBox.Height);
            this.RedToleranceTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.RedToleranceTextBox.Width, this.RedToleranceTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.RedToleranceTextBox.Location.X, this.RedToleranceTextBox.Location.Y));

            bitmap = new Bitmap(this.RedRefLTextbox.Width, this.RedRefLTextbox.Height);
            this.RedRefLTextbox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.RedRefLTextbox.Width, this.RedRefLTextbox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.RedRefLTextbox.Location.X, this.RedRefLTextbox.Location.Y));

            bitmap = new Bitmap(this.RedRefATextBox.Width, this.RedRefATextBox.Height);
            this.RedRefATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.RedRefATextBox.Width, this.RedRefATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.RedRefATextBox.Location.X, this.RedRefATextBox.Location.Y));

            bitmap = new Bitmap(this.RedRefBTextBox.Width, this.RedRefBTextBox.Height);
            this.RedRefBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.RedRefBTextBox.Width, this.RedRefBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.RedRefBTextBox.Location.X, this.RedRefBTextBox.Location.Y));

            // The Green run uses textBox6. GreenRefLTextbox is spelled Textbox.
            bitmap = new Bitmap(this.GreenPassTextBox.Width, this.GreenPassTextBox.Height);
            this.GreenPassTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.GreenPassTextBox.Width, this.GreenPassTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.GreenPassTextBox.Location.X, this.GreenPassTextBox.Location.Y));

            bitmap = new Bitmap(this.textBox6.Width, this.textBox6.Height);
            this.textBox6.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox6.Width, this.textBox6.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox6.Location.X, this.textBox6.Location.Y));

            bitmap = new Bitmap(this.GreenLTextBox.Width, this.GreenLTextBox.Height);
            this.GreenLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.GreenLTextBox.Width, this.GreenLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.GreenLTextBox.Location.X, this.GreenLTextBox.Location.Y));

            bitmap = new Bitmap(this.GreenATextBox.Width, this.GreenATextBox.Height);
            this.GreenATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.GreenATextBox.Width, this.GreenATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.GreenATextBox.Location.X, this.GreenATextBox.Location.Y));

            bitmap = new Bitmap(this.GreenBTextBox.Width, this.GreenBTextBox.Height);
            this.GreenBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.GreenBTextBox.Width, this.GreenBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.GreenBTextBox.Location.X, this.GreenBTextBox.Location.Y));

            bitmap = new Bitmap(this.GreendETextBox.Width, this.GreendETextBox.Height);
            this.GreendETextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.GreendETextBox.Width, this.GreendETextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.GreendETextBox.Location.X, this.GreendETextBox.Location.Y));

            bitmap = new Bitmap(this.GreenToleranceTextBox.Width, this.GreenToleranceTextBox.Height);
            this.GreenToleranceTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.GreenToleranceTextBox.Width, this.GreenToleranceTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.GreenToleranceTextBox.Location.X, this.GreenToleranceTextBox.Location.Y));

            bitmap = new Bitmap(this.GreenRefLTextbox.Width, this.GreenRefLTextbox.Height);
            this.GreenRefLTextbox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.GreenRefLTextbox.Width, this.GreenRefLTextbox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.GreenRefLTextbox.Location.X, this.GreenRefLTextbox.Location.Y));

            bitmap = new Bitmap(this.GreenRefATextBox.Width, this.GreenRefATextBox.Height);
            this.GreenRefATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.GreenRefATextBox.Width, this.GreenRefATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.GreenRefATextBox.Location.X, this.GreenRefATextBox.Location.Y));

            bitmap = new Bitmap(this.GreenRefBTextBox.Width, this.GreenRefBTextBox.Height);
            this.GreenRefBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.GreenRefBTextBox.Width, this.GreenRefBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.GreenRefBTextBox.Location.X, this.GreenRefBTextBox.Location.Y));

            // The Blue run uses textBox7. As in the Cyan run, every field name in it ends in
            // TextBox.
            bitmap = new Bitmap(this.BluePassTextBox.Width, this.BluePassTextBox.Height);
            this.BluePassTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BluePassTextBox.Width, this.BluePassTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BluePassTextBox.Location.X, this.BluePassTextBox.Location.Y));

            bitmap = new Bitmap(this.textBox7.Width, this.textBox7.Height);
            this.textBox7.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox7.Width, this.textBox7.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox7.Location.X, this.textBox7.Location.Y));

            bitmap = new Bitmap(this.BlueLTextBox.Width, this.BlueLTextBox.Height);
            this.BlueLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BlueLTextBox.Width, this.BlueLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BlueLTextBox.Location.X, this.BlueLTextBox.Location.Y));

            bitmap = new Bitmap(this.BlueATextBox.Width, this.BlueATextBox.Height);
            this.BlueATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BlueATextBox.Width, this.BlueATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BlueATextBox.Location.X, this.BlueATextBox.Location.Y));

            bitmap = new Bitmap(this.BlueBTextBox.Width, this.BlueBTextBox.Height);
            this.BlueBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BlueBTextBox.Width, this.BlueBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BlueBTextBox.Location.X, this.BlueBTextBox.Location.Y));

            bitmap = new Bitmap(this.BluedETextBox.Width, this.BluedETextBox.Height);
            this.BluedETextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BluedETextBox.Width, this.BluedETextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BluedETextBox.Location.X, this.BluedETextBox.Location.Y));

            bitmap = new Bitmap(this.BlueToleranceTextBox.Width, this.BlueToleranceTextBox.Height);
            this.BlueToleranceTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BlueToleranceTextBox.Width, this.BlueToleranceTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BlueToleranceTextBox.Location.X, this.BlueToleranceTextBox.Location.Y));

            bitmap = new Bitmap(this.BlueRefLTextBox.Width, this.BlueRefLTextBox.Height);
            this.BlueRefLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BlueRefLTextBox.Width, this.BlueRefLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BlueRefLTextBox.Location.X, this.BlueRefLTextBox.Location.Y));

            bitmap = new Bitmap(this.BlueRefATextBox.Width, this.BlueRefATextBox.Height);
            this.BlueRefATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BlueRefATextBox.Width, this.BlueRefATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BlueRefATextBox.Location.X, this.BlueRefATextBox.Location.Y));

            bitmap = new Bitmap(this.BlueRefBTextBox.Width, this.BlueRefBTextBox.Height);
            this.BlueRefBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.BlueRefBTextBox.Width, this.BlueRefBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.BlueRefBTextBox.Location.X, this.BlueRefBTextBox.Location.Y));

            // The White run is paired with textBox11 rather than the number after textBox7.
            // WhiteRefLTextbox is spelled Textbox.
            bitmap = new Bitmap(this.WhitePassTextBox.Width, this.WhitePassTextBox.Height);
            this.WhitePassTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.WhitePassTextBox.Width, this.WhitePassTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.WhitePassTextBox.Location.X, this.WhitePassTextBox.Location.Y));

            bitmap = new Bitmap(this.textBox11.Width, this.textBox11.Height);
            this.textBox11.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox11.Width, this.textBox11.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox11.Location.X, this.textBox11.Location.Y));

            bitmap = new Bitmap(this.WhiteLTextBox.Width, this.WhiteLTextBox.Height);
            this.WhiteLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.WhiteLTextBox.Width, this.WhiteLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.WhiteLTextBox.Location.X, this.WhiteLTextBox.Location.Y));

            bitmap = new Bitmap(this.WhiteATextBox.Width, this.WhiteATextBox.Height);
            this.WhiteATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.WhiteATextBox.Width, this.WhiteATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.WhiteATextBox.Location.X, this.WhiteATextBox.Location.Y));

            bitmap = new Bitmap(this.WhiteBTextBox.Width, this.WhiteBTextBox.Height);
            this.WhiteBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.WhiteBTextBox.Width, this.WhiteBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.WhiteBTextBox.Location.X, this.WhiteBTextBox.Location.Y));

            bitmap = new Bitmap(this.WhitedETextBox.Width, this.WhitedETextBox.Height);
            this.WhitedETextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.WhitedETextBox.Width, this.WhitedETextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.WhitedETextBox.Location.X, this.WhitedETextBox.Location.Y));

            bitmap = new Bitmap(this.WhiteToleranceTextBox.Width, this.WhiteToleranceTextBox.Height);
            this.WhiteToleranceTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.WhiteToleranceTextBox.Width, this.WhiteToleranceTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.WhiteToleranceTextBox.Location.X, this.WhiteToleranceTextBox.Location.Y));

            bitmap = new Bitmap(this.WhiteRefLTextbox.Width, this.WhiteRefLTextbox.Height);
            this.WhiteRefLTextbox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.WhiteRefLTextbox.Width, this.WhiteRefLTextbox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.WhiteRefLTextbox.Location.X, this.WhiteRefLTextbox.Location.Y));

            bitmap = new Bitmap(this.WhiteRefATextBox.Width, this.WhiteRefATextBox.Height);
            this.WhiteRefATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.WhiteRefATextBox.Width, this.WhiteRefATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.WhiteRefATextBox.Location.X, this.WhiteRefATextBox.Location.Y));

            // WhiteRefBTextBox closes the last of the eight ten-control runs. The runs that follow
            // have eleven controls each.
            bitmap = new Bitmap(this.WhiteRefBTextBox.Width, this.WhiteRefBTextBox.Height);
            this.WhiteRefBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.WhiteRefBTextBox.Width, this.WhiteRefBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.WhiteRefBTextBox.Location.X, this.WhiteRefBTextBox.Location.Y));

            // The K25 run draws eleven controls: K25PassTextBox, textBox47, then the K25 L, A, B,
            // dL, dCh, Tolerance, RefL, RefA and RefB boxes. It has dL and dCh boxes where the
            // eight earlier runs have one dE box. The K50, K75, HC, HR and SC runs repeat this
            // order.
            bitmap = new Bitmap(this.K25PassTextBox.Width, this.K25PassTextBox.Height);
            this.K25PassTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K25PassTextBox.Width, this.K25PassTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K25PassTextBox.Location.X, this.K25PassTextBox.Location.Y));

            bitmap = new Bitmap(this.textBox47.Width, this.textBox47.Height);
            this.textBox47.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox47.Width, this.textBox47.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox47.Location.X, this.textBox47.Location.Y));

            // The K25 L, A and B boxes follow textBox47. Each is captured at its own current size,
            // so a wider box on the form prints wider.
            bitmap = new Bitmap(this.K25LTextBox.Width, this.K25LTextBox.Height);
            this.K25LTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K25LTextBox.Width, this.K25LTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K25LTextBox.Location.X, this.K25LTextBox.Location.Y));

            bitmap = new Bitmap(this.K25ATextBox.Width, this.K25ATextBox.Height);
            this.K25ATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K25ATextBox.Width, this.K25ATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K25ATextBox.Location.X, this.K25ATextBox.Location.Y));

            bitmap = new Bitmap(this.K25BTextBox.Width, this.K25BTextBox.Height);
            this.K25BTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K25BTextBox.Width, this.K25BTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K25BTextBox.Location.X, this.K25BTextBox.Location.Y));

            // K25dLTextBox and the next block, K25dChTextBox, are separate controls, each with its
            // own bitmap and Location.
            bitmap = new Bitmap(this.K25dLTextBox.Width, this.K25dLTextBox.Height);
            this.K25dLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K25dLTextBox.Width, this.K25dLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K25dLTextBox.Location.X, this.K25dLTextBox.Location.Y));

            bitmap = new Bitmap(this.K25dChTextBox.Width, this.K25dChTextBox.Height);
            this.K25dChTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K25dChTextBox.Width, this.K25dChTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K25dChTextBox.Location.X, this.K25dChTextBox.Location.Y));

            bitmap = new Bitmap(this.K25ToleranceTextBox.Width, this.K25ToleranceTextBox.Height);
            this.K25ToleranceTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K25ToleranceTextBox.Width, this.K25ToleranceTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K25ToleranceTextBox.Location.X, this.K25ToleranceTextBox.Location.Y));

            bitmap = new Bitmap(this.K25RefLTextBox.Width, this.K25RefLTextBox.Height);
            this.K25RefLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K25RefLTextBox.Width, this.K25RefLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K25RefLTextBox.Location.X, this.K25RefLTextBox.Location.Y));

            bitmap = new Bitmap(this.K25RefATextBox.Width, this.K25RefATextBox.Height);
            this.K25RefATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K25RefATextBox.Width, this.K25RefATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K25RefATextBox.Location.X, this.K25RefATextBox.Location.Y));

            bitmap = new Bitmap(this.K25RefBTextBox.Width, this.K25RefBTextBox.Height);
            this.K25RefBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K25RefBTextBox.Width, this.K25RefBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K25RefBTextBox.Location.X, this.K25RefBTextBox.Location.Y));

            // The K50 run uses textBox62 and follows the same eleven-control order as K25.
            bitmap = new Bitmap(this.K50PassTextBox.Width, this.K50PassTextBox.Height);
            this.K50PassTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K50PassTextBox.Width, this.K50PassTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K50PassTextBox.Location.X, this.K50PassTextBox.Location.Y));

            bitmap = new Bitmap(this.textBox62.Width, this.textBox62.Height);
            this.textBox62.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox62.Width, this.textBox62.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox62.Location.X, this.textBox62.Location.Y));

            bitmap = new Bitmap(this.K50LTextBox.Width, this.K50LTextBox.Height);
            this.K50LTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K50LTextBox.Width, this.K50LTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K50LTextBox.Location.X, this.K50LTextBox.Location.Y));

            bitmap = new Bitmap(this.K50ATextBox.Width, this.K50ATextBox.Height);
            this.K50ATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K50ATextBox.Width, this.K50ATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K50ATextBox.Location.X, this.K50ATextBox.Location.Y));

            bitmap = new Bitmap(this.K50BTextBox.Width, this.K50BTextBox.Height);
            this.K50BTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K50BTextBox.Width, this.K50BTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K50BTextBox.Location.X, this.K50BTextBox.Location.Y));

            bitmap = new Bitmap(this.K50dLTextBox.Width, this.K50dLTextBox.Height);
            this.K50dLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K50dLTextBox.Width, this.K50dLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K50dLTextBox.Location.X, this.K50dLTextBox.Location.Y));

            bitmap = new Bitmap(this.K50dChTextBox.Width, this.K50dChTextBox.Height);
            this.K50dChTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K50dChTextBox.Width, this.K50dChTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K50dChTextBox.Location.X, this.K50dChTextBox.Location.Y));

            bitmap = new Bitmap(this.K50ToleranceTextBox.Width, this.K50ToleranceTextBox.Height);
            this.K50ToleranceTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K50ToleranceTextBox.Width, this.K50ToleranceTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K50ToleranceTextBox.Location.X, this.K50ToleranceTextBox.Location.Y));

            bitmap = new Bitmap(this.K50RefLTextBox.Width, this.K50RefLTextBox.Height);
            this.K50RefLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K50RefLTextBox.Width, this.K50RefLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K50RefLTextBox.Location.X, this.K50RefLTextBox.Location.Y));

            bitmap = new Bitmap(this.K50RefATextBox.Width, this.K50RefATextBox.Height);
            this.K50RefATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K50RefATextBox.Width, this.K50RefATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K50RefATextBox.Location.X, this.K50RefATextBox.Location.Y));

            bitmap = new Bitmap(this.K50RefBTextBox.Width, this.K50RefBTextBox.Height);
            this.K50RefBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K50RefBTextBox.Width, this.K50RefBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K50RefBTextBox.Location.X, this.K50RefBTextBox.Location.Y));

            // The K75 run uses textBox74 and follows the same eleven-control order.
            bitmap = new Bitmap(this.K75PassTextBox.Width, this.K75PassTextBox.Height);
            this.K75PassTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K75PassTextBox.Width, this.K75PassTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K75PassTextBox.Location.X, this.K75PassTextBox.Location.Y));

            bitmap = new Bitmap(this.textBox74.Width, this.textBox74.Height);
            this.textBox74.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox74.Width, this.textBox74.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox74.Location.X, this.textBox74.Location.Y));

            bitmap = new Bitmap(this.K75LTextBox.Width, this.K75LTextBox.Height);
            this.K75LTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K75LTextBox.Width, this.K75LTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K75LTextBox.Location.X, this.K75LTextBox.Location.Y));

            bitmap = new Bitmap(this.K75ATextBox.Width, this.K75ATextBox.Height);
            this.K75ATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K75ATextBox.Width, this.K75ATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K75ATextBox.Location.X, this.K75ATextBox.Location.Y));

            bitmap = new Bitmap(this.K75BTextBox.Width, this.K75BTextBox.Height);
            this.K75BTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K75BTextBox.Width, this.K75BTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K75BTextBox.Location.X, this.K75BTextBox.Location.Y));

            bitmap = new Bitmap(this.K75dLTextBox.Width, this.K75dLTextBox.Height);
            this.K75dLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K75dLTextBox.Width, this.K75dLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K75dLTextBox.Location.X, this.K75dLTextBox.Location.Y));

            bitmap = new Bitmap(this.K75dChTextBox.Width, this.K75dChTextBox.Height);
            this.K75dChTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K75dChTextBox.Width, this.K75dChTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K75dChTextBox.Location.X, this.K75dChTextBox.Location.Y));

            bitmap = new Bitmap(this.K75ToleranceTextBox.Width, this.K75ToleranceTextBox.Height);
            this.K75ToleranceTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K75ToleranceTextBox.Width, this.K75ToleranceTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K75ToleranceTextBox.Location.X, this.K75ToleranceTextBox.Location.Y));

            bitmap = new Bitmap(this.K75RefLTextBox.Width, this.K75RefLTextBox.Height);
            this.K75RefLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K75RefLTextBox.Width, this.K75RefLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K75RefLTextBox.Location.X, this.K75RefLTextBox.Location.Y));

            bitmap = new Bitmap(this.K75RefATextBox.Width, this.K75RefATextBox.Height);
            this.K75RefATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K75RefATextBox.Width, this.K75RefATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K75RefATextBox.Location.X, this.K75RefATextBox.Location.Y));

            bitmap = new Bitmap(this.K75RefBTextBox.Width, this.K75RefBTextBox.Height);
            this.K75RefBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.K75RefBTextBox.Width, this.K75RefBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.K75RefBTextBox.Location.X, this.K75RefBTextBox.Location.Y));

            // The HC run uses textBox8. HCRefLTextbox is spelled Textbox.
            bitmap = new Bitmap(this.HCPassTextBox.Width, this.HCPassTextBox.Height);
            this.HCPassTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HCPassTextBox.Width, this.HCPassTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HCPassTextBox.Location.X, this.HCPassTextBox.Location.Y));

            bitmap = new Bitmap(this.textBox8.Width, this.textBox8.Height);
            this.textBox8.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox8.Width, this.textBox8.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox8.Location.X, this.textBox8.Location.Y));

            bitmap = new Bitmap(this.HCLTextBox.Width, this.HCLTextBox.Height);
            this.HCLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HCLTextBox.Width, this.HCLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HCLTextBox.Location.X, this.HCLTextBox.Location.Y));

            bitmap = new Bitmap(this.HCATextBox.Width, this.HCATextBox.Height);
            this.HCATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HCATextBox.Width, this.HCATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HCATextBox.Location.X, this.HCATextBox.Location.Y));

            bitmap = new Bitmap(this.HCBTextBox.Width, this.HCBTextBox.Height);
            this.HCBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HCBTextBox.Width, this.HCBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HCBTextBox.Location.X, this.HCBTextBox.Location.Y));

            bitmap = new Bitmap(this.HCdLTextBox.Width, this.HCdLTextBox.Height);
            this.HCdLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HCdLTextBox.Width, this.HCdLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HCdLTextBox.Location.X, this.HCdLTextBox.Location.Y));

            bitmap = new Bitmap(this.HCdChTextBox.Width, this.HCdChTextBox.Height);
            this.HCdChTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HCdChTextBox.Width, this.HCdChTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HCdChTextBox.Location.X, this.HCdChTextBox.Location.Y));

            bitmap = new Bitmap(this.HCToleranceTextBox.Width, this.HCToleranceTextBox.Height);
            this.HCToleranceTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HCToleranceTextBox.Width, this.HCToleranceTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HCToleranceTextBox.Location.X, this.HCToleranceTextBox.Location.Y));

            bitmap = new Bitmap(this.HCRefLTextbox.Width, this.HCRefLTextbox.Height);
            this.HCRefLTextbox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HCRefLTextbox.Width, this.HCRefLTextbox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HCRefLTextbox.Location.X, this.HCRefLTextbox.Location.Y));

            bitmap = new Bitmap(this.HCRefATextBox.Width, this.HCRefATextBox.Height);
            this.HCRefATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HCRefATextBox.Width, this.HCRefATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HCRefATextBox.Location.X, this.HCRefATextBox.Location.Y));

            bitmap = new Bitmap(this.HCRefBTextBox.Width, this.HCRefBTextBox.Height);
            this.HCRefBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HCRefBTextBox.Width, this.HCRefBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HCRefBTextBox.Location.X, this.HCRefBTextBox.Location.Y));

            // The HR run uses textBox9. HRRefLTextbox is spelled Textbox.
            bitmap = new Bitmap(this.HRPassTextBox.Width, this.HRPassTextBox.Height);
            this.HRPassTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HRPassTextBox.Width, this.HRPassTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HRPassTextBox.Location.X, this.HRPassTextBox.Location.Y));

            bitmap = new Bitmap(this.textBox9.Width, this.textBox9.Height);
            this.textBox9.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox9.Width, this.textBox9.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox9.Location.X, this.textBox9.Location.Y));

            bitmap = new Bitmap(this.HRLTextBox.Width, this.HRLTextBox.Height);
            this.HRLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HRLTextBox.Width, this.HRLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HRLTextBox.Location.X, this.HRLTextBox.Location.Y));

            bitmap = new Bitmap(this.HRATextBox.Width, this.HRATextBox.Height);
            this.HRATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HRATextBox.Width, this.HRATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HRATextBox.Location.X, this.HRATextBox.Location.Y));

            bitmap = new Bitmap(this.HRBTextBox.Width, this.HRBTextBox.Height);
            this.HRBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HRBTextBox.Width, this.HRBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HRBTextBox.Location.X, this.HRBTextBox.Location.Y));

            bitmap = new Bitmap(this.HRdLTextBox.Width, this.HRdLTextBox.Height);
            this.HRdLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HRdLTextBox.Width, this.HRdLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HRdLTextBox.Location.X, this.HRdLTextBox.Location.Y));

            bitmap = new Bitmap(this.HRdChTextBox.Width, this.HRdChTextBox.Height);
            this.HRdChTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HRdChTextBox.Width, this.HRdChTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HRdChTextBox.Location.X, this.HRdChTextBox.Location.Y));

            bitmap = new Bitmap(this.HRToleranceTextBox.Width, this.HRToleranceTextBox.Height);
            this.HRToleranceTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HRToleranceTextBox.Width, this.HRToleranceTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HRToleranceTextBox.Location.X, this.HRToleranceTextBox.Location.Y));

            bitmap = new Bitmap(this.HRRefLTextbox.Width, this.HRRefLTextbox.Height);
            this.HRRefLTextbox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HRRefLTextbox.Width, this.HRRefLTextbox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HRRefLTextbox.Location.X, this.HRRefLTextbox.Location.Y));

            bitmap = new Bitmap(this.HRRefATextBox.Width, this.HRRefATextBox.Height);
            this.HRRefATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HRRefATextBox.Width, this.HRRefATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HRRefATextBox.Location.X, this.HRRefATextBox.Location.Y));

            bitmap = new Bitmap(this.HRRefBTextBox.Width, this.HRRefBTextBox.Height);
            this.HRRefBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.HRRefBTextBox.Width, this.HRRefBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.HRRefBTextBox.Location.X, this.HRRefBTextBox.Location.Y));

            // The SC run uses textBox10. SCRefLTextbox is spelled Textbox.
            bitmap = new Bitmap(this.SCPassTextBox.Width, this.SCPassTextBox.Height);
            this.SCPassTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.SCPassTextBox.Width, this.SCPassTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.SCPassTextBox.Location.X, this.SCPassTextBox.Location.Y));

            bitmap = new Bitmap(this.textBox10.Width, this.textBox10.Height);
            this.textBox10.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox10.Width, this.textBox10.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox10.Location.X, this.textBox10.Location.Y));

            bitmap = new Bitmap(this.SCLTextBox.Width, this.SCLTextBox.Height);
            this.SCLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.SCLTextBox.Width, this.SCLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.SCLTextBox.Location.X, this.SCLTextBox.Location.Y));

            bitmap = new Bitmap(this.SCATextBox.Width, this.SCATextBox.Height);
            this.SCATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.SCATextBox.Width, this.SCATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.SCATextBox.Location.X, this.SCATextBox.Location.Y));

            bitmap = new Bitmap(this.SCBTextBox.Width, this.SCBTextBox.Height);
            this.SCBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.SCBTextBox.Width, this.SCBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.SCBTextBox.Location.X, this.SCBTextBox.Location.Y));

            bitmap = new Bitmap(this.SCdLTextBox.Width, this.SCdLTextBox.Height);
            this.SCdLTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.SCdLTextBox.Width, this.SCdLTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.SCdLTextBox.Location.X, this.SCdLTextBox.Location.Y));

            bitmap = new Bitmap(this.SCdChTextBox.Width, this.SCdChTextBox.Height);
            this.SCdChTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.SCdChTextBox.Width, this.SCdChTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.SCdChTextBox.Location.X, this.SCdChTextBox.Location.Y));

            bitmap = new Bitmap(this.SCToleranceTextBox.Width, this.SCToleranceTextBox.Height);
            this.SCToleranceTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.SCToleranceTextBox.Width, this.SCToleranceTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.SCToleranceTextBox.Location.X, this.SCToleranceTextBox.Location.Y));

            bitmap = new Bitmap(this.SCRefLTextbox.Width, this.SCRefLTextbox.Height);
            this.SCRefLTextbox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.SCRefLTextbox.Width, this.SCRefLTextbox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.SCRefLTextbox.Location.X, this.SCRefLTextbox.Location.Y));

            bitmap = new Bitmap(this.SCRefATextBox.Width, this.SCRefATextBox.Height);
            this.SCRefATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.SCRefATextBox.Width, this.SCRefATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.SCRefATextBox.Location.X, this.SCRefATextBox.Location.Y));

            // SCRefBTextBox ends the six eleven-control runs. From CyanPassTextBox to here, eight
            // runs of ten and six of eleven make 146 blocks.
            bitmap = new Bitmap(this.SCRefBTextBox.Width, this.SCRefBTextBox.Height);
            this.SCRefBTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.SCRefBTextBox.Width, this.SCRefBTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.SCRefBTextBox.Location.X, this.SCRefBTextBox.Location.Y));

            // A smaller group follows: textBox40 and textBox45, then the three CMY100 boxes, then
            // textBox41, textBox39, textBox25, textBox38, textBox37 and textBox34.
            bitmap = new Bitmap(this.textBox40.Width, this.textBox40.Height);
            this.textBox40.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox40.Width, this.textBox40.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox40.Location.X, this.textBox40.Location.Y));

            bitmap = new Bitmap(this.textBox45.Width, this.textBox45.Height);
            this.textBox45.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox45.Width, this.textBox45.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox45.Location.X, this.textBox45.Location.Y));

            // CMY100LTextBox, CMY100ATextBox and CMY100BTextBox are drawn as a set of three, with
            // no Pass or Ref boxes among them.
            bitmap = new Bitmap(this.CMY100LTextBox.Width, this.CMY100LTextBox.Height);
            this.CMY100LTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CMY100LTextBox.Width, this.CMY100LTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CMY100LTextBox.Location.X, this.CMY100LTextBox.Location.Y));

            bitmap = new Bitmap(this.CMY100ATextBox.Width, this.CMY100ATextBox.Height);
            this.CMY100ATextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CMY100ATextBox.Width, this.CMY100ATextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CMY100ATextBox.Location.X, this.CMY100ATextBox.Location.Y));

            bitmap = new Bitmap(this.CMY100BTextBox.Width, this.CMY100BTextBox.Height);
            this.CMY100BTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CMY100BTextBox.Width, this.CMY100BTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CMY100BTextBox.Location.X, this.CMY100BTextBox.Location.Y));

            // The six numbered boxes from here to textBox34 belong to no prefix. Their order
            // matters only where they overlap other controls.
            bitmap = new Bitmap(this.textBox41.Width, this.textBox41.Height);
            this.textBox41.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox41.Width, this.textBox41.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox41.Location.X, this.textBox41.Location.Y));

            bitmap = new Bitmap(this.textBox39.Width, this.textBox39.Height);
            this.textBox39.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox39.Width, this.textBox39.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox39.Location.X, this.textBox39.Location.Y));

            bitmap = new Bitmap(this.textBox25.Width, this.textBox25.Height);
            this.textBox25.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox25.Width, this.textBox25.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox25.Location.X, this.textBox25.Location.Y));

            bitmap = new Bitmap(this.textBox38.Width, this.textBox38.Height);
            this.textBox38.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox38.Width, this.textBox38.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox38.Location.X, this.textBox38.Location.Y));

            bitmap = new Bitmap(this.textBox37.Width, this.textBox37.Height);
            this.textBox37.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox37.Width, this.textBox37.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox37.Location.X, this.textBox37.Location.Y));

            bitmap = new Bitmap(this.textBox34.Width, this.textBox34.Height);
            this.textBox34.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox34.Width, this.textBox34.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox34.Location.X, this.textBox34.Location.Y));

            // Three six-control sets follow, named CMYwdL, CMYwdCh and KwdL. Each set draws its
            // OverallPass control and one numbered box (textBox129, textBox128, textBox127 in
            // turn). It then draws an Avg box, its Avg pass, a Max box and its Max pass.
            bitmap = new Bitmap(this.CMYwdLOverallPass.Width, this.CMYwdLOverallPass.Height);
            this.CMYwdLOverallPass.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CMYwdLOverallPass.Width, this.CMYwdLOverallPass.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CMYwdLOverallPass.Location.X, this.CMYwdLOverallPass.Location.Y));

            bitmap = new Bitmap(this.textBox129.Width, this.textBox129.Height);
            this.textBox129.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox129.Width, this.textBox129.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox129.Location.X, this.textBox129.Location.Y));

            bitmap = new Bitmap(this.CMYLAvgTextBox.Width, this.CMYLAvgTextBox.Height);
            this.CMYLAvgTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CMYLAvgTextBox.Width, this.CMYLAvgTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CMYLAvgTextBox.Location.X, this.CMYLAvgTextBox.Location.Y));

            // CMYLAvgPass and the other Pass controls in these sets have no TextBox suffix.
            // DrawToBitmap belongs to Control, so they are captured the same way as any other
            // control.
            bitmap = new Bitmap(this.CMYLAvgPass.Width, this.CMYLAvgPass.Height);
            this.CMYLAvgPass.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CMYLAvgPass.Width, this.CMYLAvgPass.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CMYLAvgPass.Location.X, this.CMYLAvgPass.Location.Y));

            bitmap = new Bitmap(this.CMYLMaxTextBox.Width, this.CMYLMaxTextBox.Height);
            this.CMYLMaxTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CMYLMaxTextBox.Width, this.CMYLMaxTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CMYLMaxTextBox.Location.X, this.CMYLMaxTextBox.Location.Y));

            bitmap = new Bitmap(this.CMYLMaxPass.Width, this.CMYLMaxPass.Height);
            this.CMYLMaxPass.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CMYLMaxPass.Width, this.CMYLMaxPass.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CMYLMaxPass.Location.X, this.CMYLMaxPass.Location.Y));

            // The CMYwdCh set uses textBox128. Its Avg and Max names use the CMYCh prefix.
            bitmap = new Bitmap(this.CMYwdChOverallPass.Width, this.CMYwdChOverallPass.Height);
            this.CMYwdChOverallPass.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CMYwdChOverallPass.Width, this.CMYwdChOverallPass.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CMYwdChOverallPass.Location.X, this.CMYwdChOverallPass.Location.Y));

            bitmap = new Bitmap(this.textBox128.Width, this.textBox128.Height);
            this.textBox128.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox128.Width, this.textBox128.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox128.Location.X, this.textBox128.Location.Y));

            bitmap = new Bitmap(this.CMYChAvgTextBox.Width, this.CMYChAvgTextBox.Height);
            this.CMYChAvgTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CMYChAvgTextBox.Width, this.CMYChAvgTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CMYChAvgTextBox.Location.X, this.CMYChAvgTextBox.Location.Y));

            bitmap = new Bitmap(this.CMYChAvgPass.Width, this.CMYChAvgPass.Height);
            this.CMYChAvgPass.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CMYChAvgPass.Width, this.CMYChAvgPass.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CMYChAvgPass.Location.X, this.CMYChAvgPass.Location.Y));

            bitmap = new Bitmap(this.CMYChMaxTextBox.Width, this.CMYChMaxTextBox.Height);
            this.CMYChMaxTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CMYChMaxTextBox.Width, this.CMYChMaxTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CMYChMaxTextBox.Location.X, this.CMYChMaxTextBox.Location.Y));

            bitmap = new Bitmap(this.CMYChMaxPass.Width, this.CMYChMaxPass.Height);
            this.CMYChMaxPass.DrawToBitmap(bitmap, new Rectangle(0, 0, this.CMYChMaxPass.Width, this.CMYChMaxPass.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.CMYChMaxPass.Location.X, this.CMYChMaxPass.Location.Y));

            // The KwdL set uses textBox127. Its Avg and Max names use the KL prefix.
            bitmap = new Bitmap(this.KwdLOverallPass.Width, this.KwdLOverallPass.Height);
            this.KwdLOverallPass.DrawToBitmap(bitmap, new Rectangle(0, 0, this.KwdLOverallPass.Width, this.KwdLOverallPass.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.KwdLOverallPass.Location.X, this.KwdLOverallPass.Location.Y));

            bitmap = new Bitmap(this.textBox127.Width, this.textBox127.Height);
            this.textBox127.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox127.Width, this.textBox127.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox127.Location.X, this.textBox127.Location.Y));

            bitmap = new Bitmap(this.KLAvgTextBox.Width, this.KLAvgTextBox.Height);
            this.KLAvgTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.KLAvgTextBox.Width, this.KLAvgTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.KLAvgTextBox.Location.X, this.KLAvgTextBox.Location.Y));

            bitmap = new Bitmap(this.KLAvgPass.Width, this.KLAvgPass.Height);
            this.KLAvgPass.DrawToBitmap(bitmap, new Rectangle(0, 0, this.KLAvgPass.Width, this.KLAvgPass.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.KLAvgPass.Location.X, this.KLAvgPass.Location.Y));

            bitmap = new Bitmap(this.KLMaxTextBox.Width, this.KLMaxTextBox.Height);
            this.KLMaxTextBox.DrawToBitmap(bitmap, new Rectangle(0, 0, this.KLMaxTextBox.Width, this.KLMaxTextBox.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.KLMaxTextBox.Location.X, this.KLMaxTextBox.Location.Y));

            bitmap = new Bitmap(this.KLMaxPass.Width, this.KLMaxPass.Height);
            this.KLMaxPass.DrawToBitmap(bitmap, new Rectangle(0, 0, this.KLMaxPass.Width, this.KLMaxPass.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.KLMaxPass.Location.X, this.KLMaxPass.Location.Y));

            // textBox21 starts the closing controls, which belong to no prefixed group.
            bitmap = new Bitmap(this.textBox21.Width, this.textBox21.Height);
            this.textBox21.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox21.Width, this.textBox21.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox21.Location.X, this.textBox21.Location.Y));

            bitmap = new Bitmap(this.textBox35.Width, this.textBox35.Height);
            this.textBox35.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox35.Width, this.textBox35.Height));
            // Apart from the two marks, this is the only draw that uses the Rectangle overload.
            // The bitmap is scaled to exactly Width x Height page units, so its printed size
            // ignores the bitmap's resolution. At 96 dpi with hundredth-inch page units, a
            // 100-pixel-wide box prints 100 units wide here, against about 104 with the Point
            // overload used elsewhere.
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new Rectangle(this.textBox35.Location.X, this.textBox35.Location.Y, this.textBox35.Width, this.textBox35.Height));

            // textBox130, textBox123 and textBox125 are drawn last, so wherever they overlap
            // earlier controls they end up on top.
            bitmap = new Bitmap(this.textBox130.Width, this.textBox130.Height);
            this.textBox130.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox130.Width, this.textBox130.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox130.Location.X, this.textBox130.Location.Y));

            bitmap = new Bitmap(this.textBox123.Width, this.textBox123.Height);
            this.textBox123.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox123.Width, this.textBox123.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox123.Location.X, this.textBox123.Location.Y));

            // This is the last draw of the page. After it the method returns, and nothing else is
            // put on the page: no lines, borders or form background.
            bitmap = new Bitmap(this.textBox125.Width, this.textBox125.Height);
            this.textBox125.DrawToBitmap(bitmap, new Rectangle(0, 0, this.textBox125.Width, this.textBox125.Height));
            e.Graphics.DrawImage((System.Drawing.Image)bitmap, new System.Drawing.Point(this.textBox125.Location.X, this.textBox125.Location.Y));
        }
    }
}
