/*
 * Asks the user to confirm deleting the given IDs, then runs the deletion in a modal
 * frmDeleteItems and returns the row count that dialog reports.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace lanviVio
{
    public class alvalinClsDeleteSQLiteRecords
    {
        public int DeleteRecords(Form frm, ArrayList alIDs, String tDBPath, String tTableName)
        {
            int iTotalRows = 0;

            // Confirm that you want to delete the records
            DialogResult dr = MessageBox.Show(frm, "Delete " + alIDs.Count.ToString() + " item(s)?", "Delete Items", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (dr == DialogResult.OK)
            {
                frmDeleteItems frmDel = new frmDeleteItems(alIDs, tDBPath, tTableName);
                frmDel.ShowDialog(frm);
                // Read only after ShowDialog returns, so the count reflects whatever the dialog
                // did before it closed.
                iTotalRows = frmDel.m_iRowsDeleted;
            }

            // Cancel at the confirmation leaves the count at 0.
            return iTotalRows;
        }


    }
}
