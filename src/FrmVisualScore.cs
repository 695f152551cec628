/*
 * Dialog that lets an operator grade a job in three areas, per-ink registration, print clarity
 * with a defect list, and barcode quality, and collects the results in a VisualScore. The
 * constructor reads the current job's used inks, binds that many of the 16 ink buttons and
 * swatches, starts every grade at its best value and runs the three Update methods once. Each
 * click handler writes its value into score and then calls its group's Update method. That method
 * recomputes the group's summary checkbox and its pass or fail image from score. Checking a
 * group's match checkbox resets that group to its best values; unchecking it does nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.FileWriters;
using ATSIICore.Help;
using AlraLio.Help.UI;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;

namespace ATSII
{
    public partial class FrmVisualScore : FrmTemplate
    {
        /// <summary>
        /// Used by all three groups: each Update method shows imgPass or imgFail in its group's
        /// picture box.
        /// </summary>
        private Image imgPass;
        private Image imgFail;
        /// <summary>
        /// Swatch colours for an ink whose score is at least 3 (pass) or below 3 (fail).
        /// </summary>
        private Color colorPass;
        private Color colorFail;
        /// <summary>
        /// Parallel lists filled in the constructor: entry i of btnInks and cswInks belongs to ink
        /// i of score, and entry i of chkDefects to score.defect[i].
        /// </summary>
        public List<ScalableButton> btnInks;
        public List<ColorSwatch> cswInks;
        public List<Checkbox> chkDefects;

        /// <summary>
        /// The result object that every handler writes into and GetVisualScore returns.
        /// </summary>
        private ATSIICore.FileWriters.VisualScore score;
        private ATSIICore.Jobs.Job m_job;

        /// <summary>
        /// Create a new dialog box for entering the visual score of the current job.
        /// </summary>
        public FrmVisualScore()
        {
            imgPass = (Image)PressToolStrings.ResourceManager.GetObject("imgPass");
            imgFail = (Image)PressToolStrings.ResourceManager.GetObject("imgFail");

            colorPass = Color.LimeGreen;
            colorFail = Color.Red;

            btnInks = new List<ScalableButton>();
            cswInks = new List<ColorSwatch>();
            chkDefects = new List<Checkbox>();

            score = new VisualScore();

            InitializeComponent();

            CenterPanelVisible = true;
            HelpVisible = true;
            InfoVisible = false;
            CloseVisible = false;

            HelpEvent helpEvent = ATSIICore.Help.HelpHelper.CreateHelpEvent(GetType(), this, "PT.htm");
            this.HelpAction += new Action(helpEvent.DisplayHelpDialog);

            AdjustFormToUsersResolution();

            // Fixed pools of 16 ink controls and 14 defect checkboxes. The job must use at most 16
            // inks, and score.defect must be no longer than 14 entries, or the index lookups below
            // throw.
            ScalableButton[] iButtons = new ScalableButton[] { scalableButton1, scalableButton2, scalableButton3, scalableButton4,
                scalableButton5, scalableButton6, scalableButton7, scalableButton8, scalableButton9, scalableButton10, scalableButton11,
                scalableButton12, scalableButton13, scalableButton14, scalableButton15, scalableButton16 };

            ColorSwatch[] iSwatches = new ColorSwatch[] { colorSwatch1, colorSwatch2, colorSwatch3, colorSwatch4,
                colorSwatch5, colorSwatch6, colorSwatch7, colorSwatch8, colorSwatch9, colorSwatch10, colorSwatch11,
                colorSwatch12, colorSwatch13, colorSwatch14, colorSwatch15, colorSwatch16 };

            Checkbox[] iDefects = new Checkbox[] { dirt, pinholes, wrinkling, dryingIn, fillingIn, moire, missingDots,
                streaks, overImpression, ghosting, strikeThrough, striping, bouncing, other };

            m_job = JobContainer.GetInstance().GetJobDefinition();
            var inks = m_job.GetInkWellsInterface().GetAllUsedInks();

            score.numInks = inks.Length;
            for (int i = 0; i < score.numInks; i++)
            {
                btnInks.Add(iButtons[i]);
                cswInks.Add(iSwatches[i]);
                score.inkScore[i] = 5;
                score.printClarityScore = 5;
            }

            for( int i=0; i < score.defect.Length; i++)
            {
                chkDefects.Add(iDefects[i]);
                score.defect[i] = false;
            }
            score.printClarityScore = 5;
            score.barcodeQuality = "4A";

            for (int i = 0; i < score.numInks; i++)
            {
                score.inkName[i] = inks[i].InkUniqueName;

                btnInks[i].BackColor = inks[i].GetColor();

                // GetBrightness is the HSL lightness from 0 to 1, and above 0.42 the caption turns
                // black. Pure blue (0,0,255) gives 0.5 and black text; navy (0,0,128) gives about
                // 0.25 and white text.
                if (inks[i].GetColor().GetBrightness() > 0.42)
                {
                    btnInks[i].ForeColor = Color.Black;
                }
                else
                {
                    btnInks[i].ForeColor = Color.White;
                }
            }

            // Ink controls beyond the job's ink count are hidden and never added to btnInks, so
            // they take no part in the score.
            for (int i = score.numInks; i < 16; i++)
            {
                iButtons[i].Visible = false;
                iSwatches[i].Visible = false;
            }

            // All three groups start as matching, to agree with the best grades set above; the
            // Update calls then derive the images from score.
            registrationMatch.IsChecked = true;
            defectsMatch.IsChecked = true;
            optimum.IsChecked = true;

            UpdateMatchToTarget();
            UpdatePrintClarity();
            UpdateBarCodeQuality();
        }

        #region - Methods -

        /// <summary>
        /// Write-only switch that shows or hides the whole barcode group; it leaves
        /// score.barcodeQuality unchanged.
        /// </summary>
        public bool CheckBarcode
        {
            set { scalableGroupBox3.Visible = value; }
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            // Sets OK before closing so that a ShowDialog caller gets DialogResult.OK back.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Return the visual score entered in this dialog.
        /// </summary>
        public VisualScore GetVisualScore()
        {
            return score;
        }

        /// <summary>
        /// Each ink with a score of 3 or more gets a green swatch, and any lower score gets a red
        /// one. registrationMatch is checked only when every ink is 5. The image is imgPass while
        /// no ink is below 3, because fail stays true until one is. Example: scores 5, 3, 2 give
        /// green, green, red, an unchecked box and imgFail.
        /// </summary>
        private void UpdateMatchToTarget()
        {
            bool pass = true;
            bool fail = true;
            bool checkAll = true;

            for (int i = 0; i < score.numInks; i++)
            {
                if ( score.inkScore[i] != 5 )
                {
                    checkAll = false;
                }

                pass = score.inkScore[i] >= 3;

                if (!pass)
                {
                    fail = false;
                }

                cswInks[i].Color = pass ? colorPass : colorFail;
            }

            registrationMatch.IsChecked = checkAll;
            registrationImage.Image = fail ? imgPass : imgFail;
        }

        private void scalableButton_Click(object sender, EventArgs e)
        {
            int brightness = 0;
            ScalableButton btnInk = (ScalableButton)sender;

            // Each click lowers the shown number by one and wraps from 0 back to 5, so the cycle
            // is 5, 4, 3, 2, 1, 0, 5. A caption that does not parse counts as 0 and becomes 5.
            int.TryParse(btnInk.Text, out brightness);

            if ( --brightness < 0)
            {
                brightness = 5;
            }

            btnInk.Text = string.Format("{0}",brightness);

            // The button's position in btnInks is its ink index in score.
            int index = btnInks.IndexOf(btnInk);

            score.inkScore[index] = brightness;

            UpdateMatchToTarget();
        }

        private void registrationMatch_CheckBoxCheckedChanged(bool obj)
        {
            // Only checking resets every ink to 5 and rewrites the captions; unchecking is
            // ignored.
            if( !obj )
            {
                return;
            }

            for(int i=0; i < score.numInks; i++ )
            {
                score.inkScore[i] = 5;
                btnInks[i].Text = string.Format("{0}", 5);
            }

            UpdateMatchToTarget();
        }

        /// <summary>
        /// Copies each defect checkbox into score.defect, and defectsMatch ends up checked only
        /// when none is ticked. The image depends only on printClarityScore being 3 or more, not on
        /// the defects. For example, clarity 2 with no defects gives defectsMatch checked but
        /// imgFail.
        /// </summary>
        private void UpdatePrintClarity()
        {
            bool pass = true;
            bool fail = score.printClarityScore >= 3;

            for(int i=0; i < score.defect.Length; i++ )
            {
                score.defect[i] = chkDefects[i].IsChecked;
                pass &= !score.defect[i];
            }

            defectsMatch.IsChecked = pass;

            defectsImage.Image = fail ? imgPass : imgFail;
        }

        private void defectsMatch_CheckBoxCheckedChanged(bool obj)
        {
            if (!obj)
            {
                return;
            }

            // Selecting btnVisual5 sets clarity 5, but its UpdatePrintClarity call still sees the
            // old ticked defects and may uncheck defectsMatch. The lines after the loop therefore
            // force defectsMatch, the image and the score back to passing.
            btnVisual_Click(btnVisual5, EventArgs.Empty);

            for (int i = 0; i < score.defect.Length; i++)
            {
                chkDefects[i].IsChecked = false;
            }

            defectsMatch.IsChecked = true;
            defectsImage.Image = imgPass;

            score.printClarityScore = 5;
        }

        private void defect_CheckBoxCheckedChanged(bool obj)
        {
            UpdatePrintClarity();
        }

        private void btnVisual_Click(object sender, EventArgs e)
        {
            BtnRadioLarge[] nBtns = new BtnRadioLarge[] { btnVisual1, btnVisual2, btnVisual3, btnVisual4, btnVisual5 };

            BtnRadioLarge nBtn = (BtnRadioLarge)sender;

            // Radio behaviour: only the sender stays selected, and its position gives the clarity
            // score, from btnVisual1 = 1 up to btnVisual5 = 5.
            for(int i=0; i < 5; i++)
            {
                nBtns[i].Selected = nBtns[i] == nBtn;

                if (nBtns[i].Selected)
                {
                    score.printClarityScore = i + 1;
                }
            }

            UpdatePrintClarity();
        }

        /// <summary>
        /// Grades rank by substring, tested in the order 0F, 1D, 2C, 3B; anything else, including
        /// the initial 4A, ranks 4. The job minimum sets im, and the image is imgPass when the
        /// chosen rank is at least im. Because tgt is fixed at 4, optimum is checked only at rank
        /// 4. Example: minimum 2C and chosen 3B give im 2, meas 3, imgPass and optimum unchecked.
        /// </summary>
        private void UpdateBarCodeQuality()
        {
            // ColorCertMinimumEANScore must not be null, since Contains is called on it.
            string target = m_job.ColorCertMinimumEANScore;

            int tgt = 4;

            int im = 4;

            if (target.Contains("0F"))
            {
                im = 0;
            }
            else if (target.Contains("1D"))
            {
                im = 1;
            }
            else if (target.Contains("2C"))
            {
                im = 2;
            }
            else if (target.Contains("3B"))
            {
                im = 3;
            }
            else
            {
                im = 4;
            }

            int meas = 4;

            if (score.barcodeQuality.Contains("0F"))
            {
                meas = 0;
            }
            else if (score.barcodeQuality.Contains("1D"))
            {
                meas = 1;
            }
            else if (score.barcodeQuality.Contains("2C"))
            {
                meas = 2;
            }
            else if (score.barcodeQuality.Contains("3B"))
            {
                meas = 3;
            }
            else
            {
                meas = 4;
            }

            bool fail = meas >= im;
            bool check = meas >= tgt;

            optimum.IsChecked = check;
            barCodeImage.Image = fail ? imgPass : imgFail;
        }

        private void optimum_CheckBoxCheckedChanged(bool obj)
        {
            if (!obj)
            {
                return;
            }

            // Checking optimum selects btnBarCode4, which stores that button's caption as the
            // barcode quality.
            btnBarcode_Click(btnBarCode4, EventArgs.Empty);
        }

        private void btnBarcode_Click(object sender, EventArgs e)
        {
            BtnRadioLarge[] nBtns = new BtnRadioLarge[] { btnBarCode0, btnBarCode1, btnBarCode2, btnBarCode3, btnBarCode4 };

            BtnRadioLarge nBtn = (BtnRadioLarge)sender;

            for (int i = 0; i < 5; i++)
            {
                nBtns[i].Selected = nBtns[i] == nBtn;

                if(nBtns[i].Selected)
                {
                    // The caption text itself becomes barcodeQuality, so captions must contain the
                    // grade codes for UpdateBarCodeQuality to rank them; a caption with none of
                    // them ranks 4.
                    score.barcodeQuality = nBtns[i].Text;
                }
            }

            UpdateBarCodeQuality();
        }

        #endregion
    }
}
