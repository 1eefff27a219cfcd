/*
 * Adds a header right-click menu to a DataGridView for showing or hiding chosen columns and
 * opening a style dialog, and optionally keeps that layout through GetRegistryValue and
 * SetRegistryValue. Initialize hooks the grid's mouse events. When both key parts are given, it
 * also restores saved column settings and three row colours, and then it builds the menu. A right
 * mouse down on a header swaps the grid's ContextMenuStrip to the column menu, and the menu's
 * Closing handler puts the saved default back. Toggling visibility sets a flag that makes the
 * Closed handler save, while an applied style dialog saves at once.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace lanviVio
{
    public class alvalinClsDataGridViewColumnVisibilityMenu
    {
        private System.Windows.Forms.DataGridView m_dgv;
        private string[] m_tColumnNames;
        /// <summary>
        /// Set when a column was shown or hidden from the menu since it last opened. It is reset on
        /// Opening and read on Closed to decide whether to save.
        /// </summary>
        private bool m_bCheckChanged = false;
        /// <summary>
        /// The column under the last mouse down, or null for the row-header column. It is passed to
        /// the style dialog as its starting column.
        /// </summary>
        private string m_tSelectedColumnName;
        /// <summary>
        /// Together with m_tName, this keys the stored settings; when either is null nothing is
        /// loaded or saved.
        /// </summary>
        private string m_tSubKey;
        private string m_tName;
        //
        private System.Windows.Forms.ContextMenuStrip m_cmsDefault;
        /// <summary>
        /// Built once by GetContextMenuStrip. It is assigned to the grid on a header right-click
        /// and replaced by m_cmsDefault when it closes for any reason other than an item click.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_cmsColumns;
        //
        private ToolTip m_TT = new ToolTip();
        //
        public alvalinClsDataGridViewColumnVisibilityMenu(System.Windows.Forms.DataGridView dgv, params string[] tColumnNames)
        {
            // Without a key no settings are loaded or saved. The column list limits which columns
            // get a show/hide item.
            Initialize(null, null, dgv, tColumnNames);
        }
        public alvalinClsDataGridViewColumnVisibilityMenu(string tSubKey, string tName, System.Windows.Forms.DataGridView dgv, params string[] tColumnNames)
        {
            Initialize(tSubKey, tName, dgv, tColumnNames);
        }
        /* ------------------------------------------------------------------- */
        private void Initialize(string tSubKey, string tName, System.Windows.Forms.DataGridView dgv, params string[] tColumnNames)
        {
            //
            m_tSubKey = tSubKey;
            m_tName = tName;
            m_dgv = dgv;
            m_tColumnNames = tColumnNames;
            m_dgv.CellMouseDown += M_dgv_CellMouseDown;
            m_dgv.CellMouseEnter += M_dgv_CellMouseEnter;
            m_dgv.CellMouseLeave += M_dgv_CellMouseLeave;
            //
            if (m_tSubKey != null && m_tName != null)
            {
                // The null default passed here reaches SetDataGridViewColumnSettings, which
                // ignores a null table.
                System.Collections.Hashtable htDataGridViewColumnSettings = (System.Collections.Hashtable)alvalinClsMiscellaneous.GetRegistryValue(tSubKey, tName, (object)null);
                alvalinClsDataGridViewColumnSettings.SetDataGridViewColumnSettings(dgv, htDataGridViewColumnSettings);
                //
                m_dgv.AlternatingRowsDefaultCellStyle.BackColor = (System.Drawing.Color)alvalinClsMiscellaneous.GetRegistryValue(m_tSubKey, m_tName + "_AltBkColor", m_dgv.AlternatingRowsDefaultCellStyle.BackColor);
                // Each colour uses the grid's current value as its default, so the style stays as
                // it is when nothing was stored. The name suffixes must match those written by
                // SaveSettings.
                m_dgv.RowsDefaultCellStyle.SelectionBackColor = (System.Drawing.Color)alvalinClsMiscellaneous.GetRegistryValue(m_tSubKey, m_tName + "_SelBkColor", m_dgv.RowsDefaultCellStyle.SelectionBackColor);
                m_dgv.RowsDefaultCellStyle.SelectionForeColor = (System.Drawing.Color)alvalinClsMiscellaneous.GetRegistryValue(m_tSubKey, m_tName + "_SelForeColor", m_dgv.RowsDefaultCellStyle.SelectionForeColor);
            }
            // The menu is built after the saved settings are applied, so each item's check mark
            // starts from the restored visibility.
            GetContextMenuStrip(tColumnNames);
        }
        /* ------------------------------------------------------------------- */
        /* 0123456789 123456789 123456789 123456789 123456789 123456789 123456789 */
        /* E V E N T   H A N D L E R S
         * Shows tooltip.
         */
        private void M_dgv_CellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            string tMsg = null;
            if (e.RowIndex == -1)
                tMsg = "Right Mouse Click to edit column styles OR\r\nLeft Mouse Click and drag column to rearrange.";
            //
            System.Drawing.Point pnt = dgv.PointToClient(Cursor.Position);
            // The tooltip is placed 20 pixels right of and below the cursor in grid coordinates
            // and hidden after 4000 ms.
            m_TT.Show(tMsg, dgv, (pnt.X + 20), (pnt.Y + 20), 4000);
        }
        /* Hides tooltip */
        private void M_dgv_CellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            m_TT.Hide((DataGridView)sender);
        }
        /* Right mouse click on column header. Do not use eventhandler yet
         * because the cell must be determined first.
         */
        private void M_dgv_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // The current menu is saved on every mouse down, before any swap, so that Closing can
            // put it back.
            m_cmsDefault = m_dgv.ContextMenuStrip;
            // Row index -1 is the column-header row, so only a right press on a header swaps in
            // the column menu.
            if (e.RowIndex == -1 && e.Button == MouseButtons.Right)
                m_dgv.ContextMenuStrip = m_cmsColumns;
            //
            if (e.ColumnIndex >= 0)
                m_tSelectedColumnName = m_dgv.Columns[e.ColumnIndex].Name;
            else
                m_tSelectedColumnName = null;
        }
        /* ------------------------------------------------------------------- */

        private void M_dgv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        /// <summary>
        /// Builds a disabled title, one checkable item per listed column, then Style... and Close,
        /// with separators between the sections. Item names are the column names or the fixed words
        /// Style and Close, and both TsmItem_Click and the Opening handler look items up by those
        /// names.
        /// </summary>
        private void GetContextMenuStrip(string[] tColumnNames)
        {
            m_cmsColumns = new System.Windows.Forms.ContextMenuStrip();
            m_cmsColumns.Closing += M_cmsColumns_Closing;
            m_cmsColumns.Opening += M_cmsColumns_Opening;
            m_cmsColumns.Closed += M_cmsColumns_Closed;
            //
            System.Windows.Forms.ToolStripMenuItem tsmItemX = new System.Windows.Forms.ToolStripMenuItem();
            tsmItemX.Name = "Show/Hide";
            tsmItemX.Text = "Show/Hide";
            tsmItemX.Enabled = false;
            m_cmsColumns.Items.Add(tsmItemX);
            m_cmsColumns.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            foreach (string tName in tColumnNames)
            {
                // Listed names with no matching column are skipped.
                if (m_dgv.Columns.Contains(tName))
                {
                    tsmItemX = (System.Windows.Forms.ToolStripMenuItem)m_cmsColumns.Items.Add(tName);
                    tsmItemX.Name = tName;
                    tsmItemX.Text = m_dgv.Columns[tName].HeaderText;
                    tsmItemX.Click += TsmItem_Click;
                    tsmItemX.Checked = m_dgv.Columns[tName].Visible;
                    // CheckOnClick flips Checked before Click is raised, so TsmItem_Click reads
                    // the new state.
                    tsmItemX.CheckOnClick = true;
                }
            }
            /* Style... */
            m_cmsColumns.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            tsmItemX = new System.Windows.Forms.ToolStripMenuItem();
            tsmItemX.Name = "Style";
            tsmItemX.Text = "Style...";
            tsmItemX.Image = lanviVio.Properties.Resources.table_select_column_icon;
            tsmItemX.Click += TsmItem_Click;
            m_cmsColumns.Items.Add(tsmItemX);
            /* Close */
            m_cmsColumns.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            tsmItemX = new System.Windows.Forms.ToolStripMenuItem();
            tsmItemX.Name = "Close";
            tsmItemX.Text = "Close";
            tsmItemX.Image = lanviVio.Properties.Resources.table_go_icon;
            tsmItemX.Click += TsmItem_Click;
            m_cmsColumns.Items.Add(tsmItemX);
        }

        /* Here to update settings when the Column Menu closes */
        private void M_cmsColumns_Closed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
        {
            // Saves once per menu session, and only if visibility was toggled from the menu.
            if (m_bCheckChanged == true)
                SaveSettings();
        }
        /* Here to update checks in case the Column visibility has changed */
        private void M_cmsColumns_Opening(object sender, CancelEventArgs e)
        {
            // Clears the flag and resyncs the check marks, since column visibility may have
            // changed while the menu was closed.
            m_bCheckChanged = false;
            foreach (DataGridViewColumn dgvColumn in m_dgv.Columns)
            {
                if (m_cmsColumns.Items.ContainsKey(dgvColumn.Name))
                {
                    ((ToolStripMenuItem)m_cmsColumns.Items[dgvColumn.Name]).Checked = dgvColumn.Visible;
                }
            }
        }
        /* Keeps the Column Menu open when an item is clicked; otherwise
           restores the default context menu */
        private void M_cmsColumns_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Cancelling closes caused by item clicks lets several columns be toggled in one go.
            // The Close item closes with a different reason, so it also restores the default menu.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
                e.Cancel = true;
            else
                m_dgv.ContextMenuStrip = m_cmsDefault;
        }

        /// <summary>
        /// Dispatches on the item name. Close shuts the menu, Style opens the modal style dialog,
        /// and any other name is a column whose visibility follows the item's check.
        /// </summary>
        private void TsmItem_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ToolStripMenuItem tsmItemX = (System.Windows.Forms.ToolStripMenuItem)sender;
            //
            if (tsmItemX.Name == "Close")
                m_cmsColumns.Close();
            else if (tsmItemX.Name == "Style")
            {
                using frmDataGridViewColumnStyleSettings frmDataGridViewColumnStyleSettingsX = new frmDataGridViewColumnStyleSettings(m_dgv, m_tColumnNames, m_tSelectedColumnName);
                frmDataGridViewColumnStyleSettingsX.ShowDialog();
                // Saves straight away after an applied dialog, independent of m_bCheckChanged.
                if (frmDataGridViewColumnStyleSettingsX.m_bApplied == true)
                    SaveSettings();
            }
            else
            {
                m_dgv.Columns[tsmItemX.Name].Visible = tsmItemX.Checked;
                // Marks the session so the Closed handler saves the change.
                m_bCheckChanged = true;
            }
        }

        /// <summary>
        /// Writes the column table and the three row colours under the same names Initialize reads.
        /// It does nothing unless both key parts are set.
        /// </summary>
        private void SaveSettings()
        {
            if (m_tSubKey != null && m_tName != null)
            {
                System.Collections.Hashtable htDataGridViewColumnSettings = alvalinClsDataGridViewColumnSettings.GetDataGridViewColumnSettings(m_dgv);
                alvalinClsMiscellaneous.SetRegistryValue(m_tSubKey, m_tName, htDataGridViewColumnSettings);
                alvalinClsMiscellaneous.SetRegistryValue(m_tSubKey, m_tName + "_AltBkColor", m_dgv.AlternatingRowsDefaultCellStyle.BackColor);
                alvalinClsMiscellaneous.SetRegistryValue(m_tSubKey, m_tName + "_SelBkColor", m_dgv.RowsDefaultCellStyle.SelectionBackColor);
                alvalinClsMiscellaneous.SetRegistryValue(m_tSubKey, m_tName + "_SelForeColor", m_dgv.RowsDefaultCellStyle.SelectionForeColor);
            }
        }
    }
}
