/*
 * Makes a 186x44 button whose text colour alternates between white and a blue highlight on a 500
 * ms timer while the button is enabled. Enabling or showing the button starts the timer; disabling
 * it stops the timer and restores white text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ATSII.View.JobSetup
{
   public class BtnBelreroNewJob : AlraLio.UI.Scalable.Control.ScalableButton
   {
      private readonly Color _highlightColor = Color.FromArgb(31, 131, 204);
      private readonly Color _normalColor = Color.White;
      /// <summary>
      /// Chooses the colour for the next tick: starting from false, the first tick sets white and
      /// flips to true, and the second sets blue.
      /// </summary>
      private bool _textHighlighted = false;

      private IContainer components;
      private Timer _blinkTimer;

      public BtnBelreroNewJob()
      {
         InitializeComponent();
         Init();

      }

      private void OnEnabledChanged(object sender, EventArgs e)
      {
         UpdateTimerState();
      }

      private void UpdateTimerState()
      {
         if (Enabled)
         {
            _blinkTimer.Start();
         }
         else
         {
            _blinkTimer.Stop();
            ForeColor = _normalColor;
            // Cleared so that blinking starts again from white after the button is re-enabled.
            _textHighlighted = false;
         }
      }

      private void OnBlinkTick(object sender, EventArgs e)
      {
         // Set the new color
         ForeColor = _textHighlighted ? _highlightColor : _normalColor;

         // Toggle flag
         _textHighlighted = !_textHighlighted;
      }

      private void OnVisibleChanged(object sender, EventArgs e)
      {
         if (Visible)
         {
            UpdateTimerState();
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         components = new Container();
         ComponentResourceManager resources = new ComponentResourceManager(typeof(BtnBelreroNewJob));
         _blinkTimer = new Timer(components);
         ((ISupportInitialize)m_pictureboxActive).BeginInit();
         ((ISupportInitialize)m_pictureboxInactive).BeginInit();
         ((ISupportInitialize)m_pictureboxSelected).BeginInit();
         SuspendLayout();

         m_pictureboxActive.Anchor = AnchorStyles.None;
         m_pictureboxActive.BackColor = Color.FromArgb(196, 204, 210);
         m_pictureboxActive.Image = (Image)resources.GetObject("m_pictureboxActive.Image");
         m_pictureboxActive.Size = new Size(186, 44);

         m_pictureboxInactive.Anchor = AnchorStyles.None;
         m_pictureboxInactive.BackColor = Color.FromArgb(196, 204, 210);
         m_pictureboxInactive.Image = (Image)resources.GetObject("m_pictureboxInactive.Image");
         m_pictureboxInactive.Size = new Size(186, 44);

         m_pictureboxSelected.Anchor = AnchorStyles.None;
         m_pictureboxSelected.BackColor = Color.FromArgb(196, 204, 210);
         m_pictureboxSelected.Image = (Image)resources.GetObject("m_pictureboxSelected.Image");
         m_pictureboxSelected.Size = new Size(186, 44);

         _blinkTimer.Interval = 500;
         _blinkTimer.Tick += OnBlinkTick;

         BackColor = Color.FromArgb(196, 204, 210);
         Size = new Size(186, 44);
         EnabledChanged += OnEnabledChanged;
         VisibleChanged += OnVisibleChanged;
         ((ISupportInitialize)m_pictureboxActive).EndInit();
         ((ISupportInitialize)m_pictureboxInactive).EndInit();
         ((ISupportInitialize)m_pictureboxSelected).EndInit();
         ResumeLayout(false);
      }
   }
}
