/*
 * Contract for undoable integer commands; Agregar adds children where EsHoja is false.
 */
namespace CommandManager
{
	public interface ICommand
	{
		void Hacer();
		void DesHacer();
		int Resultado{get;}
		bool EsHoja();
		void Agregar(ICommand cmd);
		
	}
}
