using System;
using System.Collections;
namespace Singleton
{
	public sealed class Registro
	{
		/// <summary>
		/// Volatile so a thread skipping the lock never sees a half-built instance.
		/// </summary>
		private static volatile Registro instancia;

		// provide a lock object
		private static object lockObj = new object();
        
		private Hashtable _ht = Hashtable.Synchronized(new Hashtable());

		private Registro() {}

		// The 2-part operation to ensure the initial creation is threadsafe.
		public static Registro ObtenerInstancia()
		{
			if (instancia == null)
			{
				lock(lockObj)
				{
					// must do this since possible that another caller
					// could have instantiated the singleton by the 
					// time the current caller gets a chance to enter
					// critical section.
					if (instancia == null)
					{
						instancia = new Registro();
					}
				}
			}
			
			return instancia;
		}

		public void Agregar(ClaseBase obj) 
		{
			// Key uses the runtime type, so a derived object is found only by its own type.
			string key = GenerarKey(obj.GetId(),obj.GetType());
			if (!_ht.Contains(key))
			{
				lock (_ht.SyncRoot) 
				{
					// Rechecked under the lock because another thread may have added the key after
					// the first check; a duplicate key is silently ignored.
					if (!_ht.Contains(key))
					{	
						_ht.Add(key, obj);
					}
				}
			}
		}
	
		public ClaseBase Obtener(int id, System.Type tipo) 
		{
			ClaseBase obj = null;
			string key = GenerarKey(id,tipo);

			if (_ht.ContainsKey(key)) 
			{
				lock (_ht.SyncRoot)
				{
					if (_ht.ContainsKey(key))
					{
						obj = (ClaseBase)_ht[key];
					}
				}
			}

			// Callers never get null; a miss yields a new NullConcreta each time.
			if (obj == null)
			{
				obj = new NullConcreta();
			}

			return obj;
		}

		/// <summary>
		/// Gets the number of registered objects.
		/// </summary>
		public int Count 
		{
			get {return _ht.Count;} 
		}
		
		/// <summary>
		/// Will do a sync-wide clear on the list.
		/// </summary>
		public  void Clear()
		{
			lock (_ht.SyncRoot) 
			{
				_ht.Clear();
			}
		}
	
		private string GenerarKey(int id, System.Type tipo) 
		{
			// Only the short type name is used, so same-named types in different namespaces share
			// keys, e.g. "5:Concreta".
			return string.Format("{0}:{1}",id,tipo.Name);
		}
	}
}
