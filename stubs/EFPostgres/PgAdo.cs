// Stand-in for the SQL Server ADO.NET provider (System.Data.SqlClient) under Entity Framework 6:
// a provider factory, connection, command and transaction that hand the wire on to Npgsql
// (PostgreSQL). Readers are read whole before they are handed back, so several may stay open on one
// connection as SQL Server allows with MultipleActiveResultSets (lazy loading inside loops).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Npgsql;

namespace EFPostgres
{
    /// <summary>Creates the wrapping connections and commands; registered under "System.Data.SqlClient".</summary>
    public sealed class PgProviderFactory : DbProviderFactory
    {
        public static readonly PgProviderFactory Instance = new PgProviderFactory();

        public override DbConnection CreateConnection() { return new PgConnection(); }
        public override DbCommand CreateCommand() { return new PgCommand(); }
        /// <summary>
        /// Gives an NpgsqlParameter and a plain DbConnectionStringBuilder, where SqlClientFactory
        /// gives a SqlParameter and a SqlConnectionStringBuilder.
        /// </summary>
        public override DbParameter CreateParameter() { return new NpgsqlParameter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new DbConnectionStringBuilder(); }
    }

    /// <summary>Connection handing on to an NpgsqlConnection; drops the SQL Server-only MultipleActiveResultSets keyword.</summary>
    public sealed class PgConnection : DbConnection
    {
        internal readonly NpgsqlConnection Inner = new NpgsqlConnection();
        private string connectionString = string.Empty;

