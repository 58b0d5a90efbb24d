/*
 * Alert state: level 0 moves to BoyaDesactivada, below 90 moves to BoyaActivada, and 90 or higher
 * stays in alert.
 */
using System;

namespace BoyaState
{
	public class BoyaAlerta : BoyaEstado
	{
		public BoyaAlerta()
		{
			this.HoraInicio = DateTime.Now;
		}

		public override void ChequearNivel(Boya boya)
		{
			int nivel = boya.getNivel();
			if (nivel == 0)
			{
				this.CambiarEstado(boya, new BoyaDesactivada());
				return;
			}
			if (nivel < 90)
			{
				this.CambiarEstado(boya, new BoyaActivada());
			}
		}
	}
}
