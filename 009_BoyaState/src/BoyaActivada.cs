/*
 * Active state: level 0 moves to BoyaDesactivada, above 90 moves to BoyaAlerta, and any other
 * level keeps this state.
 */
using System;

namespace BoyaState
{
	public class BoyaActivada : BoyaEstado
	{
		public BoyaActivada()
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
			if (nivel > 90)
			{
				this.CambiarEstado(boya, new BoyaAlerta());
			}
		}
	}
}
