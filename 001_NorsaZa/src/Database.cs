/*
 * Keeps a small registry of supported database kinds and turns a chosen kind, plus a file path or
 * server settings, into a connection string. It then opens one ADO.NET connection (SqlClient,
 * OleDb or Odbc) and streams query results row by row as string arrays. Set must succeed before
 * Open, because Open picks the provider from the kind code Set stored. qOpen runs a query, and
 * each qRead call returns one row, capturing column names and types on the first row. Errors from
 * Open and from query execution are caught and collected in two log strings that Logs and
 * LogsMessage return and clear; Close tears down the reader and then the connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.IO;

namespace Report
{
    public class Database
    {
        /// <summary>
        /// The constants without EXT are registry keys looked up by GetInfoN, and the EXT constants
        /// pair each with a file extension. Init registers three keys: transact-sql, access.mdb and
        /// access.accdb. GetInfoN returns -1 for the other keys declared here.
        /// </summary>
        public const string _DEF_TYPE_EXT_CSV = ".csv";

        public const string _DEF_TYPE_SQL = "transact-sql";
        public const string _DEF_TYPE_EXT_SQL = ".sql";

        public const string _DEF_TYPE_OLE_ACCESS_MDB = "access.mdb";
        public const string _DEF_TYPE_EXT_OLE_ACCESS_MDB = ".mdb";

        public const string _DEF_TYPE_OLE_ACCESS_ACCDB = "access.accdb";
        public const string _DEF_TYPE_EXT_OLE_ACCESS_ACCDB = ".accdb";

        public const string _DEF_TYPE_PCM = "lorralin.pcm";
        public const string _DEF_TYPE_EXT_PCM = ".pcm";

        public const string _DEF_TYPE_PCM_DLL = "report.interface.mapcompcm";
        public const string _DEF_TYPE_EXT_PCM_DLL = ".dll";

        public const string _DEF_TYPE_EXCEL_DLL = "report.interface.excel";
        public const string _DEF_TYPE_EXT_EXCEL_DLL = ".dll";

        /// <summary>
        /// _Type holds the provider code (SQL, OLE or ODBC) that Set copies from the registry and
        /// that Open and qList read. _ConnectionString is the filled-in template. Both stay empty
        /// until a Set call finds its key, and in that state Open returns false.
        /// </summary>
        private string _Type = "";
        private string _ConnectionString = "";

        /// <summary>
        /// _Logs collects lines of the form name|message, one per caught exception, while
        /// _LogsMessage collects only the messages. Both grow until Logs() or LogsMessage() drains
        /// them.
        /// </summary>
        private string _Logs = "";
        private string _LogsMessage = "";

        /// <summary>
        /// Open sets the one connection matching _Type. qRead, qCMD and Close test each field in
        /// turn to decide how to cast and close the shared reader object.
        /// </summary>
        private System.Data.SqlClient.SqlConnection con_sql = null;
        private System.Data.OleDb.OleDbConnection con_ole = null;
        private System.Data.Odbc.OdbcConnection con_odbc = null;

        /// <summary>
        /// reader is typed object so it can hold whichever provider's data reader qCMD returned.
        /// The header arrays stay null until qRead reads the first row of the current result, and
        /// qOpen and Close reset them.
        /// </summary>
        private object reader = null;
        private string[]? readerHeaderName = null;
        private Type[]? readerHeaderType = null;

        /// <summary>
        /// The registry is four parallel lists plus a Hashtable mapping each key to its list index.
        /// dbInfo appends to all four together, so position i in every list describes the same
        /// entry.
        /// </summary>
        private Hashtable _dbInfo = new Hashtable();
        private List<string> _dbInfoType = new List<string>();
        private List<string> _dbInfoKey = new List<string>();
        private List<string> _dbInfoName = new List<string>();
        private List<string> _dbInfoConnectionString = new List<string>();

        public Database()
        {
            Init();
        }

        private void Init()
        {
            dbInfo("SQL", _DEF_TYPE_SQL, "SQL Server", "Data Source=[@Host];");
            dbInfo("OLE", _DEF_TYPE_OLE_ACCESS_MDB, "Accessデータベース（2000形式）", "Provider=Microsoft.Jet.OLEDB.4.0 ;Data Source=[@DataSource];Mode=Read;");
            dbInfo("OLE", _DEF_TYPE_OLE_ACCESS_ACCDB, "Accessデータベース（2007形式）", "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=[@DataSource];Mode=Read;");
        }

        /// <summary>
        /// Appends one entry and maps key to Count - 1 after the add, so the third call stores
        /// index 2. Registering an existing key again appends a second entry and repoints the key
        /// to it, while GetInfoName("") still lists both.
        /// </summary>
        private void dbInfo(string type, string key, string name, string connectionString)
        {
            _dbInfoType.Add(type);
            _dbInfoKey.Add(key);
            _dbInfoName.Add(name);
            _dbInfoConnectionString.Add(connectionString);
            _dbInfo[key] = _dbInfoKey.Count - 1;
        }

        /// <summary>
        /// Returns the accumulated name|message lines and empties them, so each line is handed out
        /// once; _LogsMessage is left as it is.
        /// </summary>
        public string Logs()
        {
            string wlogs = _Logs;
            _Logs = "";
            return wlogs;
        }

        /// <summary>
        /// Drains the message-only log and also discards the name|message log, so after this call
        /// Logs() returns only entries added later.
        /// </summary>
        public string LogsMessage()
        {
            string wlogs = _LogsMessage;
            _LogsMessage = "";
            _Logs = "";
            return wlogs;
        }
      
        private void Logs(string name, Exception e)
        {
            Logs(name, e, null);
        }

        /// <summary>
        /// Line breaks inside the exception message are stripped so each error takes one line
        /// ending in \n. For example, name Open with message "x\r\ny" appends "Open|xy\n". When msg
        /// is given it replaces the whole message log instead of appending, and it goes into _Logs
        /// in place of the exception text.
        /// </summary>
        private void Logs(string name, Exception e, string? msg)
        {
            string m = $"{e.Message.Replace("\r", "").Replace("\n", "")}\n";
            _LogsMessage += m;
            if (msg != null)
            {
                _LogsMessage = m = msg;
            }
            _Logs += $"{name}|{m}";
        }

        /// <summary>
        /// Maps a registry key to its list index. It returns -1 when the key is unknown or the
        /// stored index lies outside 0..Count-1, so callers only test for -1 before indexing the
        /// lists.
        /// </summary>
        private int GetInfoN(string type)
        {
            int n = -1;
            if (_dbInfo[type] != null)
            {
                n = (int)_dbInfo[type]!;
                if (n < 0 || !(n < _dbInfoKey.Count))
                {
                    n = -1;
                }
            }
            return n;
        }

        /// <summary>
        /// Returns [key, display name] pairs. An empty type gives every registered entry in
        /// registration order, and one of the two file keys gives a list holding just that entry.
        /// Any other value, including transact-sql, gives an empty list.
        /// </summary>
        public List<List<string>> GetInfoName(string type)
        {
            List<List<string>> lines = new List<List<string>>();

            /* すべて */
            if (type == "")
            {
                for (int i = 0; i < _dbInfoKey.Count; i++)
                {
                    List<string> line = new List<string>();
                    line.Add(_dbInfoKey[i]);
                    line.Add(_dbInfoName[i]);
                    lines.Add(line);
                }
            }
            /* 対象指定 */
            else if (type == _DEF_TYPE_OLE_ACCESS_MDB || type == _DEF_TYPE_OLE_ACCESS_ACCDB)
            {
                for (int i = 0; i < _dbInfoKey.Count; i++)
                {
                    if (_dbInfoKey[i] == type)
                    {
                        List<string> line = new List<string>();
                        line.Add(_dbInfoKey[i]);
                        line.Add(_dbInfoName[i]);
                        lines.Add(line);
                        // The loop stops at the first match, so with a duplicate key this returns
                        // the earliest entry, whereas GetInfoN resolves to the latest.
                        break;
                    }
                }
            }

            return lines;
        }

        /* File */
        public bool Set(string type, string DataSource)
        {
            // An unknown key returns false and leaves the previous _Type and connection string in
            // place. Only the [@DataSource] placeholder is replaced, so a template without it is
            // stored unchanged.
            bool action = false;
            int n = GetInfoN(type);
            if (n != -1)
            {
                _Type = _dbInfoType[n];
                _ConnectionString = _dbInfoConnectionString[n].Replace("[@DataSource]", DataSource);
                action = true;
            }
            return action;
        }

        /* SQL Server */
        public bool Set(string type, string host, string port, string auth, string user, string pass)
        {
            bool action = false;
            int n = GetInfoN(type);
            if(n != -1)
            {
                // A port is appended as host,port only when it is non-blank and not 0 or 1433. For
                // example, host srv with port " 1444 " becomes srv,1444, while port 1433 leaves
                // srv unchanged.
                if (port != null && port.Trim() != "" && port.Trim() != "0" && port.Trim() != "1433")
                {
                    host = host + "," + port.Trim();
                }
                _Type = _dbInfoType[n];
                _ConnectionString = _dbInfoConnectionString[n].Replace("[@Host]", host);
                // auth is compared to sqlserver ignoring case. That case appends the trimmed user
                // and password as Uid and Pwd after the template's trailing semicolon, giving Data
                // Source=srv,1444;Uid=...;Pwd=...; any other value appends Integrated
                // Security=True instead.
                if (auth.ToLower() == "sqlserver")
                {
                    _ConnectionString += "Uid=" + user.Trim() + ";Pwd=" + pass.Trim() + ";";
                }
                else
                {
                    _ConnectionString += "Integrated Security=True;";
                }
                action = true;
            }
            return action;
        }

        /// <summary>
        /// Creates and opens the connection class matching _Type using the stored connection
        /// string. An empty or unrecognised _Type returns false without logging, and an exception
        /// while constructing or opening is logged under Open and returns false. Open does not
        /// close an existing connection itself; Close is what releases it.
        /// </summary>
        public bool Open()
        {
            bool action = false;
            try
            {
                if (_Type == "SQL")
                {
                    con_sql = new System.Data.SqlClient.SqlConnection(_ConnectionString);
                    con_sql.Open();
                    action = true;
                }
                else if (_Type == "OLE")
                {
                    con_ole = new System.Data.OleDb.OleDbConnection(_ConnectionString);
                    con_ole.Open();
                    action = true;
                }
                else if (_Type == "ODBC")
                {
                    con_odbc = new System.Data.Odbc.OdbcConnection(_ConnectionString);
                    con_odbc.Open();
                    action = true;
                }
            }
            catch (Exception e)
            {
                Logs("Open", e);
                return false;
            }
            return action;
        }

        public List<string> qList()
        {
            return qList(null);
        }

        /// <summary>
        /// Only an OLE connection is consulted, through its Views schema table; any other type, or
        /// no open connection, gives an empty list. Without a name the result holds every view
        /// name. With a name it holds at most one element, that view's definition text, or nothing
        /// when no view matches.
        /// </summary>
        public List<string> qList(string? qname)
        {
            List<string> query = new List<string>();
            if (_Type == "OLE")
            {
                if (con_ole != null)
                {
                    System.Data.DataTable VIEW = con_ole.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Views, new object[] { });
                    foreach (System.Data.DataRow wk in VIEW.Rows)
                    {
                        string viewName = (string)wk["TABLE_NAME"];
                        String viewDefinition = (string)wk["VIEW_DEFINITION"];
                        if (qname != null && qname != "")
                        {
                            if (qname == viewName)
                            {
                                query.Add(viewDefinition);
                                break;
                            }
                        }
                        else
                        {
                            query.Add(viewName);
                        }
                    }
                }
            }
            return query;
        }

        /// <summary>
        /// Clears the cached headers so the next qRead records the new result's columns, and closes
        /// any still-open reader before the new command runs on the same connection. Returns false
        /// when qCMD gives null: an empty query, no connection, or a failed command (only the last
        /// is logged).
        /// </summary>
        public bool qOpen(string query)
        {
            readerHeaderName = null;
            readerHeaderType = null;
            bool action = false;
            (reader as System.Data.IDataReader)?.Close();
            reader = qCMD(query);
            if (reader != null)
            {
                action = true;
            }
            return action;
        }

        /// <summary>
        /// Advances the current reader by one row and returns its values as strings, or null when
        /// there is no reader or no further row. The first row after qOpen fills the header arrays
        /// with column names and .NET types. Until a row has been read, and for an empty result,
        /// qReadHeaderName and qReadHeaderType return null.
        /// </summary>
        public string[]? qRead()
        {
            string[]? query = null;

            if (reader != null)
            {
                if (con_sql != null)
                {
                    System.Data.SqlClient.SqlDataReader sr = (System.Data.SqlClient.SqlDataReader)reader;
                    {
                        if (sr.Read())
                        {
                            int n = sr.FieldCount;
                            bool fhn = false;
                            if (readerHeaderName == null)
                            {
                                readerHeaderName = new string[n];
                                readerHeaderType = new Type[n];
                                fhn = true;
                            }

                            query = new string[n];
                            for (int i = 0; i < n; i++)
                            {
                                try
                                {
                                    if (fhn)
                                    {
                                        readerHeaderName[i] = sr.GetName(i);
                                        readerHeaderType[i] = sr.GetFieldType(i);
                                    }
                                    // DBNull becomes an empty string through ToString. In this
                                    // branch a failure reading a single column yields "" for that
                                    // column and the rest of the row is still read.
                                    query[i] = sr.GetValue(i).ToString() + "";
                                }
                                catch (Exception)
                                {
                                    query[i] = "";
                                }
                            }
                        }
                    }
                }

                // The branches differ mainly in the reader type cast; the one whose connection
                // field is set handles the row. The OLE and ODBC branches read columns without a
                // per-column catch.
                if (con_ole != null)
                {
                    System.Data.OleDb.OleDbDataReader sr = (System.Data.OleDb.OleDbDataReader)reader;
                    {
                        if (sr.Read())
                        {
                            int n = sr.FieldCount;
                            bool fhn = false;
                            if (readerHeaderName == null)
                            {
                                readerHeaderName = new string[n];
                                readerHeaderType = new Type[n];
                                fhn = true;
                            }

                            query = new string[n];
                            for (int i = 0; i < n; i++)
                            {
                                if (fhn)
                                {
                                    readerHeaderName[i] = sr.GetName(i);
                                    readerHeaderType[i] = sr.GetFieldType(i);
                                }
                                query[i] = sr.GetValue(i).ToString()+"";
                            }
                        }
                    }
                }

                if (con_odbc != null)
                {
                    System.Data.Odbc.OdbcDataReader sr = (System.Data.Odbc.OdbcDataReader)reader;
                    {
                        if (sr.Read())
                        {
                            int n = sr.FieldCount;
                            bool fhn = false;
                            if (readerHeaderName == null)
                            {
                                readerHeaderName = new string[n];
                                readerHeaderType = new Type[n];
                                fhn = true;
                            }

                            query = new string[n];
                            for (int i = 0; i < n; i++)
                            {
                                if (fhn)
                                {
                                    readerHeaderName[i] = sr.GetName(i);
                                    readerHeaderType[i] = sr.GetFieldType(i);
                                }
                                query[i] = sr.GetValue(i).ToString()+"";
                            }
                        }
                    }
                }
            }
            return query;
        }

        /// <summary>
        /// Returns the field itself rather than a copy, so changes made by a caller are seen by
        /// later calls until qOpen or Close resets it.
        /// </summary>
        public string[]? qReadHeaderName()
        {
            return readerHeaderName;
        }

        public Type[]? qReadHeaderType()
        {
            return readerHeaderType;
        }

        /// <summary>
        /// Dispatches the query to the provider-specific method for each connection that is set. If
        /// more than one were set, the later check wins, in the order SQL, OLE, ODBC. Returns null
        /// when no connection is open.
        /// </summary>
        public Object? qCMD(string query)
        {
            Object? sr = null;
            if (con_sql != null)
            {
                sr = qCMD_SQL(query);
            }
            if (con_ole != null)
            {
                sr = qCMD_OLE(query);
            }
            if (con_odbc != null)
            {
                sr = qCMD_ODBC(query);
            }
            return sr;
        }

        /// <summary>
        /// Returns an open reader, or null for an empty query, no SQL connection or a failed
        /// command; the failure case is logged under qSQL. The reader stays open for the caller
        /// until Close or the next qOpen closes it.
        /// </summary>
        public System.Data.SqlClient.SqlDataReader? qCMD_SQL(string query)
        {
            System.Data.SqlClient.SqlDataReader? sr = null;
            if (con_sql != null)
            {
                if (query != "")
                {
                    try
                    {
                        var cmd = new System.Data.SqlClient.SqlCommand(query, con_sql);
                        sr = cmd.ExecuteReader();
                        cmd.Dispose();
                    }
                    catch (Exception e)
                    {
                        Logs("qSQL", e);
                    }
                }
            }
            return sr;
        }

        /// <summary>
        /// Same contract as qCMD_SQL for the OleDb connection, with failures logged under qOLE.
        /// </summary>
        public System.Data.OleDb.OleDbDataReader? qCMD_OLE(string query)
        {
            System.Data.OleDb.OleDbDataReader? sr = null;
            if (con_ole != null)
            {
                if (query != "")
                {
                    try
                    {
                        var cmd = new System.Data.OleDb.OleDbCommand(query, con_ole);
                        sr = cmd.ExecuteReader();
                        cmd.Dispose();
                    }
                    catch (Exception e)
                    {
                        Logs("qOLE", e);
                    }
                }
            }
            return sr;
        }

        /// <summary>
        /// Same contract for the Odbc connection, with failures logged under qODBC.
        /// </summary>
        public System.Data.Odbc.OdbcDataReader? qCMD_ODBC(string query)
        {
            System.Data.Odbc.OdbcDataReader? sr = null;
            if (con_odbc != null)
            {
                if (query != "")
                {
                    try
                    {
                        var cmd = new System.Data.Odbc.OdbcCommand(query, con_odbc);
                        sr = cmd.ExecuteReader();
                        cmd.Dispose();
                    }
                    catch (Exception e)
                    {
                        Logs("qODBC", e);
                    }
                }
            }
            return sr;
        }
        /// <summary>
        /// Closes the reader before its connection, casting it by whichever connection field is
        /// set, then closes and disposes every set connection. Exceptions in either phase are
        /// swallowed and all fields end up null, so a second call finds nothing to close and a
        /// following Set and Open start fresh.
        /// </summary>
        public void Close()
        {
            readerHeaderName = null;
            readerHeaderType = null;

            if (reader != null)
            {
                try
                {
                    if (con_sql != null)
                    {
                        System.Data.SqlClient.SqlDataReader sr = (System.Data.SqlClient.SqlDataReader)reader;
                        sr.Close();
                        sr.Dispose();
                    }
                    if (con_ole != null)
                    {
                        System.Data.OleDb.OleDbDataReader sr = (System.Data.OleDb.OleDbDataReader)reader;
                        sr.Close();
                        sr.Dispose();
                    }
                    if (con_odbc != null)
                    {
                        System.Data.Odbc.OdbcDataReader sr = (System.Data.Odbc.OdbcDataReader)reader;
                        sr.Close();
                        sr.Dispose();
                    }
                }
                catch (Exception)
                {
                }
                reader = null;
            }
            try
            {
                if (con_sql != null)
                {
                    con_sql.Close();
                    con_sql.Dispose();
                }
                if (con_ole != null)
                {
                    con_ole.Close();
                    con_ole.Dispose();
                }
                if (con_odbc != null)
                {
                    con_odbc.Close();
                    con_odbc.Dispose();
                }
            }
            catch (Exception)
            {
            }
            con_sql = null;
            con_ole = null;
            con_odbc = null;
        }

        /// <summary>
        /// Same effect as Close; nothing further is released.
        /// </summary>
        public void Release()
        {
            Close();
        }
    }
}
