using System;
using System.Data.SqlClient;
using lanviVio;

namespace Minimizer
{
    /// <summary>
    /// Every property is get-only and returns a fixed value, so nothing assigned elsewhere is ever
    /// kept.
    /// </summary>
    public class clsClients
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
        public string Type
        {
            get
            {
                // Text properties return default, which for string is null rather than an empty
                // string, so callers must handle null.
                return default;
            }
        }
        public string Name
        {
            get
            {
                return default;
            }
        }
        public string Address
        {
            get
            {
                return default;
            }
        }
        public string Phone
        {
            get
            {
                return default;
            }
        }
        public string Email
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
                // DateTime.Now is read on every call, so two reads give different local times and
                // Created never stays fixed.
                return DateTime.Now;
            }
        }
        public DateTime LastModified
        {
            get
            {
                // Same as Created, so LastModified and Created are not guaranteed equal even when
                // read together.
                return DateTime.Now;
            }
        }
        public clsClients()
        {
        }
    }
}
