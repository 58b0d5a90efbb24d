/*
 * Totals salaries over an employee tree: each node keeps its own salary and, if built as a
 * non-leaf, a list of subordinates whose totals it adds recursively.
 */
using System;
using System.Collections;

namespace CompositeDinamico
{
    public class Empleado
    {
        double _sueldo;

        ArrayList Empleados;

        bool _eshoja;
        string _nombre;

        public Empleado(bool esHoja, double sueldo, string nombre)
        {
            _sueldo = sueldo;
            _nombre = nombre;
            _eshoja = esHoja;
            // Leaves never get a list, so Agregar and Quitar do nothing on them.
            if (!_eshoja)
                Empleados = new ArrayList();

        }

        public void Agregar(Empleado emp)
        {
            if (!_eshoja)
                Empleados.Add(emp);
        }

        public void Quitar(Empleado emp)
        {
            if (!_eshoja)
            {
                int pos = Empleados.IndexOf(emp);
                // Removes only the first match by reference, so a node added twice remains once.
                if (pos >= 0)
                    Empleados.RemoveAt(pos);
            }
        }

        public double ObtenerSueldos()
        {
            double ret = _sueldo;
            if (!_eshoja)
            {
                foreach (Empleado emp in Empleados)
                {
                    ret += emp.ObtenerSueldos();
                }
            }
            return ret;
        }
    }
}
