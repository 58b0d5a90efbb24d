/*
 * Defines the do and undo operations that each command implements.
 */
namespace Command
{
	public interface ICommand
	{
		void Hacer();
		void DesHacer();
	}
}
