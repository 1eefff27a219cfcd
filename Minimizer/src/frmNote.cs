    using System;
    using System.Data;
    using System.Windows.Forms;


    namespace Minimizer
    {

    /// <summary>
    /// Adds or edits one note. The caller sets m_objDB, m_lClientID, m_lContactsID and, for an
    /// existing note, m_lNoteID, then shows the form with ShowDialog. DialogResult.OK means the
    /// note was written; m_lNoteID and m_lContactsID then hold the saved note's ID and owner.
    /// </summary>
    public partial class frmNote : Form {
        /// <summary>
        /// Must be set before the form is shown, since Load uses it.
        /// </summary>
        public clsSQLiteDB m_objDB;
        /// <summary>
        /// The note being edited, or -1 for a new note. InsertNote sets it to the new ID.
        /// </summary>
        public long m_lNoteID = -1;
        /// <summary>
        /// The client or contact the note belongs to. For a new note it preselects the contact
        /// box. InsertNote and UpdateNote set it to the saved owner.
        /// </summary>
        public long m_lContactsID = -1;
        /// <summary>
        /// The top-level client whose family (the client and its contacts) the contact box lists.
        /// </summary>
        public long m_lClientID = -1;

        public frmNote() {
            InitializeComponent();
        }

        private void frmNote_Load(object sender, EventArgs e) {
            Text = m_lNoteID == -1 ? "Add Note" : "Edit Note";

            // The IDs come from SQLite as Int64, so SelectedValue is an Int64 as the save
            // methods expect.
            DataTable dtContacts = m_objDB.GetContacts(m_lClientID);
            cbContact.DisplayMember = "Name";
            cbContact.ValueMember = "ID";
            cbContact.DataSource = dtContacts;

            if (m_lNoteID == -1) {
                // An ID that is not listed leaves the box without a selection.
                cbContact.SelectedValue = m_lContactsID;
                dtCreated.Value = DateTime.Now;
                tbCreator.Text = Environment.UserName;
            } else {
                m_objDB.GetNote(this);
            }
        }

        private void btOk_Click(object sender, EventArgs e) {
            int iResult = m_lNoteID == -1 ? m_objDB.InsertNote(this) : m_objDB.UpdateNote(this);

            // Setting DialogResult closes the modal form. When nothing was written the form
            // stays open, so the text is not lost.
            if (iResult > 0) DialogResult = DialogResult.OK;
        }
    }
    }
