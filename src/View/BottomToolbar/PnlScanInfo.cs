/*
 * Shows a 44x44 toolbar tile as one of six overlapping images, picked from three flags: whether a
 * sheet memo exists, whether the control is enabled, and whether it is selected. The HasSheetMemo
 * and Selected setters and the EnabledChanged handler all lead into UpdateVisibleImage. That
 * method runs through SynchronizedInvokeHelper.ExecuteOnCreateThread, hides every image and then
 * shows the matching one. Clicks on the panel or on any image raise ePanelClicked, but only for an
 * enabled tile that is not selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;

namespace ATSII.View.BottomToolbar
{
   public class PnlScanInfo : AlraLio.UI.Scalable.Control.ScalablePanel
   {
      /// <summary>
      /// Raised with no arguments by OnClick, so subscribers never see clicks on a disabled or
      /// already selected tile.
      /// </summary>
      public event Action ePanelClicked;

      private bool _hasMemo;
      private bool _isSelected;

      private IContainer components;
      private ScalablePictureBox _pctrScanInfoActive;
      private ScalablePictureBox _pctrScanInfoInactive;
      private ScalablePictureBox _pctrScanInfoSelected;
      private ScalablePictureBox _pctrScanMemoActive;
      private ScalablePictureBox _pctrScanMemoInactive;
      private ScalablePictureBox _pctrScanMemoSelected;

      public PnlScanInfo()
      {
         InitializeComponent();

         _hasMemo = false;
         _isSelected = false;
         EnabledChanged += OnEnabledStateChanged;
         // Starts with no memo and no selection, so this shows _pctrScanInfoActive when enabled or
         // _pctrScanInfoInactive when disabled.
         UpdateVisibleImage(false, Enabled, false);
      }

      public virtual bool HasSheetMemo
      {
         get { return _hasMemo; }
         set
         {
            // The field is assigned inside the delegate together with the redraw, so the stored
            // value and the visible image change in the same step.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
               _hasMemo = value;
               UpdateVisibleImage(HasSheetMemo, Enabled, Selected);
            });
         }
      }
      public virtual bool Selected
      {
         get { return _isSelected; }
         set
         {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
               _isSelected = value;
               UpdateVisibleImage(HasSheetMemo, Enabled, Selected);
            });
         }
      }

      private void OnEnabledStateChanged(object sender, EventArgs e)
      {
         UpdateVisibleImage(HasSheetMemo, Enabled, Selected);
      }
      /// <summary>
      /// The selected flag only matters while enabled. For example, enabled with a memo and
      /// selected shows _pctrScanMemoSelected, while disabled with a memo shows
      /// _pctrScanMemoInactive whatever selected is.
      /// </summary>
      private void UpdateVisibleImage(bool hasSheetMemo, bool enabled, bool selected)
      {
         SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
         {
            // stop redrawing while we initialize the images.
            SuspendLayout();

            // make them all invisible first 
            MakeAllButtonsInvisible();

            // Figure out what the state of the box button is and make the proper one visible 
            if (enabled)
            {
               if (hasSheetMemo)
               {
                  if (selected)
                  {
                     _pctrScanMemoSelected.Visible = true;
                  }
                  else
                  {
                     _pctrScanMemoActive.Visible = true;
                  }
               }
               else
               {
                  if (selected)
                  {
                     _pctrScanInfoSelected.Visible = true;
                  }
                  else
                  {
                     _pctrScanInfoActive.Visible = true;
                  }
               }
            }
            else
            {
               if (hasSheetMemo)
               {
                  _pctrScanMemoInactive.Visible = true;
               }
               else
               {
                  _pctrScanInfoInactive.Visible = true;
               }
            }
            // Pairs with the SuspendLayout above; false resumes layout without forcing an
            // immediate layout pass.
            ResumeLayout(false);
         });
      }

      /// <summary>
      /// Must run before one image is made visible, because all six boxes share location (0,0) and
      /// size 44x44, so any box left visible would overlap the chosen one.
      /// </summary>
      private void MakeAllButtonsInvisible()
      {
         _pctrScanMemoActive.Visible = false;
         _pctrScanMemoSelected.Visible = false;
         _pctrScanMemoInactive.Visible = false;

         _pctrScanInfoActive.Visible = false;
         _pctrScanInfoSelected.Visible = false;
         _pctrScanInfoInactive.Visible = false;
      }

      /// <summary>
      /// Attached to the panel and, in SetupPictureBox, to every picture box, since the boxes cover
      /// the whole panel and receive its clicks.
      /// </summary>
      private void OnClick(object sender, EventArgs e)
      {
         if (Enabled && !Selected)
         {
            ePanelClicked?.Invoke();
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
         ComponentResourceManager resources = new ComponentResourceManager(typeof(PnlScanInfo));
         _pctrScanInfoActive = new ScalablePictureBox();
         _pctrScanInfoInactive = new ScalablePictureBox();
         _pctrScanInfoSelected = new ScalablePictureBox();
         _pctrScanMemoActive = new ScalablePictureBox();
         _pctrScanMemoInactive = new ScalablePictureBox();
         _pctrScanMemoSelected = new ScalablePictureBox();
         ((ISupportInitialize)_pctrScanInfoActive).BeginInit();
         ((ISupportInitialize)_pctrScanInfoInactive).BeginInit();
         ((ISupportInitialize)_pctrScanInfoSelected).BeginInit();
         ((ISupportInitialize)_pctrScanMemoActive).BeginInit();
         ((ISupportInitialize)_pctrScanMemoInactive).BeginInit();
         ((ISupportInitialize)_pctrScanMemoSelected).BeginInit();
         SuspendLayout();

         SetupPictureBox(resources, _pctrScanInfoActive, "_pctrScanInfoActive", 0);
         SetupPictureBox(resources, _pctrScanInfoInactive, "_pctrScanInfoInactive", 1);
         SetupPictureBox(resources, _pctrScanInfoSelected, "_pctrScanInfoSelected", 2);
         SetupPictureBox(resources, _pctrScanMemoActive, "_pctrScanMemoActive", 3);
         SetupPictureBox(resources, _pctrScanMemoInactive, "_pctrScanMemoInactive", 4);
         SetupPictureBox(resources, _pctrScanMemoSelected, "_pctrScanMemoSelected", 5);

         AutoScaleMode = AutoScaleMode.None;
         BackColor = Color.FromArgb(51, 51, 51);
         Controls.Add(_pctrScanInfoActive);
         Controls.Add(_pctrScanMemoSelected);
         Controls.Add(_pctrScanMemoInactive);
         Controls.Add(_pctrScanMemoActive);
         Controls.Add(_pctrScanInfoSelected);
         Controls.Add(_pctrScanInfoInactive);
         Name = "PnlScanInfo";
         Size = new Size(44, 44);
         Click += OnClick;
         ((ISupportInitialize)_pctrScanInfoActive).EndInit();
         ((ISupportInitialize)_pctrScanInfoInactive).EndInit();
         ((ISupportInitialize)_pctrScanInfoSelected).EndInit();
         ((ISupportInitialize)_pctrScanMemoActive).EndInit();
         ((ISupportInitialize)_pctrScanMemoInactive).EndInit();
         ((ISupportInitialize)_pctrScanMemoSelected).EndInit();
         ResumeLayout(false);
      }

      /// <summary>
      /// Gives each box the same origin and 44x44 size so they overlap exactly. It loads the image
      /// from the resource key name plus ".Image", e.g. "_pctrScanMemoActive.Image", sets red as
      /// the transparent colour and hooks the shared click handler.
      /// </summary>
      private void SetupPictureBox(ComponentResourceManager resources, ScalablePictureBox pictureBox, string name, int tabIndex)
      {
         pictureBox.Anchor = AnchorStyles.None;
         pictureBox.Image = (Image)resources.GetObject(name + ".Image");
         pictureBox.Location = new Point(0, 0);
         pictureBox.Name = name;
         pictureBox.Size = new Size(44, 44);
         pictureBox.TabIndex = tabIndex;
         pictureBox.TabStop = false;
         pictureBox.TransparentColor = Color.FromArgb(255, 0, 0);
         pictureBox.Click += OnClick;
      }
   }
}
