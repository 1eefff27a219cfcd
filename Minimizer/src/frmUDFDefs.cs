/*
 * Lists the user-defined field definitions in a grid filled by m_objDB and lets the user add one
 * of seven field types, edit, or delete a definition. Each command exists twice, once in the
 * grid's context menu and once in the top menu as the "2" twin, and both share one Click handler.
 * UpdateUDFDefMenu keeps every pair's enabled state in step. The form reads m_objDB on Load and
 * m_colIcons (keyed by type name) whenever icons are needed, so both must be assigned before the
 * form is shown.
 */
using lanviVio;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Minimizer {
    public partial class frmUDFDefs:Form {

        public frmUDFDefs () {
            InitializeComponent();
        }

        private void frmUDFDefs_Load (object sender, EventArgs e) {
            // Only the designer columns appear; they bind to the data source through their
            // DataPropertyName values (ID, Type, Name, Attributes, Description, Companies,
            // Individuals, Contacts).
            dgvUDFDefs.AutoGenerateColumns = false;

            // Filling the grid comes before UpdateUDFDefMenu, because that method enables the
            // menus only once the grid has a DataSource.
            m_objDB.PopulateUDFDefs(dgvUDFDefs);

            m_ttdgvUDFDefs = new ToolTip();
            // The tooltip hides itself after 2000 ms.
            m_ttdgvUDFDefs.AutoPopDelay = 2000;
            m_ttdgvUDFDefs.SetToolTip(dgvUDFDefs, "Right Mouse Click to Add, Edit or Delete.");

            UpdateUDFDefMenu();

            // The image is read from a path relative to the current working directory, and
            // Image.FromFile throws if the file is not there.
            m_objUDFDefsEmpty = new alvalinClsDataGridViewMessage(dgvUDFDefs, "Right Mouse Click to 'Add' Definition.", Image.FromFile("Content/mouse-select-right-icon (1).png"), enMsgType.Information);
        }

        /// <summary>
        /// On every paint of an icon cell, sets the cell's value to the bitmap that m_colIcons
        /// holds for that row's Type text. For example, a row whose Type is "Date" gets
        /// m_colIcons["Date"]. Type names outside the seven cases keep the column's default image.
        /// Header cells (index -1) and out-of-range rows are skipped, and any exception is shown in
        /// a message box.
        /// </summary>
        private void dgvUDFDefs_CellPainting (object sender, DataGridViewCellPaintingEventArgs e) {
            try {
                if (e.ColumnIndex >= 0 &&
                    e.RowIndex >= 0 &&
                    e.RowIndex < dgvUDFDefs.Rows.Count) {
                    // Column Type Icon display.
                    if (dgvUDFDefs.Columns[e.ColumnIndex].Name == "UDFDef_IconType") {
                        // A null Type cell throws here, and the catch below reports it.
                        string tType = dgvUDFDefs["UDFDef_Type", e.RowIndex].Value.ToString();
                        switch (tType) {
                            case "Date":
                            case "String":
                            case "Number":
                            case "Single":
                            case "Multiple":
                            case "Time":
                            case "DateTime":
                                dgvUDFDefs["UDFDef_IconType", e.RowIndex].Value = m_colIcons[tType];
                                break;
                        }
                    }
                }
            } catch (Exception exc) {
                MessageBox.Show(this, exc.Message, "Error in dgvClients CellFormatting", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes the enabled states just before the context menu opens, so it matches the
        /// current grid contents.
        /// </summary>
        private void dgvUDFDefsContextMenuStrip_Opening (object sender, System.ComponentModel.CancelEventArgs e) {
            UpdateUDFDefMenu();
        }

        private void dgvUDFDefs_CellMouseDoubleClick (object sender, DataGridViewCellMouseEventArgs e) {
            EditUDFField();
        }

        private void dgvUDFDefs_RowEnter (object sender, DataGridViewCellEventArgs e) {
            UpdateUDFDefMenu();
        }

        private void dgvUDFDefs_RowsAdded (object sender, DataGridViewRowsAddedEventArgs e) {
            UpdateUDFDefMenu();
        }

        private void dgvUDFDefs_RowsRemoved (object sender, DataGridViewRowsRemovedEventArgs e) {
            UpdateUDFDefMenu();
        }

        /// <summary>
        /// The Add items need only a bound grid, while Edit and Delete also need at least one row.
        /// For example, a bound grid with 0 rows enables the seven Add pairs and disables Edit and
        /// Delete. An unbound grid disables everything. Every assignment sets both the context item
        /// and its top-menu twin.
        /// </summary>
        private void UpdateUDFDefMenu () {
            if (dgvUDFDefs.DataSource != null) {
                AddTextFieldToolStripMenuItem.Enabled = true;
                AddTextFieldToolStripMenuItem2.Enabled = true;

                AddNumericFieldToolStripMenuItem.Enabled = true;
                AddNumericFieldToolStripMenuItem2.Enabled = true;

                AddSingleSelectionFieldToolStripMenuItem.Enabled = true;
                AddSingleSelectionFieldToolStripMenuItem2.Enabled = true;

                AddMultipleSelectionFieldToolStripMenuItem.Enabled = true;
                AddMultipleSelectionFieldToolStripMenuItem2.Enabled = true;

                AddDateFieldToolStripMenuItem.Enabled = true;
                AddDateFieldToolStripMenuItem2.Enabled = true;

                AddTimeFieldToolStripMenuItem.Enabled = true;
                AddTimeFieldToolStripMenuItem2.Enabled = true;

                AddDateTimeFieldToolStripMenuItem.Enabled = true;
                AddDateTimeFieldToolStripMenuItem2.Enabled = true;

                if (dgvUDFDefs.Rows.Count > 0) {
                    EditFieldToolStripMenuItem.Enabled = true;
                    EditFieldToolStripMenuItem2.Enabled = true;

                    DeleteFieldToolStripMenuItem.Enabled = true;
                    DeleteFieldToolStripMenuItem2.Enabled = true;
                } else {
                    EditFieldToolStripMenuItem.Enabled = false;
                    EditFieldToolStripMenuItem2.Enabled = false;

                    DeleteFieldToolStripMenuItem.Enabled = false;
                    DeleteFieldToolStripMenuItem2.Enabled = false;
                }
            } else {
                AddTextFieldToolStripMenuItem.Enabled = false;
                AddTextFieldToolStripMenuItem2.Enabled = false;

                AddNumericFieldToolStripMenuItem.Enabled = false;
                AddNumericFieldToolStripMenuItem2.Enabled = false;

                AddSingleSelectionFieldToolStripMenuItem.Enabled = false;
                AddSingleSelectionFieldToolStripMenuItem2.Enabled = false;

                AddMultipleSelectionFieldToolStripMenuItem.Enabled = false;
                AddMultipleSelectionFieldToolStripMenuItem2.Enabled = false;

                AddDateFieldToolStripMenuItem.Enabled = false;
                AddDateFieldToolStripMenuItem2.Enabled = false;

                AddTimeFieldToolStripMenuItem.Enabled = false;
                AddTimeFieldToolStripMenuItem2.Enabled = false;

                AddDateTimeFieldToolStripMenuItem.Enabled = false;
                AddDateTimeFieldToolStripMenuItem2.Enabled = false;

                EditFieldToolStripMenuItem.Enabled = false;
                EditFieldToolStripMenuItem2.Enabled = false;

                DeleteFieldToolStripMenuItem.Enabled = false;
                DeleteFieldToolStripMenuItem2.Enabled = false;
            }
        }

        private void btnClose_Click (object sender, EventArgs e) {
            m_objUDFDefsEmpty = null;

            Close();
        }

        private void dgvUDFDefs_KeyDown (object sender, KeyEventArgs e) {
            // Marking the key handled keeps the grid from doing its default Enter move to the next
            // row, so the edit opens on the row the user is on.
            if (e.KeyCode == Keys.Return) {
                e.Handled = true;
                EditUDFField();
            }
        }

        /// <summary>
        /// Opens the definition dialog in add mode, marked by m_lID = -1. After OK, it reloads the
        /// grid and reads m_lID back from the dialog to find and select the matching row by its
        /// hidden UDFDef_ID column.
        /// </summary>
        private void AddUDFField (string tType) {
            using frmUDFDef oUDFDef = new frmUDFDef();

            oUDFDef.Text = "Add UDF " + tType + " Field";
            oUDFDef.m_lID = -1;
            oUDFDef.m_tType = tType;
            oUDFDef.m_objDB = m_objDB;

            // The icon comes from the bitmap stored for this type, and the cast needs the
            // m_colIcons entry to be a Bitmap.
            Bitmap objBitmap = (Bitmap) m_colIcons[oUDFDef.m_tType];
            oUDFDef.Icon = Icon.FromHandle(objBitmap.GetHicon());

            if (oUDFDef.ShowDialog(this) == DialogResult.OK) {
                m_objDB.PopulateUDFDefs(dgvUDFDefs);

                int iIndex = alvalinClsDataGridViewMethods.GetRowIndex(dgvUDFDefs, "UDFDef_ID", oUDFDef.m_lID);
                dgvUDFDefs.CurrentCell = dgvUDFDefs["UDFDef_Name", iIndex];
            }
        }

        /// <summary>
        /// These type strings ("String", "Number", "Single", "Multiple", "Date", "Time",
        /// "DateTime") are the same keys that m_colIcons and the CellPainting switch use.
        /// </summary>
        private void AddTextFieldToolStripMenuItem_Click (object sender, EventArgs e) {
            AddUDFField("String");
        }

        private void AddNumericFieldToolStripMenuItem_Click (object sender, EventArgs e) {
            AddUDFField("Number");
        }

        private void AddSingleSelectionFieldToolStripMenuItem_Click (object sender, EventArgs e) {
            AddUDFField("Single");
        }

        private void AddMultipleSelectionFieldToolStripMenuItem_Click (object sender, EventArgs e) {
            AddUDFField("Multiple");
        }

        private void AddDateFieldToolStripMenuItem_Click (object sender, EventArgs e) {
            AddUDFField("Date");
        }

        private void AddTimeFieldToolStripMenuItem_Click (object sender, EventArgs e) {
            AddUDFField("Time");
        }

        private void AddDateTimeFieldToolStripMenuItem_Click (object sender, EventArgs e) {
            AddUDFField("DateTime");
        }

        /// <summary>
        /// Edits the current row's definition and does nothing when no row is current. It reads the
        /// ID from the hidden UDFDef_ID column and the type from UDFDef_Type.
        /// </summary>
        private void EditUDFField () {
            if (dgvUDFDefs.CurrentRow == null)
                return;

            DataGridViewRow objRow = dgvUDFDefs.CurrentRow;

            // The ID goes through its string form, so any cell value that long.Parse accepts works
            // here.
            long lID = long.Parse(objRow.Cells["UDFDef_ID"].Value.ToString());
            string tType = objRow.Cells["UDFDef_Type"].Value.ToString();

            using frmUDFDef oUDFDef = new frmUDFDef();

            oUDFDef.Text = "Edit UDF " + tType + " Field";
            oUDFDef.m_lID = lID;
            oUDFDef.m_tType = tType;
            oUDFDef.m_objDB = m_objDB;

            Bitmap objBitmap = (Bitmap) m_colIcons[oUDFDef.m_tType];
            oUDFDef.Icon = Icon.FromHandle(objBitmap.GetHicon());

            if (oUDFDef.ShowDialog(this) == DialogResult.OK) {
                // Reloading rebuilds the rows, so the edited row is found again by ID rather than
                // by its old position.
                m_objDB.PopulateUDFDefs(dgvUDFDefs);

                int iIndex = alvalinClsDataGridViewMethods.GetRowIndex(dgvUDFDefs, "UDFDef_ID", oUDFDef.m_lID);
                dgvUDFDefs.CurrentCell = dgvUDFDefs["UDFDef_Name", iIndex];
            }
        }

        private void EditFieldToolStripMenuItem_Click (object sender, EventArgs e) {
            EditUDFField();
        }

        private void DeleteFieldToolStripMenuItem_Click (object sender, EventArgs e) {
            // Asks for confirmation, because deleting a definition also removes it from the
            // clients.
            DialogResult tDialogResult = MessageBox.Show(this,
                                                         "Deleting UDF Definition(s) also deletes them from the client(s).\r\n" +
                                                         "Continue?",
                                                         "Delete UDF Definition",
                                                         MessageBoxButtons.OKCancel,
                                                         MessageBoxIcon.Warning);

            if (tDialogResult == DialogResult.OK) {
                // The form itself is passed to DeleteUDFDef. A result above zero triggers a reload
                // of the grid, and a result of zero or less leaves the grid as it is.
                int iResult = m_objDB.DeleteUDFDef(this);
                if (iResult > 0) {
                    m_objDB.PopulateUDFDefs(dgvUDFDefs);
                }
            }
        }

        /// <summary>
        /// The designer wires this handler and CellMouseLeave to the grid, but both are empty.
        /// </summary>
        private void dgvUDFDefs_CellMouseEnter (object sender, DataGridViewCellEventArgs e) {

        }

        private void dgvUDFDefs_CellMouseLeave (object sender, DataGridViewCellEventArgs e) {
            
        }
    }
}