        public PgConnection() { Inner.StateChange += (s, e) => OnStateChange(e); }
        public PgConnection(string connectionString) : this() { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? string.Empty;
                var b = new DbConnectionStringBuilder { ConnectionString = connectionString };
                foreach (var key in b.Keys.Cast<string>().ToList())
                    if (key.Replace(" ", string.Empty).Equals("multipleactiveresultsets", StringComparison.OrdinalIgnoreCase))
                        b.Remove(key);
                Inner.ConnectionString = b.ConnectionString;
            }
        }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        /// <summary>
        /// Reports the PostgreSQL server's version, not a SQL Server one.
        /// </summary>
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override int ConnectionTimeout { get { return Inner.ConnectionTimeout; } }
        protected override DbProviderFactory DbProviderFactory { get { return PgProviderFactory.Instance; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new PgTransaction(this, Inner.BeginTransaction(isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : isolationLevel));
        }
        protected override DbCommand CreateDbCommand() { return new PgCommand { Connection = this }; }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public sealed class PgTransaction : DbTransaction
    {
        private readonly PgConnection connection;
        internal readonly NpgsqlTransaction Inner;
        internal PgTransaction(PgConnection connection, NpgsqlTransaction inner) { this.connection = connection; Inner = inner; }
        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>Command handing on to an NpgsqlCommand; its readers are buffered.</summary>
    public sealed class PgCommand : DbCommand, ICloneable
    {
        internal readonly NpgsqlCommand Inner = new NpgsqlCommand();
        private PgConnection connection;
        private PgTransaction transaction;

        public override string CommandText { get { return Inner.CommandText; } set { Inner.CommandText = value; } }
        public override int CommandTimeout { get { return Inner.CommandTimeout; } set { Inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return Inner.CommandType; } set { Inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return Inner.UpdatedRowSource; } set { Inner.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return Inner.Parameters; } }
        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (PgConnection)value; Inner.Connection = connection == null ? null : connection.Inner; }
        }
        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (PgTransaction)value; Inner.Transaction = transaction == null ? null : transaction.Inner; }
        }
        public override void Cancel() { Inner.Cancel(); }
        /// <summary>
        /// Does nothing, while SqlCommand.Prepare prepares the statement on the server.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return Inner.CreateParameter(); }
        public override int ExecuteNonQuery() { return Inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Inner.ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // The whole result is read into memory before this returns, unlike SqlDataReader,
            // which streams rows. SequentialAccess is dropped for that reason. CloseConnection is
            // kept from the inner reader, which is disposed here, and is applied only when the
            // buffered reader is closed.
            using (var reader = Inner.ExecuteReader(behavior & ~(CommandBehavior.SequentialAccess | CommandBehavior.CloseConnection)))
            {
                var result = new BufferedReader(reader);
                if ((behavior & CommandBehavior.CloseConnection) != 0) result.CloseWith = connection;
                return result;
            }
        }

        public object Clone()
        {
            var copy = new PgCommand { CommandText = CommandText, CommandTimeout = CommandTimeout, CommandType = CommandType };
            foreach (NpgsqlParameter p in Inner.Parameters) copy.Inner.Parameters.Add(p.Clone());
            copy.Connection = connection;
            copy.Transaction = transaction;
            return copy;
        }
    }

    /// <summary>All result sets of a reader, read at once; the connection is free again when it is handed back.</summary>
    public sealed class BufferedReader : DbDataReader
    {
        private sealed class ResultSet
        {
            public string[] Names; public Type[] Types; public string[] TypeNames;
            public readonly List<object[]> Rows = new List<object[]>();
        }

        private readonly List<ResultSet> sets = new List<ResultSet>();
        private readonly int recordsAffected;
        private int set, row = -1;
        private bool closed;
        internal DbConnection CloseWith;

        internal BufferedReader(DbDataReader reader)
        {
            do
            {
                var rs = new ResultSet { Names = new string[reader.FieldCount], Types = new Type[reader.FieldCount], TypeNames = new string[reader.FieldCount] };
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    rs.Names[i] = reader.GetName(i); rs.Types[i] = reader.GetFieldType(i); rs.TypeNames[i] = reader.GetDataTypeName(i);
                }
                while (reader.Read())
                {
                    var values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    rs.Rows.Add(values);
                }
                sets.Add(rs);
            } while (reader.NextResult());
            reader.Close();
            recordsAffected = reader.RecordsAffected;
        }

        private ResultSet Current { get { return sets[set]; } }
        private object[] Row { get { if (row < 0 || row >= Current.Rows.Count) throw new InvalidOperationException("No current row."); return Current.Rows[row]; } }

        public override bool Read() { return ++row < Current.Rows.Count; }
        public override bool NextResult() { if (set + 1 >= sets.Count) return false; set++; row = -1; return true; }
        public override void Close() { closed = true; if (CloseWith != null) CloseWith.Close(); }
        public override bool IsClosed { get { return closed; } }
        public override int Depth { get { return 0; } }
        public override int RecordsAffected { get { return recordsAffected; } }
        public override bool HasRows { get { return Current.Rows.Count > 0; } }
        public override int FieldCount { get { return Current.Names.Length; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override string GetName(int ordinal) { return Current.Names[ordinal]; }
        public override int GetOrdinal(string name)
        {
            int i = Array.IndexOf(Current.Names, name);
            if (i < 0) i = Array.FindIndex(Current.Names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new IndexOutOfRangeException(name);
            return i;
        }
        public override Type GetFieldType(int ordinal) { return Current.Types[ordinal]; }
        public override string GetDataTypeName(int ordinal) { return Current.TypeNames[ordinal]; }
        public override object GetValue(int ordinal) { return Row[ordinal]; }
        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            Array.Copy(Row, values, n);
            return n;
        }
        public override bool IsDBNull(int ordinal) { return Row[ordinal] == null || Row[ordinal] is DBNull; }
        /// <summary>
        /// These getters convert with Convert. For example, GetInt32 on a bigint value of 5 gives
        /// 5, and on one above Int32.MaxValue throws OverflowException. SqlDataReader throws
        /// InvalidCastException whenever the column's type does not match.
        /// </summary>
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(Row[ordinal]); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(Row[ordinal]); }
        public override char GetChar(int ordinal) { return Convert.ToChar(Row[ordinal]); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(Row[ordinal]); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(Row[ordinal]); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(Row[ordinal]); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(Row[ordinal]); }
        public override Guid GetGuid(int ordinal) { return (Guid)Row[ordinal]; }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(Row[ordinal]); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(Row[ordinal]); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(Row[ordinal]); }
        public override string GetString(int ordinal) { return Convert.ToString(Row[ordinal]); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var data = (byte[])Row[ordinal];
            if (buffer == null) return data.Length;
            int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, n);
            return n;
        }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            var data = GetString(ordinal);
            if (buffer == null) return data.Length;
            int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            data.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
    }
}
