/*
 * Drives each lanviVio job through real WinForms controls, mostly the example's frmExample, and
 * otherwise calls the library the way a program would. Each test runs inside UI.Run. Modal windows
 * opened by the code under test are met by UI.Dialogs: either a callback that receives the opened
 * form, or UI.Answer, which answers a message box and collects its text into a list. Example, Host
 * and Table build shown windows and test data, and Db and RegKey supply a throwaway database and
 * registry key. Steps within one test depend on what earlier steps saved to the registry, so their
 * order matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using lanviVio;
using lanviVioExample;
using Minimizer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One test per lanviVio job (shared/JOBS.md): through the example's frmExample where it joins
    /// the job, else as a program calls the library.
    /// </summary>
    public class LanviVioJobTests
    {
        /// <summary>The example's window, shown, so its Load has joined the helpers to its grid.</summary>
        static frmExample Example(out DataGridView dgv)
        {
            // Show raises Load, and DoEvents lets queued messages run, so the caller sees the grid
            // as it is just after the window opens.
            var ex = new frmExample();
            ex.Show();
            Application.DoEvents();
            dgv = UI.Get<DataGridView>(ex, "dgvItems");
            return ex;
        }

        /// <summary>
        /// Returns the selected row indexes sorted ascending and joined with commas, for example
        /// "5,6,7" whatever order SelectedRows lists them in, or "" when nothing is selected.
        /// </summary>
        static string Selected(DataGridView dgv) =>
            string.Join(",", dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i));

        /// <summary>A shown form holding the controls, as a program's window would.</summary>
        internal static Form Host(params Control[] controls)
        {
            // Showing the form and pumping messages gives the controls handles and a layout before
            // the test uses them. Called with no controls, it is just an empty shown form that
            // serves as a dialog owner.
            var f = new Form { Size = new Size(600, 400) };
            foreach (Control c in controls) { c.Dock = DockStyle.Top; f.Controls.Add(c); }
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>An unbound grid with one text column per name, one row per line of values.</summary>
        internal static DataGridView Grid(string[] tColumns, params string[] tRows)
        {
            // With AllowUserToAddRows off, the rows are exactly the given lines. Each line is
            // split on commas into cells in column order, so a value cannot itself contain a
            // comma.
            var dgv = new DataGridView { AllowUserToAddRows = false, Height = 300 };
            foreach (string c in tColumns) dgv.Columns.Add(c, c);
            foreach (string r in tRows) dgv.Rows.Add(r.Split(','));
            return dgv;
        }

        /// <summary>
        /// ID is typed long so that cell values compare equal to literals such as 4L. Table(3)
        /// gives (1,N1), (2,N2), (3,N3), and Table(0) gives the columns with no rows.
        /// </summary>
        internal static DataTable Table(int iRows)
        {
            var dt = new DataTable();
            dt.Columns.Add("ID", typeof(long));
            dt.Columns.Add("Name", typeof(string));
            for (long i = 1; i <= iRows; i++) dt.Rows.Add(i, "N" + i);
            return dt;
        }

        [Fact]
        public void Job01_LicenceCheck_eNoAsksNothing_eOnInvalidRefusesABadKeyAndCancels() => UI.Run(() =>
        {
            using (var key = new RegKey())
            {
                // b starts true, so the following assert proves the call itself returned false. No
                // dialog callback is given because eNo must open nothing.
                bool b = true;
                UI.Dialogs(() => b = alvalinClsLicense.CheckLicenseKey(null, key.Path, "Key", alvalinClsLicense.eEditLicense.eNo));
                Assert.False(b);

                var texts = new List<string>();
                // Reset to true so the next assert sees only the result of the eOnInvalid call.
                b = true;
                UI.Dialogs(() => b = alvalinClsLicense.CheckLicenseKey(null, key.Path, "Key", alvalinClsLicense.eEditLicense.eOnInvalid), f =>
                {
                    Assert.IsType<frmLicense>(f);
                    // This key fails IsValidLicenseKey, so OK shows the error box, which is
                    // answered and recorded. frmLicense returns without closing, so it is still
                    // visible, and Cancel then closes it.
                    UI.Get<TextBox>(f, "tbLicenseKey").Text = "1234-5678-9012-3456";
                    UI.Dialogs(() => UI.Click(f, "btOk"), UI.Answer(DialogResult.OK, texts));
                    Assert.True(f.Visible);
                    UI.Click(f, "btCancel");
                });
                // A cancelled dialog leaves m_tLicenseKey null, so the check fails. Nothing was
                // saved, so the key's registry path was never created.
                Assert.False(b);
                Assert.Equal("The license key is not valid.", texts.Single());
                Assert.Null(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key.Path));
            }
        });

        [Fact]
        public void Job02_ReleaseNotes_ShownUntilSuppressedAndForcedAfter() => UI.Run(() =>
        {
            // A fixed subkey, not a RegKey. The value is deleted before the steps and again in
            // finally, so each run starts unsuppressed and leaves no suppression behind.
            const string tSub = @"Software\Minimizer", tName = "SuppressReleaseNotesPopup";
            string tRtf = Path.GetTempFileName();
            // A minimal RTF document; the rich text box should show its plain text.
            File.WriteAllText(tRtf, @"{\rtf1\ansi Version 2 notes\par}");
            // The bool is the last argument to ShowReleaseNotes. The steps below show that with
            // true the dialog opens even while suppressed, and with false it does not.
            Action<bool> show = b => new alvalinClsReleaseNotesScreen().ShowReleaseNotes(null, Path.Combine("Content", "mouse-select-right-icon (1).png"), "Minimizer 2", tRtf, b);
            try
            {
                // false means no exception is thrown when the value is already missing.
                using (var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(tSub)) k.DeleteValue(tName, false);
                UI.Dialogs(() => show(false), f =>
                {
                    var r = (frmReleaseNotesScreen)f;
                    Assert.Equal("Minimizer 2", r.tbProductName.Text);
                    Assert.Contains("Version 2 notes", r.richTextBox1.Text);
                    Assert.False(r.cbDontShow.Checked);
                    // Checking the box and closing stores "True" under the value, which
                    // GetRegistryValue reads back as a string.
                    r.cbDontShow.Checked = true;
                    UI.Click(r, "btClose");
                });
                Assert.Equal("True", alvalinClsMiscellaneous.GetRegistryValue(tSub, tName, ""));

                // While suppressed, show(false) opens no dialog, so no callback is needed.
                // show(true) opens it anyway, with the box already checked from the registry, and
                // unchecking it writes "False".
                UI.Dialogs(() => show(false));
                UI.Dialogs(() => show(true), f =>
                {
                    var r = (frmReleaseNotesScreen)f;
                    Assert.True(r.cbDontShow.Checked);
                    r.cbDontShow.Checked = false;
                    UI.Click(r, "btClose");
                });
                Assert.Equal("False", alvalinClsMiscellaneous.GetRegistryValue(tSub, tName, ""));
            }
            finally
            {
                File.Delete(tRtf);
                using (var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(tSub)) k.DeleteValue(tName, false);
            }
        });

        [Fact]
        public void Job03_DeleteRecords_ConfirmedThenDeletedWithProgressDialog() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                // Three clients exist and only A and B are deleted, so the count goes from 3 to 1.
                long a = db.Client("Company", "A"), b = db.Client("Company", "B");
                db.Client("Company", "C");
                Form owner = Host();
                var texts = new List<string>();
                // Starts at -1 so the assert of 2 proves that DeleteRecords returned the deleted
                // count.
                int n = -1;
                // The confirmation is answered OK and its text recorded. The OpenForms assert then
                // checks that the progress dialog closed itself once the delete ended.
                UI.Dialogs(() => n = new alvalinClsDeleteSQLiteRecords().DeleteRecords(owner, new ArrayList { a, b }, db.File, "tblClients"),
                    UI.Answer(DialogResult.OK, texts));
                Assert.Equal("Delete 2 item(s)?", texts.Single());
                Assert.Equal(2, n);
                Assert.Equal(1, db.Count("tblClients"));
                Assert.Empty(Application.OpenForms.OfType<frmDeleteItems>());
            }
        });

        [Fact]
        public void Job04_ColumnMenu_HidesColumnsStylesAndRestoresFromRegistry() => UI.Run(() =>
        {
            const string tSub = @"Software\lanviVioExample";  // the example's own subkey
            // Clears every value in the example's subkey but leaves any subkeys. Because
            // CreateSubKey makes the key, the OpenSubKey in finally finds it.
            Action clear = () => { using (var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(tSub)) foreach (string n in k.GetValueNames()) k.DeleteValue(n); };
            clear();
            try
            {
                DataGridView dgv;
                frmExample ex = Example(out dgv);
                var menu = UI.Get<alvalinClsDataGridViewColumnVisibilityMenu>(ex, "m_objColumnMenu");
                // A right click on a header swaps in the column menu. Mono's grid raises no
                // CellMouseDown for header cells, so the grid's handler is called as .NET would.
                Func<int, ContextMenuStrip> open = iColumn =>
                {
                    // The previous menu is kept so the assert can prove the header click swapped
                    // in a different one. Row index -1 marks a header cell.
                    ContextMenuStrip cmsDefault = dgv.ContextMenuStrip;
                    UI.Call(menu, "M_dgv_CellMouseDown", dgv, new DataGridViewCellMouseEventArgs(iColumn, -1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
                    Assert.NotSame(cmsDefault, dgv.ContextMenuStrip);
                    dgv.ContextMenuStrip.Show(dgv, Point.Empty);
                    return dgv.ContextMenuStrip;
                };
                // Right-click on the Price header. The checkable items are named after every
                // column, in grid order.
                ContextMenuStrip cms = open(3);
                Assert.Equal(new[] { "ID", "Name", "Group", "Price" }, cms.Items.OfType<ToolStripMenuItem>().Where(i => i.CheckOnClick).Select(i => i.Name));
                ((ToolStripMenuItem)cms.Items["Price"]).PerformClick();
                Assert.False(dgv.Columns["Price"].Visible);
                cms.Close();  // saves the visibility
                // Closing the column menu also takes it off the grid, leaving no context menu.
                Assert.Null(dgv.ContextMenuStrip);

                cms = open(1);
                // The style dialog opens on the right-clicked column, index 1, which is Name.
                // FindStringExact picks the colour entries by name.
                UI.Dialogs(((ToolStripMenuItem)cms.Items["Style"]).PerformClick, f =>
                {
                    Assert.IsType<frmDataGridViewColumnStyleSettings>(f);
                    Assert.Equal("Name", UI.Get<ComboBox>(f, "cbColumn").Text);
                    foreach (var p in new[] { Tuple.Create("cbForeColor", "Red"), Tuple.Create("cbAltBackColor", "Yellow") })
                    {
                        ComboBox cb = UI.Get<ComboBox>(f, p.Item1);
                        cb.SelectedIndex = cb.FindStringExact(p.Item2);
                    }
                    UI.Click(f, "btOk");  // saves the style
                });
                cms.Close();
                // Disposing and recreating the example makes its Load read back what the registry
                // now holds.
                ex.Dispose();

                Example(out dgv);
                // Visibility in column order ID, Name, Group, Price: only Price stays hidden.
                Assert.Equal(new[] { true, true, true, false }, dgv.Columns.Cast<DataGridViewColumn>().Select(c => c.Visible));
                Assert.Equal(Color.Red, dgv.Columns["Name"].DefaultCellStyle.ForeColor);
                Assert.Equal(Color.Yellow, dgv.AlternatingRowsDefaultCellStyle.BackColor);
            }
            finally
            {
                clear();
                bool bEmpty;
                // Removes the subkey only when nothing else is nested under it. Passing false
                // means a missing key does not throw.
                using (var k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(tSub)) bEmpty = k.SubKeyCount == 0;
                if (bEmpty) Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(tSub, false);
            }
        });

        [Fact]
        public void Job05_EmptyGridMessage_ShownWhileThereIsNothingToShow() => UI.Run(() =>
        {
            // Finds the one label in the grid's controls with that text. Single throws when there
            // are none or several, so a duplicated message label fails the test.
            Func<DataGridView, string, bool> shown = (g, t) => g.Controls.OfType<Label>().Single(l => l.Text == t).Visible;
            DataGridView dgv;
            Example(out dgv);  // eMsgNull: while there is no data source
            Assert.False(shown(dgv, "No items to show."));
            object src = dgv.DataSource;
            // Dropping the data source shows the message, and restoring the same view hides it
            // again.
            dgv.DataSource = null;
            Assert.True(shown(dgv, "No items to show."));
            dgv.DataSource = src;
            Assert.False(shown(dgv, "No items to show."));

            var dgvNew = new DataGridView();  // Information: the new-row line is no data
            Host(dgvNew);
            // The object is not kept; what matters is the label it adds to the grid's controls,
            // which shown reads.
            new alvalinClsDataGridViewMessage(dgvNew, "Empty", null, enMsgType.Information);
            // Table(0) has no rows. AllowUserToAddRows is still true, so the grid shows its
            // new-row line, yet the message counts the grid as empty.
            dgvNew.DataSource = new DataView(Table(0));
            Assert.True(dgvNew.AllowUserToAddRows && shown(dgvNew, "Empty"));

            using (var db = new Db())  // Information: while the bound grid is empty
            {
                // A fresh database has no UDF definitions, so the hint shows until one text field
                // is added through frmUDFDef.
                frmMain frm = db.Main();
                UI.Dialogs(frm.udfDefsToolStripMenuItem.PerformClick, f =>
                {
                    var defs = (frmUDFDefs)f;
                    const string t = "Right Mouse Click to 'Add' Definition.";
                    Assert.True(shown(defs.dgvUDFDefs, t));
                    UI.Dialogs(UI.Get<ToolStripMenuItem>(defs, "AddTextFieldToolStripMenuItem2").PerformClick, g =>
                    {
                        ((frmUDFDef)g).tbName.Text = "F";
                        UI.Click(g, "btOk");
                    });
                    Assert.False(shown(defs.dgvUDFDefs, t));
                    UI.Click(defs, "btnClose");
                });
            }
        });

        [Fact]
        public void Job06_GroupSelection_SelectsTheWholeGroupOnSelectAndClick() => UI.Run(() =>
        {
            DataGridView dgv;
            frmExample ex = Example(out dgv);  // Fruit 0-2, Vegetable 3-4, Dairy 5-7
            var gs = UI.Get<alvalinClsDataGridViewGroupSelection>(ex, "m_objGroupSelection");
            // Three groups in total. Row 6 is in Dairy, so selecting it selects that whole group.
            Assert.Equal(3, gs.UpdateGroupIndexes());
            Assert.Equal(3, gs.SelectGroup(6));
            Assert.Equal("5,6,7", Selected(dgv));
            // Makes row 4 (Vegetable) current. A left click then selects the current row's group,
            // rows 3 and 4.
            dgv.CurrentCell = dgv[1, 4];
            UI.Call(dgv, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 30, 0));
            Assert.Equal("3,4", Selected(dgv));
        });

        [Theory]
        [InlineData("ched", 5, "Name")]
        [InlineData("chedx", 5, "Name")]  // x matches nothing and is dropped
        [InlineData("ched\b", 2, "Name")]  // backspace searches again from the top
        [InlineData("veg", 3, "Group")]
        [InlineData("rot", 3, "Name")]  // inside a word
        public void Job07_TypeToSearch_MovesToTheFirstMatch(string tKeys, int iRow, string tColumn) => UI.Run(() =>
        {
            DataGridView dgv;
            Example(out dgv);  // any position, in Name and Group
            // Each character goes to the grid's OnKeyPress one at a time, as typing would deliver
            // it.
            foreach (char c in tKeys) UI.Call(dgv, "OnKeyPress", new KeyPressEventArgs(c));
            // The search covers Name and Group, so the asserted column shows which one matched.
            Assert.Equal(iRow, dgv.CurrentCell.RowIndex);
            Assert.Equal(tColumn, dgv.CurrentCell.OwningColumn.Name);
        });

        [Fact]
        public void Job08_StatusEvents_ReportCountsSelectionAndCurrentRow() => UI.Run(() =>
        {
            DataGridView dgv;
            frmExample ex = Example(out dgv);
            ToolStripStatusLabel tssl = UI.Get<ToolStripStatusLabel>(ex, "tsslStatus");
            // The text reads "Rows <shown> of <total>". The total comes from the underlying table,
            // so after the Dairy filter it reads 3 of 8.
            Assert.StartsWith("Rows 8 of 8", tssl.Text);
            dgv.ClearSelection();
            // The chained assignment selects rows 1 and 6.
            dgv.Rows[1].Selected = dgv.Rows[6].Selected = true;
            Assert.Contains("Selected 2", tssl.Text);
            dgv.CurrentCell = dgv[1, 3];
            // The current row is reported 1-based: row index 3 shows as 4.
            Assert.EndsWith("Current row 4", tssl.Text);
            dgv.DataSource = new DataView(((DataView)dgv.DataSource).Table, "Group = 'Dairy'", "", DataViewRowState.CurrentRows);
            Assert.StartsWith("Rows 3 of 8", tssl.Text);
        });

        [Fact]
        public void Job09_GridMethods_RefreshKeepsTheRowAndSelectionsReadInOrder() => UI.Run(() =>
        {
            // FullRowSelect makes SelectedRows reflect what the selection helpers select.
            var dgv = new DataGridView { AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, Height = 300 };
            Host(dgv);
            DataTable dt = Table(5);
            dgv.DataSource = new DataView(dt);
            dgv.CurrentCell = dgv[1, 0];

            // The action rebinds to a filtered, descending view holding IDs 5, 4 and 3.
            // RefreshDataGridView then makes the row with ID 4 current again.
            alvalinClsDataGridViewMethods.RefreshDataGridView(dgv, () => dgv.DataSource = new DataView(dt, "ID > 2", "ID DESC", DataViewRowState.CurrentRows), "ID", 4L);
            Assert.Equal(4L, dgv.CurrentRow.Cells["ID"].Value);
            // Counts all 5 rows of the table behind the view, not the 3 shown.
            Assert.Equal(5, alvalinClsDataGridViewMethods.GetUnfilteredRowCount(dgv));

            dgv.ClearSelection();
            // IDs 3 and 5 are found, while 9 is in no row, so only 2 rows are selected.
            Assert.Equal(2, alvalinClsDataGridViewMethods.SelectRowsByValue(dgv, "ID", new object[] { 3L, 5L, 9L }).Length);
            // In the view, ID 5 sits at row 0 and ID 3 at row 2. The default order gives 5,3 and
            // eDescending gives 3,5, which is why the lowest selected index is 0.
            Assert.Equal(new object[] { 5L, 3L }, alvalinClsDataGridViewMethods.GetSelectedCellValues(dgv, "ID"));
            Assert.Equal(new object[] { 3L, 5L }, alvalinClsDataGridViewMethods.GetSelectedCellValues(dgv, "ID", alvalinClsDataGridViewMethods.enSelRowOrder.eDescending));
            Assert.Equal(0, alvalinClsDataGridViewMethods.GetLowestSelectedRowIndex(dgv).Index);
        });

        [Fact]
        public void Job10_CurrencyAndPercentBoxes_FormatParseAndEdit() => UI.Run(() =>
        {
            DataGridView dgv;
            frmExample ex = Example(out dgv);  // the grid has the focus
            TextBox tbCur = UI.Get<TextBox>(ex, "tbCurrency"), tbPct = UI.Get<TextBox>(ex, "tbPercent");
            var cur = UI.Get<alvalinClsCurrencyTextBoxExt>(ex, "m_objCurrency");
            var pct = UI.Get<alvalinClsPercentTextBoxExt>(ex, "m_objPercent");
            // Expected texts use ToString with C2 and P2, so the assert follows the current
            // culture. The invariant value always has a group separator and two decimals.
            Assert.Equal((1234.5).ToString("C2"), tbCur.Text);
            Assert.Equal(1234.5, cur.CurrencyDoubleValue);
            Assert.Equal("1,234.50", cur.CurrencyInvariantDoubleValue);
            Assert.Equal((0.125).ToString("P2"), tbPct.Text);
            Assert.Equal(0.125, pct.PercentDoubleValue);

            // Entering the box replaces the formatted text with the bare number for editing.
            UI.Call(tbCur, "OnEnter", EventArgs.Empty);  // editing shows the bare number
            Assert.Equal("1234.50", tbCur.Text);
            UI.Call(tbPct, "OnEnter", EventArgs.Empty);
            Assert.Equal("0.125", tbPct.Text);

            foreach (TextBox tb in new[] { tbCur, tbPct })  // typed text waits for validation
            {
                UI.Call(tb, "OnKeyPress", new KeyPressEventArgs('9'));
                tb.Text = tb == tbCur ? "99.999" : "7.5 %";
                // Validation parses the text. "99.999" keeps its full value but displays rounded
                // to 100 in currency format, and "7.5 %" is read as a percentage, 0.075.
                UI.Call(tb, "OnValidating", new System.ComponentModel.CancelEventArgs());
            }
            Assert.Equal((100.0).ToString("C2"), tbCur.Text);
            Assert.Equal(99.999, cur.CurrencyDoubleValue);
            // The precision argument of 10 absorbs floating-point error from dividing by 100.
            Assert.Equal(0.075, pct.PercentDoubleValue, 10);
            Assert.Equal("0.075", pct.PercentInvariantDoubleValue);
            Assert.Equal((0.075).ToString("P2"), tbPct.Text);
        });

        [Fact]
        public void Job11_RegistryValues_PlainAndSerializedRoundTrip() => UI.Run(() =>
        {
            using (var key = new RegKey())
            {
                // A missing value returns the given default.
                Assert.Equal("none", alvalinClsMiscellaneous.GetRegistryValue(key.Path, "S", "none"));
                Assert.True(alvalinClsMiscellaneous.SetRegistryValue(key.Path, "S", "text"));
                Assert.Equal("text", alvalinClsMiscellaneous.GetRegistryValue(key.Path, "S", "none"));

                // The object cast chooses the serializing overload, so a Hashtable holding a Color
                // survives the round trip.
                Assert.True(alvalinClsMiscellaneous.SetRegistryValue(key.Path, "H", (object)new Hashtable { { "a", Color.Red } }));
                var ht = (Hashtable)alvalinClsMiscellaneous.GetRegistryValue(key.Path, "H", (object)null);
                Assert.Equal(Color.Red, ht["a"]);
                Assert.Equal(7, alvalinClsMiscellaneous.GetRegistryValue(key.Path, "missing", (object)7));

                Assert.Equal(new DateTime(2020, 1, 2), alvalinClsMiscellaneous.Deserialize(alvalinClsMiscellaneous.Serialize(new DateTime(2020, 1, 2))));
                Assert.Null(alvalinClsMiscellaneous.Serialize(null));
                // Serialize(null) gives null. Three arbitrary bytes cannot be deserialized, so the
                // result is null rather than an exception.
                Assert.Null(alvalinClsMiscellaneous.Deserialize(new byte[] { 1, 2, 3 }));
            }
        });

        [Fact]
        public void Job12_Helpers_ClearInputsIconsDoublesAndMenuClose() => UI.Run(() =>
        {
            var gb = new GroupBox();
            var tb = new TextBox { Text = "x" };
            var ck = new CheckBox { Checked = true };
            var cb = new ComboBox { Text = "y" };
            var pn = new Panel();
            var mtb = new MaskedTextBox { Text = "12" };
            var tbOwn = new RichTextBox { Text = "kept" };  // not an exact TextBox
            gb.Controls.AddRange(new Control[] { tb, ck, cb });
            pn.Controls.AddRange(new Control[] { mtb, tbOwn });
            Form f = Host(gb, pn);
            // The clear reaches the children of the GroupBox and the Panel. It empties the
            // TextBox, ComboBox and MaskedTextBox, unchecks the CheckBox, and leaves the
            // RichTextBox alone.
            alvalinClsMiscellaneous.ClearInputControls(f);
            Assert.Equal(new[] { "", "", "", "kept" }, new[] { tb.Text, cb.Text, mtb.Text, tbOwn.Text });
            Assert.False(ck.Checked);

            Hashtable icons = alvalinClsMiscellaneous.GetTypeIcons(Path.Combine("Content", "Icons"));
            // The keys are compared after an ordinal sort, so the order does not depend on the
            // culture. A missing folder gives null.
            Assert.Equal(new[] { "Date", "DateTime", "Multiple", "Number", "Single", "String", "Time" }, icons.Keys.Cast<string>().OrderBy(s => s, StringComparer.Ordinal));
            Assert.Null(alvalinClsMiscellaneous.GetTypeIcons("no such folder"));

            double d;
            // DBNull and non-numeric text both give false, and on failure d is set to 0.
            Assert.True(alvalinClsMiscellaneous.IsDouble("1.5", out d) && d == 1.5);
            Assert.False(alvalinClsMiscellaneous.IsDouble(DBNull.Value, out d));
            Assert.False(alvalinClsMiscellaneous.IsDouble("x", out d) || d != 0);

            var cms = new ContextMenuStrip();
            var parent = new ToolStripMenuItem("Parent");
            var child = new ToolStripMenuItem("Child");
            parent.DropDownItems.Add(child);
            cms.Items.Add(parent);
            cms.Show(f, Point.Empty);
            parent.ShowDropDown();
            Assert.True(cms.Visible && parent.DropDown.Visible);
            // Closing from the child item closes the whole chain, both the submenu and the context
            // menu above it.
            alvalinClsMiscellaneous.CloseToolStripMenuItemOwner(child);
            Assert.False(cms.Visible || parent.DropDown.Visible);

            var ddb = new ToolStripDropDownButton("Button");  // an item under a drop-down button
            var item = new ToolStripMenuItem("Item");
            ddb.DropDownItems.Add(item);
            f.Controls.Add(new ToolStrip(ddb));
            ddb.ShowDropDown();
            // The same holds when the owner is a drop-down button on a ToolStrip rather than a
            // context menu.
            alvalinClsMiscellaneous.CloseToolStripMenuItemOwner(item);
            Assert.False(ddb.DropDown.Visible);
        });

        [Fact]
        public void Job13_CheckForUpdates_SaysItIsNotClickOnce() => UI.Run(() =>
        {
            var texts = new List<string>();
            // ApplicationDeployment.IsNetworkDeployed is false, so the update check only shows a
            // message box, which is answered OK and its text recorded.
            UI.Dialogs(alvalinClsMiscellaneous.InstallUpdateSyncWithInfo, UI.Answer(DialogResult.OK, texts));
            Assert.Equal("This is not a clickonce application.", texts.Single());
        });
    }
}
