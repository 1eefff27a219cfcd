using System;
using System.Windows.Forms;

namespace lanviVio
{
    /// <summary>
    /// Shows an image, the product name and the release notes; alvalinClsReleaseNotesScreen fills
    /// the controls and reads cbDontShow after the dialog closes.
    /// </summary>
    public partial class frmReleaseNotesScreen : Form
    {
        public frmReleaseNotesScreen()
        {
            InitializeComponent();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
