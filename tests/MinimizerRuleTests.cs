/*
 * Exercises frmMain and its dialogs against a throwaway SQLite database from Db. It checks the
 * rules behind client filtering, sorting, grouping, deleting, field definitions and values, and
 * XML import, including the refused, cancelled and failing paths. Each test runs its body through
 * UI.Run on the shared STA thread, and UI.Dialogs answers the modal forms an action opens in
 * order, so handler lists must match the number and order of dialogs shown. Some tests go below
 * the form: they call frm.m_objDB methods directly, reach private members by reflection, or add
 * SQLite triggers that abort inserts and deletes to force error paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using lanviVio;
using Minimizer;
using Xunit;

namespace Tests
{
    /// <summary>The rules, branches and error paths Minimizer's jobs rest on.</summary>
    public class MinimizerRuleTests
    {
        /// <summary>
        /// Presses a dialog's btOk button, found by field name through UI.Get, so a dialog whose OK
        /// button has another field name makes the lookup throw.
        /// </summary>
        static void Ok(Form f) => UI.Click(f, "btOk");

        /// <summary>
        /// A null tSql leaves x.db absent. The other two create a SQLite file that either lacks
        /// tblDBInfo or holds another Description row. All three must be refused with one message
        /// box.
        /// </summary>
        [Theory]
        [InlineData(null)]  // missing: refused before SQLite would create it
        [InlineData("CREATE TABLE t (x)")]  // a SQLite file of another program
        [InlineData("CREATE TABLE tblDBInfo (Description TEXT); INSERT INTO tblDBInfo VALUES ('Other')")]
        public void OpenDB_RefusesFilesThatAreNotMinimizerDatabases(string tSql) => UI.Run(() =>
        {
            using (var db = new Db())
            {
                string tPath = Path.Combine(db.Dir, "x.db");
                // The file is written only when there is SQL, so the null case can also show that
                // a refused open leaves no file behind, which the File.Exists assertion checks.
                if (tSql != null)
                    using (var cnn = new SQLiteConnection("Data Source='" + tPath + "'"))
                    {
                        cnn.Open();
                        new SQLiteCommand(tSql, cnn).ExecuteNonQuery();
                    }
                frmMain frm = db.Main();
                var texts = new List<string>();
                // OpenDB must return false and show exactly one box, whose text is captured;
                // Single throws if a second box appeared.
                UI.Dialogs(() => Assert.False(frm.OpenDB(tPath)), UI.Answer(DialogResult.OK, texts));
                Assert.Contains("is not a Minimizer database", texts.Single());
                // A refused path leaves the disk as it was: present when the test wrote it, still
                // absent otherwise.
                Assert.Equal(tSql != null, File.Exists(tPath));
                // The test database opened by db.Main stays the current one after a refused open.
                Assert.Equal(db.File, frm.m_objDB.m_tDBPath);
            }
        });

        /// <summary>
        /// Expected filter for o'brien%: each of the five columns gets a Like test. The single
        /// quote is doubled for the SQL literal and the percent sign is bracketed so it matches
        /// itself rather than acting as a wildcard, with % around the text for a contains match.
        /// </summary>
        const string Search = "([Type] Like '%o''brien[%]%' OR [Name] Like '%o''brien[%]%' OR [Address] Like '%o''brien[%]%' OR [Phone] Like '%o''brien[%]%' OR [Email] Like '%o''brien[%]%')";

        /// <summary>
        /// Blank or whitespace search text adds no text filter, leaving only the contact exclusion
        /// when it is ticked (3 rows, or 2 without the contact). Only the contact was given both
        /// the quote and the percent sign, so the escaped search finds 1 row, and 0 once contacts
        /// are excluded.
        /// </summary>
        [Theory]
        [InlineData("", false, null, 3)]
        [InlineData("  ", true, "([Type] <> 'Contact')", 2)]
        [InlineData("o'brien%", false, Search, 1)]
        [InlineData("o'brien%", true, Search + " And ([Type] <> 'Contact')", 0)]
        public void ClientRowFilter_EscapesQuotesAndPercentAndAddsContactExclusion(string tSearch, bool bExclude, string tExpected, int iRows) => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long a = db.Client("Company", "OBrien");
                db.Client("Company", "Big");
                db.Client("Contact", tLast: "O'Brien%", lParent: a);
                frmMain frm = db.Main();
                // Setting the quick filter and the checkbox must reapply the filter to dgvClients,
                // which the row count checks.
                frm.tbQuickFilter.Text = tSearch;
                frm.ckExcludeContacts.Checked = bExclude;
                Assert.Equal(tExpected, frm.m_objDB.GetDataViewClientRowFilter(frm.dgvClients));
                Assert.Equal(iRows, frm.dgvClients.Rows.Count);
            }
        });

        /// <summary>
        /// With no column sorted, clients default to Name ascending and notes to Created
        /// descending. Once a grid is sorted, the sort string names the column without its Clients_
        /// or Notes_ prefix and uses the chosen direction.
        /// </summary>
        [Theory]
        [InlineData(null, false, "[Name] ASC", "[Created] DESC")]
        [InlineData("Created", false, "[Created] ASC", "[Created] ASC")]
        [InlineData("Name", true, "[Name] DESC", "[Name] DESC")]
        public void ClientAndNoteSort_FollowTheSortedColumnWithDefaults(string tColumn, bool bDesc, string tClients, string tNotes) => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long a = db.Client("Company", "Acme");
                // A note under the client gives dgvNotes content to sort after the client is
                // selected.
                db.Exec("INSERT INTO tblNotes (Client_ID, Note, Created) VALUES (" + a + ", 'n', '2021-01-01')");
                frmMain frm = db.Main();
                Db.Select(frm.dgvClients, "ID", a);
                var dir = bDesc ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending;
                if (tColumn != null)
                {
                    frm.dgvClients.Sort(frm.dgvClients.Columns["Clients_" + tColumn], dir);
                    frm.dgvNotes.Sort(frm.dgvNotes.Columns["Notes_" + tColumn], dir);
                }
                Assert.Equal(tClients, frm.m_objDB.GetDataViewClientSort(frm.dgvClients));
                Assert.Equal(tNotes, frm.m_objDB.GetDataViewNoteSort(frm.dgvNotes));
            }
        });

        /// <summary>
        /// Each row gives a total, a maximum group size, then g1 groups of s1 and g2 groups of s2.
        /// For 2500 with at most 1000, three groups are needed: 834 + 2 × 833 = 2500. 1000 fits one
        /// group of 1000 with no second kind. 250 with maximum 0 uses groups of up to 100: three
        /// groups, 84 + 2 × 83.
        /// </summary>
        [Theory]
        [InlineData(2500, 1000, 1, 834, 2, 833)]
        [InlineData(1000, 1000, 1, 1000, 0, 999)]
        [InlineData(250, 0, 1, 84, 2, 83)]  // 0 means groups of at most 100
        public void GroupItemsAndGroupRecords_SplitIntoNearlyEqualGroups(int iTotal, int iMax, int iG1, int iS1, int iG2, int iS2) => UI.Run(() =>
        {
            int g1, s1, g2, s2;
            using (var frm = new frmMain())
                Assert.Equal(iG1 + iG2, frm.m_objDB.GroupItems(iTotal, out g1, out s1, out g2, out s2, iMax));
            Assert.Equal(new[] { iG1, iS1, iG2, iS2 }, new[] { g1, s1, g2, s2 });

            // Invoke writes each out value back into its slot of this array, so slots 1 to 4 hold
            // the split after the call.
            object[] args = { iTotal, 0, 0, 0, 0, iMax };
            // alvalinClsDeleteRecords is looked up by name in the assembly of
            // alvalinClsMiscellaneous and created with non-public constructors allowed. Its
            // GroupRecords must agree with GroupItems on every case.
            var del = Activator.CreateInstance(typeof(alvalinClsMiscellaneous).Assembly.GetType("lanviVio.alvalinClsDeleteRecords"), true);
            Assert.Equal(iG1 + iG2, del.GetType().GetMethod("GroupRecords", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(del, args));
            Assert.Equal(new object[] { iG1, iS1, iG2, iS2 }, args.Skip(1).Take(4));
        });

        [Fact]
        public void Menus_FollowOpenDatabaseSelectionAndCopiedClient() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long a = db.Client("Company", "Acme");
                // Built with new rather than db.Main, so no database is open at first, and adding
                // and importing must be disabled.
                var frm = new frmMain();
                frm.Show();
                Assert.False(frm.addCompanyToolStripMenuItem.Enabled);
                Assert.False(frm.importMaxXMLToolStripMenuItem.Enabled);
                frm.OpenDB(db.File);
                Assert.True(frm.addCompanyToolStripMenuItem.Enabled && frm.udfDefsToolStripMenuItem.Enabled);
                // With a database open but no client selected, editing, deleting and adding notes
                // stay off.
                Assert.False(frm.editClientToolStripMenuItem.Enabled || frm.deleteClientsToolStripMenuItem.Enabled || frm.addNoteToolStripMenuItem.Enabled);
                Db.Select(frm.dgvClients, "ID", a);
                Assert.True(frm.editClientToolStripMenuItem.Enabled && frm.addNoteToolStripMenuItem.Enabled && frm.addAddressToolStripMenuItem.Enabled);
                // Editing a note needs a selected note, and pasting needs a copied client; neither
                // exists yet.
                Assert.False(frm.editNoteToolStripMenuItem.Enabled || frm.pasteAsContactToolStripMenuItem.Enabled);
                // Copying the selected client is what turns on both paste actions.
                frm.copyClientToolStripMenuItem.PerformClick();
                Assert.True(frm.pasteAsContactToolStripMenuItem.Enabled && frm.pasteAsAddressToolStripMenuItem.Enabled);
            }
        });

        /// <summary>
        /// Each delete menu is answered Cancel at its confirmation box. The menu bar must be
        /// enabled again, and the company, its address row and the note must all remain.
        /// </summary>
        [Theory]
        [InlineData("deleteClientsToolStripMenuItem")]
        [InlineData("deleteNotesToolStripMenuItem")]
        [InlineData("deleteAddressesToolStripMenuItem")]
        public void Deletes_AnsweredCancel_KeepEverything(string tMenu) => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long a = db.Client("Company", "Acme");
                long ad = db.Client("Address", "Home", lParent: a);
                db.Exec("INSERT INTO tblNotes (Client_ID, Note) VALUES (" + a + ", 'n')");
                frmMain frm = db.Main();
                Db.Select(frm.dgvClients, "ID", a);
                // Notes_ID 1 is the note just inserted into the empty table. All three grids get a
                // selection so each delete menu has something to act on.
                Db.Select(frm.dgvNotes, "Notes_ID", 1);
                Db.Select(frm.dgvAddresses, "Addresses_ID", ad);
                UI.Dialogs(UI.Get<ToolStripMenuItem>(frm, tMenu).PerformClick, UI.Answer(DialogResult.Cancel));
                Assert.True(frm.menuStrip1.Enabled);
                Assert.Equal(2, db.Count("tblClients"));
                Assert.Equal(1, db.Count("tblNotes"));
            }
        });

        /// <summary>
        /// 1001 companies are inserted by a recursive CTE. The progress handler clicks Cancel at
        /// its first report, so only the first group is deleted. The test expects a single report
        /// of 50 and 500 rows left: 1001 split as 501 + 500, the first group being about half the
        /// work. Both the table and the refilled grid must show the 500.
        /// </summary>
        [Fact]
        public void DeleteClients_CancelledAfterFirstGroup_KeepsTheRest() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                db.Exec("WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 1001) INSERT INTO tblClients (Type, Name) SELECT 'Company', 'C' || i FROM n");
                frmMain frm = db.Main();
                frm.dgvClients.SelectAll();
                var progress = new List<int>();
                frm.m_objDB.EventDeleteRecordsProgress += i => { progress.Add(i); frm.tsbCancel.PerformClick(); };
                UI.Dialogs(frm.deleteClientsToolStripMenuItem.PerformClick, UI.Answer(DialogResult.OK));
                // Deleting goes on after the confirmation box closes; the test treats the menu bar
                // coming back as the end of the job and pumps messages until then.
                UI.WaitFor(() => frm.menuStrip1.Enabled);
                Assert.Equal(new[] { 50 }, progress);
                Assert.Equal(500, db.Count("tblClients"));
                Assert.Equal(500, frm.dgvClients.Rows.Count);
            }
        });

        /// <summary>
        /// A trigger aborts every delete from tblClients. After the confirmation (first box), the
        /// error arrives as a second box carrying the trigger's message, and the grid must be
        /// filled again with the surviving client.
        /// </summary>
        [Fact]
        public void DeleteClients_Failure_IsReportedAndTheListRefilled() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long a = db.Client("Company", "Acme");
                db.Exec("CREATE TRIGGER keep BEFORE DELETE ON tblClients BEGIN SELECT RAISE(ABORT, 'kept by trigger'); END");
                frmMain frm = db.Main();
                Db.Select(frm.dgvClients, "ID", a);
                var texts = new List<string>();
                // The error box can appear after PerformClick returns, so the wait stays inside
                // the action, where the Dialogs timer still answers boxes.
                UI.Dialogs(() => { frm.deleteClientsToolStripMenuItem.PerformClick(); UI.WaitFor(() => frm.menuStrip1.Enabled && texts.Count == 2); },
                    UI.Answer(DialogResult.OK, texts), UI.Answer(DialogResult.OK, texts));
                Assert.Contains("kept by trigger", texts[1]);
                Assert.Equal(new[] { "Acme" }, Db.Column(frm.dgvClients, "Clients_Name"));
            }
        });

        /// <summary>
        /// Each add dialog's insert is refused by a trigger on the table it writes. Clicking OK
        /// must show the error in a nested box and leave the dialog visible. Adding an address
        /// writes to tblClients, like adding a company.
        /// </summary>
        [Theory]
        [InlineData("addCompanyToolStripMenuItem", "tblClients")]
        [InlineData("addNoteToolStripMenuItem", "tblNotes")]
        [InlineData("addAddressToolStripMenuItem", "tblClients")]
        public void Dialogs_WhenTheInsertFails_ShowTheErrorAndStayOpen(string tMenu, string tTable) => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long a = db.Client("Company", "Acme");
                db.Exec("CREATE TRIGGER no BEFORE INSERT ON " + tTable + " BEGIN SELECT RAISE(ABORT, 'refused by trigger'); END");
                frmMain frm = db.Main();
                Db.Select(frm.dgvClients, "ID", a);
                var texts = new List<string>();
                UI.Dialogs(UI.Get<ToolStripMenuItem>(frm, tMenu).PerformClick, f =>
                {
                    // A nested Dialogs answers the error box that OK raises. The dialog is already
                    // in the nested call's set of open forms, so only the box is handled.
                    UI.Dialogs(() => Ok(f), UI.Answer(DialogResult.OK, texts));
                    Assert.True(f.Visible);
                    UI.Click(f, "btCancel");
                });
                Assert.Contains("refused by trigger", texts.Single());
                // The note case never touches tblClients, and the other two must not add a row, so
                // the count stays 1 in all three.
                Assert.Equal(1, db.Count("tblClients"));
            }
        });

        /// <summary>
        /// Each row names the add-menu item, the stored Type, Length and ListItems. String keeps
        /// length 30 and Number keeps its decimal places as Length, 0 included; the other types
        /// store 0. Selection types keep items in the order added, B then A, joined by CRLF. Date
        /// and time types store the chosen format's text.
        /// </summary>
        [Theory]
        [InlineData("AddTextFieldToolStripMenuItem2", "String", 30, "")]
        [InlineData("AddNumericFieldToolStripMenuItem2", "Number", 2, "")]
        [InlineData("AddNumericFieldToolStripMenuItem2", "Number", 0, "")]  // no decimal places
        [InlineData("AddSingleSelectionFieldToolStripMenuItem2", "Single", 0, "B\r\nA")]
        [InlineData("AddMultipleSelectionFieldToolStripMenuItem2", "Multiple", 0, "B\r\nA")]
        [InlineData("AddDateFieldToolStripMenuItem2", "Date", 0, "Long date")]
        [InlineData("AddTimeFieldToolStripMenuItem2", "Time", 0, "Long time")]
        [InlineData("AddDateTimeFieldToolStripMenuItem2", "DateTime", 0, "Short date + Long time")]
        public void FieldDefinition_EachTypeStoresAndReloadsItsAttribute(string tMenu, string tType, int iLength, string tListItems) => UI.Run(() =>
        {
            using (var db = new Db())
            {
                frmMain frm = db.Main();
                // Reads the control that shows the type's attribute on reopening: length, scale,
                // the selection list joined by CRLF, or the format text. Date types reach the last
                // branch because their format text has no line break.
                Func<frmUDFDef, string> attribute = d =>
                    tType == "String" ? d.nmLength.Value.ToString() : tType == "Number" ? d.nmScale.Value.ToString() :
                    tListItems.Contains("\n") ? string.Join("\r\n", d.lbSelections.Items.Cast<string>()) : d.cbDateTimeFormat.Text;
                UI.Dialogs(frm.udfDefsToolStripMenuItem.PerformClick, f =>
                {
                    var defs = (frmUDFDefs)f;
                    UI.Dialogs(UI.Get<ToolStripMenuItem>(defs, tMenu).PerformClick, g =>
                    {
                        var d = (frmUDFDef)g;
                        d.tbName.Text = "F";
                        // Every control is filled whatever the type, so the stored row also shows
                        // that values a type does not use are not saved. Scale gets iLength only
                        // for Number, otherwise 2.
                        d.nmLength.Value = 30;
                        d.nmScale.Value = tType == "Number" ? iLength : 2;
                        foreach (string s in new[] { "B", "A" })
                        {
                            d.tbSelection.Text = s;
                            UI.Get<Button>(d, "bnSelectionAdd").PerformClick();
                        }
                        // Only date and time types fill this box; index 1 is the format each date
                        // row expects to be stored.
                        if (d.cbDateTimeFormat.Items.Count > 0) d.cbDateTimeFormat.SelectedIndex = 1;
                        Ok(d);
                    });
                    // One definition must match name, type, length and list items exactly.
                    Assert.Equal(1, db.Count("tblUDFDefs WHERE Name = 'F' AND Type = '" + tType + "' AND Length = " + iLength + " AND ListItems = '" + tListItems + "'"));
                    // Reopening should show the number for String and Number (Number with 0 places
                    // still expects "0"), otherwise the stored list items or format text.
                    string tExpected = iLength > 0 || tType == "Number" ? iLength.ToString() : tListItems;
                    UI.Dialogs(UI.Get<ToolStripMenuItem>(defs, "EditFieldToolStripMenuItem2").PerformClick, g =>
                    {
                        Assert.Equal(tExpected, attribute((frmUDFDef)g));
                        UI.Click(g, "btCancel");
                    });
                    UI.Click(defs, "btnClose");
                });
            }
        });

        /// <summary>
        /// Each row gives the type, its list items, the first-pass input and the text expected in
        /// tblUDFs.Value. For Single, ticking index 0 then 1 leaves only B. For Multiple, ticking 2
        /// then 0 stores A and C in list order, not tick order. A date is stored with a midnight
        /// time.
        /// </summary>
        [Theory]
        [InlineData("String", "", "abc", "abc")]
        [InlineData("Number", "", "1.25", "1.25")]
        [InlineData("Single", "A\r\nB\r\nC", "0,1", "B")]  // checking B unchecks A
        [InlineData("Multiple", "A\r\nB\r\nC", "2,0", "A\r\nC")]
        [InlineData("Date", "Long date", "2021-02-03", "2021-02-03 00:00:00")]
        public void FieldValue_EachTypeIsStoredShownAndReloaded(string tType, string tListItems, string tInput, string tStored) => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long a = db.Client("Company", "Acme");
                // The definition gets ID 1 in the empty table, the UDFDefs_ID selected below.
                db.Exec("INSERT INTO tblUDFDefs (Name, Type, Length, ListItems) VALUES ('F', '" + tType + "', 2, '" + tListItems + "')");
                frmMain frm = db.Main();
                Db.Select(frm.dgvClients, "ID", a);
                for (int i = 0; i < 2; i++)  // the second pass saves what the dialog reloaded
                {
                    Db.Select(frm.dgvUDFs, "UDFs_ID", 1);
                    UI.Dialogs(frm.editUDFToolStripMenuItem.PerformClick, f =>
                    {
                        var u = (frmUDF)f;
                        if (i == 0)
                            switch (tType)
                            {
                                case "String": u.tbField.Text = tInput; break;
                                case "Number": u.nmField.Value = decimal.Parse(tInput, System.Globalization.CultureInfo.InvariantCulture); break;
                                case "Date": u.dtField.Value = DateTime.Parse(tInput, System.Globalization.CultureInfo.InvariantCulture); break;
                                // Selection types tick the listed indexes in the given order, so a
                                // later tick can undo an earlier one in a single-selection list.
                                default: foreach (string s in tInput.Split(',')) u.clSelection.SetItemChecked(int.Parse(s), true); break;
                            }
                        Ok(u);
                    });
                    // Checked after each pass, so both the first save and the reload-and-save must
                    // give tStored.
                    Assert.Equal(tStored, db.Scalar("SELECT Value FROM tblUDFs WHERE Client_ID = " + a));
                }
                // Dates appear in the grid in the format named by the definition's ListItems;
                // other types show the stored text as is.
                string tShown = tType == "Date" ? DateTime.Parse(tStored).ToString(alvalinClsMiscellaneous.GetGlobalDateTimeFormat(tListItems)) : tStored;
                Assert.Equal(new[] { tShown }, Db.Column(frm.dgvUDFs, "UDFs_Value"));
                // Saving twice must update the one value row rather than add a second.
                Assert.Equal(1, db.Count("tblUDFs"));
            }
        });

        /// <summary>
        /// With the value row gone while the dialog is open, OK must leave DialogResult at None, so
        /// the dialog stays until Cancel closes it.
        /// </summary>
        [Fact]
        public void FieldValue_NothingSaved_TheDialogStaysOpen() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long a = db.Client("Company", "Acme");
                db.Exec("INSERT INTO tblUDFDefs (Name, Type, Length, ListItems) VALUES ('F', 'String', 10, '')");
                db.Exec("INSERT INTO tblUDFs (Client_ID, UDFDefs_ID, Value) VALUES (" + a + ", 1, 'old')");
                frmMain frm = db.Main();
                Db.Select(frm.dgvClients, "ID", a);
                Db.Select(frm.dgvUDFs, "UDFs_ID", 1);
                UI.Dialogs(frm.editUDFToolStripMenuItem.PerformClick, f =>
                {
                    db.Exec("DELETE FROM tblUDFs");  // the update then changes no row
                    Ok(f);
                    Assert.Equal(DialogResult.None, f.DialogResult);
                    UI.Click(f, "btCancel");
                });
            }
        });

        [Fact]
        public void FieldValue_SelectionWithNoValueYet_ListsItsChoices() => UI.Run(() =>
        {
            // Built without a database, with only type and list items set, as for a field with no
            // stored value. Show opens no modal form, so Dialogs gets no handlers.
            var u = new frmUDF { m_tType = "Multiple", m_tListItems = "A\r\nB" };
            UI.Dialogs(u.Show);
            // The list items are split on CRLF into the checked list box, with nothing ticked.
            Assert.Equal(new[] { "A", "B" }, u.clSelection.Items.Cast<string>());
            Assert.Empty(u.clSelection.CheckedItems);
        });

        /// <summary>
        /// Non-XML input, a root without the expected namespace, or one with another namespace are
        /// each refused with one box. The valid document shows a summary starting with its
        /// definition count, and answering Cancel declines it. In every case the menu bar comes
        /// back and no clients or definitions are written.
        /// </summary>
        [Theory]
        [InlineData("not xml", "Not an XML file.", DialogResult.OK)]
        [InlineData("<MaximizerData/>", "Not a Maximizer XML File", DialogResult.OK)]
        [InlineData("<MaximizerData xmlns='urn:other'/>", "Not a Maximizer XML File", DialogResult.OK)]
        [InlineData(MinimizerJobTests.MaxXml, "Field definitions: 1", DialogResult.Cancel)]
        public void Import_RefusedOrDeclined_ImportsNothing(string tXml, string tMessage, DialogResult dr) => UI.Run(() =>
        {
            using (var db = new Db())
            {
                string tFile = Path.Combine(db.Dir, "x.xml");
                File.WriteAllText(tFile, tXml);
                frmMain frm = db.Main();
                var texts = new List<string>();
                UI.Dialogs(() => frm.ImportMaxXML(tFile), UI.Answer(dr, texts));
                Assert.StartsWith(tMessage, texts.Single());
                Assert.True(frm.menuStrip1.Enabled);
                Assert.Equal(0, db.Count("tblClients") + db.Count("tblUDFDefs"));
            }
        });

        /// <summary>
        /// The trigger calls test_hook after Second is inserted, and the hook clicks Cancel. The
        /// client being imported then is kept, so First and Second remain and Third is never
        /// imported. The Cancel button must be hidden again afterwards.
        /// </summary>
        [Fact]
        public void Import_CancelledDuringAClient_StopsAfterItAndRestoresTheWindow() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                string tFile = Path.Combine(db.Dir, "x.xml");
                File.WriteAllText(tFile, "<M xmlns='maximizer/xmlimportexport'><Company><Name>First</Name></Company>" +
                    "<Company><Name>Second</Name></Company><Company><Name>Third</Name></Company></M>");
                db.Exec("CREATE TRIGGER hook AFTER INSERT ON tblClients WHEN NEW.Name = 'Second' BEGIN SELECT test_hook(); END");
                frmMain frm = db.Main();
                // frm.Invoke runs the click on the form's thread, which WaitFor keeps pumping.
                HookFunction.Hook = () => frm.Invoke((Action)frm.tsbCancel.PerformClick);
                // The hook is cleared in finally so it cannot fire on inserts made after this
                // test.
                try
                {
                    UI.Dialogs(() => frm.ImportMaxXML(tFile), UI.Answer(DialogResult.OK));
                    UI.WaitFor(() => frm.menuStrip1.Enabled);
                }
                finally { HookFunction.Hook = null; }
                Assert.Equal(new[] { "First", "Second" }, Db.Column(frm.dgvClients, "Clients_Name"));
                Assert.False(frm.tsbCancel.Visible);
            }
        });

        /// <summary>
        /// The trigger aborts the insert of Second. After the confirmation is answered OK, the
        /// error box must carry the trigger's message, only First remains, and the window is
        /// restored.
        /// </summary>
        [Fact]
        public void Import_FailingPartWay_IsReportedAndRestoresTheWindow() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                string tFile = Path.Combine(db.Dir, "x.xml");
                File.WriteAllText(tFile, "<M xmlns='maximizer/xmlimportexport'><Company><Name>First</Name></Company>" +
                    "<Company><Name>Second</Name></Company><Company><Name>Third</Name></Company></M>");
                db.Exec("CREATE TRIGGER no BEFORE INSERT ON tblClients WHEN NEW.Name = 'Second' BEGIN SELECT RAISE(ABORT, 'refused by trigger'); END");
                frmMain frm = db.Main();
                var texts = new List<string>();
                // As with deleting, the wait sits inside the action so the second handler is still
                // armed when the error box appears.
                UI.Dialogs(() => { frm.ImportMaxXML(tFile); UI.WaitFor(() => frm.menuStrip1.Enabled); },
                    UI.Answer(DialogResult.OK), UI.Answer(DialogResult.OK, texts));
                Assert.Contains("refused by trigger", texts.Single());
                Assert.Equal(new[] { "First" }, Db.Column(frm.dgvClients, "Clients_Name"));
                Assert.False(frm.tsbCancel.Visible);
            }
        });

        /// <summary>
        /// Each row feeds one Company element to AppendClient and reads one column back. Quotes are
        /// kept and ISO dates get a space instead of T. An all-zero date is stored as 2001-01-01.
        /// Address children map to their own columns, with unknown ones ignored. A second Phone or
        /// Email goes to the _2_ columns, and an unknown element does not stop later ones.
        /// </summary>
        [Theory]
        [InlineData("<Name>O'Hara</Name>", "Name", "O'Hara")]
        [InlineData("<Created>2020-01-02T03:04:05</Created>", "Created", "2020-01-02 03:04:05")]
        [InlineData("<LastModified>0000-00-00T00:00:00</LastModified>", "LastModified", "2001-01-01 00:00:00")]
        [InlineData("<Address><City>Rome</City><Other>x</Other></Address>", "City", "Rome")]
        [InlineData("<Phone><Number>1</Number></Phone><Phone><Number>2</Number><Extension>9</Extension></Phone>", "Phone_2_Extension", "9")]
        [InlineData("<Email><Address>a@b.c</Address></Email><Email><Description>Work</Description></Email>", "Email_2_Description", "Work")]
        [InlineData("<Unknown>x</Unknown><Website>w.org</Website>", "Website", "w.org")]
        public void Import_MapsClientElementsToColumns(string tElements, string tColumn, string tValue) => UI.Run(() =>
        {
            using (var db = new Db())
            using (var frm = new frmMain())
            using (var cnn = new SQLiteConnection("Data Source='" + db.File + "'"))
            {
                var doc = new XmlDocument();
                doc.LoadXml("<Company>" + tElements + "</Company>");
                // AppendClient is called directly, so the database path and an open connection are
                // supplied by hand, and the empty Hashtable supplies no field definitions.
                frm.m_objDB.m_tDBPath = db.File;
                cnn.Open();
                frm.m_objDB.AppendClient(doc.DocumentElement, new Hashtable(), 0, cnn);
                // CAST AS TEXT lets dates and numbers be compared as stored text.
                Assert.Equal(tValue, Convert.ToString(db.Scalar("SELECT CAST(" + tColumn + " AS TEXT) FROM tblClients WHERE Type = 'Company'")));
            }
        });

        /// <summary>
        /// AppendUDFDefs stores both definitions and returns a Hashtable from definition name to
        /// new ID, which AppendClient uses to link field values. The test expects list items joined
        /// by CRLF, Companies set to Yes when absent, Contacts and SeqNo taken from the element,
        /// and Length kept.
        /// </summary>
        [Fact]
        public void Import_MapsDefinitionsNotesContactsAndFieldValues() => UI.Run(() =>
        {
            using (var db = new Db())
            using (var frm = new frmMain())
            using (var cnn = new SQLiteConnection("Data Source='" + db.File + "'"))
            {
                var doc = new XmlDocument();
                doc.LoadXml("<M><DetailDef Name='Tags' Type='Multiple' Contacts='No'><SeqNo>4</SeqNo><ListItem>A</ListItem><ListItem>B</ListItem></DetailDef>" +
                    "<DetailDef Name='Size' Type='Number' Length='2'/>" +
                    "<Individual><LastName>Lee</LastName><Note><Date>2020-01-02T03:04:05</Date><Creator>me</Creator><Text>Hi</Text></Note>" +
                    "<Contact><LastName>Kid</LastName><DetailNumber Name='Size'>3</DetailNumber></Contact>" +
                    "<DetailListMulti Name='Tags'><Item>A</Item><Item>B</Item></DetailListMulti></Individual></M>");
                cnn.Open();
                Hashtable ht = frm.m_objDB.AppendUDFDefs(doc.DocumentElement, cnn);
                // LastChild is the Individual element; its note, nested contact and field values
                // are written with it, and the contact is linked through Client_ID.
                frm.m_objDB.AppendClient(doc.DocumentElement.LastChild, ht, 0, cnn);

                Assert.Equal(1, db.Count("tblUDFDefs WHERE Name = 'Tags' AND Type = 'Multiple' AND SeqNo = 4 AND ListItems = 'A' || char(13, 10) || 'B' AND Companies = 'Yes' AND Contacts = 'No'"));
                Assert.Equal(1, db.Count("tblUDFDefs WHERE Name = 'Size' AND Length = 2"));
                long i = (long)db.Scalar("SELECT ID FROM tblClients WHERE Type = 'Individual' AND LastName = 'Lee'");
                long k = (long)db.Scalar("SELECT ID FROM tblClients WHERE Type = 'Contact' AND LastName = 'Kid' AND Client_ID = " + i);
                Assert.Equal(1, db.Count("tblNotes WHERE Client_ID = " + i + " AND Note = 'Hi' AND Creator = 'me' AND Created = '2020-01-02 03:04:05'"));
                // Multi-selection items are stored joined by CRLF, and the contact's own number
                // value is stored against the contact, not its parent.
                Assert.Equal(1, db.Count("tblUDFs WHERE Client_ID = " + i + " AND UDFDefs_ID = " + ht["Tags"] + " AND Value = 'A' || char(13, 10) || 'B'"));
                Assert.Equal(1, db.Count("tblUDFs WHERE Client_ID = " + k + " AND UDFDefs_ID = " + ht["Size"] + " AND Value = '3'"));
            }
        });
    }
}
