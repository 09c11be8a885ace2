/*
 * Keeps one SQLite connection and uses it to store and read pairs of smtp and cn addresses held in
 * SmtpContact objects. Init opens the connection at a path built from the string table and then
 * makes sure the address table exists. That order matters because every other method reads
 * sqlite_conn. EditCNSMTP counts the rows that have the contact's cn address through GetSMTPNames,
 * then either inserts through AddCNSMTP or updates, and GetSTMPCNList reads all rows back. Every
 * method swallows its exceptions, so a failure shows up only as a zero count, an empty or null
 * result, or unchanged data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace RenmeLia
{
    public class SQLData
    {
        /// <summary>
        /// Null until InitDataProvider builds it, and stays null if building it fails. It can also
        /// be non-null but not open when Open throws, because the methods here test only for null
        /// before using it.
        /// </summary>
        public SQLiteConnection sqlite_conn;

        /// <summary>
        /// Must run before the other methods, because create_smtp_cn needs the connection that
        /// InitDataProvider sets and does nothing while that connection is null.
        /// </summary>
        public void Init()
        {
            InitDataProvider();
            create_smtp_cn();
        }
        private void InitDataProvider()
        {
            try
            {
                // The base folder is read from the string table, and the expansion below replaces
                // any %NAME% environment variable references in it.
                string dbFileName = StringTable.StringLookup.kR2cFJps1S(62962);
                // Environment path check
                dbFileName = Environment.ExpandEnvironmentVariables(dbFileName);
                // Append the directory to the file path if provided
                if (!string.IsNullOrEmpty(dbFileName))
                {
                    // Path.Combine puts the file name under that folder. With an empty folder, the
                    // else branch uses the file name alone, which resolves against the process's
                    // current directory.
                    dbFileName = System.IO.Path.Combine(dbFileName, StringTable.StringLookup.kR2cFJps1S(62986));
                }
                else
                {
                    dbFileName = StringTable.StringLookup.kR2cFJps1S(62986);
                }
                // Create the connection
                sqlite_conn = new SQLiteConnection(StringTable.StringLookup.kR2cFJps1S(63018) + dbFileName + StringTable.StringLookup.kR2cFJps1S(63046));
                // If Open throws, the catch below leaves sqlite_conn set but closed. The later
                // null checks then pass, and their commands fail inside their own catch blocks.
                sqlite_conn.Open();
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Closes the connection but keeps the object in sqlite_conn, so the null checks elsewhere
        /// still pass afterward.
        /// </summary>
        private void DeinitDataProvider()
        {
            if (sqlite_conn != null)
            {
                sqlite_conn.Close();
            }
        }

        /// <summary>
        /// Doubles every single quote so a value fits inside a quoted SQL literal, and turns null
        /// into an empty string. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Returns the number of stored rows that match the contact's cn address.
        /// </summary>
        private int GetSMTPNames(SmtpContact data)
        {
            // Stays 0 when the connection is null, when no row matches, or when the query throws.
            // EditCNSMTP treats all three cases the same way and inserts.
            int ret = 0;

            string query = StringTable.StringLookup.kR2cFJps1S(63120) + EscapeSqlText(data.cn_address) + StringTable.StringLookup.kR2cFJps1S(1468);
            try
            {
                if (sqlite_conn != null)
                {
                    DataTable dt = new DataTable();
                    using (SQLiteCommand command = sqlite_conn.CreateCommand())
                    {
                        command.CommandText = query;
                        using (SQLiteDataReader dataReader = command.ExecuteReader())
                        {
                            // Loading the rows into a DataTable is what makes the row count
                            // available, because the reader does not give a count itself.
                            dt.Load(dataReader);
                        }
                    }
                    if (dt.Rows.Count > 0)
                    {
                        ret = dt.Rows.Count;
                        dt.Clear();
                    }
                }
            }
            catch (System.Exception)
            {
            }

            return ret;
        }

        #region SMTPCN
        /// <summary>
        /// Inserts one row built from the contact's two addresses. Null or empty addresses are
        /// written as empty strings, which also changes the caller's object. A null data does
        /// nothing, and any failure, including a null sqlite_conn, is swallowed silently.
        /// </summary>
        public void AddCNSMTP(SmtpContact data)
        {
            try
            {
                if (data != null)
                {
                    if (string.IsNullOrEmpty(data.smtp_address))
                    {
                        data.smtp_address = "";
                    }
                    if (string.IsNullOrEmpty(data.cn_address))
                    {
                        data.cn_address = "";
                    }
                    string query = StringTable.StringLookup.kR2cFJps1S(63214) + EscapeSqlText(data.smtp_address) + StringTable.StringLookup.kR2cFJps1S(63334) + EscapeSqlText(data.cn_address) + StringTable.StringLookup.kR2cFJps1S(63344);
                    using (SQLiteCommand cmd = new SQLiteCommand(query, sqlite_conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Works as an upsert keyed on cn_address: it inserts when no stored row has that cn
        /// address and updates otherwise. Like AddCNSMTP, it rewrites null addresses on the
        /// caller's object as empty strings.
        /// </summary>
        public void EditCNSMTP(SmtpContact data)
        {
            try
            {
                if (data != null)
                {
                    if (string.IsNullOrEmpty(data.smtp_address))
                    {
                        data.smtp_address = "";
                    }
                    if (string.IsNullOrEmpty(data.cn_address))
                    {
                        data.cn_address = "";
                    }
                    // The count runs after the empty-string normalisation, so a contact with no cn
                    // address matches stored rows whose cn is empty. A count of zero, including
                    // one from a failed query, goes to AddCNSMTP. Any positive count, duplicates
                    // included, goes to the update.
                    if (GetSMTPNames(data) == 0)
                    {
                        AddCNSMTP(data);
                    }
                    else
                    {
                        string query = StringTable.StringLookup.kR2cFJps1S(63352) + EscapeSqlText(data.smtp_address) + StringTable.StringLookup.kR2cFJps1S(63432) + EscapeSqlText(data.cn_address) + StringTable.StringLookup.kR2cFJps1S(1468);
                        using (SQLiteCommand cmd = new SQLiteCommand(query, sqlite_conn))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns each row as an SmtpContact with both addresses as strings. The list is returned
        /// after the catch, so an error partway through yields the contacts read so far. A null
        /// connection yields an empty list, never null.
        /// </summary>
        public List<SmtpContact> GetSTMPCNList()
        {
            List<SmtpContact> list = new List<SmtpContact>();
            try
            {
                if (sqlite_conn != null)
                {
                    string query = StringTable.StringLookup.kR2cFJps1S(63476);
                    DataTable dt = new DataTable();
                    using (SQLiteCommand command = new SQLiteCommand(query, sqlite_conn))
                    {
                        using (SQLiteDataReader dataReader = command.ExecuteReader())
                        {
                            dt.Load(dataReader);
                        }
                    }
                    if (dt != null)
                    {
                        if (dt.Rows != null)
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                SmtpContact data = new SmtpContact();
                                // The column names come from the string table. A missing column
                                // throws, which ends the loop early with a partial list.
                                data.smtp_address = row[StringTable.StringLookup.kR2cFJps1S(63532)].ToString();
                                data.cn_address = row[StringTable.StringLookup.kR2cFJps1S(63560)].ToString();
                                list.Add(data);
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }

            return list;
        }

        /// <summary>
        /// Creates the contact address table in the SQLite database when it is missing.
        /// </summary>
        public void create_smtp_cn()
        {
            try
            {
                bool isTable = false;
                if (sqlite_conn != null)
                {
                    List<string> tables = new List<string>();
                    if (tables.Count == 0)
                    {
                        string cmd = StringTable.StringLookup.kR2cFJps1S(63584);
                        try
                        {
                            // GetDataTable returns null on failure, and reading Rows on null then
                            // throws. The catch leaves tables empty, so the code below goes on to
                            // run the create statement.
                            foreach (DataRow dr in GetDataTable(cmd).Rows)
                            {
                                tables.Add(dr.ItemArray[0].ToString());
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                    }

                    // Table names are compared with ordinal, case-sensitive equality, so a name
                    // that differs only in case counts as missing.
                    foreach (string table in tables)
                    {
                        if (table == StringTable.StringLookup.kR2cFJps1S(63712))
                        {
                            isTable = true;
                        }
                    }

                    if (isTable == false)
                    {
                        // Any error from the create statement is swallowed, so a caller cannot
                        // tell whether the table exists afterward.
                        string sql = StringTable.StringLookup.kR2cFJps1S(63740);
                        try
                        {
                            using (SQLiteCommand cmdCeate = (SQLiteCommand)sqlite_conn.CreateCommand())
                            {
                                cmdCeate.CommandText = sql;
                                cmdCeate.ExecuteNonQuery();
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion SMTPCN

        /// <summary>
        /// Runs a query and returns all its rows in a new DataTable, or null when the connection is
        /// null or the query throws, so callers must check for null. The command and reader are
        /// still disposed even though the return happens inside both using blocks.
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            try
            {
                if (sqlite_conn != null)
                {
                    DataTable dt = new DataTable();
                    using (SQLiteCommand command = new SQLiteCommand(sql, sqlite_conn))
                    {
                        using (SQLiteDataReader dataReader = command.ExecuteReader())
                        {
                            dt.Load(dataReader);
                            return dt;
                        }
                    }
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
