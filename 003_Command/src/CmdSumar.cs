/*
 * Holds two integers for an addition command. Hacer sets the result to their sum, and DesHacer
 * subtracts the second again, returning the result to the first value.
 */
using System.Windows.Forms;

namespace Command
{
    public class CmdSumar : ICommand
    {
        private int _valor1 = 0;
        private int _valor2 = 0;
        private int _resultado = 0;

        public CmdSumar(int valor1, int valor2)
        {
            _valor1 = valor1;
            _valor2 = valor2;
        }

        public void Hacer() { _resultado = _valor1 + _valor2; }
        /// <summary>
        /// With 7 and 3, Hacer gives 10 and DesHacer leaves 7.
        /// </summary>
        public void DesHacer() { _resultado -= _valor2; }
		public int Valor1 { get { return _valor1; } }
		public int Valor2 { get { return _valor2; } }
		public int Resultado { get { return _resultado; } }
		public override string ToString() { return _resultado.ToString(); }
    }
}
