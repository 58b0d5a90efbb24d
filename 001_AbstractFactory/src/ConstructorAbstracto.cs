/*
 * Abstract base for kits that each build a matching connection, command and parameter.
 */
using System.Data;
namespace AbstractFactory
{
	public abstract class ConstructorAbstracto
	{
		public abstract IDbConnection CrearConexion();
		public abstract IDbCommand CrearCommand();
		public abstract IDataParameter CrearParametro();
	}
}
