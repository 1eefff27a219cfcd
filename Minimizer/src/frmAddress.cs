using System;
using System.Windows.Forms;

namespace Minimizer {
    /// <summary>
    /// Add or edit one address (a row of tblClients with Type "Address").
    /// Before ShowDialog the caller sets m_objDB and either m_lAddressID (existing address) or,
    /// for a new one, m_lContactsID (the owning client or contact, stored as Client_ID).
    /// DialogResult.OK means a row was written; after an insert m_lAddressID holds the new ID.
    /// </summary>
    public partial class frmAddress : Form {
        public clsSQLiteDB m_objDB;
        public long m_lAddressID = -1;      // the record; -1 for a new one
        public long m_lContactsID = -1;     // owner client or contact (Client_ID of a new row)

        public frmAddress() {
            InitializeComponent();
        }

        private void frmAddress_Load(object sender, EventArgs e) {
            if (m_lAddressID != -1) m_objDB.GetAddress(this);

            Text = (m_lAddressID == -1 ? "Add " : "Edit ") + lbType.Text;
        }

        private void btOk_Click(object sender, EventArgs e) {
            int iResult = m_lAddressID == -1 ? m_objDB.InsertAddress(this)
                                             : m_objDB.UpdateAddress(this);

            // Closes the modal form. When nothing was written the form stays open; the
            // database class has already shown the error.
            if (iResult > 0) DialogResult = DialogResult.OK;
        }
    }
}
