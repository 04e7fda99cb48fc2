/*
 * Runtime support for native code running alongside .NET: pinned static state, P/Invoke bindings
 * into KERNEL32, vcruntime140 and ucrtbase, and small helpers that carry out allocation,
 * exception_ptr copying and the thread-safe static-initialization lock with .NET APIs. Initialize
 * and Uninitialize keep a count so that one AssemblyResolve handler stays attached while any
 * caller needs it; the handler looks for missing assemblies beside the executing assembly. A long
 * run of Invoke methods ignores its handle argument and forwards to a matching Create...Controller
 * factory. The remaining helpers treat native container, iterator and type_index structs as raw
 * memory: they read or write the first pointer-sized word, and add 16 or 8 bytes to reach a
 * payload.
 */
using System;
using System.IO;
using System.Numerics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows;
using NativeLayouts;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType gives this static a fixed address for its lifetime, so native code can
	/// keep a pointer to it without the garbage collector moving it; the same holds for every field
	/// below.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitCode;

	[FixedAddressValueType]
	internal static b.Progress DomainProgress;

	[FixedAddressValueType]
	internal static b.Progress RegistrationProgress;

	[FixedAddressValueType]
	internal static int RegisteredExitCount;

	[FixedAddressValueType]
	internal static bool ExitHandlersRun;

	[FixedAddressValueType]
	internal static b.Progress LoadProgress;

	[FixedAddressValueType]
	internal static b.Progress ProcessProgress;

	/// <summary>
	/// Typed as a pointer into an array of parameterless function pointers; together with
	/// __onexitbegin_app_domain and __exit_list_size_app_domain it describes a list of exit
	/// callbacks.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	[FixedAddressValueType]
	internal unsafe static void* SavedPointer;

	[FixedAddressValueType]
	internal static int SavedCount;

	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Win32 DecodePointer reverses a value produced by EncodePointer in the same process, so
	/// stored pointers must go through the two calls as a pair.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("KERNEL32.dll", ExactSpelling = false, PreserveSig = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Winapi, CharSet = global::System.Runtime.InteropServices.CharSet.None, SetLastError = false, ThrowOnUnmappableChar = false, EntryPoint = "DecodePointer")]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
	[global::System.Security.SecurityCritical]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	[global::System.Runtime.InteropServices.DllImport("KERNEL32.dll", ExactSpelling = false, PreserveSig = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Winapi, CharSet = global::System.Runtime.InteropServices.CharSet.None, SetLastError = false, ThrowOnUnmappableChar = false, EntryPoint = "EncodePointer")]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
	[global::System.Security.SecurityCritical]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	/// <summary>
	/// BitOperations.Log2 of a ulong returns 0 to 63, so the cast to uint never loses bits;
	/// CeilingLog2 depends on the zero case mapping to 0.
	/// </summary>
	internal static uint ReverseBitScan(ulong p0)
	{
		// The index of the highest set bit; 0 for both 0 and 1.
		return (uint)BitOperations.Log2(p0);
	}

	/// <summary>
	/// Binds the C++ runtime's dynamic_cast helper with cdecl; SetLastError = true makes the
	/// marshaller capture the Win32 last-error code after each call, as with the other vcruntime140
	/// and ucrtbase bindings below.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "__RTDynamicCast", ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

	[DllImport("ucrtbase.dll", EntryPoint = "_invalid_parameter_noinfo_noreturn", ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	/// <summary>
	/// Zeroing the whole struct first means every field other than Function begins at its default
	/// value; Function is copied afterwards so the clear does not wipe it, and p2 is never read.
	/// </summary>
	internal static unsafe ManagedUI.Controllers.ManagedViewController* ConstructViewController(ManagedUI.Controllers.ManagedViewController* p0, ControllerFunction* p1, ControllerAllocator* p2)
	{
		// The controller starts with no ViewModel; the allocator holds no state.
		*p0 = default;
		p0->Function = *p1;
		return p0;
	}

	/// <summary>
	/// NativeMemory.Alloc throws OutOfMemoryException instead of returning null, so callers never
	/// see a null block; the block must be released with NativeMemory.Free, which ReleaseMemory and
	/// delete both call.
	/// </summary>
	internal static unsafe void* AllocateMemory(ulong p0)
	{
		return NativeMemory.Alloc((nuint)p0);
	}

	/// <summary>
	/// Failed allocation is reported as a managed OutOfMemoryException, which managed catch blocks
	/// can handle.
	/// </summary>
	internal static void RaiseAllocationError()
	{
		throw new OutOfMemoryException();
	}

	/// <summary>
	/// Raises a native C++ exception: p0 is the thrown object and p1 is the runtime's throw-info
	/// record describing its type.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "_CxxThrowException", ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// Copies the runtime's exception data between two __std_exception_data records;
	/// __std_exception_destroy is the matching call that releases what a copy stored.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "__std_exception_copy", ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	/// <summary>
	/// The message is built from the bytes up to the first zero byte and surfaces as a managed
	/// InvalidOperationException.
	/// </summary>
	internal static unsafe void RaiseLengthError(sbyte* p0)
	{
		throw new InvalidOperationException(new string(p0));
	}

	/// <summary>
	/// The size argument is ignored because NativeMemory.Free needs only the pointer; freeing null
	/// does nothing.
	/// </summary>
	internal static unsafe void ReleaseMemory(void* p0, ulong p1)
	{
		NativeMemory.Free(p0);
	}

	[DllImport("vcruntime140.dll", EntryPoint = "__std_exception_destroy", ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

	/// <summary>
	/// Same behavior as ReleaseMemory: the size is ignored and the block goes back through
	/// NativeMemory.Free.
	/// </summary>
	internal static unsafe void delete(void* p0, ulong p1)
	{
		NativeMemory.Free(p0);
	}

	[DllImport("ucrtbase.dll", EntryPoint = "ceilf", ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern float ceilf(float p0);

	/// <summary>
	/// Both type_info helpers take the runtime's __std_type_info_data record; GetTypeIndexHash and
	/// GetFxHash pass an address 8 bytes into a type_info to reach it.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "__std_type_info_compare", ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __std_type_info_compare(__std_type_info_data* p0, __std_type_info_data* p1);

	[DllImport("vcruntime140.dll", EntryPoint = "__std_type_info_hash", ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong __std_type_info_hash(__std_type_info_data* p0);

	/// <summary>
	/// An exception_ptr here is 16 bytes of inline data with nothing owned, so destroying one only
	/// zeroes it in place; a later copy of it reads all zeros.
	/// </summary>
	internal static unsafe void __ExceptionPtrDestroy(void* p0)
	{
		NativeMemory.Clear(p0, 16);
	}

	/// <summary>
	/// Buffer.MemoryCopy takes the source first, so p1 is copied into p0.
	/// </summary>
	internal static unsafe void __ExceptionPtrCopy(void* p0, void* p1)
	{
		// Nothing in this process stores an exception in an exception_ptr, so its 16 bytes are all a
		// copy carries.
		Buffer.MemoryCopy(p1, p0, 16, 16);
	}

	/// <summary>
	/// The managed thread id is returned as a pointer-sized identity token; it is not an address
	/// and must not be dereferenced.
	/// </summary>
	internal static unsafe void* _getFiberPtrId()
	{
		return (void*)Environment.CurrentManagedThreadId;
	}

	[DllImport("ucrtbase.dll", EntryPoint = "_cexit", ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	/// <summary>
	/// Blocks the calling thread for the given number of milliseconds.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "Sleep", ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[DllImport("ucrtbase.dll", EntryPoint = "abort", ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	internal static void __security_init_cookie()
	{
		// Managed frames carry no stack cookie to set up.
	}

	/// <summary>
	/// Native filter consulted during frame unwinding; it receives the exception record and context
	/// through _EXCEPTION_POINTERS and returns a filter disposition.
	/// </summary>
	[DllImport("vcruntime140.dll", EntryPoint = "__FrameUnwindFilter", ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, PreserveSig = true, SetLastError = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// Monitor.Wait releases InitThreadLock while waiting and reacquires it before returning, so it
	/// must be called between _Init_thread_lock and _Init_thread_unlock; otherwise Monitor throws
	/// SynchronizationLockException.
	/// </summary>
	internal static void _Init_thread_wait_v2()
	{
		Monitor.Wait(InitThreadLock);
	}

	/// <summary>
	/// PulseAll wakes every thread blocked in _Init_thread_wait_v2, each of which then rechecks its
	/// state; like Wait, it requires the caller to hold InitThreadLock.
	/// </summary>
	internal static void _Init_thread_notify()
	{
		Monitor.PulseAll(InitThreadLock);
	}

	/// <summary>
	/// Must come after _Init_thread_lock on the same thread, because Monitor.Exit throws
	/// SynchronizationLockException when the caller does not own the lock.
	/// </summary>
	internal static void _Init_thread_unlock()
	{
		Monitor.Exit(InitThreadLock);
	}

	/// <summary>
	/// Monitor.Enter blocks until the lock is free and is reentrant, so a thread that already holds
	/// it continues at once.
	/// </summary>
	internal static void _Init_thread_lock()
	{
		Monitor.Enter(InitThreadLock);
	}

	/// <summary>
	/// A type_index is a single word holding the type_info pointer; the hash helpers below read
	/// that word back.
	/// </summary>
	internal unsafe static type_index* SetTypeIndexInfo(type_index* t, type_info* _Tinfo)
	{
		*(nint*)t = (nint)_Tinfo;
		return t;
	}

	/// <summary>
	/// Reads the stored type_info pointer, adds 8 bytes to reach its __std_type_info_data, and lets
	/// the runtime hash it, so equal types hash equally.
	/// </summary>
	internal unsafe static ulong GetTypeIndexHash(type_index* t)
	{
		return __std_type_info_hash((__std_type_info_data*)(*(nint*)t + 8));
	}

	/// <summary>
	/// The hasher object t is not read; the result matches GetTypeIndexHash for the same key.
	/// </summary>
	internal unsafe static ulong GetFxHash(TypeIndexHasher* t, type_index* _Keyval)
	{
		return __std_type_info_hash((__std_type_info_data*)(*(nint*)_Keyval + 8));
	}

	/// <summary>
	/// Rounds up to a power-of-two exponent: 8 gives Log2(7)=2, plus 1 is 3; 9 gives Log2(8)=3, so
	/// 4; 1 gives Log2(0)=0, so 1; 0 wraps to ulong.MaxValue, Log2 is 63, so 64.
	/// </summary>
	internal static uint CeilingLog2(ulong _Value)
	{
		return ReverseBitScan(_Value - 1UL) + 1u;
	}

	/// <summary>
	/// Reinterprets the owner as the StorageBlock it begins with and frees it through FreeStorage,
	/// the same path ReleaseStorage takes.
	/// </summary>
	internal unsafe static void ReleaseBuffer(BufferOwner* t)
	{
		FreeStorage((StorageBlock*)t);
	}

	internal static Assembly ResolveAssemblyFromAppDirectory(object sender, ResolveEventArgs args)
	{
		string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		string assemblyPath;
		AssemblyName assemblyName = new AssemblyName(args.Name);
		assemblyPath = Path.Combine(directoryName, assemblyName.Name);
		assemblyPath += ".dll";
		// If the file is missing, the method returns null, which tells the runtime this handler
		// did not resolve the request, so resolution proceeds or fails as it would without the
		// handler.
		if (File.Exists(assemblyPath))
		{
			return Assembly.LoadFrom(assemblyPath);
		}
		return null;
	}

	internal static void Initialize()
	{
		// The handler is attached only on the first call, so repeated calls never subscribe it
		// twice; every call must be balanced by one Uninitialize.
		if (ResolverRegistrationCount == 0)
		{
			AppDomain currentDomain = AppDomain.CurrentDomain;
			ResolveEventHandler handler = ResolveAssemblyFromAppDirectory;
			currentDomain.AssemblyResolve += handler;
		}
		ResolverRegistrationCount++;
	}

	internal static void Uninitialize()
	{
		// Detaching with a newly created delegate works because delegates to the same static
		// method compare equal, so this removes the one attached in Initialize once the count
		// returns to zero.
		ResolverRegistrationCount--;
		if (ResolverRegistrationCount == 0)
		{
			AppDomain currentDomain = AppDomain.CurrentDomain;
			ResolveEventHandler handler = ResolveAssemblyFromAppDirectory;
			currentDomain.AssemblyResolve -= handler;
		}
	}

	/// <summary>
	/// Publishes the tolerance and unit flag into two application-level resource keys so that XAML
	/// resource lookups see the new values; the bool arrives from native code as a single byte
	/// (U1).
	/// </summary>
	internal static void SetupMastercamConfiguration([MarshalAs(UnmanagedType.U1)] bool isMetric, double systemTolerance)
	{
		Application current = Application.Current;
		// Without a WPF Application object in the process, there are no application resources, and
		// the call does nothing.
		if (current != null)
		{
			current.Resources["SystemTolerance_Value"] = systemTolerance;
			current.Resources["MastercamConfiguration_IsMetric"] = isMetric;
		}
	}

	/// <summary>
	/// Every Invoke method in this run follows one pattern: the handle pointer t is not read, and
	/// the result is whatever pointer the matching Create...Controller factory returns.
	/// </summary>
	internal unsafe static IManagedViewController* InvokeNativeHandleJy(m.__l2.NativeHandleJy* t)
	{
		return CreateNativeHandleJyController();
	}

	internal unsafe static IManagedViewController* InvokeNativeHandleJz(m.__l2.NativeHandleJz* t)
	{
		return CreateNativeHandleJzController();
	}

	internal unsafe static IManagedViewController* InvokeNativeHandleKa(m.__l2.NativeHandleKa* t)
	{
		return CreateNativeHandleKaController();
	}

	internal unsafe static IManagedViewController* InvokeNativeHandleKb(m.__l2.NativeHandleKb* t)
	{
		return CreateNativeHandleKbController();
	}

	internal unsafe static IManagedViewController* InvokeNativeHandleKc(m.__l2.NativeHandleKc* t)
	{
		return CreateNativeHandleKcController();
	}

	internal unsafe static IManagedViewController* InvokeNativeHandleKd(m.__l2.NativeHandleKd* t)
	{
		return CreateNativeHandleKdController();
	}

	internal unsafe static IManagedViewController* InvokeNativeHandleKe(m.__l2.NativeHandleKe* t)
	{
		return CreateNativeHandleKeController();
	}

	internal unsafe static IManagedViewController* InvokeNativeHandleKf(m.__l2.NativeHandleKf* t)
	{
		return CreateNativeHandleKfController();
	}

	internal unsafe static IManagedViewController* InvokeNativeHandleKg(m.__l2.NativeHandleKg* t)
	{
		return CreateNativeHandleKgController();
	}

	internal unsafe static IManagedViewController* InvokeNativeHandleKh(m.__l2.NativeHandleKh* t)
	{
		return CreateNativeHandleKhController();
	}

	/// <summary>
	/// Same forwarding pattern for the numbered view handles, each mapped to its own factory by
	/// number.
	/// </summary>
	internal unsafe static IManagedViewController* InvokeViewHandle95(m.__l2.ViewHandle95* t)
	{
		return CreateViewHandle95Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle93(m.__l2.ViewHandle93* t)
	{
		return CreateViewHandle93Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle92(m.__l2.ViewHandle92* t)
	{
		return CreateViewHandle92Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle91(m.__l2.ViewHandle91* t)
	{
		return CreateViewHandle91Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle90(m.__l2.ViewHandle90* t)
	{
		return CreateViewHandle90Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle89(m.__l2.ViewHandle89* t)
	{
		return CreateViewHandle89Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle88(m.__l2.ViewHandle88* t)
	{
		return CreateViewHandle88Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle87(m.__l2.ViewHandle87* t)
	{
		return CreateViewHandle87Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle86(m.__l2.ViewHandle86* t)
	{
		return CreateViewHandle86Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle85(m.__l2.ViewHandle85* t)
	{
		return CreateViewHandle85Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle84(m.__l2.ViewHandle84* t)
	{
		return CreateViewHandle84Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle83(m.__l2.ViewHandle83* t)
	{
		return CreateViewHandle83Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle82(m.__l2.ViewHandle82* t)
	{
		return CreateViewHandle82Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle81(m.__l2.ViewHandle81* t)
	{
		return CreateViewHandle81Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle80(m.__l2.ViewHandle80* t)
	{
		return CreateViewHandle80Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle79(m.__l2.ViewHandle79* t)
	{
		return CreateViewHandle79Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle78(m.__l2.ViewHandle78* t)
	{
		return CreateViewHandle78Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle77(m.__l2.ViewHandle77* t)
	{
		return CreateViewHandle77Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle76(m.__l2.ViewHandle76* t)
	{
		return CreateViewHandle76Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle75(m.__l2.ViewHandle75* t)
	{
		return CreateViewHandle75Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle74(m.__l2.ViewHandle74* t)
	{
		return CreateViewHandle74Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle73(m.__l2.ViewHandle73* t)
	{
		return CreateViewHandle73Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle72(m.__l2.ViewHandle72* t)
	{
		return CreateViewHandle72Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle71(m.__l2.ViewHandle71* t)
	{
		return CreateViewHandle71Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle70(m.__l2.ViewHandle70* t)
	{
		return CreateViewHandle70Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle69(m.__l2.ViewHandle69* t)
	{
		return CreateViewHandle69Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle68(m.__l2.ViewHandle68* t)
	{
		return CreateViewHandle68Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle67(m.__l2.ViewHandle67* t)
	{
		return CreateViewHandle67Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle66(m.__l2.ViewHandle66* t)
	{
		return CreateViewHandle66Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle65(m.__l2.ViewHandle65* t)
	{
		return CreateViewHandle65Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle64(m.__l2.ViewHandle64* t)
	{
		return CreateViewHandle64Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle63(m.__l2.ViewHandle63* t)
	{
		return CreateViewHandle63Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle62(m.__l2.ViewHandle62* t)
	{
		return CreateViewHandle62Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle61(m.__l2.ViewHandle61* t)
	{
		return CreateViewHandle61Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle60(m.__l2.ViewHandle60* t)
	{
		return CreateViewHandle60Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle59(m.__l2.ViewHandle59* t)
	{
		return CreateViewHandle59Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle58(m.__l2.ViewHandle58* t)
	{
		return CreateViewHandle58Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle57(m.__l2.ViewHandle57* t)
	{
		return CreateViewHandle57Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle56(m.__l2.ViewHandle56* t)
	{
		return CreateViewHandle56Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle55(m.__l2.ViewHandle55* t)
	{
		return CreateViewHandle55Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle54(m.__l2.ViewHandle54* t)
	{
		return CreateViewHandle54Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle53(m.__l2.ViewHandle53* t)
	{
		return CreateViewHandle53Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle52(m.__l2.ViewHandle52* t)
	{
		return CreateViewHandle52Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle51(m.__l2.ViewHandle51* t)
	{
		return CreateViewHandle51Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle50(m.__l2.ViewHandle50* t)
	{
		return CreateViewHandle50Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle49(m.__l2.ViewHandle49* t)
	{
		return CreateViewHandle49Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle48(m.__l2.ViewHandle48* t)
	{
		return CreateViewHandle48Controller();
	}

	internal unsafe static IManagedViewController* InvokeViewHandle47(m.__l2.ViewHandle47* t)
	{
		return CreateViewHandle47Controller();
	}

	/// <summary>
	/// Same forwarding pattern for the numbered marshal slots; t is again unused.
	/// </summary>
	internal unsafe static IManagedViewController* InvokeMarshalSlot37(m.__l2.MarshalSlot37* t)
	{
		return CreateMarshalSlot37Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot36(m.__l2.MarshalSlot36* t)
	{
		return CreateMarshalSlot36Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot35(m.__l2.MarshalSlot35* t)
	{
		return CreateMarshalSlot35Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot34(m.__l2.MarshalSlot34* t)
	{
		return CreateMarshalSlot34Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot33(m.__l2.MarshalSlot33* t)
	{
		return CreateMarshalSlot33Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot32(m.__l2.MarshalSlot32* t)
	{
		return CreateMarshalSlot32Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot31(m.__l2.MarshalSlot31* t)
	{
		return CreateMarshalSlot31Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot30(m.__l2.MarshalSlot30* t)
	{
		return CreateMarshalSlot30Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot29(m.__l2.MarshalSlot29* t)
	{
		return CreateMarshalSlot29Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot28(m.__l2.MarshalSlot28* t)
	{
		return CreateMarshalSlot28Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot27(m.__l2.MarshalSlot27* t)
	{
		return CreateMarshalSlot27Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot26(m.__l2.MarshalSlot26* t)
	{
		return CreateMarshalSlot26Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot25(m.__l2.MarshalSlot25* t)
	{
		return CreateMarshalSlot25Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot24(m.__l2.MarshalSlot24* t)
	{
		return CreateMarshalSlot24Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot23(m.__l2.MarshalSlot23* t)
	{
		return CreateMarshalSlot23Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot22(m.__l2.MarshalSlot22* t)
	{
		return CreateMarshalSlot22Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot21(m.__l2.MarshalSlot21* t)
	{
		return CreateMarshalSlot21Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot20(m.__l2.MarshalSlot20* t)
	{
		return CreateMarshalSlot20Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot19(m.__l2.MarshalSlot19* t)
	{
		return CreateMarshalSlot19Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot18(m.__l2.MarshalSlot18* t)
	{
		return CreateMarshalSlot18Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot17(m.__l2.MarshalSlot17* t)
	{
		return CreateMarshalSlot17Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot16(m.__l2.MarshalSlot16* t)
	{
		return CreateMarshalSlot16Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot15(m.__l2.MarshalSlot15* t)
	{
		return CreateMarshalSlot15Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot14(m.__l2.MarshalSlot14* t)
	{
		return CreateMarshalSlot14Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot13(m.__l2.MarshalSlot13* t)
	{
		return CreateMarshalSlot13Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot12(m.__l2.MarshalSlot12* t)
	{
		return CreateMarshalSlot12Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot11(m.__l2.MarshalSlot11* t)
	{
		return CreateMarshalSlot11Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot10(m.__l2.MarshalSlot10* t)
	{
		return CreateMarshalSlot10Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot09(m.__l2.MarshalSlot09* t)
	{
		return CreateMarshalSlot09Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot08(m.__l2.MarshalSlot08* t)
	{
		return CreateMarshalSlot08Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot07(m.__l2.MarshalSlot07* t)
	{
		return CreateMarshalSlot07Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot06(m.__l2.MarshalSlot06* t)
	{
		return CreateMarshalSlot06Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot05(m.__l2.MarshalSlot05* t)
	{
		return CreateMarshalSlot05Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot04(m.__l2.MarshalSlot04* t)
	{
		return CreateMarshalSlot04Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot03(m.__l2.MarshalSlot03* t)
	{
		return CreateMarshalSlot03Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot02(m.__l2.MarshalSlot02* t)
	{
		return CreateMarshalSlot02Controller();
	}

	internal unsafe static IManagedViewController* InvokeMarshalSlot01(m.__l2.MarshalSlot01* t)
	{
		return CreateMarshalSlot01Controller();
	}

	/// <summary>
	/// Treats the holder as the ListStorage at its start and destroys that storage;
	/// ReleaseListStorage takes the same path without the cast.
	/// </summary>
	internal unsafe static void DestroyListHolder(ListHolder* t)
	{
		DestroyListStorage((ListStorage*)t);
	}

	/// <summary>
	/// Follows the node pointer stored in the first word and returns the address 16 bytes past the
	/// node start, where the stored value sits; GetNodeTypeIndexSource and GetEntryTypeIndexSource
	/// use the same offset.
	/// </summary>
	internal unsafe static TypeIndexSource* GetTypeIndexSource(TypeIndexNode* t)
	{
		return (TypeIndexSource*)(*(nint*)t + 16);
	}

	internal unsafe static void ReleaseListStorage(ListStorage* t)
	{
		DestroyListStorage(t);
	}

	internal unsafe static void ReleaseNodeTable(NodeTable* t)
	{
		DestroyNodeTable(t);
	}

	internal unsafe static void ReleasePointerVector(PointerVector* t)
	{
		DestroyPointerVector(t);
	}

	/// <summary>
	/// The slot is reached by the same 16-byte offset from the node whose address is held in the
	/// iterator's first word.
	/// </summary>
	internal unsafe static ElementSlot* GetElementSlot(PointerArrayBuffer* t)
	{
		return (ElementSlot*)(*(nint*)t + 16);
	}

	/// <summary>
	/// Iterators compare equal exactly when they hold the same node pointer; the owning container
	/// is not part of the comparison.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PointersEqual(NodeIterator* t, NodeIterator* _Right)
	{
		return *(nint*)t == *(nint*)_Right;
	}

	internal unsafe static NodeValue* GetNodeValue(NodeIterator* t)
	{
		return (NodeValue*)(*(nint*)t + 16);
	}

	internal unsafe static void ReleaseStorage(StorageBlock* t)
	{
		FreeStorage(t);
	}

	/// <summary>
	/// The hasher t is handed on to ComputeKeyHash together with the key.
	/// </summary>
	internal unsafe static ulong GetHashForKey(KeyHasher* t, KeyValue* _Keyval)
	{
		return ComputeKeyHash(t, _Keyval);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PointersEqualSf(ConstListIterator* t, ConstListIterator* _Right)
	{
		return *(nint*)t == *(nint*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PointersEqualSg(ListIterator* t, ListIterator* _Right)
	{
		return *(nint*)t == *(nint*)_Right;
	}

	internal unsafe static void DestroyNode(NodeHolder* t)
	{
		FreeNode(t);
	}

	internal unsafe static ulong GetObservableModelHash(ObservableModelSet* t, IObservableModel** _Keyval)
	{
		return ComputeObservableModelHash(t, _Keyval);
	}

	internal unsafe static void DestroyList(NodeList* t)
	{
		FreeList(t);
	}

	/// <summary>
	/// Relies on a KeyValue having the same layout as a StringValue, so its characters are read
	/// through GetStringChars.
	/// </summary>
	internal unsafe static char* GetKeyChars(KeyValue* t)
	{
		return GetStringChars((StringValue*)t);
	}

	/// <summary>
	/// This call performs no cleanup, so the string's character storage is not released here.
	/// </summary>
	internal unsafe static void DestroyStringBase(StringBase* t)
	{
	}

	internal unsafe static void DestroyStringValue(StringValue* t)
	{
	}

	/// <summary>
	/// Identity function: the pointer passes through unchanged.
	/// </summary>
	internal unsafe static NodeValue* PassNodeValue(NodeValue* _Val)
	{
		return _Val;
	}

	internal unsafe static TypeIndexSource* PassTypeIndexSource(TypeIndexSource* _Val)
	{
		return _Val;
	}

	internal unsafe static TypeIndexSource* GetNodeTypeIndexSource(TypeIndexNode* t)
	{
		return (TypeIndexSource*)(*(nint*)t + 16);
	}

	internal unsafe static HashFunction* GetSelf(HashFunction* t)
	{
		return t;
	}

	/// <summary>
	/// Writes 0f into the first four bytes only; the rest of the buffer keeps whatever it held.
	/// </summary>
	internal unsafe static FloatBuffer* InitializeFloatBuffer(FloatBuffer* t)
	{
		*(float*)t = 0f;
		return t;
	}

	internal unsafe static NodeValue* ReadNodeValue(NodeIterator* t)
	{
		return (NodeValue*)(*(nint*)t + 16);
	}

	/// <summary>
	/// Copies the node pointer from the first word of t into _Ntmp and returns _Ntmp, so the caller
	/// gets an iterator on the same node.
	/// </summary>
	internal unsafe static NodeIterator* CopyPointer(NativeBlock27* t, NodeIterator* _Ntmp)
	{
		*(nint*)_Ntmp = *(nint*)t;
		return _Ntmp;
	}

	internal unsafe static ElementSlot* GetIteratorSlot(ListIterator* t)
	{
		return (ElementSlot*)(*(nint*)t + 16);
	}

	/// <summary>
	/// Like CopyPointer, only the first word moves; _Ntmp then refers to the same node as the
	/// list's stored pointer.
	/// </summary>
	internal unsafe static PointerArrayBuffer* CopyListIterator(NodeList* t, PointerArrayBuffer* _Ntmp)
	{
		*(nint*)_Ntmp = *(nint*)t;
		return _Ntmp;
	}

	internal unsafe static ListCursor* CopyListIteratorSi(NodeList* t, ListCursor* _Ntmp)
	{
		*(nint*)_Ntmp = *(nint*)t;
		return _Ntmp;
	}

	internal unsafe static KeyComparer* GetSelfAat(KeyComparer* t)
	{
		return t;
	}

	internal unsafe static FloatStorage* InitializeFloatStorage(FloatStorage* t)
	{
		*(float*)t = 0f;
		return t;
	}

	/// <summary>
	/// The allocator is taken to start at offset 0 of the key, so the cast yields the same address.
	/// </summary>
	internal unsafe static CharBufferAllocator* GetKeyAllocator(KeyValue* t)
	{
		return (CharBufferAllocator*)t;
	}

	internal unsafe static void DestroyStringBuffer(StringValue._Bxty* t)
	{
	}

	/// <summary>
	/// Only the node pointer is stored; _Plist is accepted but not kept, so the iterator carries no
	/// link back to its list.
	/// </summary>
	internal unsafe static NodeIterator* InitializeRz(NodeIterator* t, VectorHeader* _Pnode, AllocatorTag* _Plist)
	{
		*(nint*)t = (nint)_Pnode;
		return t;
	}

	internal unsafe static PointerArrayBuffer* InitializeFs(PointerArrayBuffer* t, IteratorPointer* _Pnode, ListTag* _Plist)
	{
		*(nint*)t = (nint)_Pnode;
		return t;
	}

	internal unsafe static ListCursor* InitializeSi(ListCursor* t, IteratorPointer* _Pnode, ListTag* _Plist)
	{
		*(nint*)t = (nint)_Pnode;
		return t;
	}

	internal unsafe static ConstListIterator* InitializeSf(ConstListIterator* t, IteratorPointer* _Pnode, ListTag* _Plist)
	{
		*(nint*)t = (nint)_Pnode;
		return t;
	}

	internal unsafe static TypeIndexSource* GetEntryTypeIndexSource(TypeIndexEntry* t)
	{
		return (TypeIndexSource*)(*(nint*)t + 16);
	}

	/// <summary>
	/// Unlike the helpers above, no offset is added: the stored pointer itself is the source.
	/// </summary>
	internal unsafe static TypeIndexSource* ReadTypeIndexSource(TypeIndexPointer* t)
	{
		return (TypeIndexSource*)(*(nint*)t);
	}

	internal unsafe static AllocatorBase* GetAllocatorBase(AllocatorOwner* t)
	{
		return (AllocatorBase*)t;
	}

	/// <summary>
	/// Each element is one 8-byte pointer, so 4 nodes release 4 * 8 = 32 bytes through Deallocate.
	/// </summary>
	internal unsafe static void DeallocateNodeList(AllocatorBase* t, NodeListPointer* _Ptr, ulong _Count)
	{
		Deallocate((void*)_Ptr, _Count * 8);
	}

	/// <summary>
	/// Returns the pointer to the larger value rather than the value, so callers can keep or write
	/// through it; on a tie, such as 5 and 5, _Left is returned.
	/// </summary>
	internal unsafe static ulong* MaxPointer(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if (*(ulong*)_Left >= *(ulong*)_Right)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	/// <summary>
	/// The maximum load factor is the float at offset 0 of the settings; GetModelLoadFactor reads
	/// the same offset of an ObservableModelSet.
	/// </summary>
	internal unsafe static float* GetMaxLoadFactor(HashSettings* t)
	{
		return (float*)t;
	}

	internal unsafe static TreeNodeBuffer* GetTreeNodeBuffer(PointerVector* t)
	{
		return (TreeNodeBuffer*)t;
	}

	internal unsafe static NodeListPointer* CopyNuPointer(PointerVector* t, NodeListPointer* _Ntmp)
	{
		*(nint*)_Ntmp = *(nint*)t;
		return _Ntmp;
	}

	internal unsafe static NodeCursor* SetNodeAndListAbi(NodeCursor* t, VectorHeader* _Pnode, AllocatorTag* _Plist)
	{
		*(nint*)t = (nint)_Pnode;
		return t;
	}

	internal unsafe static void DestroyAllocatorTag(AllocatorTag* t)
	{
	}

	internal unsafe static BlockAllocator* GetBlockAllocator(NativeBlock27* t)
	{
		return (BlockAllocator*)t;
	}

	internal unsafe static VectorHeaderPointer* CopyAaqPointer(NativeBlock27* t, VectorHeaderPointer* _Ntmp)
	{
		*(nint*)_Ntmp = *(nint*)t;
		return _Ntmp;
	}

	internal unsafe static ListIterator* SetNodeAndList(ListIterator* t, IteratorPointer* _Pnode, ListTag* _Plist)
	{
		*(nint*)t = (nint)_Pnode;
		return t;
	}

	internal unsafe static AllocatorFs* GetAllocatorFs(PointerArrayOwner* t)
	{
		return (AllocatorFs*)t;
	}

	/// <summary>
	/// Same sizing as DeallocateNodeList: _Count pointers of 8 bytes each; the allocator t is not
	/// read.
	/// </summary>
	internal unsafe static void DeallocatePointerArray(AllocatorFs* t, PointerArrayBuffer* _Ptr, ulong _Count)
	{
		Deallocate((void*)_Ptr, _Count * 8);
	}

	internal unsafe static float* GetModelLoadFactor(ObservableModelSet* t)
	{
		return (float*)t;
	}

	internal unsafe static void DestroyListTag(ListTag* t)
	{
	}

	internal unsafe static AarNodeBuffer* GetNodeBuffer(NodeList* t)
	{
		return (AarNodeBuffer*)t;
	}

	internal unsafe static CharBufferAllocator* GetStringAllocator(StringBase* t)
	{
		return (CharBufferAllocator*)t;
	}

	/// <summary>
	/// One extra slot holds the terminating zero, and each char is 2 bytes, so a capacity of 15
	/// releases (15 + 1) * 2 = 32 bytes.
	/// </summary>
	internal unsafe static void DeallocateChars(CharBufferAllocator* _Al, char* _Old_ptr, ulong _Capacity)
	{
		Deallocate((void*)_Old_ptr, (_Capacity + 1) * 2);
	}

	internal unsafe static void ClearStringBuffer(StringValue._Bxty* t)
	{
	}

	/// <summary>
	/// Copies a single 16-bit code unit from _Right to _Left.
	/// </summary>
	internal unsafe static void AssignChar(char* _Left, char* _Right)
	{
		*(ushort*)_Left = *(ushort*)_Right;
	}
}
