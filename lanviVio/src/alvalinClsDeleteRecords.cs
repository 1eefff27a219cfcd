/*
 * Deletes table rows by ID from an SQLite database on a background thread, in batches of at most
 * 1000 IDs, with one DELETE ... IN statement per batch. The public DeleteRecords stores its
 * arguments in fields and starts the thread, which reads them back. GroupRecords sizes the
 * batches, ToSqlLiteral writes each ID into the statement, and progress, completion, cancellation
 * or an exception is reported by invoking the matching event on the form's thread. DeleteCancel
 * sets a flag that is read between batches.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;
using System.Data.SQLite;

namespace lanviVio
{
    internal class alvalinClsDeleteRecords
    {
        private Form m_frm;
        private string m_tDBPath;
        private string m_tTableName;
        private ArrayList m_alIDs;
        // Rows deleted so far by the running delete.
        public int m_iRecordsDeleted = 0;

        public event delDeleteRecordsProgress EventDeleteRecordsProgress;
        public delegate void delDeleteRecordsProgress(int iPercentComplete);

        public event delDeleteRecordsComplete EventDeleteRecordsComplete;
        public delegate void delDeleteRecordsComplete();

        public event delDeleteRecordsCancelled EventDeleteRecordsCancelled;
        public delegate void delDeleteRecordsCancelled();

        public event delDeleteRecordsException EventDeleteRecordsException;
        public delegate void delDeleteRecordsException(Exception ex);

        public void DeleteRecords(Form frm, string tDBPath, string tTableName, ArrayList alIDs)
        {
            m_frm = frm;
            m_tDBPath = tDBPath;
            m_tTableName = tTableName;
            m_alIDs = alIDs;
            // Cleared before the thread starts, so a cancel requested right after is kept.
            m_bDeleteCancel = false;

            Thread t = new Thread(DeleteRecordsThread);
            t.IsBackground = true;
            t.Start();
        }

        private void DeleteRecordsThread()
        {
            DeleteRecords(m_frm, m_tDBPath, m_tTableName, m_alIDs, 1000);
        }

        private int DeleteRecords(Form frm, string tDBPath, string tTableName, ArrayList alIDs, int iMaxGrpSize)
        {
            int iRecords = 0;

            SQLiteConnection DB = null;

            try
            {
                DB = new SQLiteConnection("Data Source = '" + tDBPath + "';foreign_keys=on");
                DB.Open();
                // The provider leaves foreign keys off whatever the connection string says.
                new SQLiteCommand("PRAGMA foreign_keys = ON", DB).ExecuteNonQuery();
                SQLiteCommand cmd = new SQLiteCommand(DB);

                int iTG = 0;
                int iG1 = 0;
                int iS1 = 0;
                int iG2 = 0;
                int iS2 = 0;

                // The first iG1 groups hold iS1 IDs and the remaining iG2 hold iS2, so iID walks
                // alIDs once from the start.
                iTG = GroupRecords(alIDs.Count, out iG1, out iS1, out iG2, out iS2, iMaxGrpSize);

                int iGrpSize;
                int iID = 0;
                string tIDs = "";

                int iG = 0;
                // Cancel is only seen between batches; a batch already sent runs to the end and
                // its rows stay deleted.
                while (iG < iTG && !m_bDeleteCancel)
                {
                    iGrpSize = ((iG < iG1) ? iS1 : iS2);

                    tIDs = "";
                    for (int iGG = 0; iGG < iGrpSize; iGG++)
                    {
                        tIDs = tIDs + ToSqlLiteral(alIDs[iID]) + ", ";
                        iID++;
                    }

                    tIDs = tIDs.TrimEnd(new char[] { ',', ' ' });

                    // The table name is wrapped in double quotes with any inner double quotes
                    // doubled, so it is read as one identifier.
                    cmd.CommandText = "DELETE FROM \"" + tTableName.Replace("\"", "\"\"") + "\" WHERE ID IN (" + tIDs + ")";
                    iRecords = iRecords + cmd.ExecuteNonQuery();
                    // Kept after each batch, before any event is raised, so the form reads the
                    // count so far from its handlers.
                    m_iRecordsDeleted = iRecords;

                    // Percent done is counted by batches, not rows: with 3 batches this reports
                    // 33, 66 and 100.
                    frm.Invoke(EventDeleteRecordsProgress, (int)System.Math.Floor((double)(iG + 1) / iTG * 100));
                    iG++;
                }

                if(!m_bDeleteCancel)
                    frm.Invoke(EventDeleteRecordsComplete);
                else
                    frm.Invoke(EventDeleteRecordsCancelled);
            }
            catch (Exception ex)
            {
                // Any failure, including one while opening the connection, ends the run here with
                // no Complete or Cancelled event; rows removed by earlier batches stay deleted.
                frm.Invoke(EventDeleteRecordsException, ex);
            }
            finally
            {
                if (DB != null)
                {
                    if (DB.State == System.Data.ConnectionState.Open)
                        DB.Close();
                }
            }

            return iRecords;
        }


        private bool m_bDeleteCancel = false;
        public void DeleteCancel()
        {
            m_bDeleteCancel = true;
        }

        private int GroupRecords(int iTotalItems, out int riG1, out int riS1, out int riG2, out int riS2, int iMaxGroupSize = 50)
        {
            // A maximum of 0 is taken as 100, so the first division has a nonzero divisor.
            if (iMaxGroupSize == 0) iMaxGroupSize = 100;
            int iTotalGrp = 0;

            // Calculate the number of groups
            riG1 = (int)System.Math.Ceiling((double)iTotalItems / iMaxGroupSize);

            // Calculate the size of the group given the total number of groups
            riS1 = (int)System.Math.Ceiling((double)iTotalItems / riG1);

            // Calculate the size of the last group.  Then adust for that.
            int iLastGroupSize = (riG1 * riS1) - iTotalItems;
            // Example with 2500 items and a maximum of 1000: 3 groups of 834 would hold 2502,
            // which is 2 too many, so 1 group keeps 834 and 2 groups take 833, giving 834 + 833 +
            // 833 = 2500. When the count divides evenly, riG2 is 0.
            riG1 = riG1 - iLastGroupSize;
            riG2 = iLastGroupSize;
            riS2 = riS1 - 1;

            iTotalGrp = riG1 + riG2;
            return iTotalGrp;
        }

        private static string ToSqlLiteral(object oValue)
        {
            string tValue = oValue.ToString();
            long lValue;

            // Whole numbers, with a sign and surrounding spaces allowed, are written as invariant
            // digits; anything else becomes a quoted string with each single quote doubled, so
            // O'Brien gives 'O''Brien'.
            if (long.TryParse(tValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out lValue))
                return lValue.ToString(CultureInfo.InvariantCulture);

            return "'" + tValue.Replace("'", "''") + "'";
        }

    }
}
