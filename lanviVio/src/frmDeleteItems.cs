using System;
using System.Collections;
using System.Windows.Forms;

namespace lanviVio
{
    /// <summary>
    /// Deletes the given IDs through alvalinClsDeleteRecords once shown, showing progress, and
    /// closes when the delete completes, is cancelled or fails; m_iRowsDeleted then holds the
    /// number of rows deleted.
    /// </summary>
    public partial class frmDeleteItems : Form
    {
        public int m_iRowsDeleted = 0;

        private ArrayList m_alIDs;
        private string m_tDBPath;
        private string m_tTableName;
        private alvalinClsDeleteRecords m_clsDeleteRecords;
        private bool m_bFinished = false;

        public frmDeleteItems(ArrayList alIDs, string tDBPath, string tTableName)
        {
            InitializeComponent();
            m_alIDs = alIDs;
            m_tDBPath = tDBPath;
            m_tTableName = tTableName;
            lbMessage.Text = "Deleting " + alIDs.Count.ToString() + " item(s)...";
        }

        private void frmDeleteItems_Shown(object sender, EventArgs e)
        {
            // The events are raised on this form's thread, so the handlers may touch the controls.
            m_clsDeleteRecords = new alvalinClsDeleteRecords();
            m_clsDeleteRecords.EventDeleteRecordsProgress += M_clsDeleteRecords_EventDeleteRecordsProgress;
            m_clsDeleteRecords.EventDeleteRecordsComplete += M_clsDeleteRecords_EventDeleteRecordsComplete;
            m_clsDeleteRecords.EventDeleteRecordsCancelled += M_clsDeleteRecords_EventDeleteRecordsCancelled;
            m_clsDeleteRecords.EventDeleteRecordsException += M_clsDeleteRecords_EventDeleteRecordsException;
            m_clsDeleteRecords.DeleteRecords(this, m_tDBPath, m_tTableName, m_alIDs);
        }

        private void M_clsDeleteRecords_EventDeleteRecordsProgress(int iPercentComplete)
        {
            pbProgress.Value = iPercentComplete;
        }

        private void M_clsDeleteRecords_EventDeleteRecordsComplete()
        {
            Finish();
        }

        private void M_clsDeleteRecords_EventDeleteRecordsCancelled()
        {
            Finish();
        }

        private void M_clsDeleteRecords_EventDeleteRecordsException(Exception ex)
        {
            MessageBox.Show(this, ex.Message, "Delete Items", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Finish();
        }

        private void Finish()
        {
            m_iRowsDeleted = m_clsDeleteRecords.m_iRecordsDeleted;
            m_bFinished = true;
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            m_clsDeleteRecords.DeleteCancel();
        }

        private void frmDeleteItems_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The delete thread still calls back into this form, so closing waits for it to end;
            // closing the window asks it to cancel instead.
            if (!m_bFinished)
            {
                e.Cancel = true;
                if (m_clsDeleteRecords != null)
                    m_clsDeleteRecords.DeleteCancel();
            }
        }
    }
}
