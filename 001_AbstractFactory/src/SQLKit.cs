/*
 * Supplies SQL Server client objects; connections get the connection string given at construction,
 * while commands and parameters start empty and unattached.
 */
using System.Data;
using System.Data.SqlClient;
namespace AbstractFactory
{
	public class SQLKit: ConstructorAbstracto
	{
		private string _sc;
		public SQLKit(string stringCn)
		{
			this._sc = stringCn;
		}
		public override IDbConnection CrearConexion()
		{
			return new SqlConnection(_sc);
		}

		public override IDbCommand CrearCommand()
		{
			return new SqlCommand();
		}

		public override IDataParameter CrearParametro()
		{
			return new SqlParameter();
		}
	}
}
