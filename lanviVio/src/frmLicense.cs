using System;
using System.Windows.Forms;

namespace lanviVio
{
    /// <summary>
    /// Edits the license key; m_tLicenseKey is set only when OK is pressed with a key that passes
    /// alvalinClsLicense.IsValidLicenseKey, and stays null otherwise.
    /// </summary>
    public partial class frmLicense : Form
    {
        public string m_tLicenseKey = null;

        public frmLicense(string tLicenseKey)
        {
            InitializeComponent();
            tbLicenseKey.Text = tLicenseKey;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // An invalid key keeps the dialog open so it can be corrected or cancelled.
            if (!alvalinClsLicense.IsValidLicenseKey(tbLicenseKey.Text))
            {
                MessageBox.Show(this, "The license key is not valid.", "License", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            m_tLicenseKey = tbLicenseKey.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
