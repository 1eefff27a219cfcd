/*
 * Plain data holder for one user-defined field: its definition, three separate flags and a string
 * value; the setters store values unchecked.
 */
using System;
using System.Data.SqlClient;
using lanviVio;

namespace Minimizer
{
    public class UserDefinedField
        {
        public long ID { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }
        
        public string Description { get; set; }

        public int Length { get; set; }

        public string ListItems { get; set; }

        public int SeqNo { get; set; }

        /// <summary>
        /// Companies, Individuals and Contacts are set independently, so any mix of them may be
        /// true.
        /// </summary>
        public bool Companies { get; set; }

        public bool Individuals { get; set; }

        public bool Contacts { get; set; }

        public long UDF_ID { get; set; }

        public string Value { get; set; }

        public UserDefinedField()
        {
        }
    }
}
