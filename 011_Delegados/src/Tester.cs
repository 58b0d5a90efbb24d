/*
 * Builds one rectangular and one circular Ventana and checks that each reports the expected area;
 * Debug.Assert runs only in debug builds.
 */
using System;
using System.Diagnostics;

namespace Delegados
{
    class Tester
    {
        [STAThread]
        static void Main(string[] args)
        {
            double result;
            // utilizar la superficie alto/ancho
            Ventana win = new Ventana(100, 100);
            result = win.Area();
            // 100 times 100 is exact in double, so the exact equality holds.
            Debug.Assert(10000 == result);
            // utilizar la superficie radio
            Ventana win2 = new Ventana(50);
            result = win2.Area();
            // Uses the same formula as Circulo with the same radius, so the results compare
            // exactly equal.
            Debug.Assert(Math.PI * Math.Pow(50, 2) == result);
        }
        private void MostrarValor(object obj)
        {
            Debug.WriteLine(obj);
        }
    }
}
