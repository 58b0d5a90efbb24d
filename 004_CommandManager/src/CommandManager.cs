using System;
using System.Collections;
namespace CommandManager
{
	/// <summary>
	/// Holds the undo and redo stacks; one shared instance, so every caller sees the same history.
	/// </summary>
	public class CommandManager
	{
		Stack _Undo;
		Stack _Redo;
		static CommandManager _instance;
		private CommandManager()
		{
			this._Undo=Stack.Synchronized(new Stack());
			this._Redo=Stack.Synchronized(new Stack());
		}
		public static CommandManager GetInstance()
		{
			if(_instance==null)_instance= new CommandManager();
			return _instance;
		}

		/// <summary>
		/// Restaura (si es necesario) la cantidad de operaciones solicitadas
		/// </summary>
		/// <param name="cantidad"></param>
		/// <returns>El comando correspondiente al valor logico resultante de la operacion de restauracion</returns>
		public ICommand Undo(int cantidad)
		{
			ICommand cmd=null;
			//verificar que la cantidad solicitada pueda efectuarse 
			if(cantidad<=_Undo.Count  &&  cantidad>0)
			{
				for(int i=0;i<cantidad;i++)
				{
					// Each undone command moves to the redo stack, so Redo replays them in their
					// original order.
					cmd=(ICommand)this._Undo.Pop();
					cmd.DesHacer();
					this.AgregarRedo(cmd);
				}
			}
			else
			{
				throw new ArgumentException(String.Format("La cantidad solicitada supera el indice. Indice = {0} .Cantidad {1}",_Undo.Count,cantidad),"cantidad");
			}//fin if
			// Returns the last command undone, whose Resultado is the value before the batch: from
			// 0, +3 then +4 gives 7, and Undo(2) returns the +3 command at 0.
			return cmd;
		}//fin Undo()
		/// <summary>
		/// Rehace (si es necesario) las operaciones deshechas anteriormente
		/// </summary>
		/// <param name="cantidad"></param>
		/// <returns>El comando correspondiente al valor logico resultante de la operacion de restauracion</returns>
		public ICommand Redo(int cantidad)
		{
			ICommand cmd=null;
			//verificar que la cantidad solicitada pueda efectuarse
			if(!(_Redo.Count==0) & cantidad<=_Redo.Count)
			{
                
				for(int i=0;i<cantidad;i++)
				{
					cmd=(ICommand)this._Redo.Pop();
					// Hacer recomputes from the stored operands, restoring the result from before
					// the undo.
					cmd.Hacer();
					this._Undo.Push(cmd);
				}
			}
			else
			{
				throw new ArgumentException("La cantidad solicitada supera el indice","cantidad");
			}//fin if
			return cmd;
		}//fin redo()
		/// <summary>
		/// Obtiene la cantidad de operaciones almacenadas en la cola de deshacer
		/// </summary>
		/// <returns>El numero de comandos en la cola de deshacer</returns>
		
		public int CantidadUndo()
		{
			return _Undo.Count;
		}
		/// <summary>
		/// Obtiene la cantidad de operaciones almacenadas en la cola de rehacer
		/// </summary>
		/// <returns>El numero de comandos en la cola de rehacer</returns>
		public int CantidadRedo()
		{
			return _Redo.Count;
		}
		/// <summary>
		/// Vacia las dos colas de comandos
		/// </summary>
		public void VaciarColas()
		{
			_Undo.Clear();
			_Redo.Clear();
		}
		/// <summary>
		/// Crea un comando de tipo suma
		/// </summary>
		/// <param name="valor1"></param>
		/// <param name="valor2"></param>
		/// <returns>Comando suma</returns>
		public  ICommand CrearSuma(int valor1,int valor2)
		{
			return new CmdSumar(valor1,valor2);
		}
		public ICommand CrearResta(int valor1,int valor2)
		{
			return new CmdRestar(valor1,valor2);
		}
		public ICommand CrearMacro()
		{
			return new CmdMacro();
		}
		/// <summary>
		/// Stores a new command; the steps undone before it no longer follow it, so they can't be redone.
		/// </summary>
		public void AgregarUndo(ICommand cmd)
		{
			this._Undo.Push(cmd);
			this._Redo.Clear();

		}
		public void AgregarRedo(ICommand cmd)
		{
			this._Redo.Push(cmd);
		}
	}//fin class
}
