/*
 * Builds a three-level payroll tree under CEO and writes the total cost of the whole tree and of
 * each director's branch to the debug output. It then asserts that the CEO total equals the CEO's
 * own salary plus both branches.
 */
using System;

namespace CompositeDinamico
{
    class PayrollDemo
    {
        [STAThread]
        static void Main(string[] args)
        {
            #region inicializacion
            Empleado CEO = new Empleado(false, 100000, "CEO");
            Empleado DV = new Empleado(false, 50000, "DV");
            Empleado DL = new Empleado(false, 50000, "DL");
            Empleado SV1 = new Empleado(false, 40000, "SV1");
            Empleado SV2 = new Empleado(false, 40000, "SV2");
            Empleado V0 = new Empleado(true, 20000, "V0");
            Empleado V1 = new Empleado(true, 20000, "V1");
            Empleado V2 = new Empleado(true, 20000, "V2");
            Empleado V3 = new Empleado(true, 20000, "V3");
            Empleado SL = new Empleado(false, 40000, "SL");

            // T1 and T2 are built as non-leaves with no subordinates, which sums the same as
            // leaves.
            Empleado T1 = new Empleado(false, 10000, "T1");
            Empleado T2 = new Empleado(false, 10000, "T2");

            SL.Agregar(T1);
            SL.Agregar(T2);
            DL.Agregar(SL);



            SV1.Agregar(V0);
            SV1.Agregar(V1);
            SV2.Agregar(V2);
            SV2.Agregar(V3);



            DV.Agregar(SV1);
            DV.Agregar(SV2);

            CEO.Agregar(DV);
            CEO.Agregar(DL);
            #endregion

            // Expected 420000: the DV branch is 50000 + 2×(40000 + 2×20000) = 210000, the DL
            // branch is 50000 + 40000 + 2×10000 = 110000, plus the CEO's 100000.
            double total = CEO.ObtenerSueldos();
            System.Diagnostics.Debug.WriteLine(total);

            double totaldv = DV.ObtenerSueldos();
            double totaldl = DL.ObtenerSueldos();

            System.Diagnostics.Debug.WriteLine(totaldv);
            System.Diagnostics.Debug.WriteLine(totaldl);

            System.Diagnostics.Debug.Assert(total == 100000 + totaldv + totaldl);
        }
    }
}
