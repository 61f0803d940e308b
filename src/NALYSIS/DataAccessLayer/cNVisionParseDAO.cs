/*
 * Reads and replaces three SQLite lookup tables (RTD, status messages and faults), each keyed by
 * firmware version and language. Each table has a reader that maps matching rows into small record
 * objects, an insert method that swaps the rows for one version and language with lines from a
 * comma-separated file, and a query listing the languages stored for a version. The readers always
 * open one fixed database file, while the inserts open whatever path the caller passes in. Each
 * call opens and closes its own connection, and no state is kept between calls. Database failures
 * inside the try blocks are shown in a message box and do not reach the caller.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace NALYSIS.DataAccessLayer
{
    public class cNVisionParseDAO
    {
        /// <summary>
        /// Creates a parameter through the command's own provider and appends it. A null value is
        /// stored as an empty string, so a null version or language matches rows whose column holds
        /// "" instead of matching nothing. Parameters accumulate on the command, so a caller that
        /// reuses one command must clear them between statements.
        /// </summary>
        private static void AddParameter(DbCommand dbcmd_, string sName_, object oValue_)
        {
            DbParameter dbParam = dbcmd_.CreateParameter();
            dbParam.ParameterName = sName_;
            dbParam.Value = oValue_ ?? string.Empty;
            dbcmd_.Parameters.Add(dbParam);
        }

        // ------------------------------------------------------------------------
        //
        // NVision View RTD Parse
        //
        // ------------------------------------------------------------------------

        public List<cNVisionRTDRecord> GetRTDParseData(string sFWVersion_, string sLanguage_)
        {
            string sSQL;

            List<cNVisionRTDRecord> oRTDParseData = new List<cNVisionRTDRecord>();

            // Looks up the provider by its invariant name. This call sits outside the try block,
            // so if the provider is not registered the exception goes to the caller instead of to
            // a message box.
            DbProviderFactory my_SQLliteDB_factory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection db_connection = my_SQLliteDB_factory.CreateConnection())
            {
                // The read methods always use this fixed database file, whatever database file
                // the insert methods were given.
                db_connection.ConnectionString = "Data Source=C:\\NAlysisV2\\NAlysis.db";

                // There is no ORDER BY, so callers get the rows in whatever order SQLite returns
                // them.
                sSQL = "SELECT indx, desc, hexbits, sub FROM tblNVisionRTDParse " +
                       " WHERE fw_version = @fw_version AND language = @language";

                try
                {
                    DbCommand dbcmd = db_connection.CreateCommand();
                    dbcmd.CommandText = sSQL;
                    dbcmd.CommandType = CommandType.Text;
                    AddParameter(dbcmd, "@fw_version", sFWVersion_);
                    AddParameter(dbcmd, "@language", sLanguage_);

                    // Opening happens inside the try block. A missing or locked database file is
                    // therefore reported in a message box, and the method returns an empty list.
                    db_connection.Open();
                    DbDataReader dataReader = dbcmd.ExecuteReader();
                    while (dataReader.Read())
                    {
                        cNVisionRTDRecord stuRTD = new cNVisionRTDRecord();
                        // This is an unboxing cast, so the column must come back as a boxed int.
                        // Any other runtime type, including DBNull, throws. The catch below
                        // handles it, and the list keeps only the rows read before that point.
                        stuRTD.iIndex = (int)dataReader[0];
                        // ToString on a DBNull column yields an empty string, so a NULL
                        // description becomes "" and not null.
                        stuRTD.sDesc = dataReader[1].ToString();
                        stuRTD.sHexBits = dataReader[2].ToString();
                        stuRTD.sub = dataReader[3].ToString();

                        oRTDParseData.Add(stuRTD);
                    }
                }
                catch (Exception ex)
                {
                    // After any failure the method still returns the list, which may be empty or
                    // partial. Callers cannot tell a failure from a version and language that
                    // simply has no rows.
                    MessageBox.Show("CNVisionParseDAO::GetRTDParse " + ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                db_connection.Close();
            }
            return oRTDParseData;
        }

        /// <summary>
        /// Replaces the RTD rows for one version and language with the contents of a
        /// comma-separated file. sDBPathAndName_ is the database file's path and name.
        /// </summary>
        public bool InsertRTDParseData(string sDBPathAndName_, string sFWVersion_, string sLanguage_, string sFilePathAndName_)
        {
            // uses TRANSACTION to do bulk INSERTS

            bool blnInsert = true;
            int iLine = 1;
            string sSQL;

            DbProviderFactory my_SQLliteDB_factory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection db_connection = my_SQLliteDB_factory.CreateConnection())
            {
                // This writes to the caller's file, while GetRTDParseData reads the fixed path.
                // Rows inserted here are visible to the readers only when both refer to the same
                // database file.
                db_connection.ConnectionString = "Data Source=" + sDBPathAndName_;

                try
                {
                    DbCommand dbcmd = db_connection.CreateCommand();
                    dbcmd.CommandType = CommandType.Text;

                    db_connection.Open();

                    // The transaction starts before the delete, so the removal of old rows and the
                    // new inserts become visible together at Commit.
                    DbTransaction dbTrans = db_connection.BeginTransaction();

                    // remove previous data
                    dbcmd.CommandText = "DELETE FROM tblNVisionRTDParse WHERE fw_version = @fw_version" +
                                        " AND language = @language";
                    // These two parameters stay on the command until the first Clear inside the
                    // loop.
                    AddParameter(dbcmd, "@fw_version", sFWVersion_);
                    AddParameter(dbcmd, "@language", sLanguage_);
                    dbcmd.ExecuteNonQuery();

                    // insert new items from file
                    StreamReader oFile = new StreamReader(sFilePathAndName_);

                    // The delete and the inserts share one transaction. If any line throws, the
                    // using block disposes the transaction without a commit, so the old rows stay
                    // and none of that file's rows are kept.
                    using (dbTrans)
                    {

                        // With an empty file the loop never runs and Commit keeps only the delete.
                        // An empty file therefore clears every RTD row for that version and
                        // language.
                        while (oFile.EndOfStream == false)
                        {
                            // Field 0 of each line is ignored, and fields 1 to 4 become indx,
                            // desc, hexbits and sub. Any fields after the fifth are dropped. A
                            // description that contains a comma shifts the later values. A line
                            // with fewer than five fields, including a blank line (which splits
                            // into one field), throws IndexOutOfRangeException and rolls back the
                            // whole file.
                            string[] sFile = oFile.ReadLine().Split(',');

                            sSQL = "INSERT INTO tblNVisionRTDParse (fw_version, indx, desc, hexbits, sub, language) VALUES (" +
                                                                    "@fw_version, @indx, @desc, @hexbits, @sub, @language)";
                            dbcmd.CommandText = sSQL;
                            // Without this Clear, the delete's parameters and the previous row's
                            // parameters would pile up under the same names on the reused command.
                            dbcmd.Parameters.Clear();
                            AddParameter(dbcmd, "@fw_version", sFWVersion_);
                            // Every file value is bound as a string, so any conversion to the
                            // column's type is left to SQLite.
                            AddParameter(dbcmd, "@indx", sFile[1]);
                            AddParameter(dbcmd, "@desc", sFile[2]);
                            AddParameter(dbcmd, "@hexbits", sFile[3]);
                            AddParameter(dbcmd, "@sub", sFile[4]);
                            AddParameter(dbcmd, "@language", sLanguage_);

                            dbcmd.ExecuteNonQuery();

                            iLine += 1;
                        }

                        // Commit is reached only when every line has been inserted. An exception
                        // anywhere before it skips Commit.
                        dbTrans.Commit();
                    }
                    
                    oFile.Close();
                }
                catch (Exception ex)
                {
                    // Shows the line reached when the failure happened. The return value below is
                    // not affected by the failure.
                    MessageBox.Show("CNVisionParseDAO::InsertRTDParseData at record " + iLine.ToString() + " " + ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                db_connection.Close();
            }
            return blnInsert;
        }



        // ------------------------------------------------------------------------
        //
        // NVision View Status Messages Parse
        //
        // ------------------------------------------------------------------------

        public List<cNVisionSMRecord> GetSMParseData(string sFWVersion_, int iGroupID_, string sLanguage_)
        {
            string sSQL;

            List<cNVisionSMRecord> oSMParseData = new List<cNVisionSMRecord>();

            DbProviderFactory my_SQLliteDB_factory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection db_connection = my_SQLliteDB_factory.CreateConnection())
            {
                db_connection.ConnectionString = "Data Source=C:\\NAlysisV2\\NAlysis.db";

                // Unlike the RTD and fault readers, this also filters on the group, whose value is
                // bound as an int.
                sSQL = "SELECT indx, desc FROM tblNVisionSMParse " +
                       " WHERE fw_version = @fw_version AND group_ID = @group_ID AND language = @language ";

                try
                {
                    DbCommand dbcmd = db_connection.CreateCommand();
                    dbcmd.CommandText = sSQL;
                    dbcmd.CommandType = CommandType.Text;
                    AddParameter(dbcmd, "@fw_version", sFWVersion_);
                    AddParameter(dbcmd, "@group_ID", iGroupID_);
                    AddParameter(dbcmd, "@language", sLanguage_);

                    db_connection.Open();
                    DbDataReader dataReader = dbcmd.ExecuteReader();
                    while (dataReader.Read())
                    {
                        cNVisionSMRecord stuRTD = new cNVisionSMRecord();
                        // Same unboxing rule as the RTD reader: indx must come back as a boxed
                        // int, or reading stops at that row and the catch takes over.
                        stuRTD.iIndex = (int)dataReader[0];
                        stuRTD.sDesc = dataReader[1].ToString();

                        oSMParseData.Add(stuRTD);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("CNVisionParseDAO::GetSMParseData " + ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                db_connection.Close();
            }
            return oSMParseData;
        }

        /// <summary>
        /// The delete below filters only on version and language, not on group. Rows for every
        /// group are replaced by whatever groups the file contains, and a group missing from the
        /// file loses its rows.
        /// </summary>
        public bool InsertSMParseData(string sDBPathAndName_, string sFWVersion_, string sLanguage_, string sFilePathAndName_)
        {
            // uses TRANSACTION to do bulk INSERTS

            bool blnInsert = true;
            int iLine = 1;
            string sSQL;

            DbProviderFactory my_SQLliteDB_factory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection db_connection = my_SQLliteDB_factory.CreateConnection())
            {
                db_connection.ConnectionString = "Data Source=" + sDBPathAndName_;

                try
                {
                    DbCommand dbcmd = db_connection.CreateCommand();
                    dbcmd.CommandType = CommandType.Text;

                    db_connection.Open();

                    DbTransaction dbTrans = db_connection.BeginTransaction();

                    // remove previous data
                    dbcmd.CommandText = "DELETE FROM tblNVisionSMParse WHERE fw_version = @fw_version" +
                                        " AND language = @language";
                    AddParameter(dbcmd, "@fw_version", sFWVersion_);
                    AddParameter(dbcmd, "@language", sLanguage_);
                    dbcmd.ExecuteNonQuery();

                    // insert new items from file
                    StreamReader oFile = new StreamReader(sFilePathAndName_);

                    // As in the RTD insert, leaving this block without Commit discards both the
                    // delete and any inserted lines.
                    using (dbTrans)
                    {

                        // An empty file commits only the delete, which clears all status-message
                        // rows for the version and language.
                        while (oFile.EndOfStream == false)
                        {
                            // group#,indx,desc
                            string[] sFile = oFile.ReadLine().Split(',');

                            // Fields 1 to 3 become group_ID, indx and desc, and field 0 is
                            // ignored. Each line needs at least four comma-separated fields, or
                            // the index throws and the whole file is rolled back.
                            sSQL = "INSERT INTO tblNVisionSMParse (fw_version, group_ID, indx, desc, language) VALUES (" +
                                                                    "@fw_version, @group_ID, @indx, @desc, @language)";
                            dbcmd.CommandText = sSQL;
                            dbcmd.Parameters.Clear();
                            AddParameter(dbcmd, "@fw_version", sFWVersion_);
                            // The group arrives from the file as a string, while GetSMParseData
                            // binds group_ID as an int. Matching between the two is left to
                            // SQLite's column type.
                            AddParameter(dbcmd, "@group_ID", sFile[1]);
                            AddParameter(dbcmd, "@indx", sFile[2]);
                            AddParameter(dbcmd, "@desc", sFile[3]);
                            AddParameter(dbcmd, "@language", sLanguage_);

                            dbcmd.ExecuteNonQuery();

                            iLine += 1;
                        }

                        dbTrans.Commit();
                    }

                    oFile.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("CNVisionParseDAO::InsertSMParseData at record " + iLine.ToString() + " " + ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                db_connection.Close();
            }
            return blnInsert;
        }

        // ------------------------------------------------------------------------
        //
        // NVision View Fault Parse
        //
        // ------------------------------------------------------------------------

        public List<cNVisionFaultRecord> GetFaultParseData(string sFWVersion_, string sLanguage_)
        {
            string sSQL;

            List<cNVisionFaultRecord> oFaultParseData = new List<cNVisionFaultRecord>();

            DbProviderFactory my_SQLliteDB_factory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection db_connection = my_SQLliteDB_factory.CreateConnection())
            {
                // Reads from the fixed database file, just like the other readers.
                db_connection.ConnectionString = "Data Source=C:\\NAlysisV2\\NAlysis.db";

                sSQL = "SELECT ID, desc FROM tblNVisionFaultParse " +
                       " WHERE fw_version = @fw_version AND language = @language";

                try
                {
                    DbCommand dbcmd = db_connection.CreateCommand();
                    dbcmd.CommandText = sSQL;
                    dbcmd.CommandType = CommandType.Text;
                    AddParameter(dbcmd, "@fw_version", sFWVersion_);
                    AddParameter(dbcmd, "@language", sLanguage_);

                    db_connection.Open();
                    DbDataReader dataReader = dbcmd.ExecuteReader();
                    while (dataReader.Read())
                    {
                        cNVisionFaultRecord stuRTD = new cNVisionFaultRecord();
                        // ID must come back as a boxed int. Any other runtime type ends reading
                        // and falls into the catch.
                        stuRTD.ID = (int)dataReader[0];
                        stuRTD.sDesc = dataReader[1].ToString();

                        oFaultParseData.Add(stuRTD);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("CNVisionParseDAO::GetFaultParseData " + ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                db_connection.Close();
            }
            return oFaultParseData;
        }

        /// <summary>
        /// Uses the same delete-then-insert transaction pattern as the other two insert methods.
        /// Only the table and the field layout differ.
        /// </summary>
        public bool InsertFaultParseData(string sDBPathAndName_, string sFWVersion_, string sLanguage_, string sFilePathAndName_)
        {
            // uses TRANSACTION to do bulk INSERTS

            bool blnInsert = true;
            int iLine = 1;
            string sSQL;

            DbProviderFactory my_SQLliteDB_factory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection db_connection = my_SQLliteDB_factory.CreateConnection())
            {
                db_connection.ConnectionString = "Data Source=" + sDBPathAndName_;

                try
                {
                    DbCommand dbcmd = db_connection.CreateCommand();
                    dbcmd.CommandType = CommandType.Text;

                    db_connection.Open();

                    DbTransaction dbTrans = db_connection.BeginTransaction();

                    // remove previous data
                    dbcmd.CommandText = "DELETE FROM tblNVisionFaultParse WHERE fw_version = @fw_version" +
                                        " AND language = @language";
                    AddParameter(dbcmd, "@fw_version", sFWVersion_);
                    AddParameter(dbcmd, "@language", sLanguage_);
                    dbcmd.ExecuteNonQuery();

                    // insert new items from file
                    StreamReader oFile = new StreamReader(sFilePathAndName_);

                    // Leaving this block without Commit discards both the delete and all inserted
                    // lines.
                    using (dbTrans)
                    {

                        // An empty file commits only the delete, which removes every fault row for
                        // the version and language.
                        while (oFile.EndOfStream == false)
                        {
                            string[] sFile = oFile.ReadLine().Split(',');

                            // Fields 1 and 2 become ID and desc, and field 0 is ignored. Each line
                            // needs at least three fields.
                            sSQL = "INSERT INTO tblNVisionFaultParse (fw_version, ID, desc, language) VALUES (" +
                                                                    "@fw_version, @ID, @desc, @language)";
                            dbcmd.CommandText = sSQL;
                            dbcmd.Parameters.Clear();
                            AddParameter(dbcmd, "@fw_version", sFWVersion_);
                            AddParameter(dbcmd, "@ID", sFile[1]);
                            AddParameter(dbcmd, "@desc", sFile[2]);
                            AddParameter(dbcmd, "@language", sLanguage_);

                            dbcmd.ExecuteNonQuery();

                            iLine += 1;
                        }

                        dbTrans.Commit();
                    }

                    oFile.Close();
                }
                catch (Exception ex)
                {
                    // Reports the 1-based line that failed. That file's rows are not committed.
                    MessageBox.Show("CNVisionParseDAO::InsertFaultParseData at record " + iLine.ToString() + " " + ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                db_connection.Close();
            }
            return blnInsert;
        }



        /// <summary>
        /// Returns each distinct language stored for the version in the status-message table, in no
        /// set order. The list is empty when the version has no rows or when the query fails.
        /// </summary>
        public List<string> GetSMParseLanguages(string sFWVersion_)
        {
            string sSQL;
            string sLanguage;

            List<string> olLanguages = new List<string>();

            DbProviderFactory my_SQLliteDB_factory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection db_connection = my_SQLliteDB_factory.CreateConnection())
            {
                db_connection.ConnectionString = "Data Source=C:\\NAlysisV2\\NAlysis.db";

                // DISTINCT makes a language appear once however many groups and indices it has.
                // Rows with a NULL language come back as an empty string through ToString.
                sSQL = "SELECT DISTINCT language FROM tblNVisionSMParse " +
                       " WHERE fw_version = @fw_version ";

                try
                {
                    DbCommand dbcmd = db_connection.CreateCommand();
                    dbcmd.CommandText = sSQL;
                    dbcmd.CommandType = CommandType.Text;
                    AddParameter(dbcmd, "@fw_version", sFWVersion_);

                    db_connection.Open();
                    DbDataReader dataReader = dbcmd.ExecuteReader();
                    while (dataReader.Read())
                    {
                        sLanguage = dataReader[0].ToString();
                        olLanguages.Add(sLanguage);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("CNVisionParseDAO::GetSMParseLanguage " + ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                db_connection.Close();
            }
            return olLanguages;
        }

        /// <summary>
        /// Returns the distinct languages for the version from the fault table only. A language
        /// loaded into the other tables does not appear here unless it also has fault rows.
        /// </summary>
        public List<string> GetFaultParseLanguages(string sFWVersion_)
        {
            string sSQL;
            string sLanguage;

            List<string> olLanguages = new List<string>();

            DbProviderFactory my_SQLliteDB_factory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection db_connection = my_SQLliteDB_factory.CreateConnection())
            {
                db_connection.ConnectionString = "Data Source=C:\\NAlysisV2\\NAlysis.db";

                sSQL = "SELECT DISTINCT language FROM tblNVisionFaultParse " +
                       " WHERE fw_version = @fw_version ";

                try
                {
                    DbCommand dbcmd = db_connection.CreateCommand();
                    dbcmd.CommandText = sSQL;
                    dbcmd.CommandType = CommandType.Text;
                    AddParameter(dbcmd, "@fw_version", sFWVersion_);

                    db_connection.Open();
                    DbDataReader dataReader = dbcmd.ExecuteReader();
                    while (dataReader.Read())
                    {
                        sLanguage = dataReader[0].ToString();
                        olLanguages.Add(sLanguage);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("CNVisionParseDAO::GetFaultParseLanguages " + ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                db_connection.Close();
            }
            return olLanguages;
        }

        /// <summary>
        /// Returns the distinct languages for the version from the RTD table only, in no set order,
        /// and an empty list on failure.
        /// </summary>
        public List<string> GetRTDParseLanguages(string sFWVersion_)
        {
            string sSQL;
            string sLanguage;

            List<string> olLanguages = new List<string>();

            DbProviderFactory my_SQLliteDB_factory = DbProviderFactories.GetFactory("System.Data.SQLite");

            using (DbConnection db_connection = my_SQLliteDB_factory.CreateConnection())
            {
                db_connection.ConnectionString = "Data Source=C:\\NAlysisV2\\NAlysis.db";

                sSQL = "SELECT DISTINCT language FROM tblNVisionRTDParse " +
                       " WHERE fw_version = @fw_version ";

                try
                {
                    DbCommand dbcmd = db_connection.CreateCommand();
                    dbcmd.CommandText = sSQL;
                    dbcmd.CommandType = CommandType.Text;
                    AddParameter(dbcmd, "@fw_version", sFWVersion_);

                    db_connection.Open();
                    DbDataReader dataReader = dbcmd.ExecuteReader();
                    while (dataReader.Read())
                    {
                        sLanguage = dataReader[0].ToString();
                        olLanguages.Add(sLanguage);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("CNVisionParseDAO::GetRTDLanguages " + ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                db_connection.Close();
            }
            return olLanguages;
        }

    }

    /// <summary>
    /// Plain field holder that GetRTDParseData fills from the indx, desc, hexbits and sub columns,
    /// in that order.
    /// </summary>
    public class cNVisionRTDRecord
    {
        public int iIndex;
        public string sDesc;
        public string sHexBits;
        public string sub;
    }

    /// <summary>
    /// Field holder that GetSMParseData fills from the indx and desc columns. The group is not
    /// stored, since it is already fixed by the query.
    /// </summary>
    public class cNVisionSMRecord
    {
        public int iIndex;
        public string sDesc;
    }

    /// <summary>
    /// Field holder that GetFaultParseData fills from the ID and desc columns.
    /// </summary>
    public class cNVisionFaultRecord
    {
        public int ID;
        public string sDesc;
    }
}
