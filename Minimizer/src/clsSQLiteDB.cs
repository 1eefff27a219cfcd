/*
 * Data layer of a WinForms contact manager built on one SQLite file. It reads client, contact,
 * address, note and user-defined-field rows into DataTables and grids, and turns form controls
 * into INSERT, UPDATE and DELETE statements; it also imports an XML export. Every operation gets a
 * fresh unopened connection from GetConnection for m_tDBPath, opens it and closes it in finally,
 * except adapter fills, which open and close the connection themselves. Contacts and addresses are
 * tblClients rows whose Client_ID points at a parent record and whose Type tells them apart; notes
 * and field values hang off those IDs. Bulk deletion and import run on background threads that
 * take their inputs from fields and report by invoking events on a form's thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;

namespace Minimizer
{
	public class clsSQLiteDB
	{
		/// <summary>
		/// Path of the database file every method connects to. The constructor leaves it null, so
		/// it must be assigned before any data method runs.
		/// </summary>
		internal string m_tDBPath = null;

		/// <summary>
		/// Shared SELECT for the client list and contacts grid. For Company rows, Name is the Name
		/// column with trailing spaces trimmed. Other types get 'Last, First Initial', with the
		/// comma only when the last name is set and a first name or initial is too: LastName 'Doe',
		/// FirstName 'Jane' and an empty Initial give 'Doe, Jane'. Address, Phone and Email fold
		/// their column groups into CRLF-separated multi-line text, and the website line appears
		/// only when Website is non-empty. The text ends in 'FROM tblClients ' with a trailing
		/// space, so callers can append WHERE directly.
		/// </summary>
		private string m_tCmdClients =
			"SELECT [ID], [Client_ID], [Type], " +
				"CASE [Type] WHEN 'Company' THEN rtrim([Name]) ELSE " +
				"trim([LastName]) || CASE WHEN trim([LastName])<>'' AND " +
				"((trim([FirstName])<>'' OR trim([Initial])<>'')) THEN ', ' ELSE '' END || " +
				"trim(trim([FirstName]) || ' ' || trim([Initial])) END AS [Name], " +
				"[AddressLine1] || Char(13) || Char(10) || [AddressLine2] || Char(13) || Char(10) || " +
				"trim([City]) || CASE WHEN trim([City])<>'' AND trim([StateProvince])<>'' THEN ', ' ELSE '' END || " +
				"trim([StateProvince]) || Char(13) || Char(10) || [ZipCode] || Char(13) || Char(10) || [Country] " +
				"AS Address, " +
				"[Phone_1_Description] || ' ' || [Phone_1_Number] || ' ' || [Phone_1_Extension] || Char(13) || Char(10) || " +
				"[Phone_2_Description] || ' ' || [Phone_2_Number] || ' ' || [Phone_2_Extension] || Char(13) || Char(10) || " +
				"[Phone_3_Description] || ' ' || [Phone_3_Number] || ' ' || [Phone_3_Extension] || Char(13) || Char(10) || " +
				"[Phone_4_Description] || ' ' || [Phone_4_Number] || ' ' || [Phone_4_Extension] AS Phone, " +
				"[Email_1_Description] || ' ' ||	[Email_1_Address] || Char(13) || Char(10) || " +
				"[Email_2_Description] || ' ' ||	[Email_2_Address] || Char(13) || Char(10) || " +
				"[Email_3_Description] || ' ' ||	[Email_3_Address] || Char(13) || Char(10) || " +
                "CASE WHEN [Website] <> '' THEN 'Website ' || ' ' || [Website]ELSE ''END Email, " +
				"[Created], [LastModified] " +
			"FROM tblClients ";

        /// <summary>
        /// Main form whose grids, quick-filter box and exclude-contacts box several methods read
        /// directly, and which owns most error message boxes.
        /// </summary>
        frmMain m_frmMain;

        /// <summary>
        /// Keeps the main form and turns off column auto-generation on its five grids. They then
        /// show only their designed columns, bound by DataPropertyName, even though the tables
        /// bound to them later carry extra columns such as Client_ID and Created.
        /// </summary>
        public clsSQLiteDB(frmMain frm)
        {
            m_frmMain = frm;
            m_frmMain.dgvClients.AutoGenerateColumns = false;
            m_frmMain.dgvContacts.AutoGenerateColumns = false;
            m_frmMain.dgvNotes.AutoGenerateColumns = false;
            m_frmMain.dgvUDFs.AutoGenerateColumns = false;
            m_frmMain.dgvAddresses.AutoGenerateColumns = false;
        }

		/// <summary>
		/// Builds a connection for the given path, with the file name in single quotes inside the
		/// connection string. It does not open it: the caller opens the connection and must close
		/// it.
		/// </summary>
		public SQLiteConnection GetConnection(string tDBPath)
		{
			SQLiteConnection cnn = null;

			try
			{
				cnn = new SQLiteConnection("Data Source = '" + tDBPath + "';foreign_keys=on");
				// The provider leaves foreign keys off whatever the connection string says, so every
				// opening turns them on: deletes then cascade as the schema's references say.
				cnn.StateChange += (s, e) => { if (e.CurrentState == ConnectionState.Open) new SQLiteCommand("PRAGMA foreign_keys = ON", (SQLiteConnection)s).ExecuteNonQuery(); };

				return cnn;
			}
			catch (Exception ex) { throw ex; }
		}

		 /// <summary>
		 /// Returns true only when the file at tDBPath opens and has a tblDBInfo row whose
		 /// Description matches the LIKE pattern in tCmd; every failure yields false.
		 /// </summary>
		 public bool IsMinDB(string tDBPath)
		{
			bool b = false;
			SQLiteConnection cnn = null;
			try
			{
				string tCmd = "SELECT Description FROM tblDBInfo WHERE Description LIKE '%Minimizer SQLite%'";

				cnn = GetConnection(tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				string tDescription = (string)cmd.ExecuteScalar();

				cnn.Close();

				// With no matching row ExecuteScalar returns null, so this Length check throws. A
				// NULL Description fails the string cast above, and a missing table or unreadable
				// file fails at the query. Each of these lands in the empty catch, and the method
				// returns false.
				if (tDescription.Length > 0) b = true;

				return b;
			}
			catch { }
			finally
			{
				// Closes the connection when the query threw before the Close above was reached.
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return b;
		}

		/// <summary>
		/// Loads every Company, Individual and Contact row through m_tCmdClients, leaving out
		/// Address rows and any other type. On error it shows the message and returns the table as
		/// far as it got, which may be empty.
		/// </summary>
		public DataTable GetClients()
		{
			DataTable dt = null;

			try
			{
				string tCmd = m_tCmdClients + " WHERE(Type = 'Company' OR Type = 'Individual' OR Type = 'Contact')";

				dt = new DataTable();
				SQLiteDataAdapter da = new SQLiteDataAdapter(tCmd, GetConnection(m_tDBPath));
				da.Fill(dt);
			}
			catch (Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in GetClients", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			return dt;
		}

		/// <summary>
		/// Rebinds the grid to a new DataView over all loaded clients. The view does the filtering
		/// and sorting in memory from the quick-filter text, the exclude-contacts box and the
		/// grid's current sort column, so a reload keeps what the user was looking at.
		/// ClearSelection leaves no row selected after the rebind.
		/// </summary>
		public void PopulateClients(DataGridView dgv)
		{
			try
			{
				DataTable dtClients = GetClients();
				DataView dvClients = new DataView(dtClients, GetDataViewClientRowFilter(dgv), GetDataViewClientSort(dgv), DataViewRowState.CurrentRows);
				dgv.DataSource = dvClients;
				dgv.ClearSelection();
			}
			catch (Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in PopulateClients", MessageBoxButtons.OK, MessageBoxIcon.Error); }
		}

		/// <summary>
		/// Builds a DataView RowFilter from the main form's controls. Quick-filter text is matched
		/// as a substring against Type, Name, Address, Phone and Email. Checking exclude-contacts
		/// adds ([Type] &lt;&gt; 'Contact'), joined with And when both apply. With neither, the
		/// result is null and the view shows every row.
		/// </summary>
		public string GetDataViewClientRowFilter(DataGridView dgv)
		{
			string tFilter = null;
			string tFilterSearch = m_frmMain.tbQuickFilter.Text;
			if (!String.IsNullOrWhiteSpace(tFilterSearch))
			{
				// Quotes are doubled and % is bracketed so both match literally: typing it's 5%
				// gives Like '%it''s 5[%]%'.
				tFilterSearch = tFilterSearch.Replace("'", "''");
				tFilterSearch = tFilterSearch.Replace("%", "[%]");
				tFilterSearch = "Like '%" + tFilterSearch + "%'";
				tFilter = "([Type] " + tFilterSearch +
					" OR [Name] " + tFilterSearch +
					" OR [Address] " + tFilterSearch +
					" OR [Phone] " + tFilterSearch +
					" OR [Email] " + tFilterSearch + ")";
			}

			if (m_frmMain.ckExcludeContacts.Checked)
			{
				if (!String.IsNullOrWhiteSpace(tFilter)) tFilter += " And ";
				tFilter += "([Type] <> 'Contact')";
			}

			return tFilter;
		}

		/// <summary>
		/// Turns the grid's sort state into a DataView Sort string such as [Name] ASC. It uses the
		/// sorted column's DataPropertyName, or Name when no column is sorted, and sorts ascending
		/// unless the grid says descending. That property name must be a column of the client
		/// table.
		/// </summary>
		public string GetDataViewClientSort(DataGridView dgv)
		{
			string tSortColumn = "Name";
			if (dgv.SortedColumn != null) tSortColumn = dgv.SortedColumn.DataPropertyName;

			string tSortOrder = "ASC";
			if (dgv.SortOrder == SortOrder.Descending) tSortOrder = "DESC";

            return "[" + tSortColumn + "] " + tSortOrder;
		}

		/// <summary>
		/// Outcome events of the background delete. DeleteClients raises them through Invoke on the
		/// form it was given, so handlers run on that form's thread. Progress carries the floored
		/// percentage of groups done.
		/// </summary>
		public event delDeleteRecordsProgress EventDeleteRecordsProgress;
		public delegate void delDeleteRecordsProgress(int iPercentComplete);
		public event delDeleteRecordsComplete EventDeleteRecordsComplete;
		public delegate void delDeleteRecordsComplete();
		public event delDeleteRecordsCancelled EventDeleteRecordsCancelled;
		public delegate void delDeleteRecordsCancelled();
		public event delDeleteRecordsException EventDeleteRecordsException;
		public delegate void delDeleteRecordsException(Exception ex);

        /// <summary>
        /// Loads the tblClients row with ID frm.m_lID into the client form, column by column.
        /// Initial feeds tbMiddleName and Title feeds tbPosition, the same pairing InsertClient and
        /// UpdateClient write back. Returns 1 whenever the query ran, even if no row matched and
        /// the controls were left as they were, and 0 after an error shown in a message box.
        /// </summary>
        public int GetClient(frmClient frm)
		{
			SQLiteConnection cnn = null;
			SQLiteDataReader dr = null;
			try
			{
				string tCmd = "SELECT * FROM tblClients WHERE (ID=" + frm.m_lID.ToString() + ")";

				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				dr = cmd.ExecuteReader();

				if (dr.Read())
				{
					frm.lbType.Text = dr["Type"].ToString();

					frm.tbName.Text = dr["Name"].ToString();
					frm.tbDepartment.Text = dr["Department"].ToString();
					frm.tbDivision.Text = dr["Division"].ToString();
					frm.cbMrMs.Text = dr["MrMs"].ToString();
					frm.tbFirstName.Text = dr["FirstName"].ToString();
					frm.tbMiddleName.Text = dr["Initial"].ToString();
					frm.tbLastName.Text = dr["LastName"].ToString();
					frm.tbPosition.Text = dr["Title"].ToString();
					frm.tbSalutation.Text = dr["Salutation"].ToString();
					frm.tbFirm.Text = dr["Firm"].ToString();

					frm.tbAddress1.Text = dr["AddressLine1"].ToString();
					frm.tbAddress2.Text = dr["AddressLine2"].ToString();
					frm.tbCity.Text = dr["City"].ToString();
					frm.tbStateProvince.Text = dr["StateProvince"].ToString();
					frm.tbZipCode.Text = dr["ZipCode"].ToString();
					frm.tbCountry.Text = dr["Country"].ToString();

					frm.cbPhoneDesc1.Text = dr["Phone_1_Description"].ToString();
					frm.tbPhoneNo1.Text = dr["Phone_1_Number"].ToString();
					frm.tbPhoneExt1.Text = dr["Phone_1_Extension"].ToString();
					frm.cbPhoneDesc2.Text = dr["Phone_2_Description"].ToString();
					frm.tbPhoneNo2.Text = dr["Phone_2_Number"].ToString();
					frm.tbPhoneExt2.Text = dr["Phone_2_Extension"].ToString();
					frm.cbPhoneDesc3.Text = dr["Phone_3_Description"].ToString();
					frm.tbPhoneNo3.Text = dr["Phone_3_Number"].ToString();
					frm.tbPhoneExt3.Text = dr["Phone_3_Extension"].ToString();
					frm.cbPhoneDesc4.Text = dr["Phone_4_Description"].ToString();
					frm.tbPhoneNo4.Text = dr["Phone_4_Number"].ToString();
					frm.tbPhoneExt4.Text = dr["Phone_4_Extension"].ToString();

					frm.cbEmailDesc1.Text = dr["Email_1_Description"].ToString();
					frm.tbEmailAddr1.Text = dr["Email_1_Address"].ToString();
					frm.cbEmailDesc2.Text = dr["Email_2_Description"].ToString();
					frm.tbEmailAddr2.Text = dr["Email_2_Address"].ToString();
					frm.cbEmailDesc3.Text = dr["Email_3_Description"].ToString();
					frm.tbEmailAddr3.Text = dr["Email_3_Address"].ToString();
					frm.tbWebsite.Text = dr["Website"].ToString();
				}
				return 1;
			}
			catch (Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in GetClient", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			finally
			{
				// The reader is closed before the connection it reads from.
				if (dr != null && !dr.IsClosed) dr.Close();
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}
			return 0;
		}

		/// <summary>
		/// Inserts a new tblClients row from the client form's controls. Client_ID comes from
		/// frm.m_lClientID, and Created and LastModified are both set to dtDateTime. Text is placed
		/// in the SQL as literals with single quotes doubled. On success the new row's ID goes to
		/// frm.m_lID. Returns the rows inserted, or the count reached before an error.
		/// </summary>
		public int InsertClient(frmClient frm, DateTime dtDateTime)
		{
			// Timestamps use the sortable 's' pattern with its T replaced by a space, giving
			// yyyy-MM-dd HH:mm:ss, the same form the other writers here use.
			string tCmd = "INSERT INTO tblClients " +
				"(Client_ID, Type, Name, Department, Division, MrMs, FirstName, Initial, LastName, Title, Salutation, Firm, " +
				"AddressLine1, AddressLine2, City, StateProvince, ZipCode, Country, " +
				"Phone_1_Description, Phone_1_Number, Phone_1_Extension, Phone_2_Description, Phone_2_Number, Phone_2_Extension, " +
				"Phone_3_Description, Phone_3_Number, Phone_3_Extension, Phone_4_Description, Phone_4_Number, Phone_4_Extension, " +
				"Email_1_Description, Email_1_Address, Email_2_Description, Email_2_Address, Email_3_Description, Email_3_Address, Website, " +
				"Created, LastModified) VALUES (" +
				frm.m_lClientID.ToString() + ", " +
				"'" + frm.lbType.Text.Replace("'", "''") + "', " +
				"'" + frm.tbName.Text.Replace("'", "''") + "', " +
				"'" + frm.tbDepartment.Text.Replace("'", "''") + "', " +
				"'" + frm.tbDivision.Text.Replace("'", "''") + "', " +
				"'" + frm.cbMrMs.Text.Replace("'", "''") + "', " +
				"'" + frm.tbFirstName.Text.Replace("'", "''") + "', " +
				"'" + frm.tbMiddleName.Text.Replace("'", "''") + "', " +
				"'" + frm.tbLastName.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPosition.Text.Replace("'", "''") + "', " +
				"'" + frm.tbSalutation.Text.Replace("'", "''") + "', " +
				"'" + frm.tbFirm.Text.Replace("'", "''") + "', " +
				"'" + frm.tbAddress1.Text.Replace("'", "''") + "', " +
				"'" + frm.tbAddress2.Text.Replace("'", "''") + "', " +
				"'" + frm.tbCity.Text.Replace("'", "''") + "', " +
				"'" + frm.tbStateProvince.Text.Replace("'", "''") + "', " +
				"'" + frm.tbZipCode.Text.Replace("'", "''") + "', " +
				"'" + frm.tbCountry.Text.Replace("'", "''") + "', " +
				"'" + frm.cbPhoneDesc1.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPhoneNo1.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPhoneExt1.Text.Replace("'", "''") + "', " +
                "'" + frm.cbPhoneDesc2.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPhoneNo2.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPhoneExt2.Text.Replace("'", "''") + "', " +
				"'" + frm.cbPhoneDesc3.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPhoneNo3.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPhoneExt3.Text.Replace("'", "''") + "', " +
				"'" + frm.cbPhoneDesc4.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPhoneNo4.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPhoneExt4.Text.Replace("'", "''") + "', " +
				"'" + frm.cbEmailDesc1.Text.Replace("'", "''") + "', " +
				"'" + frm.tbEmailAddr1.Text.Replace("'", "''") + "', " +
				"'" + frm.cbEmailDesc2.Text.Replace("'", "''") + "', " +
				"'" + frm.tbEmailAddr2.Text.Replace("'", "''") + "', " +
				"'" + frm.cbEmailDesc3.Text.Replace("'", "''") + "', " +
				"'" + frm.tbEmailAddr3.Text.Replace("'", "''") + "', " +
                "'" + frm.tbWebsite.Text.Replace("'", "''") + "', " +
				"'" + dtDateTime.ToString("s").Replace("T", " ") + "', " +
                "'" + dtDateTime.ToString("s").Replace("T", " ") + "')";

			// For -1, the Client_ID column and its value are cut out, leaving that column to the
			// table's default. Both replacements depend on Client_ID being the first name in the
			// column list and -1 the first value, as built above.
			if (frm.m_lClientID == -1) //autoincrement
			{
				tCmd = tCmd.Replace("Client_ID, ", "");
				tCmd = tCmd.Replace("VALUES (-1, ", "VALUES (");
			}

			int iRows = 0;
			Int64 lClient_ID_New = -1;

			SQLiteConnection cnn = null;
			try
			{
				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				iRows = cmd.ExecuteNonQuery();

				// last_insert_rowid() is per connection, so it must run on this same open
				// connection right after the insert. Selecting it FROM tblClients yields one equal
				// row per table row, and ExecuteScalar takes the first.
				cmd.CommandText = "SELECT last_insert_rowid() FROM tblClients";
				lClient_ID_New = (Int64)cmd.ExecuteScalar();
				frm.m_lID = lClient_ID_New;

				return iRows;
			}
			catch (Exception ex)
			{
				MessageBox.Show(frm, ex.Message, "Error in InsertClient", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return iRows;
		}

		/// <summary>
		/// Writes every editable column from the client form back to row frm.m_lID and stamps
		/// LastModified with dtDateTime. Type, Client_ID and Created are not touched. Returns the
		/// rows affected: 0 when no row has that ID or after an error.
		/// </summary>
		public int UpdateClient(frmClient frm, DateTime dtDateTime)
		{
			string tCmd = "UPDATE tblClients SET " +
				"Name = '" + frm.tbName.Text.Replace("'", "''") + "', " +
				"Department = '" + frm.tbDepartment.Text.Replace("'", "''") + "', " +
				"Division = '" + frm.tbDivision.Text.Replace("'", "''") + "', " +
				"MrMs = '" + frm.cbMrMs.Text.Replace("'", "''") + "', " +
				"FirstName = '" + frm.tbFirstName.Text.Replace("'", "''") + "', " +
				"Initial = '" + frm.tbMiddleName.Text.Replace("'", "''") + "', " +
				"LastName = '" + frm.tbLastName.Text.Replace("'", "''") + "', " +
				"Title = '" + frm.tbPosition.Text.Replace("'", "''") + "', " +
				"Salutation = '" + frm.tbSalutation.Text.Replace("'", "''") + "', " +
				"Firm = '" + frm.tbFirm.Text.Replace("'", "''") + "', " +
				"AddressLine1 = '" + frm.tbAddress1.Text.Replace("'", "''") + "', " +
				"AddressLine2 = '" + frm.tbAddress2.Text.Replace("'", "''") + "', " +
				"City = '" + frm.tbCity.Text.Replace("'", "''") + "', " +
				"StateProvince = '" + frm.tbStateProvince.Text.Replace("'", "''") + "', " +
				"ZipCode = '" + frm.tbZipCode.Text.Replace("'", "''") + "', " +
				"Country = '" + frm.tbCountry.Text.Replace("'", "''") + "', " +
				"Phone_1_Description = '" + frm.cbPhoneDesc1.Text.Replace("'", "''") + "', " +
				"Phone_1_Number = '" + frm.tbPhoneNo1.Text.Replace("'", "''") + "', " +
				"Phone_1_Extension = '" + frm.tbPhoneExt1.Text.Replace("'", "''") + "', " +
				"Phone_2_Description = '" + frm.cbPhoneDesc2.Text.Replace("'", "''") + "', " +
				"Phone_2_Number = '" + frm.tbPhoneNo2.Text.Replace("'", "''") + "', " +
				"Phone_2_Extension = '" + frm.tbPhoneExt2.Text.Replace("'", "''") + "', " +
				"Phone_3_Description = '" + frm.cbPhoneDesc3.Text.Replace("'", "''") + "', " +
				"Phone_3_Number = '" + frm.tbPhoneNo3.Text.Replace("'", "''") + "', " +
				"Phone_3_Extension = '" + frm.tbPhoneExt3.Text.Replace("'", "''") + "', " +
				"Phone_4_Description = '" + frm.cbPhoneDesc4.Text.Replace("'", "''") + "', " +
				"Phone_4_Number = '" + frm.tbPhoneNo4.Text.Replace("'", "''") + "', " +
				"Phone_4_Extension = '" + frm.tbPhoneExt4.Text.Replace("'", "''") + "', " +
				"Email_1_Description = '" + frm.cbEmailDesc1.Text.Replace("'", "''") + "', " +
				"Email_1_Address = '" + frm.tbEmailAddr1.Text.Replace("'", "''") + "', " +
				"Email_2_Description = '" + frm.cbEmailDesc2.Text.Replace("'", "''") + "', " +
				"Email_2_Address = '" + frm.tbEmailAddr2.Text.Replace("'", "''") + "', " +
				"Email_3_Description = '" + frm.cbEmailDesc3.Text.Replace("'", "''") + "', " +
				"Email_3_Address = '" + frm.tbEmailAddr3.Text.Replace("'", "''") + "', " +
                "Website = '" + frm.tbWebsite.Text.Replace("'", "''") + "', " +
				"LastModified = '" + dtDateTime.ToString("s").Replace("T", " ") +
				"' WHERE (ID = " + frm.m_lID.ToString() + ")";

			int iRows = 0;

			SQLiteConnection cnn = null;
			try
			{
				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				iRows = cmd.ExecuteNonQuery();

				return iRows;
			}
			catch (Exception ex)
			{
				MessageBox.Show(frm, ex.Message, "Error in UpdateClient", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return iRows;
		}

		/// <summary>
		/// Stamps only LastModified on row lID, in the yyyy-MM-dd HH:mm:ss form. The form argument
		/// only owns the error box. Returns the rows affected.
		/// </summary>
		public int UpdateClientLastModified(Form frm, Int64 lID, DateTime dtLastModified)
		{
			string tCmd = "UPDATE tblClients SET " +
				"LastModified = '" + dtLastModified.ToString("s").Replace("T", " ") + "' " +
				"WHERE (ID = " + lID.ToString() + ")";

			int iRows = 0;
			SQLiteConnection cnn = null;
			try
			{
				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				iRows = cmd.ExecuteNonQuery();

				return iRows;
			}
			catch (Exception ex)
			{
				MessageBox.Show(frm, ex.Message, "Error in UpdateClientLastModified", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}
			return iRows;
		}

		/// <summary>
		/// Deletes each row selected in the main client grid, reading its key from the grid's ID
		/// column, with one statement per row on one connection. The count is of statements run,
		/// not rows removed. Each delete stands on its own, so after an error the rows already
		/// deleted stay deleted and the count so far is returned.
		/// </summary>
		public int DeleteClient(frmMain frm)
		{
			int iRows = 0;
			string tCmd = null;
			SQLiteConnection cnn = null;
			try
			{
				Int64 lID = -1;

				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(cnn);

				foreach (DataGridViewRow row in frm.dgvClients.SelectedRows)
				{
					lID = Int64.Parse(frm.dgvClients["ID", row.Index].Value.ToString());

					tCmd = "DELETE FROM tblClients WHERE (ID = " + lID.ToString() + ")";
					cmd.CommandText = tCmd;
					cmd.ExecuteNonQuery();
					iRows++;
				}

				return iRows;
			}
			catch (Exception ex) { MessageBox.Show(frm, ex.Message, "Error in DeleteClient", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return iRows;
		}

		/// <summary>
		/// The same one-by-one delete as DeleteClient, but over an ArrayList of IDs. Any item whose
		/// ToString is an integer is accepted; anything else ends the loop in the error box.
		/// </summary>
		public int DeleteClientsBackup(frmMain frm, ArrayList alIDs)
		{
			int iRows = 0;
			string tCmd = null;
			SQLiteConnection cnn = null;
			try
			{
				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(cnn);

				Int64 lID = -1;

				foreach (Object o in alIDs)
				{
					lID = Int64.Parse(o.ToString());

					tCmd = "DELETE FROM tblClients WHERE (ID = " + lID.ToString() + ")";
					cmd.CommandText = tCmd;
					cmd.ExecuteNonQuery();
					iRows++;
				}
				return iRows;
			}
			catch (Exception ex) { MessageBox.Show(frm, ex.Message, "Error in DeleteClients", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return iRows;
		}

		/// <summary>
		/// Inputs handed from DeleteClients(Form, ArrayList) to its worker, since a ThreadStart
		/// takes no arguments. A second call before the worker reads them replaces them.
		/// </summary>
		Form m_frm;
		ArrayList m_alIDs;
		/// <summary>
		/// Starts a background deletion of the given IDs and returns at once; the result arrives
		/// only through the delete events. The cancel flag is cleared first, so a cancel from an
		/// earlier run does not stop this one. IsBackground keeps the thread from holding the
		/// process open on exit.
		/// </summary>
		public void DeleteClients(Form frm, ArrayList alIDs)
		{
			m_frm = frm;
			m_alIDs = alIDs;
			m_bDeleteCancel = false;

			Thread tDeleteClients = new Thread(new ThreadStart(DeleteClientsThread));
			tDeleteClients.IsBackground = true;
			tDeleteClients.Start();
		}

		/// <summary>
		/// Thread entry point: deletes in groups of at most 1000 IDs per statement.
		/// </summary>
		public void DeleteClientsThread()
		{
			DeleteClients(m_frm, m_alIDs, 1000);
		}

		/// <summary>
		/// Deletes the IDs on one connection with one DELETE ... IN (...) per group, sized by
		/// GroupItems. Events go through m_frm, not frm, so this relies on DeleteClients(Form,
		/// ArrayList) having set that field. m_bDeleteCancel is checked before each group, so a
		/// cancel takes effect between statements and the group in progress still finishes. The run
		/// ends by raising Complete or Cancelled, or Exception after an error. The return value
		/// sums the rows each statement removed.
		/// </summary>
		public int DeleteClients(Form frm, ArrayList alIDs, int iMaxGrpSize)
		{
			int iRowTotal = 0;
			SQLiteConnection cnn = null;
			try
			{
				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(cnn);

				int iGrpCount = 0; int riG1 = 0; int riS1 = 0; int riG2 = 0; int riS2 = 0;
				iGrpCount = GroupItems(alIDs.Count, out riG1, out riS1, out riG2, out riS2, iMaxGrpSize);

				int iRecsPerGrp;
				int iRec = 0;
				string tIDs = "";

				int i = 0;

				while (i < iGrpCount && !m_bDeleteCancel)
				{
					// The first riG1 groups take riS1 IDs and the rest riS1 - 1. These sizes add
					// up to alIDs.Count, so iRec never runs past the end of the list.
					if (i < riG1) iRecsPerGrp = riS1; else iRecsPerGrp = riS2;

					tIDs = "";
					for (int j = 0; j < iRecsPerGrp; j++)
					{
						tIDs = tIDs + alIDs[iRec].ToString() + ", ";
						iRec++;
					}

					// Drops the trailing separator: IDs 5 and 9 build '5, 9, ', which becomes '5,
					// 9'.
					tIDs = tIDs.TrimEnd(new char[] { ',', ' ' });

					cmd.CommandText = "DELETE FROM tblClients WHERE ID IN (" + tIDs + ")";
					iRowTotal += cmd.ExecuteNonQuery();
                    // Floored percent of groups done: with 3 groups the steps are 33, 66 and 100.
                    // Invoke waits for the handler on the form's thread before the next group
                    // starts.
                    m_frm.Invoke(EventDeleteRecordsProgress, (int)Math.Floor(((double)(i + 1) / iGrpCount) * 100));
					i++;
				}

				if(!m_bDeleteCancel) m_frm.Invoke(EventDeleteRecordsComplete);
				else m_frm.Invoke(EventDeleteRecordsCancelled);
			}
			catch (Exception ex)
			{
				m_frm.Invoke(EventDeleteRecordsException, ex);
			}
			finally 
			{
				if (cnn != null)
                    if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return iRowTotal;
		}

		/// <summary>
		/// Splits iTotalItems into groups of two sizes differing by one, none larger than
		/// iMaxGroupSize, and returns the group count. For 2500 items and 1000: riG1 = ceil(2.5) =
		/// 3 and riS1 = ceil(2500 / 3) = 834. Then 3 * 834 = 2502 overshoots by 2, so riG1 becomes
		/// 1 group of 834 and riG2 is 2 groups of 833: 3 groups holding 2500 items. A maximum of 0
		/// is treated as 100.
		/// </summary>
		public int GroupItems(int iTotalItems, out int riG1, out int riS1, out int riG2, out int riS2, int iMaxGroupSize = 50)
		{//Groups the items such that approx iMaxGroupSize are grouped
			if (iMaxGroupSize == 0) iMaxGroupSize = 100;
			int riGrpCount = 0;

			riG1 = (int)Math.Ceiling((double)iTotalItems / iMaxGroupSize);
			riS1 = (int)Math.Ceiling((double)iTotalItems / riG1);
			int rlGrp1ItemsTotal = riG1 * riS1;

			// rlExcess is how many slots the equal split overshoots by, and that many groups lose
			// one item each. For 10 items and a maximum of 4: 3 groups of 4 overshoot by 2,
			// leaving sizes 4, 3 and 3.
			int rlExcess = rlGrp1ItemsTotal - iTotalItems;
			riG1 = riG1 - rlExcess;

			riG2 = rlExcess;
			riS2 = riS1 - 1;

			riGrpCount = riG1 + riG2;

			return riGrpCount;
		}

		/// <summary>
		/// Cancel request for the running background delete. DeleteCancel sets it from the UI side,
		/// and the worker reads it before each group.
		/// </summary>
		bool m_bDeleteCancel = false;
		public void DeleteCancel()
		{
			m_bDeleteCancel = true;
		}

		/// <summary>
		/// Reads one full tblClients row plus a computed FullName column, built like the Name of
		/// the client list, for PasteClient to copy from. Returns that DataRow, still part of its
		/// own DataTable, or null when no row has the ID or after an error.
		/// </summary>
		public DataRow CopyClient(Int64 lID)
		{
			SQLiteConnection cnn = null;
			try
			{
				string tCmd = "SELECT *, CASE [Type] WHEN 'Company' THEN rtrim([Name]) ELSE " +
					"trim([LastName]) || CASE WHEN trim([LastName])<>'' AND " +
					"((trim([FirstName])<>'' OR trim([Initial])<>'')) THEN ', ' ELSE '' END || " +
					"trim(trim([FirstName]) || ' ' || trim([Initial])) END AS [FullName] " +
					"FROM tblClients WHERE (ID=" + lID.ToString() + ")";


				DataTable dt = new DataTable();
				cnn = GetConnection(m_tDBPath);
				SQLiteDataAdapter da = new SQLiteDataAdapter(tCmd, cnn);
				da.Fill(dt);

				DataRow dr = null;
				if (dt.Rows.Count > 0) dr = dt.Rows[0];

				return dr;
			}
			catch (Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in CopyClient", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}
			return null;
		}

		/// <summary>
		/// Inserts a copy of drClient as a new tblClients row with parent lClient_ID and type
		/// tType, binding values as parameters instead of inline literals. drClient must carry the
		/// FullName column that CopyClient adds. Returns the new ID boxed as an Int64, or null if
		/// the insert failed.
		/// </summary>
		public object PasteClient(Int64 lClient_ID, DataRow drClient, string tType)
		{
			string tCmd =
				"INSERT INTO tblClients " +
				"(Client_ID, Type, Name, Department, Division, MrMs, FirstName, Initial, LastName, Title, Salutation, " +
				"Firm, AddressLine1, AddressLine2, City, StateProvince, ZipCode, Country, " +
				"Phone_1_Description, Phone_1_Number, Phone_1_Extension, Phone_2_Description, Phone_2_Number, Phone_2_Extension, " +
				"Phone_3_Description, Phone_3_Number, Phone_3_Extension, Phone_4_Description, Phone_4_Number, Phone_4_Extension, " +
				"Email_1_Description, Email_1_Address, Email_2_Description, Email_2_Address, Email_3_Description, Email_3_Address, Website, " +
				"Created, LastModified) " +
				"VALUES (" +
				"@Client_ID, " +
				"@Type, " +
				"@Name, " +
				"@Department, " +
				"@Division, " +
				"@MrMs, " +
				"@FirstName, " +
				"@Initial, " +
				"@LastName, " +
				"@Title, " +
				"@Salutation, " +
				"@Firm, " +
				"@AddressLine1, " +
				"@AddressLine2, " +
				"@City, " +
				"@StateProvince, " +
				"@ZipCode, " +
				"@Country, " +
				"@Phone_1_Description, " +
				"@Phone_1_Number, " +
				"@Phone_1_Extension, " +
				"@Phone_2_Description, " +
				"@Phone_2_Number, " +
				"@Phone_2_Extension, " +
				"@Phone_3_Description, " +
				"@Phone_3_Number, " +
				"@Phone_3_Extension, " +
				"@Phone_4_Description, " +
				"@Phone_4_Number, " +
				"@Phone_4_Extension, " +
				"@Email_1_Description, " +
				"@Email_1_Address, " +
				"@Email_2_Description, " +
				"@Email_2_Address, " +
				"@Email_3_Description, " +
				"@Email_3_Address, " +
				"@Website, " +
				"@Created, " +
				"@LastModified)";

			object lIDNew = null;
			SQLiteConnection cnn = null;
			try
			{
				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				cmd.Parameters.AddWithValue("Client_ID", lClient_ID);
				cmd.Parameters.AddWithValue("Type", tType);
				cmd.Parameters.AddWithValue("Department", drClient["Department"]);
				cmd.Parameters.AddWithValue("Division", drClient["Division"]);
				cmd.Parameters.AddWithValue("MrMs", drClient["MrMs"]);
				cmd.Parameters.AddWithValue("FirstName", drClient["FirstName"]);
				cmd.Parameters.AddWithValue("Initial", drClient["Initial"]);
				cmd.Parameters.AddWithValue("LastName", drClient["LastName"]);
				cmd.Parameters.AddWithValue("Title", drClient["Title"]);
				cmd.Parameters.AddWithValue("Salutation", drClient["Salutation"]);
				object oName = drClient["Name"];
				object oFirm = drClient["Firm"];
				// Pasting a non-address record as an address puts its display name into both Name
				// and Firm: a Company gives its trimmed Name, a person 'Last, First Initial'. An
				// address copied as an address keeps its own Name and Firm.
				if (tType == "Address" && drClient["Type"].ToString() != "Address")
				{
					oName = drClient["FullName"];
					oFirm = drClient["FullName"];
				}
				cmd.Parameters.AddWithValue("Name", oName);
				cmd.Parameters.AddWithValue("Firm", oFirm);
				cmd.Parameters.AddWithValue("AddressLine1", drClient["AddressLine1"]);
				cmd.Parameters.AddWithValue("AddressLine2", drClient["AddressLine2"]);
				cmd.Parameters.AddWithValue("City", drClient["City"]);
				cmd.Parameters.AddWithValue("StateProvince", drClient["StateProvince"]);
				cmd.Parameters.AddWithValue("ZipCode", drClient["ZipCode"]);
				cmd.Parameters.AddWithValue("Country", drClient["Country"]);
				cmd.Parameters.AddWithValue("Phone_1_Description", drClient["Phone_1_Description"]);
				cmd.Parameters.AddWithValue("Phone_1_Number", drClient["Phone_1_Number"]);
				cmd.Parameters.AddWithValue("Phone_1_Extension", drClient["Phone_1_Extension"]);
				cmd.Parameters.AddWithValue("Phone_2_Description", drClient["Phone_2_Description"]);
				cmd.Parameters.AddWithValue("Phone_2_Number", drClient["Phone_2_Number"]);
				cmd.Parameters.AddWithValue("Phone_2_Extension", drClient["Phone_2_Extension"]);
				cmd.Parameters.AddWithValue("Phone_3_Description", drClient["Phone_3_Description"]);
				cmd.Parameters.AddWithValue("Phone_3_Number", drClient["Phone_3_Number"]);
				cmd.Parameters.AddWithValue("Phone_3_Extension", drClient["Phone_3_Extension"]);
				cmd.Parameters.AddWithValue("Phone_4_Description", drClient["Phone_4_Description"]);
				cmd.Parameters.AddWithValue("Phone_4_Number", drClient["Phone_4_Number"]);
				cmd.Parameters.AddWithValue("Phone_4_Extension", drClient["Phone_4_Extension"]);
				cmd.Parameters.AddWithValue("Email_1_Description", drClient["Email_1_Description"]);
				cmd.Parameters.AddWithValue("Email_1_Address", drClient["Email_1_Address"]);
				cmd.Parameters.AddWithValue("Email_2_Description", drClient["Email_2_Description"]);
				cmd.Parameters.AddWithValue("Email_2_Address", drClient["Email_2_Address"]);
				cmd.Parameters.AddWithValue("Email_3_Description", drClient["Email_3_Description"]);
				cmd.Parameters.AddWithValue("Email_3_Address", drClient["Email_3_Address"]);
                cmd.Parameters.AddWithValue("Website", drClient["Website"]);
				object oDateTime = null;
				// Non-address rows are stamped with the current local time in yyyy-MM-dd HH:mm:ss
				// form. Address rows get NULL for both timestamps; InsertAddress writes no
				// timestamps either.
				if (tType != "Address") oDateTime= DateTime.Now.ToString("s").Replace("T", " ");
				cmd.Parameters.AddWithValue("Created", oDateTime);
				cmd.Parameters.AddWithValue("LastModified", oDateTime);

				cmd.ExecuteNonQuery();

				cmd.CommandText = "SELECT last_insert_rowid() FROM tblClients";
				lIDNew = (Int64)cmd.ExecuteScalar();

				return lIDNew;
			}
			catch (Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in PasteClient", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return lIDNew;
		}

		/// <summary>
		/// Loads a record and its contacts for the contacts grid, using the display columns of
		/// m_tCmdClients.
		/// </summary>
		public DataTable GetContacts(Int64 lID)
		{
			SQLiteConnection cnn = null;
			DataTable dt = null;
			try
			{
				// SQL AND binds tighter than OR, so this reads ID = lID OR (Client_ID = lID AND
				// Type <> 'Address'). For lID 7 it returns row 7 itself plus every non-address row
				// whose parent is 7. The trailing space of m_tCmdClients keeps WHERE separate.
				string tCmd = m_tCmdClients + "WHERE((ID = " + lID.ToString() + ") OR (Client_ID = " + lID.ToString() + ") AND (Type <> 'Address'))";

				dt = new DataTable();
				cnn = GetConnection(m_tDBPath);
				SQLiteDataAdapter da = new SQLiteDataAdapter(tCmd, cnn);
				da.Fill(dt);
			}
			catch (Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in GetContacts", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			finally { if (cnn.State == ConnectionState.Open) cnn.Close(); }
			return dt;
		}

		/// <summary>
		/// Binds the grid to an unfiltered view in query order and clears the selection.
		/// </summary>
		public void PopulateContacts(DataGridView dgvContacts, Int64 lID)
		{
			try
			{
				DataTable dtContacts = GetContacts(lID);
				DataView dvContacts = new DataView(dtContacts);
				dgvContacts.DataSource = dvContacts;
				dgvContacts.ClearSelection();
			}
			catch (Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in PopulateContacts", MessageBoxButtons.OK, MessageBoxIcon.Error); }
		}

		 /// <summary>
		 /// Loads notes joined with their owning tblClients row and adds the owner's display name,
		 /// built as in the client list. Without bShowAllNotes, only notes of record lID come back.
		 /// With it, oClient_ID (the record's parent) decides the family: DBNull means a top-level
		 /// record, which stands for itself; otherwise the parent's ID is used. The family's notes
		 /// are then returned. oClient_ID must then be DBNull.Value or a boxed Int64.
		 /// </summary>
		 public DataTable GetNotes(Int64 lID, object oClient_ID, bool bShowAllNotes = false)
		{
			DataTable dt = null;
			try
			{
				string tCmd = "SELECT " +
					"CASE [Type] WHEN 'Company' THEN rtrim([Name]) ELSE " +
					"trim([LastName]) || CASE WHEN trim([LastName])<>'' AND " +
					"((trim([FirstName])<>'' OR trim([Initial])<>'')) THEN ', ' ELSE '' END || " +
					"trim(trim([FirstName]) || ' ' || trim([Initial])) END AS [Name], " +
					"tblClients.Type, tblNotes.ID, tblNotes.Client_ID, tblNotes.Note, tblNotes.Creator, tblNotes.Created " +
					"FROM tblClients INNER JOIN tblNotes ON tblClients.ID = tblNotes.Client_ID ";

				SQLiteDataAdapter da;
				SQLiteConnection cnn;
				if (bShowAllNotes)
				{
                    Int64 lClient_ID;
                    if (oClient_ID == DBNull.Value) lClient_ID = lID;
                    else lClient_ID = (Int64)oClient_ID;

					// As in GetContacts, AND binds first: notes of the family head, plus those of
					// its children that are not addresses.
					tCmd = tCmd + "WHERE tblClients.ID = " + lClient_ID.ToString() +
					" OR tblClients.Client_ID = " + lClient_ID.ToString() + " AND tblClients.Type <> 'Address'";
				}
				else
				{
					tCmd = tCmd + "WHERE tblClients.ID = " + lID.ToString();
				}

				dt = new DataTable();
				cnn = GetConnection(m_tDBPath);
				da = new SQLiteDataAdapter(tCmd, cnn);
				da.Fill(dt);
			}
			catch (Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in GetNotes", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			// After an error the table is returned as far as it was filled, or null if it was
			// never created.
			return dt;
		}

		 /// <summary>
		 /// Binds the notes grid to a view sorted by the grid's current state, without a row
		 /// filter, and clears the selection.
		 /// </summary>
		 public void PopulateNotes(DataGridView dgvNotes, Int64 lID, object oClient_ID = null, bool bAll = false)
		{
			try
			{
				DataTable dtNotes = GetNotes(lID, oClient_ID, bAll);
				DataView dvNotes = new
					DataView(dtNotes, null, GetDataViewNoteSort(dgvNotes), DataViewRowState.CurrentRows);
				dgvNotes.DataSource = dvNotes;
				dgvNotes.ClearSelection();
			}
			catch(Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in PopulateNotes", MessageBoxButtons.OK, MessageBoxIcon.Error); }
		}

		/// <summary>
		/// Like GetDataViewClientSort, but the default is [Created] DESC. It sorts descending
		/// unless the grid is explicitly ascending, so an unsorted grid shows the newest notes
		/// first.
		/// </summary>
		internal string GetDataViewNoteSort(DataGridView dgv)
		{
			string tSortColumn = "Created";
			if (dgv.SortedColumn != null) tSortColumn = dgv.SortedColumn.DataPropertyName;

			string tSortOrder = "DESC";
			if (dgv.SortOrder == SortOrder.Ascending) tSortOrder = "ASC";

			return "[" + tSortColumn + "] " + tSortOrder;
		}

		 /// <summary>
		 /// Loads note frm.m_lNoteID into the note form. Created is text in the database and is
		 /// parsed by Convert.ToDateTime with the current culture. Setting cbContact.SelectedValue
		 /// to the note's Client_ID selects an owner only if the combo already holds that ID among
		 /// its values. Returns 1 even when no row matched, and 0 after an error.
		 /// </summary>
		 public int GetNote(frmNote frm)
		{
			SQLiteConnection cnn = null;
			SQLiteDataReader dr = null;
			try
			{
				string tCmd = "SELECT * FROM tblNotes WHERE (ID=" + frm.m_lNoteID.ToString() + ")";

				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				dr = cmd.ExecuteReader();

				if (dr.Read())
				{
					frm.tbNote.Text = dr["Note"].ToString();
					frm.tbCreator.Text = dr["Creator"].ToString();
					frm.dtCreated.Value = Convert.ToDateTime(dr["Created"].ToString());

					frm.cbContact.SelectedValue = dr["Client_ID"];
				}
				return 1;
			}
			catch (Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in GetNote", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			finally
			{
				if (dr != null && !dr.IsClosed) dr.Close();
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}
			return 0;
		}

		/// <summary>
		/// Inserts a note owned by the contact selected in cbContact, which must hold a selected
		/// Int64 value. The cast runs while the command is built, before the try block, so its
		/// failure reaches the caller rather than a message box. On success the form receives the
		/// new note ID and the owner ID it was saved under.
		/// </summary>
		public int InsertNote(frmNote frm)
		{
			string tCmd =
				"INSERT INTO tblNotes " +
				"(Client_ID, [Note], Creator, Created)" +
				"VALUES (" +
				((Int64)frm.cbContact.SelectedValue).ToString() + ", " +
				"'" + frm.tbNote.Text.Replace("'", "''") + "', " +
				"'" + frm.tbCreator.Text.Replace("'", "''") + "', " +
				"'" + frm.dtCreated.Value.ToString("s").Replace("T", " ") + "')";

			int iRows = 0;
			Int64 lID_New = -1;
			SQLiteConnection cnn = null;
			try
			{
				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				iRows = cmd.ExecuteNonQuery();

				cmd.CommandText = "SELECT last_insert_rowid() FROM tblNotes";
				lID_New = (Int64)cmd.ExecuteScalar();
				frm.m_lNoteID = lID_New;
				frm.m_lContactsID = (Int64)frm.cbContact.SelectedValue;

				return iRows;
			}
			catch (Exception ex) { MessageBox.Show(frm, ex.Message, "Error in InsertNote", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return iRows;
		}

		/// <summary>
		/// Rewrites the text, creator, date and owner of note frm.m_lNoteID, so choosing another
		/// contact moves the note. The same cbContact precondition as InsertNote applies.
		/// frm.m_lContactsID then follows the new owner.
		/// </summary>
		public int UpdateNote(frmNote frm)
		{
			string tCmd = "UPDATE tblNotes SET " +
				"[Note] = '" + frm.tbNote.Text.Replace("'", "''") + "'," +
				"Creator = '" + frm.tbCreator.Text.Replace("'", "''") + "'," +
				"Created = '" + frm.dtCreated.Value.ToString("s").Replace("T", " ") + "'," +
				"Client_ID = " + ((Int64)frm.cbContact.SelectedValue).ToString() +
				" WHERE (ID = " + frm.m_lNoteID.ToString() + ")";

			int iRows = 0;

			SQLiteConnection cnn = null;
			try
			{
				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				iRows = cmd.ExecuteNonQuery();

				frm.m_lContactsID = (Int64)frm.cbContact.SelectedValue;

				return iRows;
			}
			catch (Exception ex) { MessageBox.Show(frm, ex.Message, "Error in UpdateNote", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return iRows;
		}

		/// <summary>
		/// Deletes each note selected in the main notes grid, keyed by its Notes_ID column, with a
		/// new command per row. Counts statements run and keeps deletes done before an error.
		/// </summary>
		public int DeleteNote(frmMain frm)
		{
			int iRows = 0;
			string tCmd = null;
			SQLiteConnection cnn = null;
			try
			{
				Int64 lID = -1;

				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				foreach (DataGridViewRow row in frm.dgvNotes.SelectedRows)
				{
					lID = Int64.Parse(frm.dgvNotes["Notes_ID", row.Index].Value.ToString());

					tCmd = "DELETE FROM tblNotes WHERE (ID = " + lID.ToString() + ")";
					SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
					cmd.ExecuteNonQuery();
					iRows++;
				}

				return iRows;
			}
			catch (Exception ex) { MessageBox.Show(frm, ex.Message, "Error in DeleteNote", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return iRows;
		}

		/// <summary>
		/// Binds the grid to all field definitions with a readable Attributes column. Number shows
		/// 'Scale = n' and String shows 'Length = n', both from the shared Length column. Single
		/// and Multiple list their items under 'List Items:'. Date, Time and DateTime show the
		/// format kept in ListItems under 'Format:'. Any other type yields NULL.
		/// </summary>
		public void PopulateUDFDefs(DataGridView dgv)
		{
			try
			{
				string tCmd = "SELECT ID, Type, Name, " +
			"CASE WHEN [Type]='Number' THEN 'Scale = ' || [Length] " +
			"WHEN [Type]='String' THEN 'Length = ' || [Length] "+
			"WHEN [Type]='Single' OR [Type]='Multiple' THEN 'List Items:' || Char(13) || Char(10) || [ListItems] "+
			"WHEN [Type]='Date' OR [Type]='Time' OR [Type]='DateTime' THEN 'Format:' || Char(13) || Char(10) || [ListItems] END AS Attributes, " +
			"Companies, Individuals, Contacts, SeqNo, Description " +
			"FROM tblUDFDefs";

				DataTable dt = new DataTable();
				SQLiteDataAdapter da = new SQLiteDataAdapter(tCmd, GetConnection(m_tDBPath));
				da.Fill(dt);

				DataView dv = new DataView(dt);
				dgv.DataSource = dv;
			}
			catch(Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in PopulateUDFDefs", MessageBoxButtons.OK, MessageBoxIcon.Error); }
		}

		/// <summary>
		/// Loads definition frm.m_lID into the editor. frm.m_tType comes from the row and decides
		/// whether Length goes to the length box or the scale box. ListItems is spread into
		/// lbSelections and also copied whole into cbDateTimeFormat, whatever the type. Returns 1
		/// even when no row matched, and 0 after an error.
		/// </summary>
		public int GetUDFDef(frmUDFDef frm)
		{
			SQLiteConnection cnn = null;
			SQLiteDataReader dr = null;
			try
			{
				string tCmd = "SELECT * FROM tblUDFDefs WHERE (ID=" + frm.m_lID.ToString() + ")";

				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				dr = cmd.ExecuteReader();

				if (dr.Read())
				{
					frm.tbName.Text = dr["Name"].ToString();
					frm.tbDescription.Text = dr["Description"].ToString();
					// These casts need the reader to return Boolean values for the three flag
					// columns.
					frm.ckCompanies.Checked = (bool)dr["Companies"];
					frm.ckIndividuals.Checked = (bool)dr["Individuals"];
					frm.ckContacts.Checked = (bool)dr["Contacts"];

					frm.tbName.Text = dr["Name"].ToString();
					frm.m_tType = dr["Type"].ToString();

					// For example, stored 'A\r\nB' yields items A and B. An empty ListItems still
					// adds one empty item, and items are added to whatever lbSelections already
					// holds.
					string tListItems = dr["ListItems"].ToString();
					tListItems = tListItems.Replace("\n", ""); //remove \n char
					string[] tListItemArr = tListItems.Split(new char[] { '\r' });//convert back to an array using \r as delimeter
					foreach (string s in tListItemArr)
					{
						frm.lbSelections.Items.Add(s);
					}

					if (frm.m_tType == "String")
					{
						frm.nmLength.Value = decimal.Parse(dr["Length"].ToString());
					}
					else if (frm.m_tType == "Number")
					{
						frm.nmScale.Value = decimal.Parse(dr["Length"].ToString());
					}
					frm.cbDateTimeFormat.Text = dr["ListItems"].ToString();
				}
				return 1;
			}
			catch (Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in GetUDFDef", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			finally
			{
				if (dr != null && !dr.IsClosed) dr.Close();
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}
			return 0;
		}

		/// <summary>
		/// Inserts a field definition from the editor and writes its new ID to frm.m_lID. ListItems
		/// holds the list entries for Single and Multiple, the chosen format text for Date, Time
		/// and DateTime, and is empty otherwise. Length holds the length for String, the scale for
		/// Number and 0 for the rest. The three flags are written unquoted as the text True or
		/// False from bool.ToString.
		/// </summary>
		public int InsertUDFDef(frmUDFDef frm)
		{
			string tListItems = "";
			switch (frm.m_tType)
			{
				case "Single":
				case "Multiple":
					foreach (String s in frm.lbSelections.Items)
					{
						// CRLF between items and none after the last, the layout GetUDFDef splits
						// apart again.
						if (tListItems.Length > 0) tListItems += "\r\n";
						tListItems += s;
					}
					break;
                case "Date": case "Time": case "DateTime":
                    tListItems = frm.cbDateTimeFormat.Text;
                    break;
                default:
                    break;
			}

			decimal dValue = new decimal();
			if (frm.m_tType == "String")
			{
				dValue = decimal.Parse(frm.nmLength.Value.ToString());
			}
			else if (frm.m_tType == "Number")
			{
				dValue = decimal.Parse(frm.nmScale.Value.ToString());
			}

			string tCmd =
				"INSERT INTO tblUDFDefs " +
				"(Name, Type, Length, ListItems, " +
				"Companies, Individuals, Contacts, Description) " +
				"VALUES ('" + 
				frm.tbName.Text.Replace("'", "''") + "', " +
				"'" + frm.m_tType.Replace("'", "''") + "', " +
				dValue.ToString() + ", " +
				"'" + tListItems.Replace("'", "''") + "', " +
				frm.ckCompanies.Checked.ToString() + ", " +
				frm.ckIndividuals.Checked.ToString() + ", " +
				frm.ckContacts.Checked.ToString() + ", " +
				"'" + frm.tbDescription.Text.Replace("'", "''") + "')";

			int iRows = 0;
			Int64 lID_New = -1;

			SQLiteConnection cnn = null;
			try
			{
				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				iRows = cmd.ExecuteNonQuery();

				cmd.CommandText = "SELECT last_insert_rowid() FROM tblUDFDefs";
				lID_New = (Int64)cmd.ExecuteScalar();
				frm.m_lID = lID_New;

				return iRows;
			}
			catch (Exception ex)
			{
				MessageBox.Show(frm, ex.Message, "Error in InsertUDFDef", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return iRows;
		}

		/// <summary>
		/// Builds the same values as InsertUDFDef, then rewrites every column of definition
		/// frm.m_lID, Type included. Returns the rows affected.
		/// </summary>
		public int UpdateUDFDef(frmUDFDef frm)
		{
			string tListItems = "";
			switch (frm.m_tType)
			{
				case "Single":
				case "Multiple":
					foreach (String s in frm.lbSelections.Items)
					{
						if (tListItems.Length > 0) tListItems += "\r\n";
						tListItems += s;
					}
					break;
                case "Date": case "Time": case "DateTime":
                    tListItems = frm.cbDateTimeFormat.Text;
                    break;
                default:
					break;
			}

			decimal dValue = new decimal();
			if (frm.m_tType == "String")
			{
				dValue = decimal.Parse(frm.nmLength.Value.ToString());
			}
			else if (frm.m_tType == "Number")
			{
				dValue = decimal.Parse(frm.nmScale.Value.ToString());
			}

			string tCmd =
				"UPDATE tblUDFDefs SET " +
				"Name = '" + frm.tbName.Text.Replace("'", "''") + "', " +
				"Type = '" + frm.m_tType.Replace("'", "''") + "', " +
				"Length = " + dValue.ToString() + ", " +
				"ListItems = '" + tListItems.Replace("'", "''") + "', " +
				"Companies = " + frm.ckCompanies.Checked.ToString() + ", " +
				"Individuals = " + frm.ckIndividuals.Checked.ToString() + ", " +
				"Contacts = " + frm.ckContacts.Checked.ToString() + ", " +
				"Description = '" + frm.tbDescription.Text.Replace("'", "''") +
				"' WHERE (ID = " + frm.m_lID.ToString() + ")";

			int iRows = 0;

			SQLiteConnection cnn = null;
			try
			{
				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				iRows = cmd.ExecuteNonQuery();

				return iRows;
			}
			catch (Exception ex)
			{
				MessageBox.Show(frm, ex.Message, "Error in UpdateUDFDef", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return iRows;
		}

		/// <summary>
		/// Deletes each definition selected in dgvUDFDefs, keyed by its UDFDef_ID column, with one
		/// command reused for every row. Counts statements run.
		/// </summary>
		public int DeleteUDFDef(frmUDFDefs frm)
		{
			int iRows = 0;
			string tCmd = null;
			SQLiteConnection cnn = null;
			try
			{
				Int64 lID = -1;

				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(cnn);

				foreach (DataGridViewRow row in frm.dgvUDFDefs.SelectedRows)
				{
					lID = Int64.Parse(frm.dgvUDFDefs["UDFDef_ID", row.Index].Value.ToString());

					tCmd = "DELETE FROM tblUDFDefs WHERE (ID = " + lID.ToString() + ")";
					cmd.CommandText = tCmd;
					cmd.ExecuteNonQuery();
					iRows++;
				}
				return iRows;
			}
			catch (Exception ex) { MessageBox.Show(frm, ex.Message, "Error in DeleteUDFDef", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return iRows;
		}

		/// <summary>
		/// Binds the field grid for one record of type tContacts_Type and clears the selection.
		/// </summary>
		public void PopulateUDFs(DataGridView dgv, Int64 lID, string tContacts_Type)
		{
			try
			{
				DataTable dt = GetUDFs(lID, tContacts_Type);
				DataView dv = new DataView(dt);
				dgv.DataSource = dv;
				dgv.ClearSelection();
			}
			catch (Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in PopulateUDFs", MessageBoxButtons.OK, MessageBoxIcon.Error); }
		}

		/// <summary>
		/// Builds the field grid for one record: every definition enabled for tContacts_Type, with
		/// Value and UDF_ID filled from the record's stored values. Any type other than Company,
		/// Individual or Contact makes the CASE yield NULL, so no definitions come back.
		/// </summary>
		public DataTable GetUDFs(Int64 lID, string tContacts_Type)
		{
			DataTable dt = null;
			SQLiteConnection cnn = null;
			try
			{
				// A flag counts as set when it is boolean true or the text 'Yes'. The editor
				// writes True or False; AppendUDFDefs writes the attribute text quoted.
				string tCmd =
					"SELECT ID, Name, Type, Description, Length, ListItems, " +
					"SeqNo, Companies, Individuals, Contacts " +
					"FROM tblUDFDefs WHERE (" +
					"CASE '" + tContacts_Type.Replace("'", "''") + "' " +
					"WHEN 'Company' THEN Companies = True OR Companies = 'Yes'" +
					"WHEN 'Individual' THEN Individuals = True OR Individuals = 'Yes' " +
					"WHEN 'Contact' THEN Contacts = True OR Contacts = 'Yes' END)";

				dt = new DataTable();
				// Value and UDF_ID are added before Fill, so the grid's columns bound to them
				// exist. Fill appends the query's columns after them and leaves these two as
				// DBNull until GetUDFValues sets them.
				dt.Columns.Add("Value", typeof(String));
				dt.Columns.Add("UDF_ID", typeof(Int64));

				cnn = GetConnection(m_tDBPath);
				SQLiteDataAdapter da = new SQLiteDataAdapter(tCmd, cnn);
				da.Fill(dt);

				// Fill has closed the connection again, so GetUDFValues reopens it; the finally
				// below closes it.
				GetUDFValues(dt, lID, cnn);
			}
			catch (Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in GetUDFs", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			finally
			{
				if (cnn.State == System.Data.ConnectionState.Open) cnn.Close();
			}
			return dt;
		}

		/// <summary>
		/// Reads every stored field value of record lID and writes it, with its tblUDFs ID, into
		/// the matching definition row of dtUDFDefs. Values whose definition is not in the table,
		/// because it is not enabled for this type, are skipped. If a record has two values for one
		/// definition, the last one read wins. Expects cnn closed and leaves it open for the
		/// caller.
		/// </summary>
		private void GetUDFValues(DataTable dtUDFDefs, Int64 lID, SQLiteConnection cnn)
		{
			string tCmd = "SELECT ID AS UDF_ID, Client_ID, UDFDefs_ID, Value FROM tblUDFs WHERE (Client_ID = " + lID.ToString() + ")";

			cnn.Open();
			SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
			SQLiteDataReader dr = cmd.ExecuteReader();
			while (dr.Read())
			{
				Int64 lUDF_ID = (Int64)(dr["UDF_ID"]);
				Int64 lUDFDefs_ID = (Int64)(dr["UDFDefs_ID"]);
				string tValue = dr["Value"].ToString();

				DataRow[] drUDFDefs = dtUDFDefs.Select("ID = " + lUDFDefs_ID.ToString());
				if (drUDFDefs.Count() > 0)
				{
					DataRow drUDFDef = drUDFDefs[0];
					drUDFDef["UDF_ID"] = lUDF_ID;
					string tType = drUDFDef["Type"].ToString();
					// Date and time values are stored as text and shown reformatted.
					// DateTime.Parse reads the stored text, and ToString applies the template that
					// GetGlobalDateTimeFormat returns for the format kept in the definition's
					// ListItems. Contains matches Date, Time and DateTime.
					if (tType.Contains("Date") || tType.Contains("Time"))
					{
						string tFormat = drUDFDef["ListItems"].ToString();
						string tFormatTemplate = lanviVio.alvalinClsMiscellaneous.GetGlobalDateTimeFormat(tFormat);
						tValue = DateTime.Parse(tValue).ToString(tFormatTemplate);
					}
					drUDFDef["Value"] = tValue;
				}
			}
			dr.Close();
		}

		/// <summary>
		/// Stores frm.m_tValue as a new tblUDFs row for record frm.m_lContactsID and definition
		/// frm.m_lUDFDef_ID, then writes the new row ID to frm.m_lUDF_ID. Returns rows inserted, or
		/// 0 on error.
		/// </summary>
		public int InsertUDF(frmUDF frm)
		{
			string tCmd = "INSERT INTO tblUDFs (" +
						"Client_ID, UDFDefs_ID, [Value]) " +
						"VALUES (" +
						frm.m_lContactsID.ToString() + ", " +
						frm.m_lUDFDef_ID.ToString() + ", " +
						"'" + frm.m_tValue.Replace("'", "''") + "')";

			int iRows = 0;
			Int64 lID_New = -1;

			SQLiteConnection cnn = null;
			try
			{
				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				iRows = cmd.ExecuteNonQuery();

				cmd.CommandText = "SELECT last_insert_rowid() FROM tblUDFs";
				lID_New = (Int64)cmd.ExecuteScalar();
				frm.m_lUDF_ID = lID_New;
			}
			catch (Exception ex)
			{
				MessageBox.Show(frm, ex.Message, "Error in InsertUDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return iRows;
		}

		 /// <summary>
		 /// Changes only the Value of row frm.m_lUDF_ID; its record and definition stay. Returns
		 /// rows affected.
		 /// </summary>
		 public int UpdateUDF(frmUDF frm)
		{
			string tCmd = "UPDATE tblUDFs SET " +
				"[Value] = '" + frm.m_tValue.Replace("'", "''") + "' " +
				"WHERE (ID = " + frm.m_lUDF_ID.ToString() + ")";

			int iRows = 0;

			SQLiteConnection cnn = null;
			try
			{
				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				iRows = cmd.ExecuteNonQuery();
				return iRows;
			}
			catch (Exception ex)
			{
				MessageBox.Show(frm, ex.Message, "Error in UpdateUDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return iRows;
		}

		/// <summary>
		/// Loads the Address rows whose parent is lID, with raw Name and Firm and the same
		/// multi-line Address, Phone and Email text as the client list. The adapter opens and
		/// closes the connection itself.
		/// </summary>
		public DataTable GetAddresses(Int64 lID)
		{
			DataTable dt = null;
			try
			{
				string tCmd =
					"SELECT [ID], [Type], [Name], [Firm], " +
					"[AddressLine1] || Char(13) || Char(10) || [AddressLine2] || Char(13) || Char(10) || " +
					"trim([City]) || CASE WHEN trim([City])<>'' AND trim([StateProvince])<>'' THEN ', ' ELSE '' END || " +
					"trim([StateProvince]) || Char(13) || Char(10) || [ZipCode] || Char(13) || Char(10) || [Country] " +
					"AS Address, " +
					"[Phone_1_Description] || ' ' || [Phone_1_Number] || ' ' || [Phone_1_Extension] || Char(13) || Char(10) || " +
					"[Phone_2_Description] || ' ' || [Phone_2_Number] || ' ' || [Phone_2_Extension] || Char(13) || Char(10) || " +
					"[Phone_3_Description] || ' ' || [Phone_3_Number] || ' ' || [Phone_3_Extension] || Char(13) || Char(10) || " +
					"[Phone_4_Description] || ' ' || [Phone_4_Number] || ' ' || [Phone_4_Extension] AS Phone, " +
					"[Email_1_Description] || ' ' ||	[Email_1_Address] || Char(13) || Char(10) || " +
					"[Email_2_Description] || ' ' ||	[Email_2_Address] || Char(13) || Char(10) || " +
					"[Email_3_Description] || ' ' ||	[Email_3_Address] || Char(13) || Char(10) || " +
					"CASE WHEN [Website] <> '' THEN 'Website ' || ' ' || [Website]ELSE ''END Email " +
					"FROM tblClients WHERE(Client_ID = " + lID.ToString() + " AND Type = 'Address')";

				dt = new DataTable();
				SQLiteDataAdapter da = new
					SQLiteDataAdapter(tCmd, GetConnection(m_tDBPath));
				da.Fill(dt);
			}
			catch (Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in GetAddresses", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			return dt;
		}

		/// <summary>
		/// Binds the addresses grid to an unfiltered view of lID's addresses and clears the
		/// selection.
		/// </summary>
		public void PopulateAddresses(DataGridView dgvAddresses, Int64 lID)
		{
			try
			{
				DataTable dtAddresses = GetAddresses(lID);
				DataView dvAddresses = new DataView(dtAddresses);
				dgvAddresses.DataSource = dvAddresses;
				dgvAddresses.ClearSelection();
			}
			catch(Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in PopulateAddresses", MessageBoxButtons.OK, MessageBoxIcon.Error); }
		}

		/// <summary>
		/// Loads address row frm.m_lAddressID into the address form, which has only name, firm,
		/// address, phone, email and website fields. Returns 1 even when no row matched, and 0
		/// after an error.
		/// </summary>
		public int GetAddress(frmAddress frm)
		{
			SQLiteConnection cnn = null;
			SQLiteDataReader dr = null;
			try
			{
				string tCmd = "SELECT * FROM tblClients WHERE (ID=" + frm.m_lAddressID.ToString() + ")";

				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				dr = cmd.ExecuteReader();

				if (dr.Read())
				{
					frm.lbType.Text = dr["Type"].ToString();

					frm.tbName.Text = dr["Name"].ToString();
					frm.tbFirm.Text = dr["Firm"].ToString();

					frm.tbAddress1.Text = dr["AddressLine1"].ToString();
					frm.tbAddress2.Text = dr["AddressLine2"].ToString();
					frm.tbCity.Text = dr["City"].ToString();
					frm.tbStateProvince.Text = dr["StateProvince"].ToString();
					frm.tbZipCode.Text = dr["ZipCode"].ToString();
					frm.tbCountry.Text = dr["Country"].ToString();

					frm.cbPhoneDesc1.Text = dr["Phone_1_Description"].ToString();
					frm.tbPhoneNo1.Text = dr["Phone_1_Number"].ToString();
					frm.tbPhoneExt1.Text = dr["Phone_1_Extension"].ToString();
					frm.cbPhoneDesc2.Text = dr["Phone_2_Description"].ToString();
					frm.tbPhoneNo2.Text = dr["Phone_2_Number"].ToString();
					frm.tbPhoneExt2.Text = dr["Phone_2_Extension"].ToString();
					frm.cbPhoneDesc3.Text = dr["Phone_3_Description"].ToString();
					frm.tbPhoneNo3.Text = dr["Phone_3_Number"].ToString();
					frm.tbPhoneExt3.Text = dr["Phone_3_Extension"].ToString();
					frm.cbPhoneDesc4.Text = dr["Phone_4_Description"].ToString();
					frm.tbPhoneNo4.Text = dr["Phone_4_Number"].ToString();
					frm.tbPhoneExt4.Text = dr["Phone_4_Extension"].ToString();

					frm.cbEmailDesc1.Text = dr["Email_1_Description"].ToString();
					frm.tbEmailAddr1.Text = dr["Email_1_Address"].ToString();
					frm.cbEmailDesc2.Text = dr["Email_2_Description"].ToString();
					frm.tbEmailAddr2.Text = dr["Email_2_Address"].ToString();
					frm.cbEmailDesc3.Text = dr["Email_3_Description"].ToString();
					frm.tbEmailAddr3.Text = dr["Email_3_Address"].ToString();
					frm.tbWebsite.Text = dr["Website"].ToString();
				}
				return 1;
			}
			catch (Exception ex) { MessageBox.Show(m_frmMain, ex.Message, "Error in GetAddress", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			finally
			{
				if (dr != null && !dr.IsClosed) dr.Close();
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}
			return 0;
		}

		/// <summary>
		/// Inserts an address row under parent frm.m_lContactsID, with the type shown in lbType,
		/// and writes its new ID to frm.m_lAddressID. No person fields and no timestamps are
		/// written, so those columns get the table's defaults.
		/// </summary>
		public int InsertAddress(frmAddress frm)
		{
			string tCmd = "INSERT INTO tblClients " +
				"(Client_ID, Type, " +
				"Name, Firm, " +
				"AddressLine1, AddressLine2, City, StateProvince, ZipCode, Country, " +
				"Phone_1_Description, Phone_1_Number, Phone_1_Extension, Phone_2_Description, Phone_2_Number, Phone_2_Extension, " +
				"Phone_3_Description, Phone_3_Number, Phone_3_Extension, Phone_4_Description, Phone_4_Number, Phone_4_Extension, " +
				"Email_1_Description, Email_1_Address, Email_2_Description, Email_2_Address, Email_3_Description, Email_3_Address, Website) " +
				"VALUES (" +
				frm.m_lContactsID.ToString() + ", " +
				"'" + frm.lbType.Text.Replace("'", "''") + "', " +
				"'" + frm.tbName.Text.Replace("'", "''") + "', " +
				"'" + frm.tbFirm.Text.Replace("'", "''") + "', " +
				"'" + frm.tbAddress1.Text.Replace("'", "''") + "', " +
				"'" + frm.tbAddress2.Text.Replace("'", "''") + "', " +
				"'" + frm.tbCity.Text.Replace("'", "''") + "', " +
				"'" + frm.tbStateProvince.Text.Replace("'", "''") + "', " +
				"'" + frm.tbZipCode.Text.Replace("'", "''") + "', " +
				"'" + frm.tbCountry.Text.Replace("'", "''") + "', " +
				"'" + frm.cbPhoneDesc1.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPhoneNo1.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPhoneExt1.Text.Replace("'", "''") + "', " +
				"'" + frm.cbPhoneDesc2.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPhoneNo2.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPhoneExt2.Text.Replace("'", "''") + "', " +
				"'" + frm.cbPhoneDesc3.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPhoneNo3.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPhoneExt3.Text.Replace("'", "''") + "', " +
				"'" + frm.cbPhoneDesc4.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPhoneNo4.Text.Replace("'", "''") + "', " +
				"'" + frm.tbPhoneExt4.Text.Replace("'", "''") + "', " +
				"'" + frm.cbEmailDesc1.Text.Replace("'", "''") + "', " +
				"'" + frm.tbEmailAddr1.Text.Replace("'", "''") + "', " +
				"'" + frm.cbEmailDesc2.Text.Replace("'", "''") + "', " +
				"'" + frm.tbEmailAddr2.Text.Replace("'", "''") + "', " +
				"'" + frm.cbEmailDesc3.Text.Replace("'", "''") + "', " +
				"'" + frm.tbEmailAddr3.Text.Replace("'", "''") + "', " +
				"'" + frm.tbWebsite.Text.Replace("'", "''") + "')";

			int iRows = 0;
			Int64 lID_New = -1;
			SQLiteConnection cnn = null;
			try
			{
				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				iRows = cmd.ExecuteNonQuery();

				cmd.CommandText = "SELECT last_insert_rowid() FROM tblClients";
				lID_New = (Int64)cmd.ExecuteScalar();
				frm.m_lAddressID = lID_New;

				return iRows;
			}
			catch (Exception ex)
			{
				MessageBox.Show(frm, ex.Message, "Error in InsertAddress", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return iRows;
		}
		/// <summary>
		/// Rewrites the address form's fields on row frm.m_lAddressID; Type, parent and timestamps
		/// stay. Returns the rows affected.
		/// </summary>
		public int UpdateAddress(frmAddress frm)
		{
			string tCmd = "UPDATE tblClients SET " +

				"Name = '" + frm.tbName.Text.Replace("'", "''") + "', " +
				"Firm = '" + frm.tbFirm.Text.Replace("'", "''") + "', " +
				"AddressLine1 = '" + frm.tbAddress1.Text.Replace("'", "''") + "', " +
				"AddressLine2 = '" + frm.tbAddress2.Text.Replace("'", "''") + "', " +
				"City = '" + frm.tbCity.Text.Replace("'", "''") + "', " +
				"StateProvince = '" + frm.tbStateProvince.Text.Replace("'", "''") + "', " +
				"ZipCode = '" + frm.tbZipCode.Text.Replace("'", "''") + "', " +
				"Country = '" + frm.tbCountry.Text.Replace("'", "''") + "', " +
				"Phone_1_Description = '" + frm.cbPhoneDesc1.Text.Replace("'", "''") + "', " +
				"Phone_1_Number = '" + frm.tbPhoneNo1.Text.Replace("'", "''") + "', " +
				"Phone_1_Extension = '" + frm.tbPhoneExt1.Text.Replace("'", "''") + "', " +
				"Phone_2_Description = '" + frm.cbPhoneDesc2.Text.Replace("'", "''") + "', " +
				"Phone_2_Number = '" + frm.tbPhoneNo2.Text.Replace("'", "''") + "', " +
				"Phone_2_Extension = '" + frm.tbPhoneExt2.Text.Replace("'", "''") + "', " +
				"Phone_3_Description = '" + frm.cbPhoneDesc3.Text.Replace("'", "''") + "', " +
				"Phone_3_Number = '" + frm.tbPhoneNo3.Text.Replace("'", "''") + "', " +
				"Phone_3_Extension = '" + frm.tbPhoneExt3.Text.Replace("'", "''") + "', " +
				"Phone_4_Description = '" + frm.cbPhoneDesc4.Text.Replace("'", "''") + "', " +
				"Phone_4_Number = '" + frm.tbPhoneNo4.Text.Replace("'", "''") + "', " +
				"Phone_4_Extension = '" + frm.tbPhoneExt4.Text.Replace("'", "''") + "', " +
				"Email_1_Description = '" + frm.cbEmailDesc1.Text.Replace("'", "''") + "', " +
				"Email_1_Address = '" + frm.tbEmailAddr1.Text.Replace("'", "''") + "', " +
				"Email_2_Description = '" + frm.cbEmailDesc2.Text.Replace("'", "''") + "', " +
				"Email_2_Address = '" + frm.tbEmailAddr2.Text.Replace("'", "''") + "', " +
				"Email_3_Description = '" + frm.cbEmailDesc3.Text.Replace("'", "''") + "', " +
				"Email_3_Address = '" + frm.tbEmailAddr3.Text.Replace("'", "''") + "', " +
				"Website = '" + frm.tbWebsite.Text.Replace("'", "''") +
				"' WHERE (ID = " + frm.m_lAddressID.ToString() + ")";

			int iRows = 0;

			SQLiteConnection cnn = null;
			try
			{
				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
				iRows = cmd.ExecuteNonQuery();

				return iRows;
			}
			catch (Exception ex) { MessageBox.Show(frm, ex.Message, "Error in UpdateAddress", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			finally { if (cnn.State == System.Data.ConnectionState.Open) cnn.Close(); }

			return iRows;
		}

		/// <summary>
		/// Deletes each row selected in the addresses grid, keyed by its Addresses_ID column;
		/// addresses live in tblClients, so this deletes from that table. Counts statements run.
		/// </summary>
		public int DeleteAddress(frmMain frm)
		{
			int iRows = 0;
			string tCmd = null;
			SQLiteConnection cnn = null;
			try
			{
				Int64 lID = -1;

				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				foreach (DataGridViewRow row in frm.dgvAddresses.SelectedRows)
				{
					lID = Int64.Parse(frm.dgvAddresses["Addresses_ID", row.Index].Value.ToString());

					tCmd = "DELETE FROM tblClients WHERE (ID = " + lID.ToString() + ")";
					SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
					cmd.ExecuteNonQuery();
					iRows++;
				}

				return iRows;
			}
			catch (Exception ex) { MessageBox.Show(frm, ex.Message, "Error in DeleteClient", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			finally
			{
				if (cnn.State == ConnectionState.Open) cnn.Close();
			}

			return iRows;
		}

		/// <summary>
		/// Raised on the import's form thread after each top-level record, and once on failure. The
		/// first argument is the element name plus ':' and the worker's managed thread ID, or empty
		/// on failure. rbCancel carries m_bCancel, or true on failure.
		/// </summary>
		public event delMaxXMLClientImported EventMaxXMLClientImported;
		public delegate void delMaxXMLClientImported(string tTypeName, bool rbCancel);

		/// <summary>
		/// Checks that the file is the expected XML export and counts top-level DetailDef,
		/// Individual and Company elements, plus the Contact elements directly under those two. For
		/// a root with 2 DetailDef, 1 Company holding 3 Contact children and 1 Individual without
		/// any, the results are 2, 1, 1 and 3. Any failure is rethrown wrapped in tError, the
		/// message for the stage reached.
		/// </summary>
		public void GetImportMaxXMLMetrics(string tFilename, out int riDetailDefs, out int riIndividuals, out int riCompanies , out int riContacts)
		{
			string tError = "";
			try
			{
				tError = "Not an XML file.";

				XmlDocument doc = new XmlDocument();
				doc.Load(tFilename);
				XmlNode ndRoot = doc.DocumentElement;

				tError = "Not a Maximizer XML File";
				// The namespace test reads the root's xmlns attribute. A root without one yields a
				// null attribute here, which throws and is reported with this stage's message.
				if (!ndRoot.Attributes["xmlns"].Value.Contains("maximizer/xmlimportexport"))
				{
					throw new Exception(tError);
				}

				// The outputs are set only after the file has loaded and passed the check;
				// throwing paths need no values.
				riDetailDefs = 0; riCompanies = 0; riIndividuals = 0; riContacts = 0;

				tError = "Reading Maximizer XML File";
				foreach (XmlNode nd in ndRoot)
				{
					switch (nd.Name)
					{
						case "DetailDef":
							riDetailDefs++;
							break;
						case "Individual":
							riIndividuals++;
							foreach (XmlNode nd2 in nd.ChildNodes)
							{
								if (nd2.Name == "Contact")
								{
									riContacts++;
								}
							}
							break;
						case "Company":
							riCompanies++;
							foreach (XmlNode nd2 in nd.ChildNodes)
							{
								if (nd2.Name == "Contact")
								{
                                    riContacts++;
								}
							}
							break;
						default:
							break;
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception(tError, ex);
			}
		}

		/// <summary>
		/// Inputs for the import thread, set by ImportMaxXML. m_bCancel is public so the caller can
		/// set it to stop the import between top-level records.
		/// </summary>
		System.Windows.Forms.Form m_frmControl = null;
		string m_tFilename = null;
		public bool m_bCancel = false;

		/// <summary>
		/// Starts the import of tFilename on a background thread and returns at once; progress and
		/// failure arrive through EventMaxXMLClientImported, invoked on frmControl. m_bCancel is
		/// cleared first so an earlier cancel does not stop this run.
		/// </summary>
		public void ImportMaxXML(string tFilename, Form frmControl)
		{
			m_tFilename = tFilename;
			m_frmControl = frmControl;
			m_bCancel = false;

			Thread tMaxXmlImport = new Thread(new ThreadStart(ImportMaxXMLThread));
			tMaxXmlImport.IsBackground = true;
			tMaxXmlImport.Start();
		}

		/// <summary>
		/// Loads and checks the document, then opens one connection that every Append method
		/// shares. All field definitions are inserted first, so records can look up their new IDs
		/// by name. Then each top-level Individual and Company is imported with its notes, contacts
		/// and field values. Each statement commits on its own, so records inserted before a cancel
		/// or an error stay in the database.
		/// </summary>
		private void ImportMaxXMLThread()
		{
			// Copies the fields once at the start, so a later ImportMaxXML call does not change
			// this run's file or form.
			string tFilename = m_tFilename;
			Form frmControl = m_frmControl;
			SQLiteConnection cnn = null;

			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(tFilename);
				XmlNode ndRoot = doc.DocumentElement;

				// The same namespace test as GetImportMaxXMLMetrics; a failure goes to the catch
				// below, which reports it on the form.
				if (!ndRoot.Attributes["xmlns"].Value.Contains("maximizer/xmlimportexport"))
				{
					throw new Exception("Error in ImportMaxXML.  This is not a valid Maximizer XML file.");
				}

				cnn = GetConnection(m_tDBPath);
				cnn.Open();

				// Maps each definition name to its new tblUDFDefs ID; AppendUDFs depends on it for
				// every record's values.
				Hashtable htUDFDefs_IDs = AppendUDFDefs(ndRoot, cnn);
                
				int i = 0;
				// m_bCancel is read before each top-level child, so a cancel stops after the
				// record in progress. DetailDef and other elements are passed over here.
				while (i < ndRoot.ChildNodes.Count && !m_bCancel)
				{
					XmlNode nd = ndRoot.ChildNodes[i];
					switch (nd.Name)
					{
						case "Individual":
						case "Company":
							// A parent ID of 0 marks a top-level record, so AppendClient writes no
							// Client_ID.
							AppendClient(nd, htUDFDefs_IDs, 0, cnn);
							// Invoke blocks until the handler has run on the form's thread; the
							// handler sees the cancel flag as it stood after this record.
							frmControl.Invoke(EventMaxXMLClientImported, new object[] { nd.Name + ":" + Thread.CurrentThread.ManagedThreadId.ToString(), m_bCancel });
							break;
						default:
							break;
					}
					i++;
				}
			}
			catch (Exception ex)
			{
				// Shown on the form's thread, as a throw here would end the program; the event with
				// rbCancel set then ends the caller's progress as a cancel does.
				frmControl.Invoke(new MethodInvoker(delegate
				{
					// A wrapped error shows both the wrapper's stage message and the innermost
					// cause, for example Error in AppendUDFs followed on a new line by the
					// original exception's text.
					string tMsg = ex.InnerException == null ? ex.Message : ex.Message + "\r\n" + ex.GetBaseException().Message;
					MessageBox.Show(frmControl, tMsg, "Error in ImportMaxXML", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Already on the form's thread inside this Invoke, so the event is called
					// directly.
					EventMaxXMLClientImported("", true);
				}));
			}
			finally
			{
				// cnn is still null when loading or checking the document failed before the
				// connection was made.
				if (!Object.ReferenceEquals(cnn, null))
				{
					if (cnn.State == ConnectionState.Open)
					{
						cnn.Close();
					}
				}
			}
		}

		/// <summary>
		/// Inserts one tblUDFDefs row per top-level DetailDef element and returns a Hashtable from
		/// each definition's Name attribute to its new ID. Only the columns the element carries are
		/// listed, so column names and values are built as two parallel comma lists. The Companies,
		/// Individuals and Contacts flags default to Yes and are always written, quoted. A repeated
		/// Name makes Hashtable.Add throw; the call then fails wrapped, and earlier definitions
		/// stay inserted.
		/// </summary>
		public Hashtable AppendUDFDefs(XmlNode ndRoot, SQLiteConnection cnn)
		{
			try
			{
				Hashtable htUDFDefs_IDs = new Hashtable();
				string tFieldsCmd = "";
				string tValuesCmd = "";
				string tCmd = "";

				Hashtable htUDFDefAttributes = new Hashtable();
				htUDFDefAttributes.Add("Companies", "Yes");
				htUDFDefAttributes.Add("Individuals", "Yes");
				htUDFDefAttributes.Add("Contacts", "Yes");

				foreach (XmlNode ndUDFDef in ndRoot)
				{
					tFieldsCmd = "";
					tValuesCmd = "";
					tCmd = "";

					switch (ndUDFDef.Name)
					{
						case "DetailDef":
							// Reset for each element, so flags from an earlier definition do not
							// carry over.
							htUDFDefAttributes["Companies" ] = "Yes";
							htUDFDefAttributes["Individuals" ] = "Yes";
							htUDFDefAttributes["Contacts" ] = "Yes";

							foreach (XmlAttribute att in ndUDFDef.Attributes)
							{
								switch (att.Name)
								{
									case "Companies":
									case "Individuals":
									case "Contacts":
										htUDFDefAttributes[att.Name] = att.InnerText;
										break;
									case "Name":
									case "Type":
										if (tFieldsCmd.Length > 0) { tFieldsCmd += ", "; }
										tFieldsCmd += att.Name;

										if (tValuesCmd.Length > 0) { tValuesCmd += ", "; }
										// For Name Region and Type String, the lists so far read
										// Name, Type and 'Region', 'String'.
										tValuesCmd += "'" + att.InnerText.Replace("'", "''") + "'";

										break;
									case "Length":
									case "SeqNo":
										if (tFieldsCmd.Length > 0) { tFieldsCmd += ", "; }
										tFieldsCmd += att.Name;

										if (tValuesCmd.Length > 0) { tValuesCmd += ", "; }
										tValuesCmd += "'" + att.InnerText.Replace("'", "''") + "'";

										break;
									default:
										break;
								}
							}

							// The flags follow the attribute columns; a SeqNo child or ListItems
							// may then be added after them.
							tFieldsCmd += ", Companies, Individuals, Contacts";
							tValuesCmd += ", '" + htUDFDefAttributes["Companies" ].ToString().Replace("'", "''") + "', '" + htUDFDefAttributes["Individuals" ].ToString().Replace("'", "''") + "', '" + htUDFDefAttributes["Contacts" ].ToString().Replace("'", "''") + "'";

							string tListItems = "";
							foreach (XmlNode ndElement in ndUDFDef.ChildNodes)
							{
								switch (ndElement.Name)
								{
									case "SeqNo":
										if (tFieldsCmd.Length > 0) { tFieldsCmd += ", "; }
										tFieldsCmd += ndElement.Name;

										if (tValuesCmd.Length > 0) { tValuesCmd += ", "; }
										tValuesCmd += "'" + ndElement.InnerText.Replace("'", "''") + "'";
										break;
									case "ListItem":
										// ListItem texts become one SQL expression:
										// 'A'||Char(13)||Char(10)||'B' stores A and B separated by
										// CRLF, the layout GetUDFDef splits.
										if (tListItems.Length > 0) { tListItems += "||Char(13)||Char(10)||"; }
										tListItems += "'" + ndElement.InnerText.Replace("'", "''") + "'";
										break;
									default:
										break;
								}
							}

							if (tListItems.Length > 0)
							{
                                tFieldsCmd += ", ListItems";
								tValuesCmd += ", " + tListItems;
                             }

							tCmd =
								"INSERT INTO tblUDFDefs (" + tFieldsCmd + ") " +
								"VALUES (" + tValuesCmd + ")";

							SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
							cmd.ExecuteNonQuery();

							cmd.CommandText = "SELECT last_insert_rowid() FROM tblUDFDefs";
							Int64 lUDFDefs_ID = (Int64)cmd.ExecuteScalar();
							// Keyed by the Name attribute, which AppendUDFs later looks up. A
							// DetailDef without Name makes Attributes["Name"] null and fails here.
							htUDFDefs_IDs.Add(ndUDFDef.Attributes["Name"].Value, lUDFDefs_ID);
							break;
						default:
							break;
					}
				}
				return htUDFDefs_IDs;
			}
			catch(Exception ex)
			{
				throw new Exception("Error in AppendUDDefs", ex);
			}
		}

		/// <summary>
		/// Inserts one tblClients row for an Individual, Company or Contact element, then its
		/// notes, contacts and field values under the new ID. Contacts come back here through
		/// AppendContacts, so nesting is followed to any depth. The element name itself becomes
		/// Type. Returns the INSERT text, or an empty string when the element has no children and
		/// nothing is inserted.
		/// </summary>
		public string AppendClient(XmlNode nd, Hashtable htUDFDefs_IDs, Int64 lClientID, SQLiteConnection cnn)
		{
			string tFieldsCmd = "";
			string tValuesCmd = "";
			int iPhoneCount = 0;
			int iEmailCount = 0;
			ArrayList aNdsNotes = new ArrayList();
			ArrayList aNdsContacts = new ArrayList();
			ArrayList aNdsUDFs = new ArrayList();
			string tCmd = "";

			try
			{
				if (nd.ChildNodes.Count > 0)
				{
					// Only records below another one get Client_ID; top-level ones, called with 0,
					// leave it to the table default.
					if (lClientID > 0)
					{
						tFieldsCmd = ", Client_ID";
						tValuesCmd = ", " + lClientID.ToString();
					}

					foreach (XmlNode nd2 in nd.ChildNodes)
					{
						switch (nd2.Name)
						{
							case "Name":
							case "FirstName":
							case "LastName":
							case "Initial":
							case "MrMs":
							case "Salutation":
							case "Title":
							case "Department":
							case "Division":
							case "Firm":
							case "Website":
								tFieldsCmd = tFieldsCmd + ", " + nd2.Name;
								tValuesCmd = tValuesCmd + ", '" + nd2.InnerText.Replace("'", "''") + "'";
								break;
							case "Created":
							case "LastModified":
								tFieldsCmd = tFieldsCmd + ", " + nd2.Name;
								// The export's date-time text has its T replaced by a space,
								// matching the yyyy-MM-dd HH:mm:ss form used elsewhere; a zero
								// date 0000-00-00 becomes 2001-01-01.
								tValuesCmd = tValuesCmd + ", '" + nd2.InnerText.Replace("T", " ").Replace("'", "''") + "'";
								tValuesCmd = tValuesCmd.Replace("0000-00-00", "2001-01-01");
								break;
							case "Address":
								foreach (XmlNode nd3 in nd2.ChildNodes)
								{
									switch (nd3.Name)
									{
										case "AddressLine1":
										case "AddressLine2":
										case "City":
										case "StateProvince":
										case "Country":
										case "ZipCode":
											tFieldsCmd = tFieldsCmd + ", " + nd3.Name;
											tValuesCmd = tValuesCmd + ", '" + nd3.InnerText.Replace("'", "''") + "'";
											break;
										default:
											break;
									}
								}
								break;
							case "Phone":
								// Each Phone element takes the next number, so the third Phone
								// fills Phone_3_Number, Phone_3_Extension and Phone_3_Description.
								iPhoneCount++;
								foreach (XmlNode nd3 in nd2.ChildNodes)
								{
									switch (nd3.Name)
									{
										case "Number":
										case "Extension":
										case "Description":
											tFieldsCmd = tFieldsCmd + ", Phone_" + iPhoneCount.ToString() + "_" + nd3.Name;
											tValuesCmd = tValuesCmd + ", '" + nd3.InnerText.Replace("'", "''") + "'";
											break;
										default:
											break;
									}
								}
								break;
							case "Email":
								// Emails are numbered the same way, so the second Email fills
								// Email_2_Address and Email_2_Description.
								iEmailCount++;
								foreach (XmlNode nd3 in nd2.ChildNodes)
								{
									switch (nd3.Name)
									{
										case "Address":
										case "Description":
											tFieldsCmd = tFieldsCmd + ", Email_" + iEmailCount.ToString() + "_" + nd3.Name;
											tValuesCmd = tValuesCmd + ", '" + nd3.InnerText.Replace("'", "''") + "'";
											break;
										default:
											break;
									}
								}
								break;
							case "Note":
								// Notes, contacts and field values need the new row's ID, so they
								// are only collected here and written after the insert.
								aNdsNotes.Add(nd2);
								break;
							case "Contact":
								aNdsContacts.Add(nd2);
								break;
							case "DetailString":
							case "DetailNumber":
							case "DetailDate":
							case "DetailList":
							case "DetailListMulti":
								aNdsUDFs.Add(nd2);
								break;
							default:
								break;
						}
					}

					//Insert the Client Record
					tCmd =
						"INSERT INTO tblClients (Type" + tFieldsCmd + ") " +
						"VALUES ('" + nd.Name + "'" + tValuesCmd + ")";

					SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
					cmd.ExecuteNonQuery();

					//Get the client ID for contact records.
					cmd.CommandText = "SELECT last_insert_rowid() FROM tblClients";
					Int64 lClient_ID = (Int64)cmd.ExecuteScalar();

					AppendNotes(aNdsNotes, lClient_ID, cnn);
					AppendContacts(aNdsContacts, htUDFDefs_IDs, lClient_ID, cnn);
					AppendUDFs(aNdsUDFs, htUDFDefs_IDs, lClient_ID, cnn);
				}
                return tCmd;
			}
			catch(Exception ex)
			{
				// Messages that already contain Error come from a nested Append call and are
				// rethrown unchanged. A failure deep inside a contact therefore keeps its
				// innermost wrapper, such as Error in AppendNotes, rather than gaining one layer
				// per level.
				if(ex.Message.Contains("Error")) { throw ex; }
				throw new Exception("Error in AppendClient", ex);
			}
		}

		/// <summary>
		/// Inserts each collected Note element as a tblNotes row owned by lClientID. Date becomes
		/// Created, with the same T and zero-date handling as record timestamps; Text becomes the
		/// note, and Creator is copied. Other children are ignored, so a note with none of these
		/// gets only its owner.
		/// </summary>
		public void AppendNotes(ArrayList aNdsNotes, Int64 lClientID, SQLiteConnection cnn)
		{
			try
			{
				string tFieldsCmd = "";
				string tValuesCmd = "";

				if (aNdsNotes.Count > 0)
				{
					foreach (XmlNode nd in aNdsNotes)
					{
						tFieldsCmd = "";
						tValuesCmd = "";
						foreach (XmlNode nd2 in nd)
						{
							switch (nd2.Name)
							{
								case "Date":
									tFieldsCmd = tFieldsCmd + ", Created";
									tValuesCmd = tValuesCmd + ", '" + nd2.InnerText.Replace("T", " ").Replace("'", "''") + "'";
									tValuesCmd = tValuesCmd.Replace("0000-00-00", "2001-01-01");
									break;
								case "Creator":
									tFieldsCmd = tFieldsCmd + ", " + nd2.Name;
									tValuesCmd = tValuesCmd + ", '" + nd2.InnerText.Replace("'", "''") + "'";
									break;
								case "Text":
									tFieldsCmd = tFieldsCmd + ", [Note]";
									tValuesCmd = tValuesCmd + ", '" + nd2.InnerText.Replace("'", "''") + "'";
									break;
								default:
									break;
							}
						}

						string tCmd =
							"INSERT INTO tblNotes (Client_ID" + tFieldsCmd + ") " +
							"VALUES (" + lClientID.ToString() + tValuesCmd + ")";

						SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
						cmd.ExecuteNonQuery();
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception("Error in AppendNotes", ex);
			}
		}

		/// <summary>
		/// Imports each Contact element through AppendClient with lClientID as parent. Contacts are
		/// therefore tblClients rows of type Contact, each with its own notes, contacts and values.
		/// </summary>
		public void AppendContacts(ArrayList aNdsContacts, Hashtable htUDFDefs_IDs, Int64 lClientID, SQLiteConnection cnn)
		{
			try
			{
				if (aNdsContacts.Count > 0)
				{
					foreach (XmlNode nd in aNdsContacts)
					{
						AppendClient(nd, htUDFDefs_IDs, lClientID, cnn);
					}
				}
			}
			catch(Exception ex)
			{
				// The same rethrow rule as in AppendClient: messages already containing Error pass
				// through unchanged.
				if (ex.Message.Contains("Error")) { throw ex; }
				throw new Exception("Error in AppendContacts", ex);
			}
		}

		/// <summary>
		/// Inserts one tblUDFs row for lClientID per collected Detail element, finding its
		/// definition ID by the element's Name attribute in the map from AppendUDFDefs. Single
		/// values are stored as quoted text. DetailListMulti joins its children's text with CRLF in
		/// SQL, e.g. 'A'||Char(13)||Char(10)||'B'.
		/// </summary>
		public void AppendUDFs(ArrayList aNdsUDFs, Hashtable htUDFDefs_IDs, Int64 lClientID, SQLiteConnection cnn)
		{
			try
			{
				if (aNdsUDFs.Count > 0)
				{
					string tUDFName = "";
					string tValuesCmd = "";

					foreach (XmlNode nd in aNdsUDFs)
					{
						tValuesCmd = "";
						switch (nd.Name)
						{
							case "DetailString":
							case "DetailNumber":
							case "DetailDate":
							case "DetailList":
								tValuesCmd = "'" + nd.InnerText.Replace("'", "''") + "'";
								break;
							case "DetailListMulti":
								foreach (XmlNode nd2 in nd.ChildNodes)
								{
									if (tValuesCmd.Length > 0) { tValuesCmd += "||Char(13)||Char(10)||"; }
									tValuesCmd = tValuesCmd + "'" + nd2.InnerText.Replace("'", "''") + "'";
								}
								// No selected items: an empty value.
								if (tValuesCmd.Length == 0) { tValuesCmd = "''"; }
								break;
						}

						// A Name missing from the map, or no Name attribute at all, makes the
						// lookup null; ToString then fails the whole method with Error in
						// AppendUDFs.
						tUDFName = "";
						foreach (XmlAttribute att in nd.Attributes)
						{
							switch (att.Name)
							{
								case "Name":
									tUDFName = att.InnerText;
									break;
								default:
									break;
							}
						}
						string tCmd =
							"INSERT INTO tblUDFs (Client_ID, UDFDefs_ID, [Value]) " +
							"VALUES (" + lClientID.ToString() + ", " + htUDFDefs_IDs[tUDFName].ToString() + ", " + tValuesCmd + ")";

						SQLiteCommand cmd = new SQLiteCommand(tCmd, cnn);
						cmd.ExecuteNonQuery();
					}
				}
			}
			catch (Exception ex)
			{
                throw new Exception("Error in AppendUDFs", ex);
			}
		}
	}
}
