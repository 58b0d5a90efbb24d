/*
 * Concrete subclass whose id stays -1 unless one is passed in.
 */
namespace Singleton
{
	public class Concreta : ClaseBase
	{	
		public Concreta()
		{
		}

		public Concreta(int id) : base (id)
		{
		}
	}
}
