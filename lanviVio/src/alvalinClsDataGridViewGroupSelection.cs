/*
 * Makes a DataGridView select and colour rows in groups, where a group is a run of adjacent rows
 * with the same text in one grouping column. UpdateGroupIndexes numbers those runs into
 * m_iRowGroup, which CellPainting uses to alternate the back colour by group parity. The numbering
 * is rebuilt whenever rows are added, removed or sorted, or the grouping column is edited.
 * Entering a row, clicking, or pressing Up or Down selects the whole group of the current row
 * through SelectGroup. SelectGroup finds the run's bounds from the cell values and scrolls so the
 * group is visible.
 */
using System.Windows.Forms;

//https://stackoverflow.com/questions/47290473/win-forms-datagridview-best-way-to-select-a-row-group

namespace lanviVio
{
    public class alvalinClsDataGridViewGroupSelection
    {
        /* ########   Class-level Variables - START    ########*/
        private System.Drawing.Color m_clrBackgroundColor;
        /// <summary>
        /// Back colour for odd-numbered groups; even groups use the grid default captured at
        /// construction.
        /// </summary>
        private System.Drawing.Color m_clrAlternatingBackgroundColor;
        //
        private DataGridView m_dgv = null;
        private string m_tGroupingColumn = null;
        /// <summary>
        /// Group number for each row index, counted from 0 in row order. It stays null until the
        /// first UpdateGroupIndexes that finds the column and at least one row.
        /// </summary>
        private int[] m_iRowGroup = null;
        private int m_iRowGroupCount = 0;
        /* ########   Class-level Variables - END      ########*/
        public alvalinClsDataGridViewGroupSelection(System.Windows.Forms.DataGridView dgv
                                           , string tGroupingColumn
                                           , System.Drawing.Color clrAlternatingBackgroundColor)
        {
            m_dgv = dgv;
            // Group selection sets Selected on whole rows, so the grid is put into full-row
            // selection.
            m_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_tGroupingColumn = tGroupingColumn;
            m_clrBackgroundColor = m_dgv.DefaultCellStyle.BackColor;
            m_clrAlternatingBackgroundColor = clrAlternatingBackgroundColor;
            //
            m_dgv.CellPainting += M_dgv_CellPainting;
            m_dgv.RowsAdded += M_dgv_RowsAdded;
            m_dgv.RowsRemoved += M_dgv_RowsRemoved;
            m_dgv.CellValueChanged += M_dgv_CellValueChanged;
            m_dgv.CurrentCellChanged += M_dgv_CurrentCellChanged;
            m_dgv.RowEnter += M_dgv_RowEnter;
            m_dgv.Sorted += M_dgv_Sorted;
            m_dgv.KeyDown += M_dgv_KeyDown;
            m_dgv.MouseClick += M_dgv_MouseClick;
            m_dgv.MouseDoubleClick += M_dgv_MouseDoubleClick;
            //
            UpdateGroupIndexes();
            if (m_dgv.CurrentCell != null)
                SelectGroup(m_dgv.CurrentCell.RowIndex);
        }

        private void M_dgv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            
        }

