/*
 * Deactivated state: any nonzero level activates. Above 90 a second transition to BoyaAlerta
 * follows, so observers are notified twice.
 */
using System;

namespace BoyaState
{
	public class BoyaDesactivada : BoyaEstado
	{
		public BoyaDesactivada()
		{
			this.HoraInicio = DateTime.Now;
		}

		public override void ChequearNivel(Boya boya)
		{
			int nivel = boya.getNivel();
			if (nivel != 0)
			{
				this.CambiarEstado(boya, new BoyaActivada());
			}
			if (nivel > 90)
			{
				this.CambiarEstado(boya, new BoyaAlerta());
			}
		}
	}
}
