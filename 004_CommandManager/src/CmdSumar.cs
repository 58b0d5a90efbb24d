/*
 * Addition command whose operands are fixed at construction: Hacer stores the sum of both values
 * and DesHacer subtracts the second back out, so 10 and 5 give 15, then 10 after undo.
 */
using System;
namespace CommandManager
{
		public class CmdSumar:ICommand
	{
		int _valor1,_valor2,_resultado;
		public CmdSumar(int valorActual,int valor)
		{
			this._valor1=valorActual;
			this._valor2=valor;
		}
		public void Hacer()
		{
			this._resultado=this._valor1 + this._valor2;
		}
		public void DesHacer()
		{
			this._resultado=this._resultado - this._valor2;
		}
		public int Valor
		{
			// Exposes only the second operand.
			get{return this._valor2;}
		}
		public int  Resultado
		{
			get{return  this._resultado;}
		}
		public override string ToString()
		{
			return this._resultado.ToString();
		}
		#region METODOS_INTERFAZ_ICOMMAND
		public bool EsHoja()
		{
			return true;
		}
		public void Agregar(ICommand cmd)
		{
			throw new InvalidOperationException("No puede agregar");
		}
		#endregion

	}
}
