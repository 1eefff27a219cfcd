/*
 * Plain data holder for one note with a Client_ID, creator and creation time; every property keeps
 * its default until assigned.
 */
using System;
using System.Data.SqlClient;
using lanviVio;

namespace Minimizer
{
    public class clsNotes
    {
        public long ID { get; set; }
        public long Client_ID { get; set; }
        public string Note { get; set; }
        public string Creator { get; set; }
        public DateTime Created { get; set; }
        public string Name { get; set; }

        public clsNotes()
        {

        }
    }
}
