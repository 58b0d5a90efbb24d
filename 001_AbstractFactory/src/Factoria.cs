/*
 * Lazily creates one shared Factoria and turns a TipoConn into the matching kit, configured with a
 * connection string from app settings.
 */
using System.Configuration;
namespace AbstractFactory
{
	public class Factoria
	   {
		private static volatile Factoria instancia;
		private static readonly object lockObj = new object();
		private Factoria(){}
		public static Factoria GetInstance()
		{
			// The inner recheck under the lock keeps a thread that waited on it from creating a
			// second instance.
			if(instancia == null)
			lock(lockObj)
			{
				if(instancia == null) instancia = new Factoria();
			}
			return instancia;
		}

		public ConstructorAbstracto CrearConstructorAbs(TipoConn tipo)
		{
			string sc = null;
			switch(tipo)
			{
				case TipoConn.SQL:
					sc = ConfigurationSettings.AppSettings["SQLsc"];
					return new SQLKit(sc);
				case TipoConn.OLEDB:
					sc = ConfigurationSettings.AppSettings["OLEDBsc"];
					return new OLEDBKit(sc);
				default:
					throw new System.ArgumentException("No se encuentra este tipo");
			}
		}
	}
}
