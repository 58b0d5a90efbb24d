/*
 * Abstract base that holds a changeable integer id, which is -1 when the constructor is given
 * none.
 */
namespace Singleton
{
	public abstract class ClaseBase
	{
		private int _id ;

		protected ClaseBase() : this (-1){

		}
		
		protected ClaseBase(int id)
		{
			_id = id;
		}

		public int GetId() 
		{
			return _id ; 
		}
		
		public void SetId(int id) 
		{
			_id = id;
		}
	}
}
