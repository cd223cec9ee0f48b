// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe), an embedded engine that cannot be had here.
// Only the members BatchScript calls. No .sdf file can be opened: Open() refuses with SqlCeException.
using System;
using System.Data;

namespace System.Data.SqlServerCe
{
    public enum ResultSetOptions { None = 0, Updatable = 1, Scrollable = 2, Sensitive = 4, Insensitive = 8 }

    public class SqlCeException : Exception
    {
        public SqlCeException(string message) : base(message) { }
    }

    public class SqlCeConnection : IDisposable
    {
        public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }
        public string ConnectionString { get; set; }

        /// <summary>
        /// This always throws, so every ExecuteNonQuery, ExecuteResultSet and Fill here fails. The
        /// real SqlCeConnection opens the .sdf file named in the connection string.
        /// </summary>
        public void Open()
        {
            throw new SqlCeException("SQL Server Compact 4.0 is not available: " + ConnectionString);
        }

        public void Close() { }
        public void Dispose() { Close(); }
    }

    public class SqlCeCommand
    {
        public SqlCeCommand() { }
        public SqlCeCommand(string commandText, SqlCeConnection connection) { CommandText = commandText; Connection = connection; }
        public string CommandText { get; set; }
        public SqlCeConnection Connection { get; set; }

        public int ExecuteNonQuery() { Connection.Open(); return 0; }
        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options) { Connection.Open(); return new SqlCeResultSet(); }
    }

    public class SqlCeResultSet
    {
        public bool Read() { return false; }
        public object GetValue(int ordinal) { throw new InvalidOperationException("No current row."); }
    }

    public class SqlCeDataAdapter
    {
        private readonly SqlCeCommand command;
        public SqlCeDataAdapter(SqlCeCommand selectCommand) { command = selectCommand; }
        public int Fill(DataSet dataSet) { command.Connection.Open(); return 0; }
    }
}
