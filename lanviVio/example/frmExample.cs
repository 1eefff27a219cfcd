/*
 * Fills a grid with eight sample items and attaches the lanviVio grid and text box helpers to the
 * grid and the two text boxes. The load handler depends on order: the status events, message and
 * highlighter are created before the grid is bound, and the column menu and group selection after
 * it. Each status event stores its value in one of four counters and then calls ShowStatus, which
 * rewrites the whole status line from all four.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lanviVio;

namespace lanviVioExample
{
    /// <summary>
    /// One grid joined to the lanviVio grid helpers, plus a currency and a percent text box.
    /// </summary>
    public partial class frmExample : Form
    {
        /// <summary>
        /// Key path passed to the column visibility menu along with the name "dgvItems".
        /// </summary>
        private const string m_tSubKey = @"Software\lanviVioExample";

        private alvalinClsDataGridViewStatusEvents m_objStatusEvents;
        private alvalinClsDataGridViewMessage m_objMessage;
        private alvalinClsDataGridViewTextHighlighter m_objHighlighter;
        private alvalinClsDataGridViewColumnVisibilityMenu m_objColumnMenu;
        private alvalinClsDataGridViewGroupSelection m_objGroupSelection;
        private alvalinClsCurrencyTextBoxExt m_objCurrency;
        private alvalinClsPercentTextBoxExt m_objPercent;

        /// <summary>
        /// Each counter keeps the last value from its status event, so one event can rebuild the
        /// full status line without the others firing.
        /// </summary>
        private int m_iRowsShown = 0;
        private int m_iRowsTotal = 0;
        private int m_iRowsSelected = 0;
        private int m_iCurrentRow = 0;

        public frmExample()
        {
            InitializeComponent();
        }

        private void frmExample_Load(object sender, EventArgs e)
        {
            // These listen to DataSourceChanged, so they are attached before the grid is bound; the
            // message shows while the grid has no data source.
            m_objStatusEvents = new alvalinClsDataGridViewStatusEvents(dgvItems);
            m_objStatusEvents.RowCountDisplayedChanged += M_objStatusEvents_RowCountDisplayedChanged;
            m_objStatusEvents.RowCountSelectedChanged += M_objStatusEvents_RowCountSelectedChanged;
            m_objStatusEvents.CurrentRowChanged += M_objStatusEvents_CurrentRowChanged;
            m_objMessage = new alvalinClsDataGridViewMessage(dgvItems, "No items to show.", new Bitmap(16, 16));
            m_objHighlighter = new alvalinClsDataGridViewTextHighlighter(dgvItems, true, "Name", "Group");
            //
            dgvItems.DataSource = GetItems().DefaultView;
            // Columns["Price"] exists only once binding has created the columns. "N2" shows two
            // decimals with group separators, e.g. 3.10m as "3.10".
            dgvItems.Columns["Price"].DefaultCellStyle.Format = "N2";
            dgvItems.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The menu and the grouping need the columns and rows that binding just created.
            m_objColumnMenu = new alvalinClsDataGridViewColumnVisibilityMenu(m_tSubKey, "dgvItems", dgvItems, "ID", "Name", "Group", "Price");
            m_objGroupSelection = new alvalinClsDataGridViewGroupSelection(dgvItems, "Group", Color.LightCyan);
            //
            m_objCurrency = new alvalinClsCurrencyTextBoxExt(tbCurrency, 2, "1234.5");
            // Both text boxes get two decimals and a starting value passed as text.
            m_objPercent = new alvalinClsPercentTextBoxExt(tbPercent, 2, "0.125");
        }

        /* Rows are ordered by Group, since the group selection only joins neighbouring rows. */
        private static DataTable GetItems()
        {
            DataTable dtItems = new DataTable("Items");
            dtItems.Columns.Add("ID", typeof(int));
            dtItems.Columns.Add("Name", typeof(string));
            dtItems.Columns.Add("Group", typeof(string));
            dtItems.Columns.Add("Price", typeof(decimal));
            // Rows are grouped Fruit, Vegetable, Dairy, not sorted by name. A new row must go next
            // to the other rows of its group.
            dtItems.Rows.Add(1, "Apple", "Fruit", 0.40m);
            dtItems.Rows.Add(2, "Banana", "Fruit", 0.25m);
            dtItems.Rows.Add(3, "Cherry", "Fruit", 3.10m);
            dtItems.Rows.Add(4, "Carrot", "Vegetable", 0.30m);
            dtItems.Rows.Add(5, "Potato", "Vegetable", 0.20m);
            dtItems.Rows.Add(6, "Cheddar", "Dairy", 4.50m);
            dtItems.Rows.Add(7, "Milk", "Dairy", 1.05m);
            dtItems.Rows.Add(8, "Yogurt", "Dairy", 0.85m);
            return dtItems;
        }

        /// <summary>
        /// One event carries both counts, so shown and total are always updated together.
        /// </summary>
        private void M_objStatusEvents_RowCountDisplayedChanged(int iRowCountDisplayed, int iRowCountTotal)
        {
            m_iRowsShown = iRowCountDisplayed;
            m_iRowsTotal = iRowCountTotal;
            ShowStatus();
        }

        private void M_objStatusEvents_RowCountSelectedChanged(int iRowCount)
        {
            m_iRowsSelected = iRowCount;
            ShowStatus();
        }

        private void M_objStatusEvents_CurrentRowChanged(int iRowIndex)
        {
            m_iCurrentRow = iRowIndex;
            ShowStatus();
        }

        private void ShowStatus()
        {
            // With 8 rows shown out of 8, 2 selected and row index 3 current, this reads "Rows 8
            // of 8   Selected 2   Current row 3". The row index is shown exactly as the event
            // passed it.
            tsslStatus.Text = string.Format("Rows {0} of {1}   Selected {2}   Current row {3}", m_iRowsShown, m_iRowsTotal, m_iRowsSelected, m_iCurrentRow);
        }
    }
}
