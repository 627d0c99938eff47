using System.Collections;
using System.Configuration;
using System.Data.Common;

namespace EmvInterface
{
    /// <summary>
    /// Writes rows into the database that App.config's connection string "EmvSimul" names (its
    /// providerName picks the ADO.NET provider), or through the connection handed in.
    /// </summary>
    public class SqlClass
    {
        private DbConnection connection;

        public SqlClass(DbConnection dbConnection)
        {
            connection = dbConnection;
            if (connection == null)
            {
                ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["EmvSimul"];
                connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
                connection.ConnectionString = settings.ConnectionString;
            }
        }

        /// <summary>
        /// One INSERT of the fields (clsTableField) into the table, the values as parameters.
        /// Returns the number of rows written.
        /// </summary>
        public int InsertRow(string table, ArrayList fields)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                string sNames = "";
                string sValues = "";
                for (int i = 0; i < fields.Count; i++)
                {
                    clsTableField field = (clsTableField)fields[i];
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "@p" + i;
                    parameter.Value = field.sValue ?? "";
                    command.Parameters.Add(parameter);
                    sNames += (i > 0 ? ", " : "") + field.sName.Trim();
                    sValues += (i > 0 ? ", " : "") + parameter.ParameterName;
                }
                command.CommandText = "INSERT INTO " + table + " (" + sNames + ") VALUES (" + sValues + ")";
                bool bOpened = connection.State != System.Data.ConnectionState.Open;
                if (bOpened)
                    connection.Open();
                try
                {
                    return command.ExecuteNonQuery();
                }
                finally
                {
                    if (bOpened)
                        connection.Close();
                }
            }
        }
    }
}
