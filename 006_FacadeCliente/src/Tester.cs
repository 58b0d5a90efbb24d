/*
 * Program entry builds a Facade through IFacada and calls Hacer once.
 */
namespace FacadeCliente
{
	using System;
	using FacadeInterfaces;
	using FacadeServidor;

	class Tester
	{
		[STAThread]
		static void Main(string[] args)
		{
			IFacada facada = new Facade();
			facada.Hacer();
		}
	}
}
