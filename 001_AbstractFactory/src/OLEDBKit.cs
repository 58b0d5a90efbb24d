/*
 * Supplies OLE DB connection, command and parameter objects; only the connection receives the
 * stored connection string, and commands and parameters start unbound.
 */
using System.Data;
using System.Data.OleDb;

namespace AbstractFactory
{
	public class OLEDBKit: ConstructorAbstracto
	{
		private string _sc;
		public OLEDBKit(string stringCn)
		{
			_sc = stringCn;
		}
		public override IDbConnection CrearConexion()
		{
			return new OleDbConnection(_sc);
		}

		public override IDbCommand CrearCommand()
		{
			return new OleDbCommand();
		}

		public override IDataParameter CrearParametro()
		{
			return new OleDbParameter();
		}
	}
}
