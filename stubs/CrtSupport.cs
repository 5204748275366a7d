// Stand-in for the C++ runtime's module start-up support (msvcmrt) that NativeMethods' start-up code
// calls. Only the names are declared, so the library compiles; nothing in the program starts the
// module initialisation, and no C runtime is written here.
using System.Runtime.InteropServices;

#pragma warning disable CS0626 // extern without DllImport: declared only, never called

internal enum __enative_startup_state
{
	__uninitialized
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct StringRoot
{
}

namespace CrtImplementationDetails
{
	internal class Progress
	{
		internal enum State
		{
			Normal
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ObjectRoot
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct LanguageSupport
	{
	}

	internal class ThisModule
	{
	}
}

internal partial class NativeMethods
{
	internal static uint __native_dllmain_reason;

	internal static uint __native_vcclrit_reason;

	internal static __enative_startup_state __native_startup_state;

	internal static bool initializedPerProcess;

	internal static bool initializedNative;

	internal static bool initializedNativeFromConstructor;

	internal static int domainCount;

	internal static unsafe delegate*<void>* __onexitbegin_m;

	internal static unsafe delegate*<void>* __onexitend_m;

	internal static uint __exit_list_size;

	internal static extern bool HasPerProcess();

	internal static extern bool HasNative();

	internal static extern void RunDefaultDomainInitialization();

	internal static unsafe extern void InitializeCore(CrtImplementationDetails.LanguageSupport* support);

	internal static extern void UninitializeDefaultDomain();

	internal static extern void _app_exit_callback();

	internal static extern void _exit_callback();

	internal static unsafe extern int _atexit_m_appdomain(delegate*<void> function);

	internal static extern void AppDomainCleanup();

	internal static extern bool IsLockInitialized();

	internal static extern void InitializeLock();
}
