/*
 * Subtraction command whose operands are fixed at construction: Hacer stores valor1 minus valor2,
 * and DesHacer adds valor2 back to the stored result, which restores valor1 after one Hacer.
 */
using System;
namespace CommandManager
{
	public class CmdRestar:ICommand
	{
		private int _valor1;
		private int _valor2;
		private int _resultado;
		public CmdRestar(int valor1,int valor2)
		{
			_valor1=valor1;
			_valor2=valor2;
		}
		public void Hacer()
		{
			_resultado=_valor1-_valor2;
		}
		public void DesHacer()
		{
			_resultado=_resultado+_valor2;
		}
		public int Valor1
		{
			get 
			{
				return _valor1;
			}
		}//fin get
		public int Valor2
		{
			get 
			{
				return _valor2;
			}
		}//fin get
		public int Resultado
		{
			get 
			{
				return _resultado;
			}
		}//fin get
		public bool  EsHoja()
		{
			return true;
		}
		public void Agregar(ICommand cmd)
		{
			// Leaf command: it cannot hold children, so Agregar always throws.
			throw new InvalidOperationException("No puede agregar");
		}
		public override string ToString()
		{
			return _resultado.ToString();
		}
	}
}
