/*
 * Base for states: records the entry time, and CambiarEstado installs a successor and then
 * notifies observers.
 */
using System;

namespace BoyaState
{
	public abstract class BoyaEstado
	{
		public DateTime HoraInicio;

		public abstract void ChequearNivel(Boya boya);

		public void CambiarEstado(Boya boya, BoyaEstado estado)
		{
			boya.Estado = estado;
			boya.Notificar();
		}
	}
}
