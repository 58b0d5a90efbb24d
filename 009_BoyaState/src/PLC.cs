/*
 * Observer that prints a fixed line on each notification and ignores the publisher.
 */
using System;

namespace BoyaState
{
	public class PLC : IBoyaObservador
	{
		public void Actualizar(object publicador)
		{
			Console.WriteLine("PLC actualizado");
		}
	}
}
