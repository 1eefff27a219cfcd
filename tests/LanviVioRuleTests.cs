/*
 * Pins down the rules and error paths of the lanviVio helper classes: license key checks, how date
 * and time patterns are combined for the current culture, first-match row lookup in a grid, column
 * settings kept in the registry, currency and percent text boxes, batch deletion, grouping
 * adjacent rows and type-to-search. Most tests build real Windows Forms controls inside UI.Run and
 * call protected event methods such as OnKeyPress and OnValidating through UI.Call, so the classes
 * under test react through their normal event handlers. Expected message texts are gathered by
 * passing UI.Answer handlers to UI.Dialogs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using lanviVio;
using Xunit;

namespace Tests
{
    /// <summary>The rules, branches and error paths lanviVio's jobs rest on.</summary>
    public class LanviVioRuleTests
    {
        /// <summary>
        /// Every case asserts a plain false, so a null or malformed key must be refused without an
        /// exception escaping IsValidLicenseKey.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("1234-5678-9012-345")]  // 15 digits
        [InlineData("1234-5678-9012-345X")]  // not a digit
        [InlineData("0000-0000-0000-0000")]  // checksum does not match
        public void IsValidLicenseKey_RefusesMalformedKeys(string tKey)
        {
            Assert.False(alvalinClsLicense.IsValidLicenseKey(tKey));
        }

        /// <summary>
        /// Under the invariant culture the parts are short date "MM/dd/yyyy", long date "dddd, dd
        /// MMMM yyyy", short time "HH:mm" and long time "HH:mm:ss". "Long date + Long time" yields
        /// the long date, one space, then the long time. An empty name falls back to the short
        /// date.
        /// </summary>
        [Theory]
        [InlineData("Short date", "MM/dd/yyyy")]
        [InlineData("Long date + Long time", "dddd, dd MMMM yyyy HH:mm:ss")]
        [InlineData("Short time", "HH:mm")]  // no leading space
        [InlineData("Short date Long date", "MM/dd/yyyydddd, dd MMMM yyyy")]  // both dates, joined as they come
        [InlineData("", "MM/dd/yyyy")]
        public void GetGlobalDateTimeFormat_CombinesTheCulturesPatterns(string tFormat, string tExpected)
        {
            // The culture is switched so the expected patterns hold on any machine, and it is
            // restored in finally so later tests on this thread keep the original culture.
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try { Assert.Equal(tExpected, alvalinClsMiscellaneous.GetGlobalDateTimeFormat(tFormat)); }
            finally { Thread.CurrentThread.CurrentCulture = ci; }
        }

        /// <summary>
        /// The rows hold 1, 2, 2, 3 at indexes 0 to 3, with the new-row placeholder at index 4.
        /// Value 2L first matches at index 1 and 3L at index 3. An unknown or null column name
        /// gives -1 rather than an exception.
        /// </summary>
        [Theory]
        [InlineData("ID", 2L, 1)]  // first of two equal values
        [InlineData("ID", 3L, 3)]
        [InlineData("ID", 9L, -1)]
        [InlineData("ID", 2, -1)]  // an Int32 never equals the Int64 cells
        [InlineData("ID", null, -1)]  // the new-row placeholder holds null
        [InlineData("Nope", 2L, -1)]
        [InlineData(null, 2L, -1)]
        public void GetRowIndex_FindsTheFirstEqualCellOrMinusOne(string tColumn, object oValue, int iExpected) => UI.Run(() =>
        {
            var dgv = new DataGridView { Height = 300 };
            LanviVioJobTests.Host(dgv);
            var dt = new System.Data.DataTable();
            dt.Columns.Add("ID", typeof(long));
            // The repeated 2 is there to prove that the first equal cell wins.
            foreach (long l in new[] { 1L, 2L, 2L, 3L }) dt.Rows.Add(l);
            dgv.DataSource = dt;
            // Confirms that the placeholder row exists, so the null case really runs against a
            // cell that holds null.
            Assert.True(dgv.Rows[dgv.RowCount - 1].IsNewRow);
            Assert.Equal(iExpected, alvalinClsDataGridViewMethods.GetRowIndex(dgv, tColumn, oValue));
        });

        /// <summary>
        /// Settings read from a three-column grid are saved, then applied to a grid that also has a
        /// fourth column D. A, B and C must match the first grid in display index, width,
        /// visibility, fill weight, font size and fore colour. D, which the saved settings never
        /// mention, must keep its defaults.
        /// </summary>
        [Fact]
        public void ColumnSettings_RoundTripThroughTheRegistry() => UI.Run(() =>
        {
            using (var key = new RegKey())
            {
                DataGridView dgv = LanviVioJobTests.Grid(new[] { "A", "B", "C" }, "1,2,3");
                LanviVioJobTests.Host(dgv);
                dgv.Columns["B"].Width = 123;
                dgv.Columns["B"].DefaultCellStyle.Font = new Font(FontFamily.GenericSerif, 14f);
                dgv.Columns["B"].DefaultCellStyle.ForeColor = Color.Blue;
                dgv.Columns["C"].Visible = false;
                dgv.Columns["C"].FillWeight = 3f;
                alvalinClsMiscellaneous.SetRegistryValue(key.Path, "Cols", (object)alvalinClsDataGridViewColumnSettings.GetDataGridViewColumnSettings(dgv));

                DataGridView dgv2 = LanviVioJobTests.Grid(new[] { "A", "B", "C", "D" }, "1,2,3,4");
                LanviVioJobTests.Host(dgv2);
                alvalinClsDataGridViewColumnSettings.SetDataGridViewColumnSettings(dgv2, null);  // nothing saved yet: unchanged
                alvalinClsDataGridViewColumnSettings.SetDataGridViewColumnSettings(dgv2, (Hashtable)alvalinClsMiscellaneous.GetRegistryValue(key.Path, "Cols", (object)null));

                // D is left out because the first grid has no D column to compare against.
                Func<DataGridView, string> describe = g => string.Join("; ", g.Columns.Cast<DataGridViewColumn>().Where(c => c.Name != "D").Select(c =>
                    c.Name + " " + c.DisplayIndex + " " + c.Width + " " + c.Visible + " " + c.FillWeight + " " + c.DefaultCellStyle.Font?.Size + " " + c.DefaultCellStyle.ForeColor.Name));
                Assert.Equal(describe(dgv), describe(dgv2));
                Assert.Equal("3 True 100", dgv2.Columns["D"].DisplayIndex + " " + dgv2.Columns["D"].Visible + " " + dgv2.Columns["D"].FillWeight);
            }
        });

        /// <summary>
        /// An Int32 5 written through the object overload reads back as the string "5", not as a
        /// number.
        /// </summary>
        [Fact]
        public void SetRegistryValue_StoresSimpleValuesAsStrings()
        {
            using (var key = new RegKey())
            {
                Assert.True(alvalinClsMiscellaneous.SetRegistryValue(key.Path, "V", (object)5));
                Assert.Equal("5", alvalinClsMiscellaneous.GetRegistryValue(key.Path, "V", (object)null));
            }
        }

        /// <summary>
        /// Currency text in parentheses is negative: "(1,234.50)" gives -1234.5. In percent mode a
        /// % sign divides by 100, so "12.5 %" gives 0.125. Blank text gives 0. Unparsable text
        /// cancels validation, shows one "Invalid format." message and keeps the earlier value.
        /// </summary>
        [Theory]
        [InlineData(false, "(1,234.50)", -1234.5)]
        [InlineData(false, " ", 0.0)]
        [InlineData(false, "12abc", null)]
        [InlineData(true, "12.5 %", 0.125)]
        [InlineData(true, "0.5", 0.5)]  // no percent sign: already a fraction
        [InlineData(true, "", 0.0)]
        [InlineData(true, "abc", null)]
        public void CurrencyAndPercent_ParseTypedTextOnValidation(bool bPercent, string tTyped, double? dExpected) => UI.Run(() =>
        {
            var tb = new TextBox();
            var bt = new Button();
            LanviVioJobTests.Host(tb, bt).ActiveControl = bt;
            Func<double> value;
            Func<double, string> format;
            if (bPercent)
            {
                var p = new alvalinClsPercentTextBoxExt(tb, 2, "0.3");
                value = () => p.PercentDoubleValue;
                format = d => d.ToString("P2");
            }
            else
            {
                var c = new alvalinClsCurrencyTextBoxExt(tb, 2, "3");
                value = () => c.CurrencyDoubleValue;
                format = d => d.ToString("C2");
            }
            // The value is recorded before typing, so an invalid entry can be shown to leave it
            // unchanged.
            double dBefore = value();
            // A KeyPress comes before the Text change so that the change counts as typed input.
            // The next test covers text set without one.
            UI.Call(tb, "OnKeyPress", new KeyPressEventArgs('x'));
            tb.Text = tTyped;
            var e = new CancelEventArgs();
            var texts = new List<string>();
            // Only the invalid cases expect a message box, answered with OK, whose text is
            // collected. The valid cases pass no handler.
            if (dExpected == null)
                UI.Dialogs(() => UI.Call(tb, "OnValidating", e), UI.Answer(DialogResult.OK, texts));
            else
                UI.Dialogs(() => UI.Call(tb, "OnValidating", e));
            Assert.Equal(dExpected == null, e.Cancel);
            Assert.Equal(dExpected == null ? new[] { "Invalid format." } : new string[0], texts);
            // Compared to 10 decimal places, so 0.125 must come back as exactly that fraction.
            Assert.Equal(dExpected ?? dBefore, value(), 10);
            // A valid entry is rewritten in the culture's two-decimal currency or percent format.
            if (dExpected != null) Assert.Equal(format(dExpected.Value), tb.Text);
        });

        /// <summary>
        /// While a box is active, text that changes without a KeyPress is kept as entered. The
        /// percent box does not rescale "0.125", and the currency box does not reformat after a
        /// Delete-key edit.
        /// </summary>
        [Fact]
        public void CurrencyAndPercent_TextChangedWithoutAKeyPressWhileEditing_KeepsTheEdit() => UI.Run(() =>
        {
            TextBox tbCur = new TextBox(), tbPct = new TextBox();
            Form f = LanviVioJobTests.Host(tbCur, tbPct);
            var cur = new alvalinClsCurrencyTextBoxExt(tbCur, 2, "1234.5");
            var pct = new alvalinClsPercentTextBoxExt(tbPct);
            f.ActiveControl = tbPct;
            tbPct.Text = "0.125";  // set from code while editing: the fraction stays a fraction
            Assert.Equal("0.125", tbPct.Text);
            Assert.Equal(0.125, pct.PercentDoubleValue);
            f.ActiveControl = tbCur;
            // Moving focus to the currency box shows the initial "1234.5" with two decimals.
            Assert.Equal("1234.50", tbCur.Text);
            UI.Call(tbCur, "OnKeyDown", new KeyEventArgs(Keys.Delete));  // Delete raises no KeyPress
            // Index 6 is the trailing 0 of "1234.50". Removing it must leave "1234.5", not a
            // reformatted "1234.50".
            tbCur.Select(6, 1);
            tbCur.SelectedText = "";
            Assert.Equal("1234.5", tbCur.Text);
        });

        /// <summary>
        /// Declined: the confirmation is answered Cancel, and 0 are deleted. Failed: a trigger
        /// aborts every delete, frmDeleteItems appears, then the error message is answered, and all
        /// rows stay. Cancelled: btCancel is pressed while the row with ID 1 is being deleted, yet
        /// 501 of 1001 go, so the cancel takes effect only once the running batch has finished.
        /// </summary>
        [Theory]
        [InlineData("declined", 3, 0, 3)]
        [InlineData("failed", 3, 0, 3)]
        [InlineData("cancelled", 1001, 501, 500)]  // cancelled during the first of two batches
        public void DeleteRecords_DeclinedFailedOrCancelled(string tCase, int iRows, int iDeleted, int iLeft) => UI.Run(() =>
        {
            using (var db = new Db())
            {
                db.Exec("WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < " + iRows + ") INSERT INTO tblClients (Type, Name) SELECT 'Company', 'C' || i FROM n");
                Form owner = LanviVioJobTests.Host();
                var texts = new List<string>();
                var handlers = new List<Action<Form>> { UI.Answer(tCase == "declined" ? DialogResult.Cancel : DialogResult.OK, texts) };
                if (tCase == "failed")
                {
                    db.Exec("CREATE TRIGGER keep BEFORE DELETE ON tblClients BEGIN SELECT RAISE(ABORT, 'kept by trigger'); END");
                    handlers.Add(f => Assert.IsType<frmDeleteItems>(f));  // closes itself once the error is answered
                    handlers.Add(UI.Answer(DialogResult.OK, texts));
                }
                if (tCase == "cancelled")
                {
                    db.Exec("CREATE TRIGGER hook AFTER DELETE ON tblClients WHEN OLD.ID = 1 BEGIN SELECT test_hook(); END");
                    // Control.Invoke runs the click on the owner form's thread, whichever thread
                    // executes the trigger.
                    HookFunction.Hook = () => owner.Invoke((Action)(() => UI.Click(Application.OpenForms.OfType<frmDeleteItems>().Single(), "btCancel")));
                }
                // The IDs are boxed as long to match SQLite's integer IDs.
                var ids = new ArrayList(Enumerable.Range(1, iRows).Select(i => (object)(long)i).ToList());
                // Starting at -1 makes the assertion fail if the assignment never ran.
                int n = -1;
                try { UI.Dialogs(() => n = new alvalinClsDeleteSQLiteRecords().DeleteRecords(owner, ids, db.File, "tblClients"), handlers.ToArray()); }
                finally { HookFunction.Hook = null; }
                Assert.Equal(iDeleted, n);
                Assert.Equal(iLeft, db.Count("tblClients"));
                if (tCase == "failed") Assert.Contains("kept by trigger", texts[1]);
            }
        });

        /// <summary>
        /// "A;A;B;A" forms three groups, rows 0-1, row 2 and row 3, because the trailing A is not
        /// next to the first pair. SelectGroup returns how many rows it selected, and the assertion
        /// also checks exactly which ones.
        /// </summary>
        [Theory]
        [InlineData("A;A;B;A", 3, 3, new[] { 3 })]  // only neighbours group
        [InlineData("A;A;B;A", 3, 1, new[] { 0, 1 })]
        [InlineData("A;B;B", 2, 2, new[] { 1, 2 })]
        public void GroupSelection_GroupsOnlyAdjacentEqualValues(string tValues, int iGroups, int iRow, int[] iSelected) => UI.Run(() =>
        {
            DataGridView dgv = LanviVioJobTests.Grid(new[] { "Grp" }, tValues.Split(';'));
            LanviVioJobTests.Host(dgv);
            var gs = new alvalinClsDataGridViewGroupSelection(dgv, "Grp", Color.LightGray);
            Assert.Equal(iGroups, gs.UpdateGroupIndexes());
            Assert.Equal(iSelected.Length, gs.SelectGroup(iRow));
            Assert.Equal(iSelected, dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i));
        });

        [Fact]
        public void TypeToSearch_FromTheStartOnly_IgnoresMatchesInside() => UI.Run(() =>
        {
            DataGridView dgv = LanviVioJobTests.Grid(new[] { "Name" }, "apple", "banana", "blueberry");
            LanviVioJobTests.Host(dgv);
            new alvalinClsDataGridViewTextHighlighter(dgv, false);  // no names: every text column
            // Each character goes through OnKeyPress, so "b" lands on banana first and the search
            // then tries "be".
            foreach (char c in "be") UI.Call(dgv, "OnKeyPress", new KeyPressEventArgs(c));
            Assert.Equal(1, dgv.CurrentCell.RowIndex);  // "be" only inside blueberry: e dropped
        });
    }
}
