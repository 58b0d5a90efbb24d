/*
 * Keeps an integer level and a current state object. Setting a new level asks that state to check
 * it, and the state may replace itself through the Estado setter and then notify each subscribed
 * observer.
 */
using System;
using System.Collections;

namespace BoyaState
{
	public class Boya : IBoyaObservable, IWF
	{
		private int _nivel;

		private BoyaEstado _estado;

		private ArrayList _BoyaObservadores = null;

		public BoyaEstado Estado
		{
			get
			{
				return this._estado;
			}
			set
			{
				this._estado = value;
			}
		}

		public Boya()
		{
			this._nivel = 0;
			this._estado = new BoyaDesactivada();
			this._BoyaObservadores = new ArrayList();
		}

		public int getNivel()
		{
			return this._nivel;
		}

		public void setNivel(int medida)
		{
			// Only an actual change runs the check, so setting the same level again causes no
			// transition or notification.
			if (this._nivel != medida)
			{
				this._nivel = medida;
				this.ChequearNivel();
			}
		}

		public string GetNombreEstado()
		{
			return this._estado.ToString();
		}

		public TimeSpan TiempoEnEstado()
		{
			// Each transition builds a fresh state stamped at construction, so this measures the
			// time since the last transition.
			return DateTime.Now - this._estado.HoraInicio;
		}

		private void ChequearNivel()
		{
			this._estado.ChequearNivel(this);
		}

		public void MostrarEstado()
		{
			Console.WriteLine("Estado actual = {0}, \nComenzo en este estado = {1}", this._estado.ToString(), this._estado.HoraInicio);
		}

		public void Agregar(IBoyaObservador suscriptor)
		{
			this._BoyaObservadores.Add(suscriptor);
		}

		public void Quitar(IBoyaObservador suscriptor)
		{
			this._BoyaObservadores.Remove(suscriptor);
		}

		public void Notificar()
		{
			foreach (IBoyaObservador observador in this._BoyaObservadores)
			{
				observador.Actualizar(this);
			}
		}
	}
}
