/*
 * Stores a Concreta with id 5 in the shared registry and reads it back by id and type. It then
 * checks that a miss returns a NullConcreta, clears the registry, and confirms that repeated
 * instance calls give one object.
 */
using System;
using System.Diagnostics;

namespace Singleton
{
	internal class Tester
	{
		static void Main()
		{			
			ClaseBase n1 = new Concreta(5);
			
			Registro.ObtenerInstancia().Agregar(n1);
			// The key is built as "5:Concreta", so the same stored object comes back.
			ClaseBase n2 = Registro.ObtenerInstancia().Obtener(5,typeof(Concreta));
			System.Console.WriteLine("a==b --> {0}" , n1==n2);
			Debug.Assert(n1.Equals(n2));


			// try one that doesn't work
			ClaseBase n3 = Registro.ObtenerInstancia().Obtener(6,typeof(Concreta));
			System.Console.WriteLine(n3.GetType().Name);
			
			Debug.Assert(Registro.ObtenerInstancia().Count == 1);
			Registro.ObtenerInstancia().Clear();
			Debug.Assert(Registro.ObtenerInstancia().Count == 0);

			// verify that both calls return the same instance
			Registro reg1 = Registro.ObtenerInstancia() ; 
			Registro reg2 = Registro.ObtenerInstancia() ; 

			System.Console.WriteLine(reg1.GetHashCode());
			System.Console.WriteLine(reg2.GetHashCode());

			Debug.Assert(reg1.Equals(reg2));

		}
	}
}
