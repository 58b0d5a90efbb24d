/*
 * Adapts a Customer's address getter and setter to the IDireccion interface, so customers and
 * Proveedor objects can be handled through one contract. Main gets a Proveedor and an adapted
 * Customer from the single Factoria, writes the same address to each through IDireccion, then
 * asserts both read back equal.
 */
using System;
using System.Diagnostics;

namespace Adapter
{
    public interface IDireccion
    {
        string ObtenerDireccion();
        void AsignarDireccion(string NuevaDireccion);
    }

    public class Customer
    {
        private string _address;
        public string GetAddress() => _address;
        public void SetAddress(string NewAddress) => _address = NewAddress;
    }

    /// <summary>
    /// Forwards each call to the wrapped Customer, so writes through the adapter change that
    /// Customer's own field.
    /// </summary>
    public class Customer2Adapter : IDireccion
    {
        private Customer _cliente;
        public Customer2Adapter(Customer cliente) => _cliente = cliente;
        public string ObtenerDireccion() => _cliente.GetAddress();
        public void AsignarDireccion(string NuevaDireccion) => _cliente.SetAddress(NuevaDireccion);
    }

    public class Proveedor : IDireccion
    {
        private string _direccion;
        public string ObtenerDireccion() => _direccion;
        public void AsignarDireccion(string NuevaDireccion) => _direccion = NuevaDireccion;
    }

    public class Factoria
    {
        /// <summary>
        /// Volatile plus the second null check inside the lock means the instance is created once
        /// across threads, and later calls skip the lock.
        /// </summary>
        private static volatile Factoria _instance = null;
        private static object lockObj = new object();

        private Factoria()
        {
        }
        
        public static Factoria GetInstance()
        {
            if(_instance==null)
            {
                lock(lockObj)
                {
                    if(_instance==null)
                    {
                        _instance = new Factoria();
                    }
                }
            }
            return _instance;
        }
        public Proveedor CrearProveedor() => new Proveedor();
        /// <summary>
        /// Each call wraps a new Customer, so adapters never share an address.
        /// </summary>
        public Customer2Adapter CrearCliente() => new Customer2Adapter(new Customer());
    }

    class Tester
    {
        
        static void AsignarDireccion(IDireccion dir, string direccion) => dir.AsignarDireccion(direccion);
        
        [STAThread()]
        static void Main(string[] args)
        {
            IDireccion[] dirs = new IDireccion[2];

            dirs[0] = Factoria.GetInstance().CrearProveedor();
            dirs[1] = Factoria.GetInstance().CrearCliente();

            for(int z=0;z<dirs.Length;z++)
            {
                AsignarDireccion(dirs[z], "Calle Ejemplo 1, 1");
            }

            // Debug.Assert is evaluated only in builds with DEBUG defined.
            Debug.Assert(dirs[0].ObtenerDireccion()==dirs[1].ObtenerDireccion());
        }
    }
}
