/*
 * Callback an observable invokes on change, passing itself as publisher.
 */
using System;

namespace BoyaState
{
	public interface IBoyaObservador
	{
		void Actualizar(Object publicador);
	}
}
