/*
 * Captures each column's layout and default cell style from a DataGridView into a Hashtable keyed
 * by column name, and writes such a table back onto a grid. GetDataGridViewColumnSettings builds
 * the table from the live columns. SetDataGridViewColumnSettings applies it later and matches
 * entries to columns by name, so the two only pair up while column names stay the same.
 */
using System.Windows.Forms;

namespace lanviVio
{
    /// <summary>
    /// Marked serializable so that a Hashtable holding these objects can go through binary
    /// serialization as a whole.
    /// </summary>
    [System.Serializable]
    public class alvalinClsDataGridViewColumnSettings
    {
        public string m_tName;
        public int m_iWidth;
        public bool m_bVisible;
        public int m_iDisplayIndex;
        public float m_fFillWeight;
        public System.Drawing.Font m_fFont;
        public System.Drawing.Color m_cForeColor;

        /* Class Constructor */
        private alvalinClsDataGridViewColumnSettings(string tName, int iWidth, bool bVisible, int iDisplayIndex, float fFillWeight, System.Drawing.Font fFont, System.Drawing.Color cForeColor)
        {
            m_tName = tName;
            m_iWidth = iWidth;
            m_bVisible = bVisible;
            m_iDisplayIndex = iDisplayIndex;
            m_fFillWeight = fFillWeight;
            m_fFont = fFont;
            m_cForeColor = cForeColor;
        }

        /// <summary>
        /// Hashtable.Add throws if two columns share a name. Font and colour come from each
        /// column's own DefaultCellStyle, so a column without its own font stores null and one
        /// without its own colour stores Color.Empty.
        /// </summary>
        public static System.Collections.Hashtable GetDataGridViewColumnSettings(System.Windows.Forms.DataGridView dgv)
        {
            System.Collections.Hashtable htDataGridViewColumnSettings = new System.Collections.Hashtable();
            foreach (System.Windows.Forms.DataGridViewColumn dgvColumn in dgv.Columns)
                htDataGridViewColumnSettings.Add(dgvColumn.Name, new alvalinClsDataGridViewColumnSettings(dgvColumn.Name, dgvColumn.Width, dgvColumn.Visible, dgvColumn.DisplayIndex, dgvColumn.FillWeight, dgvColumn.DefaultCellStyle.Font, dgvColumn.DefaultCellStyle.ForeColor));
            return htDataGridViewColumnSettings;
        }
        /// <summary>
        /// A null table leaves the grid untouched. Columns with no entry keep their current
        /// settings, and entries with no matching column are ignored.
        /// </summary>
        public static void SetDataGridViewColumnSettings(System.Windows.Forms.DataGridView dgv, System.Collections.Hashtable htDataGridViewColumnSettings)
        {
            if (htDataGridViewColumnSettings == null) return;
            foreach (System.Windows.Forms.DataGridViewColumn dgvColumn in dgv.Columns)
            {
                if (htDataGridViewColumnSettings.ContainsKey(dgvColumn.Name))
                {
                    alvalinClsDataGridViewColumnSettings clsDataGridViewColumnSettings = (alvalinClsDataGridViewColumnSettings)htDataGridViewColumnSettings[dgvColumn.Name];
                    dgvColumn.DisplayIndex = clsDataGridViewColumnSettings.m_iDisplayIndex;
                    dgvColumn.Visible = clsDataGridViewColumnSettings.m_bVisible;
                    dgvColumn.FillWeight = clsDataGridViewColumnSettings.m_fFillWeight;
                    // Width is skipped for columns in Fill mode, since their width is computed
                    // from FillWeight.
                    if (dgvColumn.InheritedAutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
                        dgvColumn.Width = clsDataGridViewColumnSettings.m_iWidth;
                    dgvColumn.DefaultCellStyle.Font = clsDataGridViewColumnSettings.m_fFont;
                    dgvColumn.DefaultCellStyle.ForeColor = clsDataGridViewColumnSettings.m_cForeColor;
                }
            }
        }
    }
}
