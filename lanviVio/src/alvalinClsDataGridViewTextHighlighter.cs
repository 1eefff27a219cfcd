/*
 * Adds type-to-search to a DataGridView: typed printable characters build a search string, the
 * current cell jumps to the first text cell that matches it, and every painted text cell shows
 * each occurrence of the string on a red background. The constructor hooks five grid events.
 * KeyPress grows or shrinks the string through UpdateSearch and FindCell, while plain arrow keys,
 * Escape, leaving the grid or leaving a row clear it. The string lives in m_tSearch, which
 * CellPainting reads on every repaint, so each change is followed by a Refresh of the whole grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace lanviVio
{
    public class alvalinClsDataGridViewTextHighlighter
    {
        private DataGridView m_dgv;
        /// <summary>
        /// An empty array means every visible text-box column is searched and highlighted;
        /// otherwise only columns whose Name is in the array take part.
        /// </summary>
        private string[] m_tColumnNames;
        /// <summary>
        /// True accepts the search text anywhere in a cell's formatted value; false accepts it only
        /// as a prefix.
        /// </summary>
        private bool m_bAnyPosition;
        /// <summary>
        /// True only while a KeyPress is being handled, so the RowLeave raised when UpdateSearch
        /// moves the current cell does not wipe the string being typed.
        /// </summary>
        private bool m_bUpdate = false;
        private string m_tSearch = "";
        private ArrayList m_altSearchColumnNames = null;

        public alvalinClsDataGridViewTextHighlighter(DataGridView dgv, bool bAnyPosition, params string[] tColumnNames)
        {
            // At this point column collection is not initialized
            m_dgv = dgv;
            m_tColumnNames = tColumnNames;
            m_bAnyPosition = bAnyPosition;

            m_dgv.KeyPress += new KeyPressEventHandler(M_dgv_KeyPress);
            m_dgv.Leave += new EventHandler(M_dgv_Leave);
            m_dgv.KeyDown += new KeyEventHandler(M_dgv_KeyDown);
            m_dgv.RowLeave += new DataGridViewCellEventHandler(M_dgv_RowLeave); // Don't delete, important when manually working with search string!
            // Every data cell's paint passes through HighlightText, even while the search string
            // is empty, so searchable columns are always drawn by this class.
            m_dgv.CellPainting += new DataGridViewCellPaintingEventHandler(M_dgv_CellPainting);
        }

        private void M_dgv_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting CurrentCell inside UpdateSearch raises RowLeave synchronously, and the flag
            // must be set before that happens.
            m_bUpdate = true;
            UpdateSearch(sender, e);
            m_bUpdate = false;
        }

        private void M_dgv_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (m_bUpdate == false) ClearHighlight(sender);
        }

        private void M_dgv_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys are compared through KeyData, which includes modifiers, so Shift+Down
            // keeps the search; Escape is compared through KeyCode and clears it with any
            // modifier.
            if (e.KeyData == Keys.Up || e.KeyData == Keys.Down || e.KeyData == Keys.Left || e.KeyData == Keys.Right || e.KeyCode == Keys.Escape)
                ClearHighlight(sender);
        }

        private void M_dgv_Leave(object sender, EventArgs e)
        {
            ClearHighlight(sender);
        }

        private void M_dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells come with a row or column index of -1 and keep their default painting.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                HighlightText(sender, e, m_tSearch, Color.Red);
            }
        }

        private void UpdateSearch(object sender, KeyPressEventArgs e)
        {
            var dgv = ((DataGridView) sender);
            DataGridViewCell dgvCell = null;
            if (e.KeyChar == 8)
            {
                // backspace
                if (m_tSearch.Length > 0)
                {
                    // Backspace drops the last character and searches again from the top row. For
                    // example, "ab" becomes "a". If the string is now empty, FindCell returns null
                    // and the current cell goes to row 0 in the first displayed column.
                    m_tSearch = m_tSearch.Remove(m_tSearch.Length - 1, 1);
                    dgvCell = FindCell(dgv, m_tSearch);
                    if (dgvCell != null)
                    {
                        dgv.CurrentCell = dgvCell;
                    }
                    else if (dgv.Rows.Count > 0 && dgv.FirstDisplayedScrollingColumnIndex >= 0)
                    {
                        dgv.CurrentCell = dgv[dgv.FirstDisplayedScrollingColumnIndex, 0];
                    }
                }
                else
                {
                    System.Media.SystemSounds.Beep.Play();
                }
            }
            else if (e.KeyChar >= 32 && e.KeyChar <= 127 && m_tSearch.Length < 32)
            {
                // text
                dgvCell = FindCell(dgv, m_tSearch + e.KeyChar.ToString());
                // A character is kept only if the longer string still matches some cell; otherwise
                // the string stays as it was and a beep sounds. Input is limited to codes 32 to
                // 127 and to 32 characters.
                if (dgvCell != null)
                {
                    m_tSearch += e.KeyChar.ToString();
                    dgv.CurrentCell = dgvCell;
                }
                else
                {
                    System.Media.SystemSounds.Beep.Play();
                }
            }
            else
            {
                System.Media.SystemSounds.Beep.Play();
            }

            // Needed to avoid the last blue multi-cell highlights if search string is cleared:
            dgv.Refresh();
        }

        /// <summary>
        /// Scans rows top to bottom and, in each row, columns left to right, returning the first
        /// visible text-box cell that qualifies. The comparison lowercases both sides, and an empty
        /// search returns null at once.
        /// </summary>
        private DataGridViewCell FindCell(DataGridView dgv, string tSearch)
        {
            if (tSearch.Length > 0)
            {
                for (int r = 0; r < dgv.Rows.Count; r++)
                {
                    // Manner of looking for the first visible and editable & text-formatted column:
                    for (int c = 0; c < dgv.Columns.Count; c++)
                    {
                        // Determine if desired column name is searchable:
                        bool bSkip = false;
                        if (m_tColumnNames.Count() > 0)
                        {
                            if (!m_tColumnNames.Contains(dgv.Columns[c].Name)) // Avoid checking columns that should not be checked
                                bSkip = true;
                        }

                        if (dgv.Columns[c].Visible && dgv.Columns[c].CellType == typeof(DataGridViewTextBoxCell) &&
                            bSkip == false)
                        {
                            int i = dgv[c, r].FormattedValue.ToString().ToLower().IndexOf(tSearch.ToLower());
                            // Because && binds tighter than ||, this reads as: found anywhere
                            // while m_bAnyPosition is true, or found at index 0 while it is false.
                            if (i >= 0 && m_bAnyPosition || i == 0 && !m_bAnyPosition)
                            {
                                return dgv[c, r];
                            }
                        }
                    }
                }
            }
            return null;
        }

        private DataGridViewCell FindCell(DataGridView dgv, string tSearch, bool bPrev)
        {
            if (tSearch.Length > 0)
            {
                DataGridViewCell dgvCell = dgv.CurrentCell;

                // Manner of using all rows:
                int r = 0;
                int r2 = dgv.RowCount - 1;
                if (bPrev)
                {
                    r2 = dgvCell.RowIndex;
                }
                else
                {
                    if (tSearch.Length > 1) r = dgvCell.RowIndex; // Fürs 2-Zeichen-Suchen
                }

                while (r <= r2)
                {
                    // Manner of looking for the first visible and editable & text-formatted column:
                    for (int c = 0; c < dgv.Columns.Count; c++)
                    {
                        // Determine if desired column name is a searchable:
                        bool bSkip = false;
                        if (m_tColumnNames.Count() > 0)
                        {
                            if (!m_tColumnNames.Contains(dgv.Columns[c].Name)) // Avoid checking columns that should not be checked
                                bSkip = true;
                        }

                        if (dgv.Columns[c].Visible && dgv.Columns[c].CellType == typeof(DataGridViewTextBoxCell) &&
                            bSkip == false)
                        {
                            int i = dgv[c, r].FormattedValue.ToString().ToLower().IndexOf(tSearch.ToLower());
                            if (i >= 0 && m_bAnyPosition || i == 0 && !m_bAnyPosition)
                            {
                                return dgv[c, r];
                            }
                        }
                    }

                    r++;
                }
            }

            return null;
        }

        private void ClearHighlight(object sender)
        {
            // When the string is already empty, clearing skips the repaint.
            if (m_tSearch.Length > 0)
            {
                var dgv = (DataGridView) sender;
                m_tSearch = "";
                dgv.Refresh();
            }
        }

        /// <summary>
        /// For a searchable column, default painting is replaced: the background is painted first,
        /// then the red rectangles, then the text. The text is drawn with the same StringFormat and
        /// bounds that were used to measure the ranges, so the rectangles line up with the glyphs.
        /// Columns that are not searchable return before e.Handled is set and keep normal painting.
        /// </summary>
        private void HighlightText(object sender, DataGridViewCellPaintingEventArgs e, string tSearch, Color cHighlightBackColor)
        {
            var dgvColumn = ((DataGridView) sender).Columns[e.ColumnIndex];

            // Determine if desired column name is a searchable:
            bool bSkip = false;
            if (m_tColumnNames.Count() > 0)
            {
                if (!m_tColumnNames.Contains(dgvColumn.Name)) // Avoid checking columns that should not be checked
                    bSkip = true;
            }

            if (dgvColumn.Visible == false || dgvColumn.CellType != typeof(DataGridViewTextBoxCell) || bSkip) return;

            // This eliminated the base highlighting!
            e.Handled = true;

            // Reprint background (with base-highlighting):
            e.PaintBackground(e.CellBounds, true);

            // Get the cell value and size:
            string tValue = ((DataGridView) sender).Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString();
            SizeF s = e.Graphics.MeasureString(tValue, e.CellStyle.Font, e.CellBounds.Size);

            // Extract search matches:
            var alCharRanges = new ArrayList();
            if (tSearch.Length > 0)
            {
                // Matches do not overlap because each new search starts after the previous match.
                // In "banana" with "an", matches at 1 and 3 give single-character ranges 1, 2, 3
                // and 4. In "aaa" with "aa", only index 0 matches.
                int i = tValue.IndexOf(tSearch, StringComparison.OrdinalIgnoreCase);
                // GDI+ accepts at most 32 measurable character ranges, so collecting stops at 32
                // characters and later matches are left unmarked.
                while (i >= 0 && alCharRanges.Count < 32)
                {
                    for (int c = 0; c < tSearch.Length && alCharRanges.Count < 32; c++)
                    {
                        // Each character is its own range, so a match that wraps across lines
                        // still gets a rectangle for every glyph.
                        alCharRanges.Add(new CharacterRange(i + c, 1));
                    }
                    i = tValue.IndexOf(tSearch, i + tSearch.Length, StringComparison.OrdinalIgnoreCase);
                }
            }

            // ArrayList.ToArray with an element type returns an Array, and the cast turns it into
            // the typed array that SetMeasurableCharacterRanges expects.
            var chranges = (CharacterRange[]) alCharRanges.ToArray(typeof(CharacterRange));

            // Set up string format based on cell content alignment:
            using var sf = new StringFormat();
            var dgvAlignment = e.CellStyle.Alignment;
            // DataGridViewContentAlignment names such as MiddleRight combine a vertical and a
            // horizontal part, so substring checks set each axis on its own. NotSet matches
            // neither check and keeps the StringFormat default, Near.
            if (dgvAlignment.ToString().Contains("Center"))
            {
                sf.Alignment = StringAlignment.Center;
            }
            else if (dgvAlignment.ToString().Contains("Right"))
            {
                sf.Alignment = StringAlignment.Far;
            }
            else if (dgvAlignment.ToString().Contains("Left"))
            {
                sf.Alignment = StringAlignment.Near;
            }

            if (dgvAlignment.ToString().Contains("Middle"))
            {
                sf.LineAlignment = StringAlignment.Center;
            }
            else if (dgvAlignment.ToString().Contains("Bottom"))
            {
                sf.LineAlignment = StringAlignment.Far;
            }
            else if (dgvAlignment.ToString().Contains("Top"))
            {
                sf.LineAlignment = StringAlignment.Near;
            }
            // Trimming and LineLimit have to match on measuring and drawing, or clipped text would
            // be highlighted in the wrong place.
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.FormatFlags = StringFormatFlags.LineLimit;

            // With no ranges set, MeasureCharacterRanges returns an empty array and nothing is
            // filled.
            if (chranges.Length > 0) sf.SetMeasurableCharacterRanges(chranges);
            var rgnRanges = e.Graphics.MeasureCharacterRanges(tValue, e.CellStyle.Font, e.CellBounds, sf);

            // Highlight the search text:
            using (var highlightBrush = new SolidBrush(cHighlightBackColor))
            {
                foreach (var rgnRange in rgnRanges)
                {
                    var rectRange = rgnRange.GetBounds(e.Graphics);
                    // Each Region returned by MeasureCharacterRanges wraps a native handle and is
                    // disposed as soon as its bounds have been read.
                    rgnRange.Dispose();
                    e.Graphics.FillRectangle(highlightBrush, Rectangle.Round(rectRange));
                }
            }

            // Print the text:
            Color cForeColor = ((DataGridView) sender).Rows[e.RowIndex].Cells[e.ColumnIndex].InheritedStyle.ForeColor;
            // Because e.Handled suppresses the grid's own text drawing, the fore color is taken
            // from the inherited style, using the selection fore color for selected cells, so the
            // text keeps its normal look.
            if (((DataGridView) sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
                cForeColor = ((DataGridView) sender).Rows[e.RowIndex].Cells[e.ColumnIndex].InheritedStyle.SelectionForeColor;
            using (var normalBrush = new SolidBrush(cForeColor))
            {
                e.Graphics.DrawString(tValue, e.CellStyle.Font, normalBrush, e.CellBounds, sf);
            }
        }

        private ArrayList GetSearchColumnNames(DataGridView dgv, bool bAnyPosition, string[] tColumnNames)
        {
            var alSearchColNames = new ArrayList();
            if (tColumnNames.Count() > 0)
            {
                foreach (var tColumnName in tColumnNames)
                    if (dgv.Columns.Contains(tColumnName))
                        if (dgv.Columns[tColumnName].Visible && dgv.Columns[tColumnName].CellType == typeof(DataGridViewTextBoxCell))
                            alSearchColNames.Add(tColumnName);
            }
            else
            {
                for (int i = 0; i < dgv.ColumnCount; i++)
                    if (dgv.Columns[i].Visible && dgv.Columns[i].CellType == typeof(DataGridViewTextBoxCell))
                        alSearchColNames.Add(dgv.Columns[i].Name);
            }
            return alSearchColNames;
        }

        private DataGridViewCell FindCellNew(DataGridView dgv, string tSearch)
        {
            if (tSearch.Length > 0)
            {
                if (m_altSearchColumnNames == null) m_altSearchColumnNames = GetSearchColumnNames(dgv, m_bAnyPosition, m_tColumnNames);

                for (int r = 0; r < dgv.Rows.Count; r++)
                {
                    // Manner of looking for the first visible and editable & text-formatted column:
                    for (int c = 0; c < m_altSearchColumnNames.Count; c++)
                    {
                        string tColumnName = m_altSearchColumnNames[c].ToString();
                        int i = dgv[tColumnName, r].FormattedValue.ToString().ToLower().IndexOf(tSearch.ToLower());
                        if (i >= 0 && m_bAnyPosition || i == 0 && !m_bAnyPosition)
                        {
                            return dgv[tColumnName, r];
                        }
                    }
                }
            }
            else
            {
                m_altSearchColumnNames = null;
            }

            return null;
        }

        //End of Class
    }
}
