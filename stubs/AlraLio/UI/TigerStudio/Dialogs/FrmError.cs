// Replacement for the maker's AlraLio.UI.TigerStudio.Dialogs.FrmError, written from this program's
// calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.TigerStudio.Buttons;

namespace AlraLio.UI.TigerStudio.Dialogs
{
    /// <summary>
    /// The error dialog: a message, the details below it in a box that scrolls, and an OK button.
    /// </summary>
    public class FrmError : FrmTemplate
    {
        private const int MARGIN = 20;

        /// <summary>Shows an exception: its message, and the exception in full as details.</summary>
        public FrmError(Exception exception)
            : this(exception == null ? string.Empty : exception.Message, exception == null ? string.Empty : exception.ToString())
        {
        }

        public FrmError(string strMessage, string strDetails)
        {
            SuspendLayout();
            ClientSize = new Size(800, 480);
            TitleText = "ERROR";
            CloseVisible = true;
            CenterPanelVisible = true;

            Label message = new Label
            {
                Text = strMessage ?? string.Empty,
                Location = new Point(MARGIN, 80),
                Size = new Size(ClientSize.Width - 2 * MARGIN, 90),
                Font = ScalableFontFactory.CreateFont(EFontType.Regular, EFontSize.Medium, EFontStyle.Bold),
                BackColor = Color.Transparent,
            };
            TextBox details = new TextBox
            {
                Text = strDetails ?? string.Empty,
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Both,
                WordWrap = false,
                Location = new Point(MARGIN, 180),
                Size = new Size(ClientSize.Width - 2 * MARGIN, 210),
                Font = ScalableFontFactory.CreateFont(EFontType.Regular, EFontSize.Small, EFontStyle.Regular),
            };
            BtnActionHighlighted ok = new BtnActionHighlighted
            {
                Text = "OK",
                Location = new Point(ClientSize.Width - MARGIN - 186, 410),
                Size = new Size(186, 44),
                AlraLioFontSize = EFontSize.MediumLarge,
                AlraLioFontStyle = EFontStyle.Bold,
                DialogResult = DialogResult.OK,
            };
            ok.Click += (sender, e) => Close();
            Controls.Add(message);
            Controls.Add(details);
            Controls.Add(ok);
            AcceptButton = ok;
            ResumeLayout(false);
            AdjustFormToUsersResolution();
        }
    }
}
