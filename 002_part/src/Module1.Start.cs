using System.Runtime.CompilerServices;
using System.Runtime.Loader;

internal partial class Module1
{
	/// <summary>
	/// Registrations of the assembly resolver: Initialize counts up, Uninitialize down.
	/// </summary>
	internal static int ResolverRegistrationCount;

	/// <summary>
	/// Runs once, when the host loads ManagedUI: registers the assembly resolver, and releases it when
	/// ManagedUI's load context unloads (the default context does so at process exit).
	/// </summary>
#pragma warning disable CA2255 // A library, but the host starts nothing else in it.
	[ModuleInitializer]
#pragma warning restore CA2255
	internal static void Start()
	{
		Initialize();
		AssemblyLoadContext.GetLoadContext(typeof(Module1).Assembly).Unloading += context => Uninitialize();
	}
}
