/*
 * Declares the factory contract and the provider kinds it accepts.
 */
namespace FactoryMethod
{
	public interface IFactoriaDataAdapter
	{
		System.Data.IDataAdapter NewDataAdapter(MotorConexion tipo); 
	}

	public enum MotorConexion {SQL,OLEDB}; 
}
