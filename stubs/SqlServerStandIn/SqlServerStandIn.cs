/*
 * Stand-in for SQL Server, which can't be had here: a small ADO.NET provider that hands each
 * command on to an SQLite file through Mono.Data.Sqlite. The connection string's Data Source names
 * the file (relative to the program's folder), which is attached as the schema dbo. Only what
 * SQLite can't take of the T-SQL that LINQ to SQL sends is adapted: the statements of one command
 * are separated by ';' so that they run in turn, and SCOPE_IDENTITY() becomes last_insert_rowid().
 * Values stay parameters.
 */
namespace SqlServerStandIn
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using System.Text.RegularExpressions;
    using Mono.Data.Sqlite;

    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }
    }

    public sealed class StandInConnection : DbConnection
    {
        private readonly SqliteConnection inner = new SqliteConnection("Data Source=:memory:");

        public override string ConnectionString { get; set; }

        /// <summary>
        /// SqlConnection gives the name of the current database here; this stub always gives "dbo",
        /// the name it attaches the file under.
        /// </summary>
        public override string Database => "dbo";

        public override string DataSource => new DbConnectionStringBuilder { ConnectionString = ConnectionString }["Data Source"].ToString();

        public override string ServerVersion => inner.ServerVersion;

        public override ConnectionState State => inner.State;

        public override void Open()
        {
            inner.Open();
            using (var attach = inner.CreateCommand())
            {
                attach.CommandText = "ATTACH DATABASE @file AS dbo";
                attach.Parameters.AddWithValue("@file", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DataSource));
                attach.ExecuteNonQuery();
            }
        }

        public override void Close()
        {
            inner.Close();
        }

        /// <summary>
        /// SqlConnection switches to the named database; this stub always throws.
        /// </summary>
        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("The stand-in has one database.");
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new StandInTransaction(this, inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand(this, inner.CreateCommand());
        }
    }

    public sealed class StandInTransaction : DbTransaction
    {
        private readonly DbConnection connection;
        internal readonly SqliteTransaction Inner;

        internal StandInTransaction(DbConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection => connection;

        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }
    }

    public sealed class StandInCommand : DbCommand
    {
        private readonly SqliteCommand inner;
        private DbConnection connection;
        private DbTransaction transaction;

        internal StandInCommand(DbConnection connection, SqliteCommand inner)
        {
            this.connection = connection;
            this.inner = inner;
        }

        /// <summary>The T-SQL as given; SQLite is handed its adapted form.</summary>
        public override string CommandText { get; set; }

        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }

        public override CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get => inner.UpdatedRowSource; set => inner.UpdatedRowSource = value; }

        protected override DbConnection DbConnection { get => connection; set => connection = value; }

        protected override DbParameterCollection DbParameterCollection => inner.Parameters;

        protected override DbTransaction DbTransaction
        {
            get => transaction;
            set
            {
                transaction = value;
                inner.Transaction = (value as StandInTransaction)?.Inner;
            }
        }

        private SqliteCommand Adapted()
        {
            // SqlCommand sends its text unchanged, but this rewrites it on each call. For example,
            // "INSERT …\r\n\r\nSELECT SCOPE_IDENTITY()" becomes "INSERT …;\nSELECT
            // last_insert_rowid()", while a single line break stays as it is.
            inner.CommandText = Regex.Replace(CommandText, @"(\r?\n){2,}", ";\n").Replace("SCOPE_IDENTITY()", "last_insert_rowid()");
            return inner;
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        public override void Prepare()
        {
            Adapted().Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return inner.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Adapted().ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            return Adapted().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Adapted().ExecuteScalar();
        }
    }
}
