/*
 * Gives static access to the assembly holding this code and this class's namespace.
 */
using System.Reflection;


namespace MisaNia {
	public static class BelnonorResourceAssembly {
		/// <summary>
		/// Recomputed on each read; returns the assembly containing this class.
		/// </summary>
		public static Assembly Assembly { get { return Assembly.GetExecutingAssembly(); } }
		public static string Ns = typeof(BelnonorResourceAssembly).Namespace;
	}
}
