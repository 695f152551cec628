/*
 * Collects nine job metadata text fields in a dialog. The close button is enabled only while every
 * field marked as required holds text. A caller can prefill the boxes with SetEditFields and mark
 * fields required with SetRequiredFields, then read the entries back through the read-only
 * properties. The required state exists only as the Visible flag of each red marker label, and
 * CheckEnableCloseButton reads those flags. The check reruns on Load and on every TextChanged. The
 * close button ends the dialog with OK, and the frame's close action ends it with Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ATSII
{
    public partial class DlgColorCertMetadata : AlraLio.UI.TigerStudio.FrmTemplate
    {
        public DlgColorCertMetadata()
        {
            InitializeComponent();

            this.CenterPanelVisible = true;
            this.HelpVisible = false;
            this.InfoVisible = false;
            this.CloseVisible = true;
            AdjustFormToUsersResolution();
        }

        /// <summary>
        /// Returns the box's current text, so the value reflects whatever the user has typed at the
        /// moment of reading.
        /// </summary>
        public string DesignName
        {
            get { return nameEditBox.Text; }
        }

        public string JobNo
        {
            get { return jobNoEditBox.Text; }
        }

        public string Customer
        {
            get { return customerEditBox.Text; }
        }

        public string BusinessUnit
        {
            get { return businessUnitEditBox.Text; }
        }

        public string Brand
        {
            get { return brandEditBox.Text; }
        }

        public string Variety
        {
            get { return varietyEditBox.Text; }
        }

        public string UPC_SpecNo
        {
            get { return upcSpecEditBox.Text; }
        }

        public string ProdOrderNo
        {
            get { return prodOrderNoEditBox.Text; }
        }

        public string ArtworkTarget
        {
            get { return artworkTargetEditBox.Text; }
        }

        /// <summary>
        /// Each assignment raises that box's TextChanged, so CheckEnableCloseButton runs once per
        /// field here. A null jobDetails throws before any box is changed.
        /// </summary>
        public void SetEditFields(ATSIICore.FileWriters.CCJJobDetails jobDetails)
        {
            nameEditBox.Text = jobDetails.DesignName;
            jobNoEditBox.Text = jobDetails.JobNo;
            customerEditBox.Text = jobDetails.Customer;
            businessUnitEditBox.Text = jobDetails.BusinessUnit;
            brandEditBox.Text = jobDetails.Brand;
            varietyEditBox.Text = jobDetails.Variety;
            upcSpecEditBox.Text = jobDetails.UPC_SpecNo;
            prodOrderNoEditBox.Text = jobDetails.ProdOrderNo;
            artworkTargetEditBox.Text = jobDetails.ArtworkTarget;
        }

        /// <summary>
        /// Splits on commas and matches whole tokens exactly, so "0,1,10" marks name, job number
        /// and artwork target. " 1" with a space matches nothing, and neither do codes outside 0, 1
        /// and 4 to 10. An empty string yields one empty token and marks nothing, while null
        /// throws. Markers are only ever switched on here, never off. Changing Visible raises no
        /// TextChanged, so the button state is not recomputed until Load or the next text edit.
        /// </summary>
        public void SetRequiredFields(string requiredFields)
        {
            string[] requiredFieldsList = requiredFields.Split(',');
            if (requiredFieldsList.Contains("0"))
            {
                nameRequiredLabel.Visible = true;
            }
            if (requiredFieldsList.Contains("1"))
            {
                jobNoRequiredLabel.Visible = true;
            }
            if (requiredFieldsList.Contains("4"))
            {
                customerRequiredLabel.Visible = true;
            }
            if (requiredFieldsList.Contains("5"))
            {
                businessUnitRequiredLabel.Visible = true;
            }
            if (requiredFieldsList.Contains("6"))
            {
                brandRequiredLabel.Visible = true;
            }
            if (requiredFieldsList.Contains("7"))
            {
                varietyRequiredLabel.Visible = true;
            }
            if (requiredFieldsList.Contains("8"))
            {
                upc_SpecRequiredLabel.Visible = true;
            }
            if (requiredFieldsList.Contains("9"))
            {
                prodOrderNoRequiredLabel.Visible = true;
            }
            if (requiredFieldsList.Contains("10"))
            {
                artworkTargetRequiredLabel.Visible = true;
            }
        }

        /// <summary>
        /// Walks the fields in on-screen order and disables the button at the first required field
        /// whose text is exactly empty. A field holding only spaces therefore counts as filled.
        /// When no marker is visible, the button is always enabled.
        /// </summary>
        private void CheckEnableCloseButton()
        {
            if (nameRequiredLabel.Visible)
            {
                // The early return keeps later checks from overriding the disable, which is why
                // the enable sits alone at the end.
                if (nameEditBox.Text == "")
                {
                    closeButton.Enabled = false;
                    return;
                }
            }

            if (jobNoRequiredLabel.Visible)
            {
                if (jobNoEditBox.Text == "")
                {
                    closeButton.Enabled = false;
                    return;
                }
            }

            if (customerRequiredLabel.Visible)
            {
                if (customerEditBox.Text == "")
                {
                    closeButton.Enabled = false;
                    return;
                }
            }

            if (businessUnitRequiredLabel.Visible)
            {
                if (businessUnitEditBox.Text == "")
                {
                    closeButton.Enabled = false;
                    return;
                }
            }

            if (brandRequiredLabel.Visible)
            {
                if (brandEditBox.Text == "")
                {
                    closeButton.Enabled = false;
                    return;
                }
            }
            
            if (varietyRequiredLabel.Visible)
            {
                if (varietyEditBox.Text == "")
                {
                    closeButton.Enabled = false;
                    return;
                }
            }

            if (upc_SpecRequiredLabel.Visible)
            {
                if (upcSpecEditBox.Text == "")
                {
                    closeButton.Enabled = false;
                    return;
                }
            }

            if (prodOrderNoRequiredLabel.Visible)
            {
                if (prodOrderNoEditBox.Text == "")
                {
                    closeButton.Enabled = false;
                    return;
                }
            }

            if (artworkTargetRequiredLabel.Visible)
            {
                if (artworkTargetEditBox.Text == "")
                {
                    closeButton.Enabled = false;
                    return;
                }
            }

            // Reached only when every visible marker's box has text, for example when name and job
            // number are required and both are filled.
            closeButton.Enabled = true;
        }

        /// <summary>
        /// All nine TextChanged handlers delegate here, so any edit re-evaluates every required
        /// field and not only the edited one.
        /// </summary>
        private void nameEditBox_TextChanged(object sender, EventArgs e)
        {
            CheckEnableCloseButton();
        }

        private void jobNoEditBox_TextChanged(object sender, EventArgs e)
        {
            CheckEnableCloseButton();
        }

        private void customerEditBox_TextChanged(object sender, EventArgs e)
        {
            CheckEnableCloseButton();
        }

        private void businessUnitEditBox_TextChanged(object sender, EventArgs e)
        {
            CheckEnableCloseButton();
        }

        private void brandEditBox_TextChanged(object sender, EventArgs e)
        {
            CheckEnableCloseButton();
        }

        private void varietyEditBox_TextChanged(object sender, EventArgs e)
        {
            CheckEnableCloseButton();
        }

        private void upcSpecEditBox_TextChanged(object sender, EventArgs e)
        {
            CheckEnableCloseButton();
        }

        private void prodOrderNoEditBox_TextChanged(object sender, EventArgs e)
        {
            CheckEnableCloseButton();
        }

        private void artworkTargetEditBox_TextChanged(object sender, EventArgs e)
        {
            CheckEnableCloseButton();
        }

        /// <summary>
        /// OK signals to the caller that the properties hold confirmed entries; this button can
        /// only be clicked while the required fields are filled.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs the check once before the user types, so a dialog opened with empty required fields
        /// starts with the button disabled.
        /// </summary>
        private void DlgColorCertMetadata_Load(object sender, EventArgs e)
        {
            CheckEnableCloseButton();
        }

        /// <summary>
        /// Cancel lets the caller tell a dismissal through the frame's close control apart from a
        /// confirmed close. This path is available even when required fields are empty.
        /// </summary>
        private void DlgColorCertMetadata_CloseAction()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
