/*
 * Subscription contract: add or remove observers, and notify all of them.
 */
namespace BoyaState
{
	public interface IBoyaObservable
	{
		void Agregar(IBoyaObservador suscriptor);
		void Quitar(IBoyaObservador suscriptor);
		void Notificar();
	}
}
