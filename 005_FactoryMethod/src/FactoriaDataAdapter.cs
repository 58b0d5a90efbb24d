/*
 * Creates a new, empty data adapter for the chosen provider and returns it only through the
 * IDataAdapter interface, so callers never name the concrete class.
 */
using System;

namespace FactoryMethod
{
	public class FactoriaDataAdapter : IFactoriaDataAdapter
	{
		public FactoriaDataAdapter()
		{
		}

		#region IFactoriaDataAdapter Members

		public System.Data.IDataAdapter NewDataAdapter(MotorConexion tipo)
		{
			System.Data.IDataAdapter dataAdapter;
			switch(tipo)
			{
				case MotorConexion.SQL:    dataAdapter = new System.Data.SqlClient.SqlDataAdapter();       break;
				case MotorConexion.OLEDB:  dataAdapter = new System.Data.OleDb.OleDbDataAdapter();         break;
				// Any other value, such as an integer cast to MotorConexion, ends here with
				// ArgumentException.
				default:     throw new ArgumentException("Valor no soportado");
			}
			return dataAdapter;
		}

		#endregion
	}
}
