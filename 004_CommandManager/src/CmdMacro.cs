/*
 * Groups commands into a composite that runs each child's Hacer or DesHacer in insertion order
 * while holding the list's lock. After each child it copies that child's Resultado, so it ends up
 * reporting the value of the last child processed.
 */
using System.Collections;
namespace CommandManager
{
	public class CmdMacro:ICommand
	{
	        int _resultado;
		ArrayList _al;
		public CmdMacro()
		{
			_al=ArrayList.Synchronized(new ArrayList());
		}
		public bool  EsHoja()
		{
			return false;
		}
		public void Agregar(ICommand cmd)
		{
			lock(this._al.SyncRoot)
			{
				this._al.Add(cmd);
			}
		}
		public void Hacer()
		{
			lock(this._al.SyncRoot)
			{
			    foreach (ICommand cmd in this._al)
                {
				     cmd.Hacer();
				     _resultado=cmd.Resultado;
			    }
		   }
		}
		public void DesHacer()
		{
			lock(this._al.SyncRoot)
			{
			   foreach(ICommand cmd in this._al)
			   {
				    cmd.DesHacer();
				    _resultado=cmd.Resultado;
			    }
		    }
		}
		/// <summary>
		/// With no children, Hacer and DesHacer leave this at its default of 0.
		/// </summary>
		public int Resultado
		{
			get
			{
				return _resultado;
			}
		}
	}
}
