    /*
     * Dialog for defining a user-defined field, where m_tType picks which type-specific settings
     * group is shown and m_objDB loads and saves the definition. The database object gets the
     * whole form and reads or writes its internal controls directly. m_objDB and m_tType must be
     * set before the form loads. The caption decides whether Ok inserts or updates. Ok stays
     * enabled only while the name has non-blank text.
     */
    using System;
    using System.Windows.Forms;


    namespace Minimizer
    {

    public partial class frmUDFDef : Form {
        /// <summary>
        /// Must be set before the form loads, since Load dereferences it without a check.
        /// </summary>
        public clsSQLiteDB m_objDB;
        public long m_lID = -1;
        public String m_tType = null;

        public frmUDFDef() {
            InitializeComponent();
        }

        private void frmUDFDef_Load(object sender, EventArgs e) {

            // The form is sized for the selection group (199 high), so the other types shrink
            // Height by the difference; for "String" that is 199 - 60 = 139 pixels. "Single" and
            // "Multiple" keep the full height. A null or unlisted type shows no group and keeps
            // the full height.
            switch(m_tType) {
                case "String":
                    Height -= gbSelectionField.Height - gbTextField.Height;
                    gbTextField.Visible = true;
                    break;
                case "Number":
                    Height -= gbSelectionField.Height - gbNumericField.Height;
                    gbNumericField.Visible = true;
                    break;
                case "Single":
                    gbSelectionField.Visible = true;
                    break;
                case "Multiple":
                    gbSelectionField.Visible = true;
                    break;
                case "Date":
                    Height -= gbSelectionField.Height - gbDateTimeField.Height;
                    gbDateTimeField.Visible = true;
                    // Items go in before SelectedIndex is set, so setting index 0 raises
                    // SelectedIndexChanged and fills the example label.
                    cbDateTimeFormat.Items.Add("Short date");
                    cbDateTimeFormat.Items.Add("Long date");
                    cbDateTimeFormat.SelectedIndex = 0;
                    break;
                case "Time":
                    Height -= gbSelectionField.Height - gbDateTimeField.Height;
                    gbDateTimeField.Visible = true;
                    cbDateTimeFormat.Items.Add("Short time");
                    cbDateTimeFormat.Items.Add("Long time");
                    cbDateTimeFormat.SelectedIndex = 0;
                    break;
                case "DateTime":
                    Height -= gbSelectionField.Height - gbDateTimeField.Height;
                    gbDateTimeField.Visible = true;
                    cbDateTimeFormat.Items.Add("Short date + Short time");
                    cbDateTimeFormat.Items.Add("Short date + Long time");
                    cbDateTimeFormat.Items.Add("Long date + Short time");
                    cbDateTimeFormat.Items.Add("Long date + Long time");
                    cbDateTimeFormat.SelectedIndex = 0;
                    break;
            }

            // Loads only after the format list exists, so a stored format can be selected. Ok is
            // then recomputed because the designer starts it disabled, and TextChanged does not
            // fire if the loaded name leaves the text unchanged.
            m_objDB.GetUDFDef(this);
            btOk.Enabled = !string.IsNullOrWhiteSpace(tbName.Text);
        }

        private void cbDateTimeFormat_SelectedIndexChanged(object sender, EventArgs e) {
            // The visible item text is what gets mapped to a format string, so renaming an item
            // changes the lookup.
            String tFormat = lanviVio.alvalinClsMiscellaneous.GetGlobalDateTimeFormat(cbDateTimeFormat.Text);
            lbDateTimeExample.Text = DateTime.Now.ToString(tFormat);
        }

        private void tbSelection_TextChanged( object sender, EventArgs e ) {
            String tString = tbSelection.Text.Trim();

            if (tString.Length > 0) {
                bnSelectionAdd.Enabled = true;
            } else {
                bnSelectionAdd.Enabled = false;
            }
        }

        private void bnSelectionAdd_Click(object sender, EventArgs e) {
            String tString = tbSelection.Text.Trim();

            // Contains compares the trimmed text with exact, case-sensitive string equality, so
            // "Red" and "red" are both accepted.
            if (!lbSelections.Items.Contains(tString)) {
                lbSelections.Items.Add(tString);
            } else {
                MessageBox.Show(this, "'" + tString + "' is already in the list.", "Add Selection",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void lbSelections_SelectedIndexChanged(object sender, EventArgs e) {
            if (lbSelections.SelectedIndices.Count > 0) {
                bnSelectionRemove.Enabled = true;
            } else {
                bnSelectionRemove.Enabled = false;
            }
        }

        private void bnSelectionRemove_Click(object sender, EventArgs e) {
            // Walks the selected indices from last to first, so each removal cannot shift the
            // index of an item still waiting to be removed.
            for (int i = lbSelections.SelectedIndices.Count - 1; i >= 0; i--) {
                lbSelections.Items.RemoveAt(lbSelections.SelectedIndices[i]);
            }
        }

        private void btOk_Click(object sender, EventArgs e) {
            int iResult = 0;

            // Trimmed before saving, so the stored name carries no surrounding spaces.
            tbName.Text = tbName.Text.Trim();

            // A caption containing neither word makes no database call and leaves iResult at 0.
            if (Text.Contains("Add")) {
                iResult = m_objDB.InsertUDFDef(this);
            } else if (Text.Contains("Edit")) {
                iResult = m_objDB.UpdateUDFDef(this);
            }

            if (iResult > 0) Close();
        }

        private void btCancel_Click(object sender, EventArgs e) {
            Close();
        }

        private void tbName_TextChanged(object sender, EventArgs e) {
            btOk.Enabled = !string.IsNullOrWhiteSpace(tbName.Text);
        }
    }
    }
