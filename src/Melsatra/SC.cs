using System;
using System.Collections.Generic;

namespace Melsatra
{
	/// <summary>
	/// The service container: the start registers each service under the type its users ask for.
	/// </summary>
	public static class SC
	{
		static readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

		/// <summary>
		/// A service registered again under the same type replaces the earlier one.
		/// </summary>
		public static void Register<T>(T service)
		{
			_services[typeof(T)] = service;
		}

		public static T Resolve<T>()
		{
			T service;
			if (!TryResolve(out service))
				throw new InvalidOperationException(typeof(T).Name + " is not registered");
			return service;
		}

		public static bool TryResolve<T>(out T service)
		{
			object found;
			bool ok = _services.TryGetValue(typeof(T), out found);
			service = ok ? (T)found : default(T);
			return ok;
		}
	}
}
