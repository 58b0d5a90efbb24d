/*
 * Facade.Hacer creates one ClaseA, ClaseB and ClaseC and calls Metodo1, Metodo2 and Metodo3 in
 * that order, each writing its own name to the console.
 */
using System;
using FacadeInterfaces;

namespace FacadeServidor
{
    public class ClaseA
    {
        /// <summary>
        /// Internal constructors stop other assemblies from creating these classes, so those
        /// callers reach their methods only through Facade.
        /// </summary>
        internal ClaseA() { }
        public void Metodo1() { Console.WriteLine("Metodo1"); }
    }

    public class ClaseB
    {
        internal ClaseB() { }
        public void Metodo2() { Console.WriteLine("Metodo2"); }
    }

    public class ClaseC
    {
        internal ClaseC() { }
        public void Metodo3() { Console.WriteLine("Metodo3"); }
    }

    public class Facade : IFacada
    {
        public Facade() {}
        public void Hacer()
        {
            ClaseA objA = new ClaseA();
            ClaseB objB = new ClaseB();
            ClaseC objC = new ClaseC();

            // New instances are made on each call, and the output order follows these three lines.
            objA.Metodo1();
            objB.Metodo2();
            objC.Metodo3();
        }
    }
}
