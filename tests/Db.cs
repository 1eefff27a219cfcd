using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Minimizer;

namespace Tests
{
    /// <summary>Calls back into the test from inside a SQLite statement, e.g. from a trigger.</summary>
    [SQLiteFunction(Name = "test_hook", Arguments = 0, FuncType = FunctionType.Scalar)]
    public class HookFunction : SQLiteFunction
    {
        public static Action Hook;
        public override object Invoke(object[] args) { Hook?.Invoke(); return null; }
    }

    /// <summary>A Minimizer database made from the shipped schema in a temporary folder.</summary>
    sealed class Db : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "MinimizerTests_" + Guid.NewGuid().ToString("N"));
        public readonly string File;

        static Db() => SQLiteFunction.RegisterFunction(typeof(HookFunction));

        public Db()
        {
            Directory.CreateDirectory(Dir);
            File = Path.Combine(Dir, "test.db");
            Exec(System.IO.File.ReadAllText(Path.Combine("Content", "Minimizer.sql")));
        }

        public object Scalar(string tSql)
        {
            using (var cnn = new SQLiteConnection("Data Source='" + File + "';foreign_keys=on"))
            {
                cnn.Open();
                using (var cmd = new SQLiteCommand(tSql, cnn)) return cmd.ExecuteScalar();
            }
        }

        public void Exec(string tSql) => Scalar(tSql);

        public long Count(string tTableWhere) => (long)Scalar("SELECT COUNT(*) FROM " + tTableWhere);

        /// <summary>Inserts a client row, e.g. Client("Company", Name: "Acme"); returns its ID.</summary>
        public long Client(string tType, string tName = "", string tFirst = "", string tLast = "", long lParent = 0, string tCity = "")
        {
            tName = tName.Replace("'", "''");
            tLast = tLast.Replace("'", "''");
            return (long)Scalar("INSERT INTO tblClients (Type, Client_ID, Name, FirstName, LastName, City, Created, LastModified) VALUES ('" +
                tType + "', " + (lParent > 0 ? lParent.ToString() : "NULL") + ", '" + tName + "', '" + tFirst + "', '" + tLast + "', '" + tCity +
                "', '2020-01-01 00:00:00', '2020-01-01 00:00:00'); SELECT last_insert_rowid();");
        }

        /// <summary>frmMain shown and opened on this database, as Program.Main starts it.</summary>
        public frmMain Main()
        {
            var frm = new frmMain(File);
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        public void Dispose()
        {
            UI.DisposeForms();  // while the database they use still exists
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }

        /// <summary>Makes the row whose cell in tColumn holds lID current and selected, as a click does.</summary>
        public static void Select(DataGridView dgv, string tColumn, long lID)
        {
            int i = dgv.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[tColumn].Value, lID)).Index;
            dgv.CurrentCell = null;
            dgv.CurrentCell = dgv.Rows[i].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            dgv.Rows[i].Selected = true;
            Application.DoEvents();
        }

        public static string[] Column(DataGridView dgv, string tColumn) =>
            dgv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[tColumn].Value)).ToArray();
    }
}
