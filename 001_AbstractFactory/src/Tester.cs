/*
 * Runs one query through both kits, printing every field and asserting that both return the same
 * row count.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;

namespace AbstractFactory
{
	public enum TipoConn
	{
		SQL, OLEDB
	}
	class Tester
	{
		[STAThread]
		static void Main(string[] args)
		{
			ConstructorAbstracto afAbs = 
				Factoria.GetInstance().CrearConstructorAbs(TipoConn.SQL);
			ArrayList alResultSQL = Buscar(afAbs);
			afAbs = Factoria.GetInstance().CrearConstructorAbs(TipoConn.OLEDB);
			ArrayList alResultOLEDB = Buscar(afAbs);
			Debug.Assert(alResultSQL.Count == alResultOLEDB.Count);
			Console.Read();
		}

		private static  ArrayList Buscar(ConstructorAbstracto af)
		{
			IDbConnection cn =  af.CrearConexion();
			cn.Open();
			IDbCommand cm = af.CrearCommand() ;
			cm.CommandText = "Select * from customers";
			cm.CommandType = CommandType.Text;
			cm.Connection = cn;
			// CloseConnection ties the connection's lifetime to the reader, so closing the reader
			// later also closes the connection opened above.
			IDataReader dr = cm.ExecuteReader(CommandBehavior.CloseConnection);
			ArrayList arrayList= new ArrayList();
			while(dr.Read())
			{
				int fc = dr.FieldCount;
				// A fresh array per row matters: arrayList stores references, so a reused buffer
				// would leave all entries equal to the last row.
				object[] aux = new object[fc];
				dr.GetValues(aux);  
				arrayList.Add(aux);
				Console.WriteLine("Registro ....");
				for(int i = 0; i< aux.Length;i++) Console.WriteLine(aux[i]);
			}
			dr.Close();
			return arrayList;
		}
	}
}
