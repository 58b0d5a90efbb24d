/*
 * Tests the pattern examples. Some build objects directly and assert on their state; others start
 * a program under Mono through Programs.Run and compare its whole output.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Adapter;
using BoyaState;
using CompositeDinamico;
using CompositeSimple;
using Delegados;
using FactoryMethod;
using Singleton;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        [Fact]
        public void AdapterHandsTheAddressToProveedorAndCustomer()
        {
            // Both objects come from the Adapter factory singleton, and each must hand back the
            // address it was given.
            IDireccion[] dirs = { Adapter.Factoria.GetInstance().CrearProveedor(), Adapter.Factoria.GetInstance().CrearCliente() };
            foreach (IDireccion dir in dirs) dir.AsignarDireccion("Calle Ejemplo 1, 1");
            Assert.All(dirs, dir => Assert.Equal("Calle Ejemplo 1, 1", dir.ObtenerDireccion()));
        }

        [Fact]
        public void FactoryMethodGivesEachEngineItsAdapter()
        {
            IFactoriaDataAdapter adaptadores = new FactoriaDataAdapter();
            Assert.IsType<SqlDataAdapter>(adaptadores.NewDataAdapter(MotorConexion.SQL));
            Assert.IsType<OleDbDataAdapter>(adaptadores.NewDataAdapter(MotorConexion.OLEDB));
            Assert.Throws<ArgumentException>(() => adaptadores.NewDataAdapter((MotorConexion)7));
        }

        [Fact]
        public void FacadeRunsItsMethodsInOrder()
        {
            // The whole output must match exactly, so an extra line or a different line end fails
            // the test.
            Assert.Equal("Metodo1\nMetodo2\nMetodo3\n", Programs.Run("006_FacadeCliente", "FacadeCliente"));
        }

        [Fact]
        public void CompositeSimpleSums()
        {
            Assert.Equal(15, new SumCalculator(10, 5).Total());
        }

        [Fact]
        public void BoyaChangesStateWithTheLevelAndTellsThePlc()
        {
            Boya boya = new Boya();
            boya.Agregar(new PLC());
            // Console.SetOut is process-wide, so this relies on tests not running in parallel, as
            // Programs.cs sets, and on the finally block putting the old writer back.
            TextWriter consola = Console.Out;
            StringWriter salida = new StringWriter();
            Console.SetOut(salida);
            try
            {
                boya.setNivel(1);
                Assert.IsType<BoyaActivada>(boya.Estado);
                boya.setNivel(95);
                Assert.IsType<BoyaAlerta>(boya.Estado);
                boya.setNivel(50);
                Assert.IsType<BoyaActivada>(boya.Estado);
                boya.setNivel(0);
                Assert.IsType<BoyaDesactivada>(boya.Estado);
            }
            finally
            {
                Console.SetOut(consola);
            }
            // Each of the four level changes lands in a state different from the one before, and
            // each must produce one PLC actualizado line.
            Assert.Equal(4, Regex.Matches(salida.ToString(), "PLC actualizado").Count);
            IWF iWF = boya;
            Assert.Equal("BoyaState.BoyaDesactivada", iWF.GetNombreEstado());
            // Time in state counts from setNivel(0); after a 50 ms sleep it must be at least 50 ms
            // and under 5 s.
            Thread.Sleep(50);
            Assert.InRange(iWF.TiempoEnEstado().TotalMilliseconds, 50, 5000);
        }

        [Fact]
        public void PayrollTotals()
        {
            Assert.Equal("420000\n210000\n110000\n", Programs.Run("010_CompositeDinamico", "CompositeDinamico"));
        }

        [Fact]
        public void LeavesTakeNoEmployeesAndQuitarRemoves()
        {
            Empleado jefe = new Empleado(false, 100, "jefe");
            Empleado hoja = new Empleado(true, 10, "hoja");
            // A leaf, built with true, is expected to ignore Agregar, so its total stays its own
            // 10.
            hoja.Agregar(new Empleado(true, 1, "otra"));
            Assert.Equal(10, hoja.ObtenerSueldos());
            jefe.Agregar(hoja);
            // The total is 100 for jefe plus 10 for hoja; after Quitar, only jefe's 100 is left.
            Assert.Equal(110, jefe.ObtenerSueldos());
            jefe.Quitar(hoja);
            Assert.Equal(100, jefe.ObtenerSueldos());
        }

        [Fact]
        public void VentanaAreaThroughItsShape()
        {
            Assert.Equal(10000, new Ventana(100, 100).Area());
            // The one-argument Ventana is checked against π·50² = 2500π ≈ 7853.98, to 9 decimal
            // places.
            Assert.Equal(Math.PI * 2500, new Ventana(50).Area(), 9);
        }

        [Fact]
        public void StaticFactoryCreatesHashersByName()
        {
            // The first line is the hasher type the program made by name, and the remaining lines
            // must match exactly as printed.
            Assert.Equal(
                "System.Security.Cryptography.SHA256Managed\n" +
                "JMtpyWz99+HDPRNXvnP70aYdVAw=\n" +
                "oQkh+VHl3iJAZ/2XPLBBC98elPLdHOzbSKMdtljDNEk=\n" +
                "aUVPmkC3m+/hNQZ/oZIhxQ==\n" +
                "O9EbsAbe78gNC5J2Sg8oZrZfzU5Tvz5ozIxbOaYejqRQulCmSncjoqoYFvgbcpRjFu7fepgU35fRlE8Cdk6MOQ==\n",
                Programs.Run("012_StaticFactory", "StaticFactory"));
        }

        [Fact]
        public void RegistroAndClaseUnicaKeepOneInstance()
        {
            Registro registro = Registro.ObtenerInstancia();
            // Registro is one process-wide instance, so it is cleared before use and again
            // afterwards, leaving no entries for other tests.
            registro.Clear();
            ClaseBase n1 = new Concreta(5);
            registro.Agregar(n1);
            Assert.Same(n1, registro.Obtener(5, typeof(Concreta)));
            // An id that was never registered gives a NullConcreta object rather than null.
            Assert.IsType<NullConcreta>(registro.Obtener(6, typeof(Concreta)));
            Assert.Equal(1, registro.Count);
            registro.Clear();
            Assert.Equal(0, registro.Count);
            Assert.Same(registro, Registro.ObtenerInstancia());
            Assert.Same(ClaseUnica.ObtenerInstancia(), ClaseUnica.ObtenerInstancia());
        }
    }
}
