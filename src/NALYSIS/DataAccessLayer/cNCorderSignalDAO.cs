/*
 * Reads firmware-specific configuration from a local SQLite database through the ADO.NET provider
 * factory and returns it as plain record objects: customer data, fault lists, signal lists with
 * their unit text, unit names, flash page versions and wheel diameter resolutions. Each query
 * method creates, opens and closes its own connection, so no connection is shared between calls
 * and they can be called in any order. Exceptions raised inside a method's query block are caught
 * there, shown in a message box, and the method returns whatever it had built by then. The only
 * state kept between calls is a flag that the signal, flash and wheel diameter queries raise once
 * any of them reads a result with rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace NALYSIS.DataAccessLayer
{
    #region cNCorderSignalDAO
    /// <summary>
    /// Data access object for the signal, fault, customer, unit, flash and wheel diameter tables,
    /// keyed mostly by a customer firmware string.
    /// </summary>
    public class cNCorderSignalDAO
    {
        #region Constant declarations
        /// <summary>
        /// Starting column IDs; the analog start sits 96 past the digital start, so it works out to
        /// 32 + 96 = 128.
        /// </summary>
        private const ushort COL_START_ID_DIGITALS = 32;
        private const ushort COL_START_ID_ANALOGS = (COL_START_ID_DIGITALS + 96);
        #endregion

        /// <summary>
        /// Set to true by GetSignals, GetAllDigitalSignals, GetAllSignals, GetFlashPageVersion and
        /// GetWheelDiameterResolution when their reader has rows; nothing here sets it back to
        /// false.
        /// </summary>
        private bool m_bRecordsExist;

        public cNCorderSignalDAO()
        {
            m_bRecordsExist = false;
        }

        /// <summary>
        /// Because the flag is never cleared, this keeps returning true after an earlier query
        /// found rows even if later queries on the same instance found none.
        /// </summary>
        public bool HasSignals()
        {
            return m_bRecordsExist;
        }
        #region Database Methods

        /// <summary>
        /// Looks up the type number stored for an exact firmware match in the customer table, or -1
        /// when there is no match or the query fails.
        /// </summary>
        public int GetNCorderType(string sFWVersion_)
        {
            int iType = -1; // Invalid
            // GetFactory runs outside the try block, so if the SQLite provider is not registered
            // its exception goes to the caller rather than to the message box.
            DbProviderFactory dbFactory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection conn = dbFactory.CreateConnection())
            {
                conn.ConnectionString = "Data Source=C:\\NAlysisV2\\NAlysis.db";
                // The firmware string is bound as a parameter, so its text is never spliced into
                // the SQL.
                string sQuery = "SELECT ncorder_type FROM tblCustomer WHERE firmware = @firmware";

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

                    // Only the first row is used; the break stops the loop after one value even if
                    // several customer rows share the firmware.
                    while (dr.Read())
                    {
                        // The unboxing cast succeeds only when the reader hands back a boxed
                        // Int32; any other type throws, the catch shows the error, and -1 is
                        // returned.
                        iType = ((int)dr[0]);
                        break;
                    }
                }

                catch (Exception ex)
                {
                    MessageBox.Show("CNCorderSignalDAO::GetNCorderType " + ex.Message,
                        "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                conn.Close();
            }
            return iType;
        }

        /// <summary>
        /// Returns one fault record per row of the fault table whose firmware matches exactly; an
        /// unknown firmware gives an empty list, not null.
        /// </summary>
        public List<cNCorderFaultRecord> GetFault(string sFWVersion_)
        {
            List<cNCorderFaultRecord> lRecord = new List<cNCorderFaultRecord>();
            DbProviderFactory dbFactory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection conn = dbFactory.CreateConnection())
            {
                conn.ConnectionString = "Data Source=C:\\NAlysisV2\\NAlysis.db";
                string sQuery = "SELECT customer_firmware, orderID, desc, code, type, vigilance_disable FROM tblNCorderFault WHERE customer_firmware = @firmware";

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

                    // With no ORDER BY in the query, the list is in whatever order SQLite yields
                    // the rows.
                    while (dr.Read())
                    {
                        cNCorderFaultRecord cRecord = new cNCorderFaultRecord();
                        cRecord.sFirmware = dr[0].ToString();
                        // If any of these casts throws partway through, the records already added
                        // stay in the list that is returned after the message box.
                        cRecord.iOrderID = ((int)dr[1]);
                        cRecord.sDesc = dr[2].ToString();
                        cRecord.iCode = ((int)dr[3]);
                        cRecord.iType = ((int)dr[4]);
                        cRecord.iVigilanceDisabled = ((int)dr[5]);
                        lRecord.Add(cRecord);
                    }
                }

                catch (Exception ex)
                {
                    MessageBox.Show("CNCorderSignalDAO::GetFault " + ex.Message,
                        "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                conn.Close();
            }

            return lRecord;
        }


        /// <summary>
        /// Returns the customer row for the firmware, replacing an empty string or one that starts
        /// with a NUL character with the fixed key "820-0000" first.
        /// </summary>
        public cCustomerRecord GetCustomer(string sFWVersion_)
        {
            // Comparing a char to 0 tests for the NUL character; a null string throws here, before
            // the try block, and reaches the caller.
            if (sFWVersion_.Length == 0 || sFWVersion_[0] == 0)
            {
                sFWVersion_ = "820-0000"; // Stand in for regular (non-customized firmware)
            }

            // The record is created up front and returned even when nothing matches, leaving its
            // strings null and its numbers 0.
            cCustomerRecord cRecord = new cCustomerRecord();
            DbProviderFactory dbFactory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection conn = dbFactory.CreateConnection())
            {
                conn.ConnectionString = "Data Source=C:\\NAlysisV2\\NAlysis.db";
                string sQuery = "SELECT name, firmware, part_number, ncorder_type, dual_or_single, kit_number, integrated_EVR FROM tblCustomer WHERE firmware = @firmware";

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
                    
                    // Copies only the first matching row, and if a cast fails midway the record
                    // comes back partly filled.
                    while (dr.Read())
                    {
                        cRecord.sName = dr[0].ToString();
                        cRecord.sFirmware = dr[1].ToString();
                        cRecord.sPartNumber = dr[2].ToString();
                        cRecord.iNCorderFWType = ((int)dr[3]);
                        cRecord.sDualOrSingle = dr[4].ToString();
                        cRecord.sKitNumber = dr[5].ToString();
                        cRecord.iIntegratedEVR = ((int)dr[6]);
                        break;
                    }
                }

                catch (Exception ex)
                {
                    MessageBox.Show("CNCorderSignalDAO::GetCustomer " + ex.Message,
                        "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                conn.Close();
            }

            return cRecord;
        }

        /// <summary>
        /// Returns the description of the unit with the given ID, or an empty string when no row
        /// matches or the query fails.
        /// </summary>
        public string GetUnit(int ID_)
        {
            string sResult = "";

            DbProviderFactory dbFactory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection conn = dbFactory.CreateConnection())
            {
                conn.ConnectionString = "Data Source=C:\\NAlysisV2\\NAlysis.db";
                // The integer is formatted straight into the SQL text; for example ID_ = 7 gives
                // "SELECT desc FROM tblNCorderUnit WHERE ID = 7".
                string sQuery = string.Format("SELECT desc FROM tblNCorderUnit WHERE ID = {0}", ID_);

                try
                {
                    DbCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sQuery;
                    cmd.CommandType = CommandType.Text;
                    conn.Open();

                    DbDataReader dr = cmd.ExecuteReader();

                    // Every row overwrites the result, so if several rows share the ID the last
                    // one read wins.
                    while (dr.Read())
                    {
                        sResult = dr[0].ToString();
                    }
                }
                
                catch (Exception ex)
                {
                    MessageBox.Show("CNCorderSignalDAO::GetUnit " + ex.Message,
                        "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                conn.Close();
            }

            return sResult;
        }

        /// <summary>
        /// Returns the signals for one firmware and one widget group, each joined to its unit
        /// description; iGUILegend is left at 0 in these records.
        /// </summary>
        public List<cNCorderSignalRecord> GetSignals(string sFirmewareVersion_, WIDGET_GROUPS iWidgetGroup_)
        {           
            List<cNCorderSignalRecord> lRecord = new List<cNCorderSignalRecord>();

            DbProviderFactory dbFactory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection conn = dbFactory.CreateConnection())
            {
                conn.ConnectionString = "Data Source=C:\\NAlysisV2\\NAlysis.db";

                // The enum is cast to its integer and formatted into the query, so a group value
                // of 3 becomes "a.ncorderToGUILegend_ID = 3"; the join on the unit ID drops any
                // signal whose unit ID has no matching row in the unit table.
                string sQuery = string.Format("SELECT a.orderID, a.desc, b.desc, a.divisor FROM tblNCorderSignal a, tblNCorderUnit b WHERE a.ncorderUnit_ID = b.ID and a.customer_firmware = @firmware and a.ncorderToGUILegend_ID = {0}", (int)iWidgetGroup_);

                try
                {
                    DbCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sQuery;
                    cmd.CommandType = CommandType.Text;
                    DbParameter param = cmd.CreateParameter();
                    param.ParameterName = "@firmware";
                    param.Value = sFirmewareVersion_;
                    cmd.Parameters.Add(param);
                    conn.Open();

                    DbDataReader dr = cmd.ExecuteReader();

                    // HasRows is read before the loop so the shared flag reflects whether any
                    // signal exists, whether or not the conversions below succeed.
                    if (dr.HasRows)
                    {
                        m_bRecordsExist = true;
                    }

                    while (dr.Read())
                    {
                        cNCorderSignalRecord cRecord = new cNCorderSignalRecord();
                        // Convert.ToInt16 throws on values outside -32768..32767 and on database
                        // nulls; either case ends in the catch with only the earlier rows kept.
                        cRecord.iOrder = Convert.ToInt16(dr[0]);
                        cRecord.sDesc = Convert.ToString(dr[1]);
                        cRecord.sUnit = Convert.ToString(dr[2]);
                        cRecord.iDivisor = Convert.ToInt16(dr[3]);
                        lRecord.Add(cRecord);
                    }
                }

                catch (Exception ex)
                {
                    MessageBox.Show("CNCorderSignalDAO::GetSignals " + ex.Message,
                        "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                conn.Close();
            }
            return lRecord;
        }
        /// <summary>
        /// Returns the signals whose legend ID is one of 3, 4, 7, 8 or 9, sorted by orderID, with
        /// the legend ID kept in each record.
        /// </summary>
        public List<cNCorderSignalRecord> GetAllDigitalSignals(string sFirmewareVersion_)
        {
            List<cNCorderSignalRecord> lRecord = new List<cNCorderSignalRecord>();

            DbProviderFactory dbFactory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection conn = dbFactory.CreateConnection())
            {
                conn.ConnectionString = "Data Source=C:\\NAlysisV2\\NAlysis.db";

                string sQuery = "SELECT a.orderID, a.desc, b.desc, a.divisor, a.ncorderToGUILegend_ID" +
                    " FROM tblNCorderSignal a, tblNCorderUnit b" +
                    " WHERE a.ncorderUnit_ID = b.ID AND a.customer_firmware = @firmware AND a.ncorderToGUILegend_ID in (3, 4, 7, 8, 9)" +
                    " ORDER BY a.orderID";

                try
                {
                    DbCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sQuery;
                    cmd.CommandType = CommandType.Text;
                    DbParameter param = cmd.CreateParameter();
                    param.ParameterName = "@firmware";
                    param.Value = sFirmewareVersion_;
                    cmd.Parameters.Add(param);
                    conn.Open();

                    DbDataReader dr = cmd.ExecuteReader();

                    if (dr.HasRows)
                    {
                        m_bRecordsExist = true;
                    }

                    while (dr.Read())
                    {
                        cNCorderSignalRecord cRecord = new cNCorderSignalRecord();
                        cRecord.iOrder = Convert.ToInt16(dr[0]);
                        cRecord.sDesc = Convert.ToString(dr[1]);
                        cRecord.sUnit = Convert.ToString(dr[2]);
                        cRecord.iDivisor = Convert.ToInt16(dr[3]);
                        // Storing the legend lets a caller split this single combined list back
                        // into its groups.
                        cRecord.iGUILegend = Convert.ToInt16(dr[4]);
                        lRecord.Add(cRecord);
                    }
                }

                catch (Exception ex)
                {
                    MessageBox.Show("CNCorderSignalDAO::GetAllDigitalSignals " + ex.Message,
                        "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                conn.Close();
            }
            return lRecord;
        }
        /// <summary>
        /// Same query as GetAllDigitalSignals without the legend filter, so every signal of the
        /// firmware that has a matching unit row is returned, sorted by orderID.
        /// </summary>
        public List<cNCorderSignalRecord> GetAllSignals(string sFirmwareVersion_)
        {
            List<cNCorderSignalRecord> lRecord = new List<cNCorderSignalRecord>();

            DbProviderFactory dbFactory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection conn = dbFactory.CreateConnection())
            {
                conn.ConnectionString = "Data Source=C:\\NAlysisV2\\NAlysis.db";

                string sQuery = "SELECT a.orderID, a.desc, b.desc, a.divisor, a.ncorderToGUILegend_ID" +
                    " FROM tblNCorderSignal a, tblNCorderUnit b" +
                    " WHERE a.ncorderUnit_ID = b.ID" +
                    " AND a.customer_firmware = @firmware" +
                    " ORDER BY a.orderID";

                try
                {
                    DbCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sQuery;
                    cmd.CommandType = CommandType.Text;
                    DbParameter param = cmd.CreateParameter();
                    param.ParameterName = "@firmware";
                    param.Value = sFirmwareVersion_;
                    cmd.Parameters.Add(param);
                    conn.Open();

                    DbDataReader dr = cmd.ExecuteReader();

                    if (dr.HasRows)
                    {
                        m_bRecordsExist = true;
                    }

                    while (dr.Read())
                    {
                        cNCorderSignalRecord cRecord = new cNCorderSignalRecord();
                        cRecord.iOrder = Convert.ToInt16(dr[0]);
                        cRecord.sDesc = Convert.ToString(dr[1]);
                        cRecord.sUnit = Convert.ToString(dr[2]);
                        cRecord.iDivisor = Convert.ToInt16(dr[3]);
                        cRecord.iGUILegend = Convert.ToInt16(dr[4]);
                        lRecord.Add(cRecord);
                    }
                }

                catch (Exception ex)
                {
                    MessageBox.Show("CNCorderSignalDAO::GetAllSignals " + ex.Message,
                        "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                conn.Close();
            }
            return lRecord;
        }

        /// <summary>
        /// Returns the flash version rows for the firmware whose revision does not exceed the given
        /// one, highest flash version first; an empty or NUL-led firmware is replaced by
        /// "820-0000".
        /// </summary>
        public List<cNCorderFlashPageVersionRecord> GetFlashPageVersion(string sFirmwareVersion_, int iFWRevision_)
        {
            if (sFirmwareVersion_.Length == 0 || sFirmwareVersion_[0] == 0)
            {
                sFirmwareVersion_ = "820-0000"; // Stand in for regular (non-customized firmware
            }
            List<cNCorderFlashPageVersionRecord> lRecord = new List<cNCorderFlashPageVersionRecord>();

            DbProviderFactory dbFactory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection conn = dbFactory.CreateConnection())
            {
                conn.ConnectionString = "Data Source=C:\\NAlysisV2\\NAlysis.db";

                // Example: with iFWRevision_ = 5 and rows (revision 2, flash 1), (revision 4,
                // flash 3), (revision 6, flash 4), the result is [revision 4 / flash 3, revision 2
                // / flash 1], so the first element is the newest applicable entry.
                string sQuery = string.Format("SELECT fw_revision, flash_version, flash_page_size" +
                    " FROM tblNCorderFlashVersion" +
                    " WHERE fw_version = @firmware AND fw_revision <= {0}" +
                    " ORDER BY flash_version DESC", iFWRevision_);

                try
                {
                    DbCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sQuery;
                    cmd.CommandType = CommandType.Text;
                    DbParameter param = cmd.CreateParameter();
                    param.ParameterName = "@firmware";
                    param.Value = sFirmwareVersion_;
                    cmd.Parameters.Add(param);
                    conn.Open();

                    DbDataReader dr = cmd.ExecuteReader();

                    if (dr.HasRows)
                    {
                        m_bRecordsExist = true;
                    }

                    while (dr.Read())
                    {
                        cNCorderFlashPageVersionRecord cRecord = new cNCorderFlashPageVersionRecord();
                        cRecord.iFWRevision = Convert.ToInt16(dr[0]);
                        cRecord.iFlashVersion = Convert.ToInt16(dr[1]);
                        // Conversion goes through UInt16, so the page size read here must lie in
                        // 0..65535 even though the field is 32-bit; larger or negative values
                        // throw and end in the catch.
                        cRecord.iFlashPageSize = Convert.ToUInt16(dr[2]);
                        lRecord.Add(cRecord);
                    }
                }

                catch (Exception ex)
                {
                    MessageBox.Show("CNCorderSignalDAO::GetFlashPage " + ex.Message,
                        "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                conn.Close();
            }
            return lRecord;
        }

        /// <summary>
        /// Returns the wheel diameter resolutions for the firmware at or below the given revision,
        /// largest resolution first, with the same empty or NUL-led firmware replacement as above.
        /// </summary>
        public List<cNCorderWheelDiameterRecord> GetWheelDiameterResolution(string sFirmwareVersion_, int iFWRevision_)
        {
            if (sFirmwareVersion_.Length == 0 || sFirmwareVersion_[0] == 0)
            {
                sFirmwareVersion_ = "820-0000"; // Stand in for regular (non-customized firmware
            }
            List<cNCorderWheelDiameterRecord> lRecord = new List<cNCorderWheelDiameterRecord>();

            DbProviderFactory dbFactory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection conn = dbFactory.CreateConnection())
            {
                conn.ConnectionString = "Data Source=C:\\NAlysisV2\\NAlysis.db";
                // Example: with iFWRevision_ = 3, a row at revision 5 is left out, and the
                // remaining rows are ordered by resolution, not by revision.
                string sQuery = string.Format("SELECT fw_revision, wheel_diam_resolution" +
                    " FROM tblNCorderWheelDiameter" +
                    " WHERE fw_version = @firmware AND fw_revision <= {0}" +
                    " ORDER BY wheel_diam_resolution DESC", iFWRevision_);

                try
                {
                    DbCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sQuery;
                    cmd.CommandType = CommandType.Text;
                    DbParameter param = cmd.CreateParameter();
                    param.ParameterName = "@firmware";
                    param.Value = sFirmwareVersion_;
                    cmd.Parameters.Add(param);
                    conn.Open();

                    DbDataReader dr = cmd.ExecuteReader();

                    if (dr.HasRows)
                    {
                        m_bRecordsExist = true;
                    }

                    while (dr.Read())
                    {
                        cNCorderWheelDiameterRecord cRecord = new cNCorderWheelDiameterRecord();
                        cRecord.iFWRevision = Convert.ToInt16(dr[0]);
                        cRecord.iWheelDiamResolution = Convert.ToUInt16(dr[1]);
                        lRecord.Add(cRecord);
                    }
                }

                catch (Exception)
                {
                    // The exception details are discarded; this method sets no resolution itself
                    // and only returns the list it had built, which is empty if the failure came
                    // before any row.
                    MessageBox.Show("No Event Recorder Detected, Defaulting to 1/10 (in) Wheel Diameter Resolution." ,
                        "FirmWare Not in DataBase", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                conn.Close();
            }
            return lRecord;
        }

        #endregion

    }
    #endregion

    #region cNCorderSignalRecord
    /// <summary>
    /// One signal row: its order ID, description, unit text taken from the unit table, divisor and
    /// legend ID.
    /// </summary>
    public class cNCorderSignalRecord
    {
        public int iOrder;
        public string sDesc;
        /// <summary>
        /// Filled only by GetAllDigitalSignals and GetAllSignals; GetSignals leaves it at 0.
        /// </summary>
        public int iGUILegend; // Widget
        public string sUnit;
        public int iDivisor;
    }
    #endregion

    #region cCustomerRecord
    /// <summary>
    /// One customer row as read by GetCustomer; all fields stay at their defaults when no firmware
    /// matches.
    /// </summary>
    public class cCustomerRecord
    {
        public string sName;
        public string sFirmware;
        public string sPartNumber;
        public int iNCorderFWType;
        public string sDualOrSingle;
        public string sKitNumber;
        public int iIntegratedEVR;
    }
    #endregion

    #region cNCorderFaultRecord
    /// <summary>
    /// One fault row of a firmware as read by GetFault, with each integer column taken as Int32.
    /// </summary>
    public class cNCorderFaultRecord
    {
        public string sFirmware;
        public int iOrderID;
        public string sDesc;
        public int iCode;
        public int iType;
        public int iVigilanceDisabled;
    }
    #endregion

    #region cNCorderFlashPageVersionRecord
    /// <summary>
    /// One flash version row as read by GetFlashPageVersion.
    /// </summary>
    public class cNCorderFlashPageVersionRecord
    {
        public int iFWRevision;
        public int iFlashVersion;
        /// <summary>
        /// Holds a 32-bit type but is filled from a 16-bit conversion, so stored values never
        /// exceed 65535.
        /// </summary>
        public UInt32 iFlashPageSize;
    }
    #endregion

    #region cNCorderWheelDiameterRecord
    /// <summary>
    /// One wheel diameter row as read by GetWheelDiameterResolution.
    /// </summary>
    public class cNCorderWheelDiameterRecord
    {
        public int iFWRevision;
        public UInt16 iWheelDiamResolution;
    }
    #endregion
}
