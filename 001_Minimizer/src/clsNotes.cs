using System;
using System.Data.SqlClient;
using lanviVio;

namespace Minimizer
{
    /// <summary>
    /// All values are fixed: ID and Client_ID are zero and the text properties are null.
    /// </summary>
    public class clsNotes
    {
        public long ID
        {
            get
            {
                return default;
            }
        }
        public long Client_ID
        {
            get
            {
                return default;
            }
        }
        public string Note
        {
            get
            {
                return default;
            }
        }
        public string Creator
        {
            get
            {
                return default;
            }
        }
        public DateTime Created
        {
            get
            {
                // Evaluated on each access, so the value moves forward between reads and is local
                // time.
                return DateTime.Now;
            }
        }
        public string Name
        {
            get
            {
                return default;
            }
        }

        public clsNotes()
        {

        }
    }
}
