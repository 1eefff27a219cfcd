using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace lanviVio
{
    public class alvalinClsDataGridViewMethods
    {
        public delegate void delRefreshDataGridView();

        public enum enSelRowOrder
        {
            eSelection = 0,
            eAscending = 1,
            eDescending = 2
        }

        public static int GetUnfilteredRowCount(System.Windows.Forms.DataGridView dgv)
        {
            int iUnfilteredRowCount = 0;
            try
            {
                // A DataTable or a BindingSource over one counts through its view; any other source
                // throws, and the empty catch then leaves the count at 0.
                object oSource = dgv.DataSource is BindingSource bs ? bs.List : dgv.DataSource;
                var dv = oSource as DataView ?? ((DataTable)oSource).DefaultView;
                // Counts the rows of the underlying table, so rows hidden by the view's RowFilter
                // are still included.
                iUnfilteredRowCount = dv.Table.Rows.Count;
            }
            catch
            {
            }

            return iUnfilteredRowCount;
        }

        public static int GetRowIndex(System.Windows.Forms.DataGridView dgv, string tColumnName, object oValue)
        {
            bool bRowFound = false;
            int iRowIndex = 0;
            int iRowCount = dgv.RowCount;
            // The new-row placeholder at the end of an editable grid is excluded from the search.
            if (iRowCount > 0 && dgv.Rows[iRowCount - 1].IsNewRow) iRowCount -= 1;
            // The null check on dgv comes after dgv.RowCount has been read, so a null grid throws
            // before reaching it.
            if (dgv != null && tColumnName != null && iRowCount > 0)
            {
                try
                {
                    while (iRowIndex < iRowCount && bRowFound == false)
                    {
                        // First match wins; rows are scanned top-down, so duplicate values give
                        // the lowest index.
                        if (IsEqual(dgv[tColumnName, iRowIndex], oValue))
                        {
                            bRowFound = true;
                        }
                        else
                        {
                            iRowIndex += 1;
                        }
                    }
                    // -1 means no match, and it is also returned for a null column name, an empty
                    // grid or a lookup that throws (for example an unknown column name).
                    if (bRowFound == false) iRowIndex = -1;
                }
                catch (Exception)
                {
                    iRowIndex = -1;
                }
            }
            else
            {
                iRowIndex = -1;
            }
            return iRowIndex;
        }

        private static bool IsEqual(System.Windows.Forms.DataGridViewCell dgvCell, object oValue)
        {
            bool bEqual = false;
            try
            {
                // A null cell value throws here and counts as not equal, so a null oValue never
                // matches any row.
                bEqual = dgvCell.Value.Equals(oValue);
            }
            catch (Exception)
            {
            }
            return bEqual;
        }

        /// <summary>Gets cell values from all selected rows as a generic object array.</summary>
        public static object[] GetSelectedCellValues(System.Windows.Forms.DataGridView dgv, string tColumnName,
            enSelRowOrder eSelRowOrder = enSelRowOrder.eAscending)
        {
            object[] oValues = new object[0];
            var rows = GetRowsBySelection(dgv, eSelRowOrder);
            // Sized from the filtered rows, so the new-row placeholder never contributes a value.
            oValues = new object[rows.Count()];
            int i = 0;
            foreach (var row in rows) oValues[i++] = row.Cells[tColumnName].Value;
            return oValues;
        }

        public static DataGridViewCell DetermineCurrentCell(System.Windows.Forms.DataGridView dgv, int iRow)
        {
            DataGridViewCell dgvCell = null;
            try
            {
                var dgvFirstColumn = dgv.Columns.GetFirstColumn(DataGridViewElementStates.Displayed);
                if (dgvFirstColumn != null)
                {
                    // The row bound includes the new-row placeholder, unlike GetRowIndex.
                    if (iRow >= 0 && iRow < dgv.RowCount)
                    {
                        dgvCell = dgv[dgvFirstColumn.Index, iRow];
                    }
                }
            }
            catch
            {
            }
            return dgvCell;
        }

        /// <summary> Gets the selected row with the lowest row index.
        /// </summary> <param name="dgv">DataGridview containing row selections.</param>
        public static System.Windows.Forms.DataGridViewRow GetLowestSelectedRowIndex(System.Windows.Forms.DataGridView dgv)
        {
            if (dgv == null)
                return null;

            System.Windows.Forms.DataGridViewRow dgvRow = null;

            if (dgv.SelectedRows.Count > 0)
            {
                var dgvSelRows = dgv.SelectedRows;
                var rows = new System.Windows.Forms.DataGridViewRow[dgvSelRows.Count];
                dgvSelRows.CopyTo(rows, 0);

                // SelectedRows is not ordered by index, so the rows are sorted to find the
                // topmost.
                var orderedRows = rows.OrderBy(x => x.Index);
                dgvRow = orderedRows.First();
            }

            return dgvRow;
        }

        /// <summary>Refreshes data grid view, updating column selection and fixing the current selected cell.</summary><param name="dgv">
        /// Datagridview associated with the object.
        /// </param><param name="PopulateDataGridViewMethod">
        /// Method used to populate the datagridview object.
        /// </param><param name="tColumnName">
        /// Name of a column to select preferentially after dgv refreshes. (<see cref="!:/programming/stackoverflow/community-wiki/Refresh DataGridView Current Cell ">Refresh
        /// DataGridView Current Cell;</see> StackOverflow)</param><param name="oValue">
        /// Value to look for in the specified column:
        ///             tColumnName (<see cref="!:/programming/stackoverflow/community-wiki/Refresh DataGridView Current Cell ">Refresh
        /// DataGridView Current Cell;</see> StackOverflow)</param>
        public static void RefreshDataGridView(DataGridView dgv, delRefreshDataGridView PopulateDataGridViewMethod,
            string tColumnName = null, object oValue = null)
        {
            // Scroll position and current row are captured before repopulating, because rebinding
            // resets them.
            var iPrevFirstDisplayedScrollingRowIndex = dgv.FirstDisplayedScrollingRowIndex;
            var iPrevFirstDisplayedScrollingColumnIndex = dgv.FirstDisplayedScrollingColumnIndex;
            int iPrevRowIndex = -1;
            if (dgv.CurrentCell != null)
                iPrevRowIndex = dgv.CurrentCell.RowIndex;

            PopulateDataGridViewMethod();

            // Restores the view afterwards: the requested value takes priority, then the old row
            // index, then the last row.
            SetCurrentCell(dgv, iPrevFirstDisplayedScrollingRowIndex, iPrevFirstDisplayedScrollingColumnIndex, iPrevRowIndex,
                tColumnName, oValue);
        }

        public static void SetCurrentCell(DataGridView dgv, int iPrevFirstDisplayedScrollingRowIndex,
            int iPrevFirstDisplayedScrollingColumnIndex, int iPrevRowIndex,
            string tColumnName = null, object oValue = null)
        {
            // Select the previous first displayed row:
            if (iPrevFirstDisplayedScrollingColumnIndex >= 0 && dgv.RowCount > 0)
            {
                if (iPrevFirstDisplayedScrollingRowIndex >= 0 &&
                    iPrevFirstDisplayedScrollingRowIndex < dgv.RowCount)
                {
                    // Only restored if the old index still exists; after a reload that shrank the
                    // grid, the grid keeps its default scroll.
                    dgv.FirstDisplayedScrollingRowIndex = iPrevFirstDisplayedScrollingRowIndex;
                }

                // Forces a repaint before the current cell moves, so the restored scroll is
                // visible first.
                dgv.Update();

                // Do not show data grid selection:
                dgv.CurrentCell = null;

                // Create a new current cell by looking for a specific column & cell value combination:
                int iRowIndex = GetRowIndex(dgv, tColumnName, oValue);

                // If the above failed, use the previous row (if it exists in the unfiltered list again):
                if (iRowIndex == -1 && iPrevRowIndex >= 0 && iPrevRowIndex < dgv.RowCount)
                    iRowIndex = iPrevRowIndex;

                // If the above failed, use the last row in the list:
                if (iRowIndex == -1)
                    iRowIndex = dgv.RowCount - 1;

                // Setting the current cell on a potential blank grid will crash the program:
                if (iRowIndex >= 0)
                    dgv.CurrentCell = dgv[dgv.FirstDisplayedScrollingColumnIndex, iRowIndex];

                dgv.Update();
            }
        }

        public static DataGridViewRow[] GetRowsBySelection(DataGridView dgv, enSelRowOrder eSelRowOrder = enSelRowOrder.eAscending)
        {
            var dgvRows = dgv.SelectedRows;
            var rows = new System.Windows.Forms.DataGridViewRow[dgvRows.Count];
            dgvRows.CopyTo(rows, 0);

            DataGridViewRow[] dgvRowsOrdered = new DataGridViewRow[0];
            switch (eSelRowOrder)
            {
                case enSelRowOrder.eAscending:
                    var orderedRowsA = rows.Where(x => x.IsNewRow == false).OrderBy(x => x.Index);
                    dgvRowsOrdered = orderedRowsA.ToArray<DataGridViewRow>();
                    break;
                case enSelRowOrder.eDescending:
                    var orderedRowsD = rows.Where(x => x.IsNewRow == false).OrderByDescending(x => x.Index);
                    dgvRowsOrdered = orderedRowsD.ToArray<DataGridViewRow>();
                    break;
                case enSelRowOrder.eSelection:
                    // Reverse relies on SelectedRows listing the most recently selected row first,
                    // which gives selection order.
                    var selectedRowsS = rows.Where(x => x.IsNewRow == false).Reverse();
                    dgvRowsOrdered = selectedRowsS.ToArray<DataGridViewRow>();
                    break;
            }
            return dgvRowsOrdered;
        }

        public static DataGridViewRow[] GetRowsByValue(DataGridView dgv, string tColumnName, object[] objValues)
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            // Each value costs a full scan of the grid; values that are not found are dropped
            // silently, and duplicates add the same row twice.
            foreach (var objValue in objValues)
            {
                int iRowIndex = GetRowIndex(dgv, tColumnName, objValue);
                if (iRowIndex >= 0) rows.Add(dgv.Rows[iRowIndex]);
            }
            var orderedRows = rows.OrderBy(x => x.Index);
            return orderedRows.ToArray<DataGridViewRow>();
        }

        public static DataGridViewRow[] SelectRowsByValue(DataGridView dgv, string tColumnName, object[] objValues)
        {
            var rows = GetRowsByValue(dgv, tColumnName, objValues);
            // Adds to the existing selection without clearing it.
            foreach (var row in rows) row.Selected = true;
            return rows;
        }

        // End of Class
    }
}
