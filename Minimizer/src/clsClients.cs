/*
 * Plain data holder for one client record; the empty constructor sets nothing, so strings start
 * null and both dates start at DateTime.MinValue.
 */
using System;
using System.Data.SqlClient;
using lanviVio;

namespace Minimizer
{
    public class clsClients
    {
        public long ID { get; set; }
        public long Client_ID { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public DateTime Created { get; set; }
        public DateTime LastModified { get; set; }
        public clsClients()
        {
        }
    }
}
