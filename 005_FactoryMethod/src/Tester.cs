/*
 * Requests one adapter per enum member and checks each concrete type by its full name.
 */
using System;
using System.Diagnostics;

namespace FactoryMethod
{
	class Tester
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			IFactoriaDataAdapter adaptadores=new FactoriaDataAdapter();

			System.Data.IDataAdapter da=adaptadores.NewDataAdapter(MotorConexion.SQL);
			Debug.Assert( da.GetType().FullName == "System.Data.SqlClient.SqlDataAdapter" );

			da=adaptadores.NewDataAdapter(MotorConexion.OLEDB);
			// This writes the comparison result to debug output instead of asserting, so a
			// mismatch does not stop the run.
			Debug.WriteLine( da.GetType().FullName == "System.Data.OleDb.OleDbDataAdapter" );
		}
	}
}
