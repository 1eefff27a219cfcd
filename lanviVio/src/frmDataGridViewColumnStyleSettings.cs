using System;
using System.Drawing;
using System.Windows.Forms;

namespace lanviVio
{
    /// <summary>
    /// Sets the font family and fore colour of one listed column and the grid's alternating row
    /// and selection colours; nothing changes until OK, which also sets m_bApplied.
    /// </summary>
    public partial class frmDataGridViewColumnStyleSettings : Form
    {
        public bool m_bApplied = false;

        private DataGridView m_dgv;
        private string[] m_tColumnNames;
        private string m_tSelectedColumnName;
        private alvalinClsComboBoxInstalledFonts m_clsFont;
        private alvalinClsComboBoxKnownColors m_clsForeColor;
        private alvalinClsComboBoxKnownColors m_clsAltBackColor;
        private alvalinClsComboBoxKnownColors m_clsSelBackColor;
        private alvalinClsComboBoxKnownColors m_clsSelForeColor;

        public frmDataGridViewColumnStyleSettings(DataGridView dgv, string[] tColumnNames, string tSelectedColumnName)
        {
            InitializeComponent();
            m_dgv = dgv;
            m_tColumnNames = tColumnNames;
            m_tSelectedColumnName = tSelectedColumnName;
        }

        private void frmDataGridViewColumnStyleSettings_Load(object sender, EventArgs e)
        {
            m_clsFont = new alvalinClsComboBoxInstalledFonts(cbFont);
            m_clsForeColor = new alvalinClsComboBoxKnownColors(cbForeColor);
            m_clsAltBackColor = new alvalinClsComboBoxKnownColors(cbAltBackColor);
            m_clsSelBackColor = new alvalinClsComboBoxKnownColors(cbSelBackColor);
            m_clsSelForeColor = new alvalinClsComboBoxKnownColors(cbSelForeColor);

            // An unset grid colour shows the colour it falls back to.
            SelectColor(cbAltBackColor, m_dgv.AlternatingRowsDefaultCellStyle.BackColor, m_dgv.RowsDefaultCellStyle.BackColor, m_dgv.DefaultCellStyle.BackColor);
            SelectColor(cbSelBackColor, m_dgv.RowsDefaultCellStyle.SelectionBackColor, m_dgv.DefaultCellStyle.SelectionBackColor);
            SelectColor(cbSelForeColor, m_dgv.RowsDefaultCellStyle.SelectionForeColor, m_dgv.DefaultCellStyle.SelectionForeColor);

            // Names that are not columns of the grid are skipped.
            cbColumn.DisplayMember = "HeaderText";
            foreach (string tName in m_tColumnNames)
            {
                if (m_dgv.Columns.Contains(tName))
                {
                    cbColumn.Items.Add(m_dgv.Columns[tName]);
                    if (tName == m_tSelectedColumnName)
                        cbColumn.SelectedIndex = cbColumn.Items.Count - 1;
                }
            }
            if (cbColumn.SelectedIndex < 0 && cbColumn.Items.Count > 0)
                cbColumn.SelectedIndex = 0;
            gbColumn.Enabled = (cbColumn.Items.Count > 0);
        }

        private void cbColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewColumn dgvColumn = (DataGridViewColumn)cbColumn.SelectedItem;

            cbFont.SelectedIndex = cbFont.FindStringExact(ColumnFont(dgvColumn).FontFamily.Name);
            SelectColor(cbForeColor, dgvColumn.DefaultCellStyle.ForeColor, m_dgv.DefaultCellStyle.ForeColor);
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            DataGridViewColumn dgvColumn = (DataGridViewColumn)cbColumn.SelectedItem;

            // A picker with nothing selected leaves its setting unchanged.
            try
            {
                if (dgvColumn != null && cbFont.SelectedIndex >= 0)
                {
                    // The new family keeps the column's size, and its style where the family has it.
                    FontFamily ffFamily = (FontFamily)cbFont.SelectedItem;
                    Font fCurrent = ColumnFont(dgvColumn);
                    FontStyle fsStyle = ffFamily.IsStyleAvailable(fCurrent.Style) ? fCurrent.Style : FontStyle.Regular;
                    dgvColumn.DefaultCellStyle.Font = new Font(ffFamily, fCurrent.Size, fsStyle, fCurrent.Unit);
                }
                if (dgvColumn != null && cbForeColor.SelectedIndex >= 0)
                    dgvColumn.DefaultCellStyle.ForeColor = m_clsForeColor.cKnownColor;
                if (cbAltBackColor.SelectedIndex >= 0)
                    m_dgv.AlternatingRowsDefaultCellStyle.BackColor = m_clsAltBackColor.cKnownColor;
                if (cbSelBackColor.SelectedIndex >= 0)
                    m_dgv.RowsDefaultCellStyle.SelectionBackColor = m_clsSelBackColor.cKnownColor;
                if (cbSelForeColor.SelectedIndex >= 0)
                    m_dgv.RowsDefaultCellStyle.SelectionForeColor = m_clsSelForeColor.cKnownColor;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Column Style", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            m_bApplied = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The column's own font, else the grid's default cell font, else the grid's font.
        /// </summary>
        private Font ColumnFont(DataGridViewColumn dgvColumn)
        {
            return dgvColumn.DefaultCellStyle.Font ?? m_dgv.DefaultCellStyle.Font ?? m_dgv.Font;
        }

        /// <summary>
        /// Selects the first colour that is set by its name; a colour that is not in the list
        /// leaves nothing selected.
        /// </summary>
        private static void SelectColor(ComboBox cb, params Color[] cColors)
        {
            foreach (Color cColor in cColors)
            {
                if (!cColor.IsEmpty)
                {
                    cb.SelectedIndex = cb.FindStringExact(cColor.Name);
                    return;
                }
            }
            cb.SelectedIndex = -1;
        }
    }
}
