/*
 * Reads the bit-position descriptions of one fault array for a given NCorder version from a SQLite
 * database file, through the provider registered as "System.Data.SQLite". Query errors are shown
 * in a message box, and whatever rows were read up to that point are returned, possibly none.
 */
namespace NALYSIS.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Windows.Forms;

    internal class cNCorderFaultArrayDAO
    {
        public List<cNCorderFaultArrayRecord> GetFaultArray(int iNCorderVersion_, int iFaultArrayID_)
        {
            List<cNCorderFaultArrayRecord> list = new List<cNCorderFaultArrayRecord>();
            // This call is outside the try, so a missing provider throws to the caller instead of
            // showing a message.
            DbProviderFactory factory = DbProviderFactories.GetFactory("System.Data.SQLite");
            using (DbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = @"Data Source=C:\NAlysisV2\NAlysis.db";
                // There is no ORDER BY, so rows come back in whatever order the database returns.
                string commandText = "SELECT bit_position, desc FROM tblNCorderFaultArray " +
                    " WHERE ncorder_version = @ncorder_version AND fault_array_id = @fault_array_id";
                try
                {
                    DbCommand command = connection.CreateCommand();
                    command.CommandText = commandText;
                    command.CommandType = CommandType.Text;
                    // Values are bound as named parameters rather than written into the SQL text.
                    DbParameter versionParameter = command.CreateParameter();
                    versionParameter.ParameterName = "@ncorder_version";
                    versionParameter.Value = iNCorderVersion_;
                    command.Parameters.Add(versionParameter);
                    DbParameter faultArrayParameter = command.CreateParameter();
                    faultArrayParameter.ParameterName = "@fault_array_id";
                    faultArrayParameter.Value = iFaultArrayID_;
                    command.Parameters.Add(faultArrayParameter);
                    connection.Open();

                    DbDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        cNCorderFaultArrayRecord record = new cNCorderFaultArrayRecord();
                        // The cast unboxes, so the column value must arrive as an Int32; any other
                        // type throws and is reported through the catch. Only the bit position and
                        // description are filled, so the record's version and array ID stay 0.
                        record.iBitPosition = (int)reader[0];
                        record.sDesc = reader[1].ToString();
                        list.Add(record);
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show("CNCorderFaultArrayDAO::GetFaultArray " + exception.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                connection.Close();
            }
            return list;
        }
    }
}
