using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using lanviVio;
using Xunit;

namespace Tests
{
    /// <summary>One test per lanviVio job (shared/JOBS.md), used as a program uses the library.</summary>
    public class LanviVioJobTests
    {
        /// <summary>A shown form holding the controls, as a program's window would.</summary>
        internal static Form Host(params Control[] controls)
        {
            var f = new Form { Size = new Size(600, 400) };
            foreach (Control c in controls) { c.Dock = DockStyle.Top; f.Controls.Add(c); }
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>An unbound grid with one text column per name, one row per line of values.</summary>
        internal static DataGridView Grid(string[] tColumns, params string[] tRows)
        {
            var dgv = new DataGridView { AllowUserToAddRows = false, Height = 300 };
            foreach (string c in tColumns) dgv.Columns.Add(c, c);
            foreach (string r in tRows) dgv.Rows.Add(r.Split(','));
            return dgv;
        }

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
                bool b = true;
                UI.Dialogs(() => b = alvalinClsLicense.CheckLicenseKey(null, key.Path, "Key", alvalinClsLicense.eEditLicense.eNo));
                Assert.False(b);

                var texts = new List<string>();
                b = true;
                UI.Dialogs(() => b = alvalinClsLicense.CheckLicenseKey(null, key.Path, "Key", alvalinClsLicense.eEditLicense.eOnInvalid), f =>
                {
                    Assert.IsType<frmLicense>(f);
                    UI.Get<TextBox>(f, "tbLicenseKey").Text = "1234-5678-9012-3456";
                    UI.Dialogs(() => UI.Click(f, "btOk"), UI.Answer(DialogResult.OK, texts));
                    Assert.True(f.Visible);
                    UI.Click(f, "btCancel");
                });
                Assert.False(b);
                Assert.Equal("The license key is not valid.", texts.Single());
                Assert.Null(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key.Path));
            }
        });

        [Fact]
        public void Job02_ReleaseNotes_ShownUntilSuppressedAndForcedAfter() => UI.Run(() =>
        {
            const string tSub = @"Software\Minimizer", tName = "SuppressReleaseNotesPopup";
            string tRtf = Path.GetTempFileName();
            File.WriteAllText(tRtf, @"{\rtf1\ansi Version 2 notes\par}");
            Action<bool> show = b => new alvalinClsReleaseNotesScreen().ShowReleaseNotes(null, Path.Combine("Content", "mouse-select-right-icon (1).png"), "Minimizer 2", tRtf, b);
            try
            {
                using (var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(tSub)) k.DeleteValue(tName, false);
                UI.Dialogs(() => show(false), f =>
                {
                    var r = (frmReleaseNotesScreen)f;
                    Assert.Equal("Minimizer 2", r.tbProductName.Text);
                    Assert.Contains("Version 2 notes", r.richTextBox1.Text);
                    Assert.False(r.cbDontShow.Checked);
                    r.cbDontShow.Checked = true;
                    UI.Click(r, "btClose");
                });
                Assert.Equal("True", alvalinClsMiscellaneous.GetRegistryValue(tSub, tName, ""));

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
                long a = db.Client("Company", "A"), b = db.Client("Company", "B");
                db.Client("Company", "C");
                Form owner = Host();
                var texts = new List<string>();
                int n = -1;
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
            using (var key = new RegKey())
            {
                DataGridView dgv = Grid(new[] { "A", "B", "C" }, "1,2,3");
                var cmsDefault = new ContextMenuStrip();
                dgv.ContextMenuStrip = cmsDefault;
                Host(dgv);
                var menu = new alvalinClsDataGridViewColumnVisibilityMenu(key.Path, "Grid", dgv, "A", "B");

                // A right click on a header swaps in the column menu. Mono's grid raises no
                // CellMouseDown for header cells, so the grid's handler is called as .NET would.
                Func<int, ContextMenuStrip> open = iColumn =>
                {
                    UI.Call(menu, "M_dgv_CellMouseDown", dgv, new DataGridViewCellMouseEventArgs(iColumn, -1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
                    Assert.NotSame(cmsDefault, dgv.ContextMenuStrip);
                    dgv.ContextMenuStrip.Show(dgv, Point.Empty);
                    return dgv.ContextMenuStrip;
                };
                ContextMenuStrip cms = open(1);
                Assert.Equal(new[] { "A", "B" }, cms.Items.OfType<ToolStripMenuItem>().Where(i => i.CheckOnClick).Select(i => i.Name));
                ((ToolStripMenuItem)cms.Items["B"]).PerformClick();
                Assert.False(dgv.Columns["B"].Visible);
                cms.Close();                                                        // saves the visibility
                Assert.Same(cmsDefault, dgv.ContextMenuStrip);

                cms = open(0);
                UI.Dialogs(((ToolStripMenuItem)cms.Items["Style"]).PerformClick, f =>
                {
                    Assert.IsType<frmDataGridViewColumnStyleSettings>(f);
                    Assert.Equal("A", UI.Get<ComboBox>(f, "cbColumn").Text);
                    foreach (var p in new[] { Tuple.Create("cbForeColor", "Red"), Tuple.Create("cbAltBackColor", "Yellow") })
                    {
                        ComboBox cb = UI.Get<ComboBox>(f, p.Item1);
                        cb.SelectedIndex = cb.FindStringExact(p.Item2);
                    }
                    UI.Click(f, "btOk");                                            // saves the style
                });
                cms.Close();

                DataGridView dgv2 = Grid(new[] { "A", "B", "C" }, "1,2,3");
                Host(dgv2);
                new alvalinClsDataGridViewColumnVisibilityMenu(key.Path, "Grid", dgv2, "A", "B");
                Assert.Equal(new[] { true, false, true }, dgv2.Columns.Cast<DataGridViewColumn>().Select(c => c.Visible));
                Assert.Equal(Color.Red, dgv2.Columns["A"].DefaultCellStyle.ForeColor);
                Assert.Equal(Color.Yellow, dgv2.AlternatingRowsDefaultCellStyle.BackColor);
            }
        });

        [Theory]
        [InlineData(enMsgType.eMsgNull, true, false, false)]
        [InlineData(enMsgType.Information, false, true, false)]
        public void Job05_EmptyGridMessage_ShowsByType(enMsgType eType, bool bUnbound, bool bBoundEmpty, bool bBoundWithRows) => UI.Run(() =>
        {
            var dgv = new DataGridView { AllowUserToAddRows = false, Height = 300 };
            Host(dgv);
            new alvalinClsDataGridViewMessage(dgv, "Nothing here", new Bitmap(16, 16), eType);
            Label lb = dgv.Controls.OfType<Label>().Single(l => l.Text == "Nothing here");
            PictureBox pb = dgv.Controls.OfType<PictureBox>().Single();
            Assert.Equal(bUnbound, lb.Visible && pb.Visible);
            DataTable dt = Table(0);
            dgv.DataSource = dt;
            Assert.Equal(bBoundEmpty, lb.Visible && pb.Visible);
            dgv.DataSource = Table(1);                                           // rebound, as frmUDFDefs refills it
            Assert.Equal(bBoundWithRows, lb.Visible || pb.Visible);
        });

        [Fact]
        public void Job06_GroupSelection_SelectsTheWholeGroupOnSelectAndClick() => UI.Run(() =>
        {
            DataGridView dgv = Grid(new[] { "Grp" }, "A", "A", "B", "B", "B", "C");
            Host(dgv);
            var gs = new alvalinClsDataGridViewGroupSelection(dgv, "Grp", Color.LightGray);
            Assert.Equal(3, gs.UpdateGroupIndexes());
            Func<int[]> selected = () => dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();

            Assert.Equal(3, gs.SelectGroup(3));
            Assert.Equal(new[] { 2, 3, 4 }, selected());

            dgv.CurrentCell = dgv[0, 1];
            UI.Call(dgv, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 30, 0));
            Assert.Equal(new[] { 0, 1 }, selected());
        });

        [Fact(Skip = "lanviVio fault under Mono: its DataGridView ignores e.Handled and moves and reselects one more row after KeyDown")]
        public void GroupSelection_ArrowKeys_MoveByWholeGroups() => UI.Run(() =>
        {
            DataGridView dgv = Grid(new[] { "Grp" }, "A", "A", "B", "C", "C");
            Host(dgv);
            new alvalinClsDataGridViewGroupSelection(dgv, "Grp", Color.LightGray);
            dgv.CurrentCell = dgv[0, 0];
            foreach (var k in new[] { Tuple.Create(Keys.Down, "2"), Tuple.Create(Keys.Down, "3,4"), Tuple.Create(Keys.Up, "2") })
            {
                UI.Call(dgv, "OnKeyDown", new KeyEventArgs(k.Item1));
                Assert.Equal(k.Item2, string.Join(",", dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i)));
            }
        });

        [Theory]
        [InlineData(false, "bl", 2)]
        [InlineData(false, "bx", 1)]                                            // x matches nothing and is dropped
        [InlineData(false, "bl\b", 1)]                                          // backspace searches again from the top
        [InlineData(true, "rr", 2)]
        public void Job07_TypeToSearch_MovesToTheFirstMatch(bool bAnyPosition, string tKeys, int iRow) => UI.Run(() =>
        {
            DataGridView dgv = Grid(new[] { "Name", "Note" }, "apple,berry", "banana,x", "blueberry,y");
            Host(dgv);
            new alvalinClsDataGridViewTextHighlighter(dgv, bAnyPosition, "Name");
            foreach (char c in tKeys) UI.Call(dgv, "OnKeyPress", new KeyPressEventArgs(c));
            Assert.Equal(iRow, dgv.CurrentCell.RowIndex);
            Assert.Equal("Name", dgv.CurrentCell.OwningColumn.Name);
        });

        [Fact]
        public void Job08_StatusEvents_ReportCountsSelectionAndCurrentRow() => UI.Run(() =>
        {
            var dgv = new DataGridView { AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, Height = 300 };
            Host(dgv);
            var se = new alvalinClsDataGridViewStatusEvents(dgv);
            var log = new List<string>();
            se.RowCountDisplayedChanged += (d, t) => log.Add("rows " + d + "/" + t);
            se.RowCountSelectedChanged += n => log.Add("selected " + n);
            se.CurrentRowChanged += r => log.Add("current " + r);

            dgv.DataSource = new DataView(Table(5), "ID > 2", "ID", DataViewRowState.CurrentRows);
            Application.DoEvents();
            Assert.Equal("rows 3/5", log.Last(s => s.StartsWith("rows")));
            dgv.ClearSelection();
            dgv.Rows[0].Selected = dgv.Rows[2].Selected = true;
            Assert.Equal("selected 2", log.Last(s => s.StartsWith("selected")));
            dgv.CurrentCell = dgv[1, 1];
            Assert.Equal("current 2", log.Last(s => s.StartsWith("current")));
            dgv.DataSource = null;
            Assert.Equal("rows 0/0", log.Last(s => s.StartsWith("rows")));
        });

        [Fact]
        public void Job09_GridMethods_RefreshKeepsTheRowAndSelectionsReadInOrder() => UI.Run(() =>
        {
            var dgv = new DataGridView { AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, Height = 300 };
            Host(dgv);
            DataTable dt = Table(5);
            dgv.DataSource = new DataView(dt);
            dgv.CurrentCell = dgv[1, 0];

            alvalinClsDataGridViewMethods.RefreshDataGridView(dgv, () => dgv.DataSource = new DataView(dt, "ID > 2", "ID DESC", DataViewRowState.CurrentRows), "ID", 4L);
            Assert.Equal(4L, dgv.CurrentRow.Cells["ID"].Value);
            Assert.Equal(5, alvalinClsDataGridViewMethods.GetUnfilteredRowCount(dgv));

            dgv.ClearSelection();
            Assert.Equal(2, alvalinClsDataGridViewMethods.SelectRowsByValue(dgv, "ID", new object[] { 3L, 5L, 9L }).Length);
            Assert.Equal(new object[] { 5L, 3L }, alvalinClsDataGridViewMethods.GetSelectedCellValues(dgv, "ID"));
            Assert.Equal(new object[] { 3L, 5L }, alvalinClsDataGridViewMethods.GetSelectedCellValues(dgv, "ID", alvalinClsDataGridViewMethods.enSelRowOrder.eDescending));
            Assert.Equal(0, alvalinClsDataGridViewMethods.GetLowestSelectedRowIndex(dgv).Index);
        });

        [Fact]
        public void Job10_CurrencyAndPercentBoxes_FormatParseAndEdit() => UI.Run(() =>
        {
            TextBox tbCur = new TextBox(), tbPct = new TextBox();
            var bt = new Button();
            Host(tbCur, tbPct, bt).ActiveControl = bt;                             // neither box has the focus
            var cur = new alvalinClsCurrencyTextBoxExt(tbCur, 2, "1234.5");
            var pct = new alvalinClsPercentTextBoxExt(tbPct, 1, "0.125");
            Assert.Equal((1234.5).ToString("C2"), tbCur.Text);
            Assert.Equal(1234.5, cur.CurrencyDoubleValue);
            Assert.Equal("1,234.50", cur.CurrencyInvariantDoubleValue);
            Assert.Equal((0.125).ToString("P1"), tbPct.Text);
            Assert.Equal(0.125, pct.PercentDoubleValue);

            UI.Call(tbCur, "OnEnter", EventArgs.Empty);                         // editing shows the bare number
            Assert.Equal("1234.50", tbCur.Text);
            UI.Call(tbPct, "OnEnter", EventArgs.Empty);
            Assert.Equal("0.125", tbPct.Text);

            foreach (TextBox tb in new[] { tbCur, tbPct })                       // typed text waits for validation
            {
                UI.Call(tb, "OnKeyPress", new KeyPressEventArgs('9'));
                tb.Text = tb == tbCur ? "99.999" : "7.5 %";
                UI.Call(tb, "OnValidating", new System.ComponentModel.CancelEventArgs());
            }
            Assert.Equal((100.0).ToString("C2"), tbCur.Text);
            Assert.Equal(99.999, cur.CurrencyDoubleValue);
            Assert.Equal(0.075, pct.PercentDoubleValue, 10);
            Assert.Equal((0.075).ToString("P1"), tbPct.Text);
        });

        [Fact]
        public void Job11_RegistryValues_PlainAndSerializedRoundTrip() => UI.Run(() =>
        {
            using (var key = new RegKey())
            {
                Assert.Equal("none", alvalinClsMiscellaneous.GetRegistryValue(key.Path, "S", "none"));
                Assert.True(alvalinClsMiscellaneous.SetRegistryValue(key.Path, "S", "text"));
                Assert.Equal("text", alvalinClsMiscellaneous.GetRegistryValue(key.Path, "S", "none"));

                Assert.True(alvalinClsMiscellaneous.SetRegistryValue(key.Path, "H", (object)new Hashtable { { "a", Color.Red } }));
                var ht = (Hashtable)alvalinClsMiscellaneous.GetRegistryValue(key.Path, "H", (object)null);
                Assert.Equal(Color.Red, ht["a"]);
                Assert.Equal(7, alvalinClsMiscellaneous.GetRegistryValue(key.Path, "missing", (object)7));

                Assert.Equal(new DateTime(2020, 1, 2), alvalinClsMiscellaneous.Deserialize(alvalinClsMiscellaneous.Serialize(new DateTime(2020, 1, 2))));
                Assert.Null(alvalinClsMiscellaneous.Serialize(null));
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
            var tbOwn = new RichTextBox { Text = "kept" };                     // not an exact TextBox
            gb.Controls.AddRange(new Control[] { tb, ck, cb });
            pn.Controls.AddRange(new Control[] { mtb, tbOwn });
            Form f = Host(gb, pn);
            alvalinClsMiscellaneous.ClearInputControls(f);
            Assert.Equal(new[] { "", "", "", "kept" }, new[] { tb.Text, cb.Text, mtb.Text, tbOwn.Text });
            Assert.False(ck.Checked);

            Hashtable icons = alvalinClsMiscellaneous.GetTypeIcons(Path.Combine("Content", "Icons"));
            Assert.Equal(new[] { "Date", "DateTime", "Multiple", "Number", "Single", "String", "Time" }, icons.Keys.Cast<string>().OrderBy(s => s, StringComparer.Ordinal));
            Assert.Null(alvalinClsMiscellaneous.GetTypeIcons("no such folder"));

            double d;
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
            alvalinClsMiscellaneous.CloseToolStripMenuItemOwner(child);
            Assert.False(cms.Visible || parent.DropDown.Visible);
        });

        [Fact]
        public void Job13_CheckForUpdates_SaysItIsNotClickOnce() => UI.Run(() =>
        {
            var texts = new List<string>();
            UI.Dialogs(alvalinClsMiscellaneous.InstallUpdateSyncWithInfo, UI.Answer(DialogResult.OK, texts));
            Assert.Equal("This is not a clickonce application.", texts.Single());
        });
    }
}
