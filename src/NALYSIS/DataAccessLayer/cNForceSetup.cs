/*
 * Reads the setup rows of one firmware from a local SQLite database, joining each row to a unit
 * table for its display unit and returning them sorted by order ID. An empty firmware string, or
 * one starting with a NUL character, is replaced with "820-0000" before the lookup. Query errors
 * are caught, shown in a message box, and the rows read so far are returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;


namespace NALYSIS.DataAccessLayer
{
    public class cNForceSetupDAO
    {
        /// <summary>
        /// A null firmware string throws at the length check, outside the try block, and reaches
        /// the caller.
        /// </summary>
        public List<cNForceSetupRecord> GetSetup(string sFWVersion_)
        {
            if (sFWVersion_.Length == 0 || sFWVersion_[0] == 0)
            {
                sFWVersion_ = "820-0000"; // Stand in for regular (non-customized firmware)
            }

            List<cNForceSetupRecord> lRecord = new List<cNForceSetupRecord>();
            DbProviderFactory dbFactory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection conn = dbFactory.CreateConnection())
            {
                conn.ConnectionString = "Data Source=C:\\NAlysisV2\\NAlysis.db";
                // Rows whose unit ID has no matching unit row are dropped by the join.
                string sQuery = "SELECT a.order_ID, a.desc, b.desc FROM tblNForceSetup a, tblNForceUnit b  WHERE customer_firmware = @firmware AND a.nforceUnit_ID_For_GUI = b.ID ORDER BY a.order_ID";

                try
                {
                    DbCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sQuery;
                    cmd.CommandType = CommandType.Text;
                    DbParameter param = cmd.CreateParameter();
                    param.ParameterName = "@firmware";
                    param.Value = sFWVersion_;
                    cmd.Parameters.Add(param);
                    conn.Open();

                    DbDataReader dr = cmd.ExecuteReader();
                    
                    while (dr.Read())
                    {
                        cNForceSetupRecord cRecord = new cNForceSetupRecord();
                        // The unboxing cast needs a boxed Int32; any other type throws and ends
                        // the read with the earlier rows kept.
                        cRecord.iOrder = ((int)dr[0]);
                        cRecord.sDesc = dr[1].ToString();
                        cRecord.sUnit = dr[2].ToString();
                        lRecord.Add(cRecord);
                    }
                }

                catch (Exception ex)
                {
                    MessageBox.Show("CNForceSetupDAO::GetSetup " + ex.Message,
                        "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                conn.Close();
            }

            return lRecord;
        }
    }

    public class cNForceSetupRecord
    {
        public int iOrder;
        public string sDesc;
        public string sUnit;
        /// <summary>
        /// Not set by GetSetup, so it stays null in the records returned there.
        /// </summary>
        public string sShowFlag;
    }
}
