/*
 * Main window for one database file: OpenDB checks a file, stores its path on m_objDB and fills
 * the client grid. From there, selection cascades: choosing a client fills the contact grid, and
 * choosing a contact fills the notes, user-defined fields and addresses grids. UpdateMenus enables
 * each menu item from whether a database is open and from these selections. Editing dialogs are
 * given m_objDB and the relevant IDs. After OK, the grids are refilled and the saved row is
 * selected again. Client deletion and XML import report through m_objDB events, and m_bImporting
 * decides which cancel route the cancel button takes.
 */
using lanviVio;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Minimizer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Shared with every dialog. Its m_tDBPath stays null until OpenDB accepts a file, and the
        /// rest of the form treats a non-null path as an open database.
        /// </summary>
        internal clsSQLiteDB m_objDB;
        /// <summary>
        /// Loaded once from Content/Icons and handed to frmUDFDefs.
        /// </summary>
        internal Hashtable m_colIcons;
        private string m_tStartDBPath;
        /// <summary>
        /// The row returned by CopyClient. It stays until the next copy, and while it is non-null
        /// the paste items can be enabled.
        /// </summary>
        private DataRow m_drCopied = null;
        /// <summary>
        /// Set true by ImportMaxXML and false before DeleteClients, so tsbCancel stops whichever
        /// operation started last.
        /// </summary>
        private bool m_bImporting = false;
        /// <summary>
        /// Sum of companies and individuals from the import metrics. It is the divisor for the
        /// import progress bar.
        /// </summary>
        private int m_iImportTotal = 0;
        private int m_iImported = 0;

        public frmMain(string tDBPath = null)
        {
            InitializeComponent();

            m_objDB = new clsSQLiteDB(this);
            // Completion and cancellation share one handler, because both only hide the progress
            // bar and refill the client list.
            m_objDB.EventDeleteRecordsProgress += M_objDB_EventProgress;
            m_objDB.EventDeleteRecordsComplete += M_objDB_EventDeleteRecordsDone;
            m_objDB.EventDeleteRecordsCancelled += M_objDB_EventDeleteRecordsDone;
            m_objDB.EventDeleteRecordsException += M_objDB_EventDeleteRecordsException;
            m_objDB.EventMaxXMLClientImported += M_objDB_EventMaxXMLClientImported;
            m_colIcons = alvalinClsMiscellaneous.GetTypeIcons(Path.Combine("Content", "Icons"));

            // Only stored here. The file is opened in frmMain_Load.
            m_tStartDBPath = tDBPath;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            if (m_tStartDBPath != null) OpenDB(m_tStartDBPath);
            // Runs even when no file was opened, so items that need a database start disabled.
            UpdateMenus();
        }

        /// <summary>
        /// Opens a Minimizer database and fills the client list; any other file is refused.
        /// </summary>
        internal bool OpenDB(string tDBPath)
        {
            // The existence check comes first because opening a missing file would create it.
            if (!File.Exists(tDBPath) || !m_objDB.IsMinDB(tDBPath))
            {
                MessageBox.Show(this, "'" + tDBPath + "' is not a Minimizer database.", "Open Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The path is stored before the grid is filled. A refused file returns earlier and
            // leaves any previously open database in place.
            m_objDB.m_tDBPath = tDBPath;
            Text = "Minimizer - " + tDBPath;
            m_objDB.PopulateClients(dgvClients);
            UpdateMenus();
            return true;
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Minimizer databases (*.db;*.sqlite)|*.db;*.sqlite|All files (*.*)|*.*";
            // Cancelling the dialog changes nothing. A refused file keeps the current database.
            if (ofd.ShowDialog(this) == DialogResult.OK) OpenDB(ofd.FileName);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tbQuickFilter_TextChanged(object sender, EventArgs e)
        {
            // Without an open database there is nothing to filter, so the grid is left alone.
            if (m_objDB.m_tDBPath != null) m_objDB.PopulateClients(dgvClients);
        }

        /* The row that is both current and selected, or null when the grid shows no selection. */
        private DataRowView GetSelectedRow(DataGridView dgv)
        {
            // A grid can keep a current row that is not selected. Requiring both means a cleared
            // selection counts as none. The cast assumes the grid is bound to a DataTable view.
            if (dgv.CurrentRow != null && dgv.CurrentRow.Selected) return (DataRowView)dgv.CurrentRow.DataBoundItem;
            return null;
        }

        /* Makes the row holding lID current, as frmUDFDefs does after a dialog. */
        private void SelectRow(DataGridView dgv, string tColumnName, long lID)
        {
            // A negative index means no row holds lID, and the selection is left unchanged.
            int iIndex = alvalinClsDataGridViewMethods.GetRowIndex(dgv, tColumnName, lID);
            if (iIndex < 0) return;
            foreach (DataGridViewColumn dgvColumn in dgv.Columns)
            {
                // A hidden cell cannot become the current cell.
                if (dgvColumn.Visible)
                {
                    // Moving the current cell selects that row and raises SelectionChanged, so the
                    // child grids cascade from here.
                    dgv.CurrentCell = dgv[dgvColumn.Index, iIndex];
                    return;
                }
            }
        }

        private void dgvClients_SelectionChanged(object sender, EventArgs e)
        {
            DataRowView drv = GetSelectedRow(dgvClients);
            if (drv == null)
            {
                dgvContacts.DataSource = null;
            }
            else
            {
                // SQLite integer IDs arrive as Int64, so the cast to long matches.
                long lID = (long)drv["ID"];
                m_objDB.PopulateContacts(dgvContacts, lID);
                // The contacts grid is keyed by Contacts_ID, and the client's own row is selected
                // there first. Its notes, fields and addresses show at once through
                // dgvContacts_SelectionChanged.
                SelectRow(dgvContacts, "Contacts_ID", lID);
            }
            UpdateMenus();
        }

        private void dgvContacts_SelectionChanged(object sender, EventArgs e)
        {
            DataRowView drv = GetSelectedRow(dgvContacts);
            if (drv == null)
            {
                dgvNotes.DataSource = null;
                dgvUDFs.DataSource = null;
                dgvAddresses.DataSource = null;
            }
            else
            {
                long lID = (long)drv["ID"];
                // ckAllNotes.Checked is passed along with the client ID, so the note list can
                // cover more than this one contact.
                m_objDB.PopulateNotes(dgvNotes, lID, drv["Client_ID"], ckAllNotes.Checked);
                m_objDB.PopulateUDFs(dgvUDFs, lID, drv["Type"].ToString());
                m_objDB.PopulateAddresses(dgvAddresses, lID);
            }
            UpdateMenus();
        }

        private void ckAllNotes_CheckedChanged(object sender, EventArgs e)
        {
            // Reuses the contact handler to refill the notes with the new setting. UDFs and
            // addresses are refilled as well.
            dgvContacts_SelectionChanged(sender, e);
        }

        private void UpdateMenus()
        {
            // The null check covers calls that run before the constructor assigns m_objDB.
            bool bOpen = m_objDB != null && m_objDB.m_tDBPath != null;
            bool bClient = GetSelectedRow(dgvClients) != null;
            bool bContact = GetSelectedRow(dgvContacts) != null;

            importMaxXMLToolStripMenuItem.Enabled = bOpen;
            udfDefsToolStripMenuItem.Enabled = bOpen;
            addCompanyToolStripMenuItem.Enabled = addCompanyToolStripMenuItem2.Enabled = bOpen;
            addIndividualToolStripMenuItem.Enabled = addIndividualToolStripMenuItem2.Enabled = bOpen;
            addContactToolStripMenuItem.Enabled = addContactToolStripMenuItem2.Enabled = bClient;
            editClientToolStripMenuItem.Enabled = editClientToolStripMenuItem2.Enabled = bClient;
            // Delete uses SelectedRows rather than the current row, so a multi-row selection
            // enables it too.
            deleteClientsToolStripMenuItem.Enabled = deleteClientsToolStripMenuItem2.Enabled = dgvClients.SelectedRows.Count > 0;
            copyClientToolStripMenuItem.Enabled = copyClientToolStripMenuItem2.Enabled = bClient;
            // Pasting also needs something copied. As a contact it targets a client, and as an
            // address it targets a contact.
            pasteAsContactToolStripMenuItem.Enabled = pasteAsContactToolStripMenuItem2.Enabled = bClient && m_drCopied != null;
            pasteAsAddressToolStripMenuItem.Enabled = pasteAsAddressToolStripMenuItem2.Enabled = bContact && m_drCopied != null;
            addNoteToolStripMenuItem.Enabled = addNoteToolStripMenuItem2.Enabled = bContact;
            // Each pair of items is set from one expression, so both stay in step.
            editNoteToolStripMenuItem.Enabled = editNoteToolStripMenuItem2.Enabled = bContact && GetSelectedRow(dgvNotes) != null;
            deleteNotesToolStripMenuItem.Enabled = deleteNotesToolStripMenuItem2.Enabled = bContact && dgvNotes.SelectedRows.Count > 0;
            addAddressToolStripMenuItem.Enabled = addAddressToolStripMenuItem2.Enabled = bContact;
            editAddressToolStripMenuItem.Enabled = editAddressToolStripMenuItem2.Enabled = bContact && GetSelectedRow(dgvAddresses) != null;
            deleteAddressesToolStripMenuItem.Enabled = deleteAddressesToolStripMenuItem2.Enabled = bContact && dgvAddresses.SelectedRows.Count > 0;
            editUDFToolStripMenuItem.Enabled = editUDFToolStripMenuItem2.Enabled = bContact && GetSelectedRow(dgvUDFs) != null;
        }

        /// <summary>
        /// Handles selection changes in the grids that have no handler of their own, only keeping
        /// the menus current.
        /// </summary>
        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            UpdateMenus();
        }

        /* ---------------- Clients ---------------- */

        /* Fills the client list again and selects the client, then the contact in its family. */
        private void RefreshClients(long lClientID, long lContactID)
        {
            m_objDB.PopulateClients(dgvClients);
            // Selecting the client cascades into the contacts grid and selects the client's own
            // row.
            SelectRow(dgvClients, "ID", lClientID);
            // When the IDs are equal, that cascade has already selected the wanted row.
            if (lContactID != lClientID) SelectRow(dgvContacts, "Contacts_ID", lContactID);
        }

        private void AddClient(string tType, long lClientID)
        {
            frmClient frm = new frmClient();
            frm.m_objDB = m_objDB;
            frm.m_lClientID = lClientID;
            frm.lbType.Text = tType;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // For a new top-level client (lClientID -1) the new ID is both the client and the
                // contact to select. For a new contact, the parent is selected and then the new
                // contact.
                if (lClientID == -1) RefreshClients(frm.m_lID, frm.m_lID);
                else RefreshClients(lClientID, frm.m_lID);
            }
        }

        /// <summary>
        /// Serves clients and contacts alike: drv is the row to edit, and lClientID is the
        /// top-level client to reselect afterwards.
        /// </summary>
        private void EditClient(DataRowView drv, long lClientID)
        {
            if (drv == null) return;
            frmClient frm = new frmClient();
            frm.m_objDB = m_objDB;
            frm.m_lID = (long)drv["ID"];
            if (frm.ShowDialog(this) == DialogResult.OK) RefreshClients(lClientID, frm.m_lID);
        }

        private void addCompanyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddClient("Company", -1);
        }

        private void addIndividualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddClient("Individual", -1);
        }

        private void addContactToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRowView drv = GetSelectedRow(dgvClients);
            if (drv != null) AddClient("Contact", (long)drv["ID"]);
        }

        private void editClientToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRowView drv = GetSelectedRow(dgvClients);
            if (drv != null) EditClient(drv, (long)drv["ID"]);
        }

        private void dgvClients_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header double-clicks report RowIndex -1 and are ignored.
            if (e.RowIndex >= 0) editClientToolStripMenuItem_Click(sender, e);
        }

        private void dgvContacts_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataRowView drvClient = GetSelectedRow(dgvClients);
            // Edits the selected row of the contacts grid, which can be the client's own row. The
            // client grid's selection supplies the family to reselect.
            if (e.RowIndex >= 0 && drvClient != null) EditClient(GetSelectedRow(dgvContacts), (long)drvClient["ID"]);
        }

        private void deleteClientsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int iCount = dgvClients.SelectedRows.Count;
            if (iCount == 0) return;
            if (MessageBox.Show(this, "Delete " + iCount.ToString() + " client(s) with their contacts, addresses, notes and fields?", "Delete Clients", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;

            ArrayList alIDs = new ArrayList();
            // IDs are collected from every selected row before anything is deleted.
            foreach (DataGridViewRow row in dgvClients.SelectedRows) alIDs.Add(dgvClients["ID", row.Index].Value);

            m_bImporting = false;
            // The progress bar is shown before the call, and the delete events hide it again.
            ShowProgress(true);
            m_objDB.DeleteClients(this, alIDs);
        }

        private void dgvClients_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                deleteClientsToolStripMenuItem_Click(sender, e);
            }
        }

        private void ShowProgress(bool bShow)
        {
            tspbProgress.Value = 0;
            tspbProgress.Visible = bShow;
            tsbCancel.Visible = bShow;
            // The menu is disabled while an operation runs, so a second one cannot start.
            menuStrip1.Enabled = !bShow;
        }

        private void tsbCancel_Click(object sender, EventArgs e)
        {
            // Import is stopped through the m_bCancel flag, and deletion through DeleteCancel.
            if (m_bImporting) m_objDB.m_bCancel = true;
            else m_objDB.DeleteCancel();
        }

        private void M_objDB_EventProgress(int iPercentComplete)
        {
            tspbProgress.Value = iPercentComplete;
        }

        private void M_objDB_EventDeleteRecordsDone()
        {
            ShowProgress(false);
            // Refilled after completion or cancellation, since some clients may already be gone.
            m_objDB.PopulateClients(dgvClients);
        }

        private void M_objDB_EventDeleteRecordsException(Exception ex)
        {
            ShowProgress(false);
            MessageBox.Show(this, ex.Message, "Error in DeleteClients", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The list is refilled after a failure too, because the delete may have removed rows
            // before it stopped.
            m_objDB.PopulateClients(dgvClients);
        }

        private void copyClientToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRowView drv = GetSelectedRow(dgvClients);
            if (drv != null) m_drCopied = m_objDB.CopyClient((long)drv["ID"]);
            UpdateMenus();
        }

        private void pasteAsContactToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRowView drv = GetSelectedRow(dgvClients);
            if (drv == null || m_drCopied == null) return;
            // A null result means nothing was pasted. Otherwise it is the new contact's ID, which
            // is then selected under this client.
            object oID = m_objDB.PasteClient((long)drv["ID"], m_drCopied, "Contact");
            if (oID != null) RefreshClients((long)drv["ID"], (long)oID);
        }

        private void pasteAsAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRowView drvClient = GetSelectedRow(dgvClients);
            DataRowView drv = GetSelectedRow(dgvContacts);
            if (drvClient == null || drv == null || m_drCopied == null) return;
            // The copy becomes an address of the selected contact, not a new contact.
            object oID = m_objDB.PasteClient((long)drv["ID"], m_drCopied, "Address");
            if (oID != null)
            {
                RefreshClients((long)drvClient["ID"], (long)drv["ID"]);
                // RefreshClients reselects the contact, which refills the addresses grid. Only
                // then can the new address row be found.
                SelectRow(dgvAddresses, "Addresses_ID", (long)oID);
            }
        }

        /* ---------------- Notes ---------------- */

        private void ShowNote(long lNoteID)
        {
            DataRowView drvClient = GetSelectedRow(dgvClients);
            DataRowView drv = GetSelectedRow(dgvContacts);
            if (drvClient == null || drv == null) return;
            frmNote frm = new frmNote();
            frm.m_objDB = m_objDB;
            // -1 opens the dialog for a new note, and frmNote then sets m_lNoteID to the inserted
            // ID.
            frm.m_lNoteID = lNoteID;
            frm.m_lClientID = (long)drvClient["ID"];
            frm.m_lContactsID = (long)drv["ID"];
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // Refills the notes for the contact still selected. If the note was saved under
                // another contact that is not listed, SelectRow finds no row.
                dgvContacts_SelectionChanged(this, EventArgs.Empty);
                SelectRow(dgvNotes, "Notes_ID", frm.m_lNoteID);
            }
        }

        private void addNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowNote(-1);
        }

        private void editNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRowView drv = GetSelectedRow(dgvNotes);
            if (drv != null) ShowNote((long)drv["ID"]);
        }

        private void dgvNotes_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0) editNoteToolStripMenuItem_Click(sender, e);
        }

        private void deleteNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int iCount = dgvNotes.SelectedRows.Count;
            if (iCount == 0) return;
            if (MessageBox.Show(this, "Delete " + iCount.ToString() + " note(s)?", "Delete Notes", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            // Only refills the grids when DeleteNote reports at least one row written.
            if (m_objDB.DeleteNote(this) > 0) dgvContacts_SelectionChanged(this, EventArgs.Empty);
        }

        /* ---------------- Addresses ---------------- */

        private void ShowAddress(long lAddressID)
        {
            DataRowView drv = GetSelectedRow(dgvContacts);
            if (drv == null) return;
            frmAddress frm = new frmAddress();
            frm.m_objDB = m_objDB;
            frm.m_lAddressID = lAddressID;
            frm.m_lContactsID = (long)drv["ID"];
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // Only the addresses grid is refilled, because an address edit leaves the client
                // and contact rows as they are.
                m_objDB.PopulateAddresses(dgvAddresses, (long)drv["ID"]);
                SelectRow(dgvAddresses, "Addresses_ID", frm.m_lAddressID);
            }
        }

        private void addAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAddress(-1);
        }

        private void editAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRowView drv = GetSelectedRow(dgvAddresses);
            if (drv != null) ShowAddress((long)drv["ID"]);
        }

        private void dgvAddresses_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0) editAddressToolStripMenuItem_Click(sender, e);
        }

        private void deleteAddressesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRowView drv = GetSelectedRow(dgvContacts);
            int iCount = dgvAddresses.SelectedRows.Count;
            if (drv == null || iCount == 0) return;
            if (MessageBox.Show(this, "Delete " + iCount.ToString() + " address(es)?", "Delete Addresses", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            // As with notes, the grid is refilled only when DeleteAddress reports rows.
            if (m_objDB.DeleteAddress(this) > 0) m_objDB.PopulateAddresses(dgvAddresses, (long)drv["ID"]);
        }

        /* ---------------- User defined fields ---------------- */

        private void udfDefsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUDFDefs frm = new frmUDFDefs();
            frm.m_objDB = m_objDB;
            frm.m_colIcons = m_colIcons;
            frm.ShowDialog(this);
            // Runs whatever the dialog returned, since definitions may have changed the contact's
            // field list.
            dgvContacts_SelectionChanged(this, EventArgs.Empty);
        }

        private void editUDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRowView drvClient = GetSelectedRow(dgvClients);
            DataRowView drvContact = GetSelectedRow(dgvContacts);
            DataRowView drv = GetSelectedRow(dgvUDFs);
            if (drvClient == null || drvContact == null || drv == null) return;

            frmUDF frm = new frmUDF();
            frm.m_objDB = m_objDB;
            frm.m_lUDFDef_ID = (long)drv["ID"];
            frm.m_tName = drv["Name"].ToString();
            frm.m_tDescription = drv["Description"].ToString();
            frm.m_tType = drv["Type"].ToString();
            // Convert rather than a cast, so Length of any numeric type becomes a long.
            frm.m_lLength = Convert.ToInt64(drv["Length"]);
            frm.m_tListItems = drv["ListItems"].ToString();
            frm.m_tValue = drv["Value"].ToString();
            // UDF_ID is DBNull when the contact has no value for this field yet, and -1 tells
            // frmUDF there is none.
            frm.m_lUDF_ID = drv["UDF_ID"] == DBNull.Value ? -1 : (long)drv["UDF_ID"];
            frm.m_lContactsID = (long)drvContact["ID"];
            frm.m_lClientID = (long)drvClient["ID"];
            frm.ShowDialog(this);

            // The dialog result is ignored, so the tree is refreshed on every close. The UDF row
            // is then found by its definition ID.
            RefreshClients(frm.m_lClientID, frm.m_lContactsID);
            SelectRow(dgvUDFs, "UDFs_ID", frm.m_lUDFDef_ID);
        }

        private void dgvUDFs_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0) editUDFToolStripMenuItem_Click(sender, e);
        }

        /* ---------------- Import ---------------- */

        private void importMaxXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            if (ofd.ShowDialog(this) == DialogResult.OK) ImportMaxXML(ofd.FileName);
        }

        internal void ImportMaxXML(string tFilename)
        {
            int iDetailDefs, iIndividuals, iCompanies, iContacts;
            try
            {
                // The file is measured first. If that throws, the message is shown and no import
                // starts.
                m_objDB.GetImportMaxXMLMetrics(tFilename, out iDetailDefs, out iIndividuals, out iCompanies, out iContacts);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Import Maximizer XML", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string tMsg = "Field definitions: " + iDetailDefs.ToString() + "\r\nCompanies: " + iCompanies.ToString() +
                "\r\nIndividuals: " + iIndividuals.ToString() + "\r\nContacts: " + iContacts.ToString() + "\r\n\r\nImport?";
            if (MessageBox.Show(this, tMsg, "Import Maximizer XML", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;

            // Contacts are left out because the handler counts one event per company or
            // individual. For example, 3 companies and 2 individuals give 5.
            m_iImportTotal = iIndividuals + iCompanies;
            m_iImported = 0;
            m_bImporting = true;
            // With nothing to import, the progress bar stays hidden.
            ShowProgress(m_iImportTotal > 0);
            m_objDB.ImportMaxXML(tFilename, this);
        }

        private void M_objDB_EventMaxXMLClientImported(string tTypeName, bool rbCancel)
        {
            m_iImported++;
            // Integer percentage: with a total of 5, the second event sets 2*100/5 = 40.
            tspbProgress.Value = m_iImported * 100 / m_iImportTotal;
            // Finishes when every counted client has arrived or an event reports cancellation. The
            // import flag keeps its value until the next operation sets it.
            if (m_iImported >= m_iImportTotal || rbCancel)
            {
                ShowProgress(false);
                m_objDB.PopulateClients(dgvClients);
            }
        }
    }
}
