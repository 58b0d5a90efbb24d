/*
 * Read-only queries for the current state's name and the time spent in it.
 */
using System;

namespace BoyaState
{
	public interface IWF
	{
		String GetNombreEstado();

		TimeSpan TiempoEnEstado();
	}
}
