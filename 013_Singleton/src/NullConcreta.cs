/*
 * Subclass with a fixed id of -100, which the registry returns when a lookup misses.
 */
namespace Singleton
{
	public class NullConcreta : ClaseBase
	{	
		public NullConcreta()  : base (-100)
		{
		}
	}
}