        private void M_dgv_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_dgv.CurrentCell != null)
                SelectGroup(m_dgv.CurrentCell.RowIndex);
        }

        private void M_dgv_Sorted(object sender, System.EventArgs e)
        {
            // Sorting reorders rows, so runs and their numbers are recomputed before selecting.
            UpdateGroupIndexes();
            if (m_dgv.CurrentCell != null)
                SelectGroup(m_dgv.CurrentCell.RowIndex);
        }

        private void M_dgv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            System.Console.WriteLine("*** M_dgv_RowEnter {0,3} ***", e.RowIndex);
            SelectGroup(e.RowIndex);
        }

        private void M_dgv_CurrentCellChanged(object sender, System.EventArgs e)
        {
            try
            {
                // CurrentRow is null when there is no current cell; the resulting exception is
                // caught and only logged.
                System.Console.WriteLine("*** M_dgv_CurrentCellChanged {0,3} ***", m_dgv.CurrentRow.Index);
            }
            catch
            {
                System.Console.WriteLine("*** M_dgv_CurrentCellChanged ERROR ***");
            }
        }

        private void M_dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Only edits to the grouping column can split or merge runs, so other edits skip the
            // rebuild.
            if (dgv.Columns[e.ColumnIndex].Name == m_tGroupingColumn)
            {
                UpdateGroupIndexes();
                SelectGroup(e.RowIndex);
            }
        }

        private void M_dgv_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            UpdateGroupIndexes();
        }
        private void M_dgv_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            UpdateGroupIndexes();
        }
        private void M_dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Sets the row's back colour during painting from its group parity: groups 0, 2, 4
                // get the default colour and groups 1, 3, 5 the alternating one. Any exception,
                // for example when m_iRowGroup is null or shorter than the row count, is
                // swallowed.
                if (e.RowIndex >= 0 && e.RowIndex < m_dgv.RowCount)
                    if (m_iRowGroup[e.RowIndex] % 2 > 0)
                        m_dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = m_clrAlternatingBackgroundColor;
                    else
                        m_dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = m_clrBackgroundColor;
            }
            catch { }
        }
        
        private void M_dgv_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down are marked handled, so the grid's own one-row move is replaced by a jump
            // to the neighbouring group.
            if (e.KeyCode == Keys.Up)
            {
                MoveBefore();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                MoveAfter();
                e.Handled = true;
            }
        }

        /* ------------------------------------------------------------------- */
        /* 0123456789 123456789 123456789 123456789 123456789 123456789 123456789 */
        /* P U B L I C   M E T H O D S
         * UpdateGroupIndexes returns number of groups found
         */
        public int UpdateGroupIndexes()
        {
            // Returns -1 without touching m_iRowGroup when the column is missing or there are no
            // rows, so any earlier array stays in place.
            if (!(m_dgv.Columns.Contains(m_tGroupingColumn) && m_dgv.Rows.Count > 0))
                return -1;
            //
            System.Int32 iGroupX = -1;
            m_iRowGroup = new int[m_dgv.RowCount];
            for (System.Int32 iRowX = 0; iRowX < m_dgv.Rows.Count; iRowX++)
            {
                if (iRowX == 0)
                    iGroupX++;
                else
                    if (System.Convert.ToString(m_dgv[m_tGroupingColumn, iRowX].Value) != System.Convert.ToString(m_dgv[m_tGroupingColumn, iRowX - 1].Value))
                    iGroupX++;
                m_iRowGroup[iRowX] = iGroupX;
            }
            m_iRowGroupCount = m_dgv.RowCount;
            //
            return (iGroupX + 1);
            //
        }
        /* SelectGroup returns number of selected rows */
        public int SelectGroup(System.Int32 iRow)
        {
            // Out-of-range rows, including -1 from header events, return -1 and change nothing.
            if (iRow < 0 || iRow >= m_dgv.RowCount)
                return -1;
            //
            System.Console.WriteLine("*** SelectGroup {0,4} ***", iRow);
            System.Int32 iGroupStartX = FindGroupStart(iRow);
            System.Int32 iGroupFinishX = FindGroupFinish(iRow);
            m_dgv.ClearSelection();
            for (System.Int32 iGroupX = iGroupStartX; iGroupX <= iGroupFinishX; iGroupX++)
                m_dgv.Rows[iGroupX].Selected = true;
            //
            DisplayGroup(iGroupStartX, iGroupFinishX);
            return (iGroupFinishX - iGroupStartX + 1);
        }
        /* ------------------------------------------------------------------- */
        /* 0123456789 123456789 123456789 123456789 123456789 123456789 123456789 */
        /* P R I V A T E   M E T H O D S
         * 
         */
        private int MoveAfter()
        {
            // Moves the current cell to the first row of the next group, in the first displayed
            // column; the resulting RowEnter selects that group. On the last group the current
            // cell stays where it is.
            if (m_dgv.CurrentCell == null)
                return -1;

            int iGroupFinishX = FindGroupFinish(m_dgv.CurrentCell.RowIndex);
            if ((iGroupFinishX + 1) < m_dgv.RowCount)
                m_dgv.CurrentCell = m_dgv[m_dgv.FirstDisplayedScrollingColumnIndex, (iGroupFinishX + 1)];
            return m_dgv.CurrentCell.RowIndex;
        }
        private int MoveBefore()
        {
            if (m_dgv.CurrentCell == null)
                return -1;
                //
            int iGroupStartX = FindGroupStart(m_dgv.CurrentCell.RowIndex);
            // On the first group the current cell stays where it is. Otherwise it moves to the
            // last row of the previous group, and SelectGroup then selects that whole group.
            if (!((iGroupStartX - 1) < 0))
                m_dgv.CurrentCell = m_dgv[m_dgv.FirstDisplayedScrollingColumnIndex, (iGroupStartX - 1)];
            return m_dgv.CurrentCell.RowIndex;
        }
        /* ------------------------------------------------------------------- */
        /* FindGroupStart returns: Group start based on iRow */
        private int FindGroupStart(System.Int32 iRow)
        {
            // Walks upward from iRow while the row above has the same text. It reads cell values
            // directly rather than m_iRowGroup, so it works even before the group numbers are
            // rebuilt.
            if (iRow < 0 || iRow >= m_dgv.Rows.Count)
                return -1;
            //
            System.String tGroup = System.Convert.ToString(m_dgv[m_tGroupingColumn, iRow].Value);
            System.Boolean bFound = false;
            while ((iRow - 1) >= 0 && bFound == false)
            {
                System.String tPrior = System.Convert.ToString(m_dgv[m_tGroupingColumn, iRow - 1].Value);
                if (tPrior != tGroup)
                    bFound = true;
                else
                    iRow--;
            }
            return iRow;
        }
        /* ------------------------------------------------------------------- */
        /* FindGroupFinish returns: Group End based on iRow */
        private int FindGroupFinish(System.Int32 iRow)
        {
            // The downward counterpart of FindGroupStart, stopping at the last row or before the
            // first row whose text differs.
            if (iRow < 0 || iRow >= m_dgv.Rows.Count)
                return -1;
            //
            System.String tGroup = System.Convert.ToString(m_dgv[m_tGroupingColumn, iRow].Value);
            System.Boolean bFound = false;
            while ((iRow + 1) < m_dgv.Rows.Count && bFound == false)
            {
                System.String tNext = System.Convert.ToString(m_dgv[m_tGroupingColumn, iRow + 1].Value);
                if (tNext != tGroup)
                    bFound = true;
                else
                    iRow++;
            }
            return iRow;
        }
        /* ------------------------------------------------------------------- */
        /* 0123456789 123456789 123456789 123456789 123456789 123456789 123456789 */
        /* DisplayGroup - If the next group is larger than the Displayed Range
         * try to get the first row to be the first displayed. This will fill the
         * display with at least part of the the next group.
         */
        private void DisplayGroup(System.Int32 iGroupStart, System.Int32 iGroupFinish)
        {
            // If the group starts above the view, it scrolls so the group start is the first
            // displayed row. If the group runs past the bottom, it scrolls so the group ends at
            // the last displayed row, or starts at the top when the group is larger than the view.
            // With 10 displayed rows starting at row 20, group 28 to 32 gives min(28, 28 - 5) =
            // 23, and group 28 to 42 gives min(28, 33) = 28.
            if (iGroupStart < m_dgv.FirstDisplayedScrollingRowIndex)
                m_dgv.FirstDisplayedScrollingRowIndex = iGroupStart;
            else if (iGroupFinish > (m_dgv.FirstDisplayedScrollingRowIndex + m_dgv.DisplayedRowCount(false) - 1))
                m_dgv.FirstDisplayedScrollingRowIndex = System.Math.Min(iGroupStart, iGroupStart - (m_dgv.DisplayedRowCount(false) - (iGroupFinish - iGroupStart + 1)));
        }
        /* ------------------------------------------------------------------- */
        private int GetFirstVisibleColumn()
        {
            int iFirstVisibleColumnX = -1;
            System.Int32 iColumnX = -1;
            while (((iColumnX + 1) < m_dgv.Columns.Count) && iFirstVisibleColumnX == -1)
            {
                if (m_dgv.Columns[iColumnX + 1].Visible)
                    iFirstVisibleColumnX = (iColumnX + 1);
                else
                    iColumnX++;
            }
            return iFirstVisibleColumnX;
        }
    }
}
