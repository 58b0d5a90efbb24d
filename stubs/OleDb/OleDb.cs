// Stand-in for the OLE DB layer, which Mono does not implement. Compiled into 001, these types take
// the place of System.Data's: like the SQL Server OLE DB provider, they talk to SQL Server, here by
// handing the work on to SqlClient with the connection string less its Provider.
using System.Data.Common;
using System.Data.SqlClient;

namespace System.Data.OleDb
{
	internal class OleDbConnection : IDbConnection
	{
		internal readonly SqlConnection Sql = new SqlConnection();

		public OleDbConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public string ConnectionString
		{
			// Reading it back gives the string without its Provider, unlike System.Data's
			// OleDbConnection, which returns it as it was set.
			get => Sql.ConnectionString;
			set
			{
				DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = value };
				builder.Remove("Provider");
				Sql.ConnectionString = builder.ConnectionString;
			}
		}
		public int ConnectionTimeout => Sql.ConnectionTimeout;
		public string Database => Sql.Database;
		public ConnectionState State => Sql.State;
		/// <summary>
		/// Gives SqlClient transactions, where System.Data's OleDbConnection gives OleDbTransaction
		/// objects.
		/// </summary>
		public IDbTransaction BeginTransaction() => Sql.BeginTransaction();
		public IDbTransaction BeginTransaction(IsolationLevel il) => Sql.BeginTransaction(il);
		public void ChangeDatabase(string databaseName) => Sql.ChangeDatabase(databaseName);
		public IDbCommand CreateCommand() => new OleDbCommand { Connection = this };
		public void Open() => Sql.Open();
		public void Close() => Sql.Close();
		public void Dispose() => Sql.Dispose();
	}

	internal class OleDbCommand : IDbCommand
	{
		readonly SqlCommand _sql = new SqlCommand();
		OleDbConnection _connection;

		public IDbConnection Connection
		{
			get => _connection;
			set
			{
				_connection = (OleDbConnection)value;
				_sql.Connection = _connection?.Sql;
			}
		}
		public IDbTransaction Transaction { get => _sql.Transaction; set => _sql.Transaction = (SqlTransaction)value; }
		public string CommandText { get => _sql.CommandText; set => _sql.CommandText = value; }
		public int CommandTimeout { get => _sql.CommandTimeout; set => _sql.CommandTimeout = value; }
		public CommandType CommandType { get => _sql.CommandType; set => _sql.CommandType = value; }
		public IDataParameterCollection Parameters => _sql.Parameters;
		public UpdateRowSource UpdatedRowSource { get => _sql.UpdatedRowSource; set => _sql.UpdatedRowSource = value; }
		public void Prepare() => _sql.Prepare();
		public void Cancel() => _sql.Cancel();
		/// <summary>
		/// Parameters and readers here are SqlClient types, not the OleDb ones System.Data's
		/// OleDbCommand gives.
		/// </summary>
		public IDbDataParameter CreateParameter() => _sql.CreateParameter();
		public int ExecuteNonQuery() => _sql.ExecuteNonQuery();
		public IDataReader ExecuteReader() => _sql.ExecuteReader();
		public IDataReader ExecuteReader(CommandBehavior behavior) => _sql.ExecuteReader(behavior);
		public object ExecuteScalar() => _sql.ExecuteScalar();
		public void Dispose() => _sql.Dispose();
	}
}
