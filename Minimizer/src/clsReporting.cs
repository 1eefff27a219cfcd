/*
 * Empty class: no state, only a constructor that does nothing.
 */
using System.Data.SqlClient;
using lanviVio;

namespace Minimizer
{
    public class clsReporting
    {
        public clsReporting()
        {

        }
    }
}
