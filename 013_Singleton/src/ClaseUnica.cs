/*
 * Hands out one lazily created ClaseUnica shared by all callers, using double-checked locking.
 */
using System;

namespace Singleton
{
    public sealed class ClaseUnica
    {
        private static volatile ClaseUnica instancia;
        private ClaseUnica() { }
        private static object lockObj = new object();
        public static ClaseUnica ObtenerInstancia()
        {
            // Skips locking once the instance exists.
            if (instancia is null)
            {
                lock (lockObj)
                {
                    // Checked again under the lock so a thread that waited cannot create a second
                    // instance.
                    if (instancia is null)
                    {
                        instancia = new ClaseUnica();
                    }
                }
            }
            return instancia;
        }


        public void Metodo1()
        {
            Console.WriteLine("Metodo1");
        }

    }
}
