/*
 * Exercises each Minimizer job end to end by opening frmMain on a fresh SQLite database through Db
 * and then using its menu items, text boxes, check boxes and grids. Every test checks both the
 * grids and the stored rows. Companies, individuals, contacts and addresses all live in
 * tblClients, told apart by Type and tied to their parent by Client_ID. Notes and field values
 * hang off a client's ID. Dialogs are filled and closed inside handlers passed to UI.Dialogs, and
 * jobs that run in the background count as finished once frm.menuStrip1.Enabled is true again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Minimizer;
using Xunit;

namespace Tests
{
    /// <summary>One test per Minimizer job (shared/JOBS.md), driven through frmMain as a user would.</summary>
    public class MinimizerJobTests
    {
        /// <summary>
        /// Passes btOk, the confirm button shared by the client, note, address and field dialogs,
        /// to UI.Click.
        /// </summary>
        internal static void Ok(Form f) => UI.Click(f, "btOk");

        /// <summary>
        /// A file that is not a database makes OpenDB return false with one explanatory message,
        /// and m_tDBPath keeps pointing at the database already open.
        /// </summary>
        [Fact]
        public void Job01_OpenDatabase_RefusesOtherFiles() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                db.Client("Company", "Acme");
                frmMain frm = db.Main();
                Assert.Contains(db.File, frm.Text);
                Assert.Equal(new[] { "Acme" }, Db.Column(frm.dgvClients, "Clients_Name"));

                string tOther = Path.Combine(db.Dir, "other.txt");
                File.WriteAllText(tOther, "not a database");
                var texts = new List<string>();
                // Starts true, so the assertion proves that OpenDB itself returned false.
                bool b = true;
                UI.Dialogs(() => b = frm.OpenDB(tOther), UI.Answer(DialogResult.OK, texts));
                Assert.False(b);
                Assert.Contains("is not a Minimizer database", texts.Single());
                Assert.Equal(db.File, frm.m_objDB.m_tDBPath);
            }
        });

        /// <summary>
        /// People are listed as "Last, First" and companies by Name, in ascending order, with
        /// contacts included by default. The quick filter ignores case, so "zed" finds "Zed, Ann".
        /// Toggling ckExcludeContacts must keep a descending sort that the user chose.
        /// </summary>
        [Fact]
        public void Job02_ClientList_FiltersExcludesContactsAndKeepsSort() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long a = db.Client("Company", "Beta");
                db.Client("Individual", tFirst: "Ann", tLast: "Zed");
                db.Client("Contact", tFirst: "Carl", tLast: "Alpha", lParent: a);
                frmMain frm = db.Main();
                Assert.Equal(new[] { "Alpha, Carl", "Beta", "Zed, Ann" }, Db.Column(frm.dgvClients, "Clients_Name"));

                frm.tbQuickFilter.Text = "zed";
                Assert.Equal(new[] { "Zed, Ann" }, Db.Column(frm.dgvClients, "Clients_Name"));

                frm.tbQuickFilter.Text = "";
                frm.ckExcludeContacts.Checked = true;
                Assert.Equal(new[] { "Beta", "Zed, Ann" }, Db.Column(frm.dgvClients, "Clients_Name"));

                frm.dgvClients.Sort(frm.dgvClients.Columns["Clients_Name"], System.ComponentModel.ListSortDirection.Descending);
                frm.ckExcludeContacts.Checked = false;
                Assert.Equal(new[] { "Zed, Ann", "Beta", "Alpha, Carl" }, Db.Column(frm.dgvClients, "Clients_Name"));
            }
        });

        /// <summary>
        /// Selecting a company lists the company itself with its contacts and keeps the company
        /// current. Notes, field values and addresses then follow the current contact row. A second
        /// company is added so that the grids are shown to filter by client rather than list
        /// everything.
        /// </summary>
        [Fact]
        public void Job03_SelectedClient_ShowsFamilyNotesFieldsAndAddresses() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long a = db.Client("Company", "Acme");
                long c = db.Client("Contact", tFirst: "Bob", tLast: "Smith", lParent: a);
                long ad = db.Client("Address", "Head office", lParent: a);
                db.Client("Company", "Other");
                db.Exec("INSERT INTO tblNotes (Client_ID, Note, Created) VALUES (" + a + ", 'NoteA', '2021-01-01'), (" + c + ", 'NoteC', '2021-01-02')");
                // The definition is enabled for companies and individuals but not for contacts
                // (flags 1, 1, 0).
                db.Exec("INSERT INTO tblUDFDefs (Name, Type, Companies, Individuals, Contacts) VALUES ('Colour', 'String', 1, 1, 0)");
                db.Exec("INSERT INTO tblUDFs (Client_ID, UDFDefs_ID, Value) VALUES (" + a + ", 1, 'Red')");
                frmMain frm = db.Main();

                Db.Select(frm.dgvClients, "ID", a);
                Assert.Equal(new[] { a, c }, Db.Column(frm.dgvContacts, "Contacts_ID").Select(long.Parse).OrderBy(x => x));
                Assert.Equal(a, (long)frm.dgvContacts.CurrentRow.Cells["Contacts_ID"].Value);
                Assert.Equal(new[] { "NoteA" }, Db.Column(frm.dgvNotes, "Notes_Note"));
                Assert.Equal(new[] { "Red" }, Db.Column(frm.dgvUDFs, "UDFs_Value"));
                Assert.Equal(new[] { ad.ToString() }, Db.Column(frm.dgvAddresses, "Addresses_ID"));

                // After switching to the contact, the grids show only its own rows: its note, and
                // no field value or address.
                Db.Select(frm.dgvContacts, "Contacts_ID", c);
                Assert.Equal(new[] { "NoteC" }, Db.Column(frm.dgvNotes, "Notes_Note"));
                Assert.Empty(Db.Column(frm.dgvUDFs, "UDFs_Value"));
                Assert.Empty(Db.Column(frm.dgvAddresses, "Addresses_ID"));
            }
        });

        /// <summary>
        /// A new company becomes the current row. A contact is added under that current company, an
        /// individual gets a null Client_ID, and editing opens the dialog already filled with the
        /// stored name.
        /// </summary>
        [Fact]
        public void Job04_AddAndEditCompanyIndividualContact() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                frmMain frm = db.Main();
                UI.Dialogs(frm.addCompanyToolStripMenuItem.PerformClick, f =>
                {
                    var c = (frmClient)f;
                    Assert.Equal("Add Company", c.Text);
                    c.tbName.Text = "Acme";
                    Ok(c);
                });
                long a = (long)db.Scalar("SELECT ID FROM tblClients WHERE Type = 'Company' AND Name = 'Acme'");
                Assert.Equal(a, (long)frm.dgvClients.CurrentRow.Cells["ID"].Value);

                UI.Dialogs(frm.addContactToolStripMenuItem.PerformClick, f =>
                {
                    var c = (frmClient)f;
                    c.tbFirstName.Text = "Bob";
                    c.tbLastName.Text = "O'Neil";
                    Ok(c);
                });
                // 'O''Neil' is SQL quoting for the apostrophe, so the name must be stored exactly
                // as typed.
                Assert.Equal(1, db.Count("tblClients WHERE Type = 'Contact' AND Client_ID = " + a + " AND LastName = 'O''Neil'"));
                Assert.Contains("O'Neil, Bob", Db.Column(frm.dgvContacts, "Contacts_Name"));

                UI.Dialogs(frm.addIndividualToolStripMenuItem.PerformClick, f =>
                {
                    var c = (frmClient)f;
                    c.tbLastName.Text = "Ivy";
                    Ok(c);
                });
                Assert.Equal(1, db.Count("tblClients WHERE Type = 'Individual' AND Client_ID IS NULL AND LastName = 'Ivy'"));

                Db.Select(frm.dgvClients, "ID", a);
                UI.Dialogs(frm.editClientToolStripMenuItem.PerformClick, f =>
                {
                    var c = (frmClient)f;
                    Assert.Equal("Acme", c.tbName.Text);
                    c.tbName.Text = "Acme Ltd";
                    Ok(c);
                });
                Assert.Equal("Acme Ltd", db.Scalar("SELECT Name FROM tblClients WHERE ID = " + a));
                // Editing must restamp LastModified, so its date differs from the one the query
                // excludes.
                Assert.NotEqual("2020-01-01", db.Scalar("SELECT date(LastModified) FROM tblClients WHERE ID = " + a));
                Assert.Contains("Acme Ltd", Db.Column(frm.dgvClients, "Clients_Name"));
            }
        });

        /// <summary>
        /// Two companies are selected with contacts hidden, and a single confirmation names both.
        /// Deleting them must also remove a's contact, that contact's address, note and field
        /// value, leaving only company C.
        /// </summary>
        [Fact]
        public void Job05_DeleteClients_InBackgroundWithProgress() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long a = db.Client("Company", "A");
                long b = db.Client("Company", "B");
                db.Client("Company", "C");
                long lChild = db.Client("Contact", tLast: "Child", lParent: a);
                db.Client("Address", "Depot", lParent: lChild);
                db.Exec("INSERT INTO tblNotes (Client_ID, Note) VALUES (" + lChild + ", 'n')");
                db.Exec("INSERT INTO tblUDFDefs (Name, Type) VALUES ('F', 'String')");
                db.Exec("INSERT INTO tblUDFs (Client_ID, UDFDefs_ID, Value) VALUES (" + lChild + ", 1, 'v')");
                frmMain frm = db.Main();
                frm.ckExcludeContacts.Checked = true;
                Db.Select(frm.dgvClients, "ID", a);
                // Setting Selected on b's row adds it to the selection made for a, which gives a
                // two-row delete.
                frm.dgvClients.Rows.Cast<DataGridViewRow>().First(r => (long)r.Cells["ID"].Value == b).Selected = true;
                var progress = new List<int>();
                // The handler is attached before the click so that every progress report is
                // recorded. Only a single 100 is expected.
                frm.m_objDB.EventDeleteRecordsProgress += progress.Add;

                var texts = new List<string>();
                UI.Dialogs(frm.deleteClientsToolStripMenuItem.PerformClick, UI.Answer(DialogResult.OK, texts));
                Assert.StartsWith("Delete 2 client(s)", texts.Single());
                UI.WaitFor(() => frm.menuStrip1.Enabled);

                Assert.Equal(new[] { 100 }, progress);
                Assert.Equal(new[] { "C" }, Db.Column(frm.dgvClients, "Clients_Name"));
                // The deleted ones' contacts, addresses, notes and field values go with them.
                Assert.Equal(1, db.Count("tblClients"));
                Assert.Equal(0, db.Count("tblNotes") + db.Count("tblUDFs"));
            }
        });

        /// <summary>
        /// Paste is disabled until something is copied. Pasting as a contact under b copies Name
        /// and City and sets Created, and the new contact becomes current. Pasting the same copy as
        /// an address puts it under that contact, with Firm also set from the name and Created left
        /// null.
        /// </summary>
        [Fact]
        public void Job06_CopyClient_PastesAsContactAndAsAddress() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long a = db.Client("Company", "Acme", tCity: "Paris");
                long b = db.Client("Company", "Beta");
                frmMain frm = db.Main();
                Db.Select(frm.dgvClients, "ID", a);
                Assert.False(frm.pasteAsContactToolStripMenuItem.Enabled);
                frm.copyClientToolStripMenuItem.PerformClick();

                Db.Select(frm.dgvClients, "ID", b);
                frm.pasteAsContactToolStripMenuItem.PerformClick();
                long c = (long)db.Scalar("SELECT ID FROM tblClients WHERE Type = 'Contact' AND Client_ID = " + b + " AND Name = 'Acme' AND City = 'Paris' AND Created IS NOT NULL");
                Assert.Equal(c, (long)frm.dgvContacts.CurrentRow.Cells["Contacts_ID"].Value);

                frm.pasteAsAddressToolStripMenuItem.PerformClick();
                Assert.Equal(1, db.Count("tblClients WHERE Type = 'Address' AND Client_ID = " + c + " AND Name = 'Acme' AND Firm = 'Acme' AND City = 'Paris' AND Created IS NULL"));
                Assert.Single(Db.Column(frm.dgvAddresses, "Addresses_ID"));
            }
        });

        /// <summary>
        /// A new note's contact box defaults to the selected company. ckAllNotes widens the list to
        /// the notes of the company's contacts, and deleting the company's note leaves the
        /// contact's note.
        /// </summary>
        [Fact]
        public void Job07_Notes_AddEditDeleteAndAllNotes() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long a = db.Client("Company", "Acme");
                long c = db.Client("Contact", tLast: "Smith", lParent: a);
                db.Exec("INSERT INTO tblNotes (Client_ID, Note, Created) VALUES (" + c + ", 'Contact note', '2021-01-01')");
                frmMain frm = db.Main();
                Db.Select(frm.dgvClients, "ID", a);

                UI.Dialogs(frm.addNoteToolStripMenuItem.PerformClick, f =>
                {
                    var n = (frmNote)f;
                    Assert.Equal(a, (long)n.cbContact.SelectedValue);
                    n.tbNote.Text = "First";
                    Ok(n);
                });
                long lNote = (long)db.Scalar("SELECT ID FROM tblNotes WHERE Note = 'First' AND Client_ID = " + a);
                Assert.Equal(new[] { "First" }, Db.Column(frm.dgvNotes, "Notes_Note"));

                Db.Select(frm.dgvNotes, "Notes_ID", lNote);
                UI.Dialogs(frm.editNoteToolStripMenuItem.PerformClick, f =>
                {
                    var n = (frmNote)f;
                    Assert.Equal("First", n.tbNote.Text);
                    n.tbNote.Text = "Edited";
                    Ok(n);
                });
                Assert.Equal(new[] { "Edited" }, Db.Column(frm.dgvNotes, "Notes_Note"));

                frm.ckAllNotes.Checked = true;
                Assert.Equal(new[] { "Contact note", "Edited" }, Db.Column(frm.dgvNotes, "Notes_Note").OrderBy(x => x));

                Db.Select(frm.dgvNotes, "Notes_ID", lNote);
                UI.Dialogs(frm.deleteNotesToolStripMenuItem.PerformClick, UI.Answer(DialogResult.OK));
                Assert.Equal(new[] { "Contact note" }, Db.Column(frm.dgvNotes, "Notes_Note"));
                Assert.Equal(1, db.Count("tblNotes"));
            }
        });

        /// <summary>
        /// A new address becomes the current row of dgvAddresses, editing opens with the stored
        /// city, and deleting it removes the row from both the table and the grid.
        /// </summary>
        [Fact]
        public void Job08_Addresses_AddEditDelete() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long a = db.Client("Company", "Acme");
                frmMain frm = db.Main();
                Db.Select(frm.dgvClients, "ID", a);

                UI.Dialogs(frm.addAddressToolStripMenuItem.PerformClick, f =>
                {
                    var d = (frmAddress)f;
                    d.tbName.Text = "Home";
                    d.tbCity.Text = "Rome";
                    Ok(d);
                });
                long ad = (long)db.Scalar("SELECT ID FROM tblClients WHERE Type = 'Address' AND Client_ID = " + a + " AND City = 'Rome'");
                Assert.Equal(ad, (long)frm.dgvAddresses.CurrentRow.Cells["Addresses_ID"].Value);

                UI.Dialogs(frm.editAddressToolStripMenuItem.PerformClick, f =>
                {
                    var d = (frmAddress)f;
                    Assert.Equal("Rome", d.tbCity.Text);
                    d.tbCity.Text = "Milan";
                    Ok(d);
                });
                Assert.Equal("Milan", db.Scalar("SELECT City FROM tblClients WHERE ID = " + ad));

                Db.Select(frm.dgvAddresses, "Addresses_ID", ad);
                UI.Dialogs(frm.deleteAddressesToolStripMenuItem.PerformClick, UI.Answer(DialogResult.OK));
                Assert.Equal(0, db.Count("tblClients WHERE Type = 'Address'"));
                Assert.Empty(Db.Column(frm.dgvAddresses, "Addresses_ID"));
            }
        });

        /// <summary>
        /// frmUDFDefs is itself a dialog, so the add, edit and delete dialogs are nested UI.Dialogs
        /// calls inside its handler. A text field is stored with Type 'String' and the Length taken
        /// from nmLength, and renaming it keeps that Length.
        /// </summary>
        [Fact]
        public void Job09_FieldDefinitions_AddEditDelete() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long lCompany = db.Client("Company", "A");
                frmMain frm = db.Main();
                UI.Dialogs(frm.udfDefsToolStripMenuItem.PerformClick, f =>
                {
                    var defs = (frmUDFDefs)f;
                    UI.Dialogs(UI.Get<ToolStripMenuItem>(defs, "AddTextFieldToolStripMenuItem2").PerformClick, g =>
                    {
                        var d = (frmUDFDef)g;
                        d.tbName.Text = "Colour";
                        d.nmLength.Value = 20;
                        Ok(d);
                    });
                    Assert.Equal(1, db.Count("tblUDFDefs WHERE Name = 'Colour' AND Type = 'String' AND Length = 20"));
                    Assert.Equal("Colour", defs.dgvUDFDefs.CurrentRow.Cells["UDFDef_Name"].Value);

                    UI.Dialogs(UI.Get<ToolStripMenuItem>(defs, "EditFieldToolStripMenuItem2").PerformClick, g =>
                    {
                        var d = (frmUDFDef)g;
                        Assert.Equal("Colour", d.tbName.Text);
                        d.tbName.Text = "Hue";
                        Ok(d);
                    });
                    Assert.Equal(1, db.Count("tblUDFDefs WHERE Name = 'Hue' AND Length = 20"));
                    // Gives company A a value for each definition, so the delete must also remove
                    // field values, not only the definition.
                    db.Exec("INSERT INTO tblUDFs (Client_ID, UDFDefs_ID, Value) SELECT " + lCompany + ", ID, 'red' FROM tblUDFDefs");

                    UI.Dialogs(UI.Get<ToolStripMenuItem>(defs, "DeleteFieldToolStripMenuItem2").PerformClick, UI.Answer(DialogResult.OK));
                    Assert.Equal(0, db.Count("tblUDFDefs") + db.Count("tblUDFs"));
                    Assert.Equal(0, defs.dgvUDFDefs.Rows.Count);
                    // Closing with btnClose ends the outer frmUDFDefs dialog so the outer
                    // UI.Dialogs call can return.
                    UI.Click(defs, "btnClose");
                });
            }
        });

        /// <summary>
        /// Editing a field value twice for a contact first stores "Red", then overwrites it in
        /// place, leaving one row. It must also restamp LastModified on the contact and its
        /// company, and keep the contact current.
        /// </summary>
        [Fact]
        public void Job10_FieldValue_EditedForContact_StampsContactAndClient() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long a = db.Client("Company", "Acme");
                long c = db.Client("Contact", tLast: "Smith", lParent: a);
                db.Exec("INSERT INTO tblUDFDefs (Name, Type, Length) VALUES ('Colour', 'String', 20)");
                frmMain frm = db.Main();
                Db.Select(frm.dgvClients, "ID", a);
                Db.Select(frm.dgvContacts, "Contacts_ID", c);

                foreach (string tValue in new[] { "Red", "Blue" })
                {
                    // The single definition's row is selected again on each pass before the edit.
                    Db.Select(frm.dgvUDFs, "UDFs_ID", 1);
                    UI.Dialogs(frm.editUDFToolStripMenuItem.PerformClick, f =>
                    {
                        var u = (frmUDF)f;
                        u.tbField.Text = tValue;
                        Ok(u);
                    });
                    Assert.Equal(new[] { tValue }, Db.Column(frm.dgvUDFs, "UDFs_Value"));
                }
                Assert.Equal(1, db.Count("tblUDFs WHERE Value = 'Blue' AND Client_ID = " + c));
                Assert.Equal(0, db.Count("tblClients WHERE date(LastModified) = '2020-01-01'"));
                Assert.Equal(c, (long)frm.dgvContacts.CurrentRow.Cells["Contacts_ID"].Value);
            }
        });

        internal const string MaxXml =
            "<MaximizerData xmlns='http://www.maximizer.com/maximizer/xmlimportexport'>" +
            "<DetailDef Name='Colour' Type='String' Length='20' Individuals='No'/>" +
            "<Company><Name>Acme</Name><Note><Date>2020-05-06T07:08:09</Date><Creator>me</Creator><Text>Hello</Text></Note>" +
            "<Contact><FirstName>Bob</FirstName><LastName>Smith</LastName></Contact>" +
            "<DetailString Name='Colour'>Red</DetailString></Company>" +
            "<Individual><FirstName>Ann</FirstName><LastName>Lee</LastName></Individual>" +
            "</MaximizerData>";

        /// <summary>
        /// Importing first shows the counts and asks "Import?". Answering OK runs the import in the
        /// background. The note keeps its creator, and its timestamp is stored with a space where
        /// the XML had "T".
        /// </summary>
        [Fact]
        public void Job11_ImportMaxXML_CountsThenImportsWithProgress() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                string tXml = Path.Combine(db.Dir, "export.xml");
                File.WriteAllText(tXml, MaxXml);
                frmMain frm = db.Main();
                var texts = new List<string>();
                UI.Dialogs(() => frm.ImportMaxXML(tXml), UI.Answer(DialogResult.OK, texts));
                Assert.Equal("Field definitions: 1\r\nCompanies: 1\r\nIndividuals: 1\r\nContacts: 1\r\n\r\nImport?", texts.Single());
                UI.WaitFor(() => frm.menuStrip1.Enabled);

                Assert.Equal(new[] { "Acme", "Lee, Ann", "Smith, Bob" }, Db.Column(frm.dgvClients, "Clients_Name"));
                Assert.Equal(1, db.Count("tblNotes WHERE Note = 'Hello' AND Creator = 'me' AND Created = '2020-05-06 07:08:09'"));
                Assert.Equal(1, db.Count("tblUDFs u JOIN tblClients c ON c.ID = u.Client_ID WHERE c.Name = 'Acme' AND u.Value = 'Red'"));
            }
        });

        /// <summary>
        /// The query results for a client, a note and a field value are each mapped onto their row
        /// class.
        /// </summary>
        [Fact]
        public void Job12_RowClasses_CarryTheRowsTheirQueriesReturn() => UI.Run(() =>
        {
            using (var db = new Db())
            {
                long a = db.Client("Company", "Acme");
                // The note and definition rows fill Creator, Created, Description and SeqNo, so
                // those columns hold values rather than nulls when they are mapped.
                long c = db.Client("Contact", tLast: "Smith", lParent: a);
                db.Exec("INSERT INTO tblNotes (Client_ID, Note, Creator, Created) VALUES (" + c + ", 'Hi', 'me', '2021-02-03 04:05:06')");
                db.Exec("INSERT INTO tblUDFDefs (Name, Type, Length, Description, SeqNo) VALUES ('Colour', 'String', 20, 'd', 3)");
                db.Exec("INSERT INTO tblUDFs (Client_ID, UDFDefs_ID, Value) VALUES (" + c + ", 1, 'Red')");
                clsSQLiteDB objDB = db.Main().m_objDB;

                Carry(new clsClients(), objDB.GetClients().Select("ID = " + c)[0]);
                Carry(new clsNotes(), objDB.GetNotes(c, DBNull.Value).Rows[0]);
                Carry(new UserDefinedField(), objDB.GetUDFs(c, "Contact").Rows[0]);
            }
        });

        /* Every property of the row class takes the same-named column's value and gives it back. */
        static void Carry(object o, DataRow dr)
        {
            // A column value that cannot be converted to the property's type makes
            // Convert.ChangeType throw, which fails the test.
            foreach (var p in o.GetType().GetProperties())
            {
                Assert.True(dr.Table.Columns.Contains(p.Name), o.GetType().Name + "." + p.Name + " has no column");
                object v = Convert.ChangeType(dr[p.Name], p.PropertyType);
                p.SetValue(o, v);
                Assert.Equal(v, p.GetValue(o));
            }
        }
    }
}
