/*
 * Overlays an icon and a text label on a DataGridView to show a message while the grid has no
 * data. Both are added as hidden child controls of the grid, and the Resize handler centres them
 * side by side. ShowHideMessage is called from the constructor and on data-source and row-count
 * changes, and it toggles both together. The enMsgType chosen at construction decides whether "no
 * data" means an unbound grid or a bound grid with no rows.
 */
using System.Windows.Forms;

namespace lanviVio
{
    public class alvalinClsDataGridViewMessage
    {
        /* ########   Class-level Variables - START   ######## */
        private Label m_lbMsg;
        private PictureBox m_pb;
        private DataGridView m_dgv = null;
        private string m_tMsg = null;
        /// <summary>
        /// Fixed at construction; it selects the rule ShowHideMessage applies.
        /// </summary>
        private enMsgType m_eMsgType = enMsgType.eMsgNull;

        /* ########   Class-level Variables - END   ######## */
        public alvalinClsDataGridViewMessage(DataGridView dgv, string tMessage, System.Drawing.Image img, enMsgType eMsgType = enMsgType.eMsgNull)
        {
            m_dgv = dgv;
            m_tMsg = tMessage;
            m_eMsgType = eMsgType;
            m_dgv.DataSourceChanged += M_dgv_DataSourceChanged;
            m_dgv.RowsAdded += M_dgv_RowsAdded;
            m_dgv.RowsRemoved += M_dgv_RowsRemoved;
            m_dgv.Resize += M_dgv_Resize;

            m_lbMsg = new Label();
            m_lbMsg.AutoSize = true;
            // The label takes only the row-header font's family and point size, so styles such as
            // bold are not carried over.
            m_lbMsg.Font = new System.Drawing.Font(dgv.RowHeadersDefaultCellStyle.Font.FontFamily, dgv.RowHeadersDefaultCellStyle.Font.SizeInPoints);
            m_lbMsg.BackColor = dgv.BackgroundColor;
            m_lbMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_lbMsg.Text = tMessage;
            m_lbMsg.Visible = false;
            m_dgv.Controls.Add(m_lbMsg);
            //
            m_pb = new PictureBox();
            m_pb.Image = img;
            m_pb.BackColor = dgv.BackgroundColor;
            m_pb.SizeMode = PictureBoxSizeMode.Zoom;
            m_pb.Visible = false;
            // Initial size only; M_dgv_Resize sets the picture to twice the label height right
            // after.
            m_pb.Height = (int)dgv.RowHeadersDefaultCellStyle.Font.SizeInPoints;
            m_pb.Width = m_pb.Height;
            m_dgv.Controls.Add(m_pb);
            // Get it positioned
            M_dgv_Resize(dgv, null);
            ShowHideMessage(dgv);
        }

        /* ------------------------------------------------------------------- */
        /* 0123456789 123456789 123456789 123456789 123456789 123456789 123456789 */
        /* E V E N T   H A N D L E R S
         */
        private void M_dgv_Resize(object sender, System.EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // The picture is a square twice the height of the auto-sized label.
            m_pb.Width = m_pb.Height = m_lbMsg.Height * 2;
            //
            if (((dgv.Height - m_pb.Height) / 2) > dgv.ColumnHeadersHeight)
            {
                m_pb.Top = (dgv.Height - m_pb.Height) / 2;
                m_lbMsg.Top = m_pb.Top + (m_pb.Height / 4);
            }
            // Horizontally, the picture, a 10-pixel gap and the label are centred as one block. If
            // the grid is too narrow, they stay where they were.
            if (((dgv.Width - (m_pb.Width + 10 + m_lbMsg.Width)) / 2) > 0)
            {
                m_pb.Left = (dgv.Width - m_pb.Width - 10 - m_lbMsg.Width) / 2;  /* Buffer */
                m_lbMsg.Left = m_pb.Left + m_pb.Width + 10;  /* Buffer */
            }
            //
        }
        private void M_dgv_DataSourceChanged(object sender, System.EventArgs e)
        {
            ShowHideMessage((System.Windows.Forms.DataGridView)sender);
        }
        private void M_dgv_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            ShowHideMessage((System.Windows.Forms.DataGridView)sender);
        }
        private void M_dgv_RowsRemoved(object sender, System.Windows.Forms.DataGridViewRowsRemovedEventArgs e)
        {
            ShowHideMessage((System.Windows.Forms.DataGridView)sender);
        }
        /* ------------------------------------------------------------------- */
        /* 0123456789 123456789 123456789 123456789 123456789 123456789 123456789 */
        /* P R I V A T E   M E T H O D S
         */
        private void ShowHideMessage(System.Windows.Forms.DataGridView dgv)
        {
            // In eMsgNull mode the message shows only while the grid is unbound. In Information
            // mode it shows only while the grid is bound with no data rows: RowCount 1 with
            // NewRowIndex 0 counts as 0 data rows, so the message shows.
            if (m_eMsgType == enMsgType.eMsgNull)
                if (dgv.DataSource == null)
                    m_lbMsg.Visible = m_pb.Visible = true;
                else
                    m_lbMsg.Visible = m_pb.Visible = false;
            else
            {
                if (dgv.DataSource == null)
                    m_lbMsg.Visible = m_pb.Visible = false;
                else
                {
                    // The new-row line of an editable grid is no data.
                    if (dgv.RowCount - (dgv.NewRowIndex < 0 ? 0 : 1) == 0)
                        m_lbMsg.Visible = m_pb.Visible = true;
                    else
                        m_lbMsg.Visible = m_pb.Visible = false;
                }
            }
        }
        /* ------------------------------------------------------------------- */
    }

    /// <summary>
    /// Any value other than eMsgNull follows the Information rule in ShowHideMessage.
    /// </summary>
    public enum enMsgType
    {
        eMsgNull,
        Information
    }
}
