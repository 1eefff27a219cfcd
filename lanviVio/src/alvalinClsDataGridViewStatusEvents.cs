/*
 * Turns DataGridView changes into three simpler events for status displays: the current row as a
 * one-based number, the count of selected rows, and displayed versus total row counts. Each
 * handler reads the grid at the time of the event and raises the matching event only when it has
 * subscribers.
 */
using System;
using System.Windows.Forms;

namespace lanviVio
{
    public class alvalinClsDataGridViewStatusEvents
    {
        private System.Windows.Forms.DataGridView m_dgv;
        public delegate void delRowCountChanged(int iRowCountDisplayed, int iRowCountTotal);
        public event delRowCountChanged RowCountDisplayedChanged;
        public delegate void delRowCountSelectedChanged(int iRowCount);
        public event delRowCountSelectedChanged RowCountSelectedChanged;
        public delegate void delCurrentRowChanged(int iRowIndex);
        public event delCurrentRowChanged CurrentRowChanged;

        public alvalinClsDataGridViewStatusEvents(System.Windows.Forms.DataGridView dgv)
        {
            m_dgv = dgv;
            m_dgv.DataSourceChanged += M_dgv_DataSourceChanged;
            m_dgv.RowsAdded += M_dgv_RowsAdded;
            m_dgv.RowsRemoved += M_dgv_RowsRemoved;
            m_dgv.SelectionChanged += M_dgv_SelectionChanged;
            m_dgv.CurrentCellChanged += M_dgv_CurrentCellChanged;
        }

        private void M_dgv_CurrentCellChanged(object sender, System.EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            int iRowIndex = -1;
            if (dgv.CurrentCell != null)
                iRowIndex = dgv.CurrentCell.RowIndex;
            // Adds 1 so the first row reports 1 and no current cell reports 0.
            CurrentRowChanged?.Invoke((iRowIndex + 1));
        }

        private void M_dgv_SelectionChanged(object sender, System.EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // SelectedRows holds only whole selected rows, so selecting single cells does not add
            // to this count.
            RowCountSelectedChanged?.Invoke(dgv.SelectedRows.Count);
        }

        private void M_dgv_DataSourceChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // An unbound grid reports 0 displayed rows, while GetTotalRowCount then falls back to
            // RowCount.
            int iRowCountDisplayed = 0;
            if (dgv.DataSource != null)
            {
                iRowCountDisplayed = dgv.RowCount;
            }
            RowCountDisplayedChanged?.Invoke(iRowCountDisplayed, GetTotalRowCount(dgv));
        }

        private void M_dgv_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            RowCountDisplayedChanged?.Invoke(dgv.RowCount, GetTotalRowCount(dgv));
        }
        private void M_dgv_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            RowCountDisplayedChanged?.Invoke(dgv.RowCount, GetTotalRowCount(dgv));
        }
        /// <summary>
        /// The total is the underlying table's row count only when the data source is exactly a
        /// DataView, so rows hidden by its filter are still counted. Any other source, including a
        /// DataTable bound directly, reports RowCount. For example, a 100-row table filtered to 30
        /// rows gives 30 displayed (31 with the new-row line) and 100 total.
        /// </summary>
        private int GetTotalRowCount(System.Windows.Forms.DataGridView dgv)
        {
            int iRowCountTotal = dgv.RowCount;
            if (dgv.DataSource != null)
            {
                if (dgv.DataSource.GetType() == typeof(System.Data.DataView))
                {
                    System.Data.DataView dataViewX = (System.Data.DataView)dgv.DataSource;
                    iRowCountTotal = dataViewX.Table.Rows.Count;
                }
            }
            return iRowCountTotal;
        }
    }
}
