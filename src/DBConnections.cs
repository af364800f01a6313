using System.Configuration;
using System.Data.OleDb;

namespace CustomerDataUpdation
{
    class DBConnections
    {
        /// <summary>
        /// A new, closed connection on the "CustomerData" connection string of App.config.
        /// </summary>
        public OleDbConnection CreateConnection()
        {
            return new OleDbConnection(ConfigurationManager.ConnectionStrings["CustomerData"].ConnectionString);
        }
    }
}
