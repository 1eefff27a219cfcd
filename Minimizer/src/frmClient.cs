using System;
using System.Windows.Forms;

namespace Minimizer {
    /// <summary>
    /// Add or edit one company, individual or contact (a row of tblClients).
    /// Before ShowDialog the caller sets m_objDB and, for an existing record, m_lID; for a new
    /// record it leaves m_lID at -1, sets lbType.Text ("Company", "Individual" or "Contact") and,
    /// for a contact, sets m_lClientID to the parent's ID. DialogResult.OK means a row was written;
    /// after an insert m_lID holds the new ID.
    /// </summary>
    public partial class frmClient : Form {
        public clsSQLiteDB m_objDB;
        public long m_lID = -1;             // the record; -1 for a new one
        public long m_lClientID = -1;       // parent of a contact; -1 for a top-level client

        public frmClient() {
            InitializeComponent();
        }

        private void frmClient_Load(object sender, EventArgs e) {
            if (m_lID != -1) m_objDB.GetClient(this);

            Text = (m_lID == -1 ? "Add " : "Edit ") + lbType.Text;
        }

        private void btOk_Click(object sender, EventArgs e) {
            int iResult = m_lID == -1 ? m_objDB.InsertClient(this, DateTime.Now)
                                      : m_objDB.UpdateClient(this, DateTime.Now);

            // Closes the modal form. When nothing was written the form stays open; the
            // database class has already shown the error.
            if (iResult > 0) DialogResult = DialogResult.OK;
        }
    }
}
