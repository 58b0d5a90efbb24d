/*
 * Subscribes a PLC to a Boya, then steps the level through 1, 0, 1 and 99, printing the state and
 * its elapsed time after each pause.
 */
using System;
using System.Threading;

namespace BoyaState
{
	internal class BoyaApp
	{
		[STAThread]
		private static void Main(string[] args)
		{
			PLC plc = new PLC();
			Boya boya = new Boya();
			boya.Agregar(plc);
			// From the starting level 0, this moves BoyaDesactivada to BoyaActivada and the PLC
			// prints its line once.
			boya.setNivel(1);
			Console.WriteLine("La boya tiene el nivel {0}", boya.getNivel());
			boya.MostrarEstado();
			IWF iWF = boya;
			Thread.Sleep(1000);
			// This prints roughly 1000 ms, because the state began just before the pause.
			Console.WriteLine(iWF.TiempoEnEstado().TotalMilliseconds.ToString());
			Console.WriteLine(iWF.GetNombreEstado());
			boya.setNivel(0);
			Console.WriteLine("La boya tiene el nivel {0}", boya.getNivel());
			boya.MostrarEstado();
			Thread.Sleep(2000);
			Console.WriteLine(iWF.TiempoEnEstado().TotalMilliseconds.ToString());
			Console.WriteLine(iWF.GetNombreEstado());
			boya.setNivel(1);
			Console.WriteLine("La boya tiene el nivel {0}", boya.getNivel());
			boya.MostrarEstado();
			Thread.Sleep(3000);
			Console.WriteLine(iWF.TiempoEnEstado().TotalMilliseconds.ToString());
			Console.WriteLine(iWF.GetNombreEstado());
			// 99 exceeds 90, so BoyaActivada switches to BoyaAlerta.
			boya.setNivel(99);
			Console.WriteLine("La boya tiene el nivel {0}", boya.getNivel());
			boya.MostrarEstado();
			Thread.Sleep(100);
			Console.WriteLine(iWF.TiempoEnEstado().TotalMilliseconds.ToString());
			Console.WriteLine(iWF.GetNombreEstado());
			Console.Read();
		}
	}
}
