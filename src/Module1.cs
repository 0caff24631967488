/*
 * Handles startup and shutdown bookkeeping for a mixed managed and native module, and converts raw
 * native device tables into managed Middleware objects. Startup allocates a GC handle inside a
 * LanguageSupport block and stores a stage message in it before each risky step; on failure the
 * message is read back to report where loading stopped. An app-domain count, changed only through
 * Interlocked, decides whether the last departing domain also uninitializes the default domain. A
 * reference-counted lock object guards creation of two 32-slot exit lists. The Info methods read a
 * packed Sdi._DeviceTable at fixed byte offsets (a shared header plus a separate region per table
 * kind), and the Create methods expand bit masks into flag objects.
 */
using System;
using System.Diagnostics;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using CrtImplementationDetails;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType gives each of these statics a fixed address, so native code can keep
	/// pointers to them. _exitCallbackStarted is a 0/1 latch that _notify_host_terminating flips
	/// with Interlocked.Exchange, so its exit work runs at most once.
	/// </summary>
	[FixedAddressValueType]
	internal static int _exitCallbackStarted;

	[FixedAddressValueType]
	internal static Progress.State _initializationState;

	[FixedAddressValueType]
	internal static bool processing_app_domain_creation;

	[FixedAddressValueType]
	internal static Progress.State _vtableState;

	/// <summary>
	/// _notify_host_terminating does nothing while this is zero, so it must be set nonzero before
	/// termination notifications can take effect.
	/// </summary>
	[FixedAddressValueType]
	internal static int _unloadHandlerActive;

	[FixedAddressValueType]
	internal static Progress.State _moduleState;

	[FixedAddressValueType]
	internal static Progress.State _unloadState;

	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// The begin and end pointers of the per-app-domain exit list are kept in encoded form;
	/// _initatexit_app_domain sets both to the same encoded value, which marks the list as empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Holds a raw GCHandle value; null means no handle is stored, and _GetLanguageSupport then
	/// returns null.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* _lockHandle;

	/// <summary>
	/// Counts _SetLockObject calls that have not yet been matched by _ClearLockObject; the lock
	/// object is freed when the count returns to zero.
	/// </summary>
	[FixedAddressValueType]
	internal static int _lockCount;

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _getFiberPtrId();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_amsg_exit", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void _amsg_exit(int _0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void __security_init_cookie();

	[DllImport("", CallingConvention = CallingConvention.StdCall, EntryPoint = "Sleep", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void Sleep(uint _0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?handle_program_exit@@$$FYMXP6MXXZ@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void dm(string? _0, Exception? _1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?handle_program_exit@@$$FYMXP6MXXZ@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void dm(string? _0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?_app_exit_callback@@$$FYMXXZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void dn();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?handle_program_exit@@$$FYMXP6MXXZ@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void dp(Exception? _0, Exception? _1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "handle_program_exit", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void dq(EventHandler? _0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?handle_program_exit@@$$FYMXP6MXXZ@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void _cexit();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encode_pointer", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encode_pointer(void* _0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_decode_pointer", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _decode_pointer(void* _0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encoded_null();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_FrameUnwindFilter", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* _0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strncpy_s", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strncpy_s(sbyte* _0, uint _1, sbyte* _2, uint _3);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0Sdi@@QAE@G@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern Sdi* ds(Sdi* _0, [MarshalAs(UnmanagedType.U1)] bool _1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1Sdi@@QAE@XZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void dt(Sdi* _0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?init@Sdi@@QAE?AW4_Error@1@PAPAG0GPAGII@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern Sdi._Error du(Sdi* _0, void** _1, uint* _2, uint _3, void* _4, uint _5, uint _6);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?getDeviceHandle@Sdi@@QAEPAXPAD@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* dv(Sdi* _0, sbyte* _1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?getTable@Sdi@@QAE?AW4_Error@1@PAXI0@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern Sdi._Error dw(Sdi* _0, void* _1, uint _2, void* _3);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?getTableExt@Sdi@@QAE?AW4_Error@1@W4_TableType@1@PAXPAU_OVERLAPPED@@@Z", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern Sdi._Error dx(Sdi* _0, Sdi._TableType _1, void* _2, void* _3);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?reg_setup@Sdi@@QAEXXZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void dy(Sdi* _0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?faultCount@Sdi@@QAEIXZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint dz(Sdi* _0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?lastFaultCode@Sdi@@QAEIXZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint ea(Sdi* _0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?getAdapterHandle@Sdi@@QAEIXZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint eb(Sdi* _0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?getPortHandle@Sdi@@QAEIXZ", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint ec(Sdi* _0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memset", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memset(void* _0, int _1, uint _2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strncpy", ExactSpelling = false, PreserveSig = true, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* strncpy(sbyte* _0, sbyte* _1, uint _2);

	/// <summary>
	/// Returns true at once when __native_dllmain_reason is uint.MaxValue, or when
	/// __native_vcclrit_reason is anything other than uint.MaxValue. Otherwise the result is true
	/// only for a dllmain reason other than 0 and 1. For example, reason 1 gives false, reason 0
	/// gives false and reason 2 gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __vcrt_initialize()
	{
		int num;
		int num2;
		if (__native_dllmain_reason == uint.MaxValue)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		if ((byte)num == 0)
		{
			return true;
		}

		if (__native_vcclrit_reason == uint.MaxValue)
		{
			num2 = 0;
		}
		else
		{
			num2 = 1;
		}
		if ((byte)num2 != 0)
		{
			return true;
		}

		int num3;
		if ((byte)((__native_dllmain_reason != 1) ? 1u : 0u) != 0)
		{
			num3 = ((__native_dllmain_reason != 0) ? 1 : 0);
		}
		else
		{
			num3 = 0;
		}
		return (byte)num3 != 0;
	}

	/// <summary>
	/// Ignores the cookie and always returns 0.
	/// </summary>
	internal unsafe static int __vcrt_uninitialize(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when the default domain has no process-exit callback registered yet. Also true when
	/// native startup is needed but has neither started nor left the uninitialized state. Every
	/// other combination gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __ExecutedManagedCodeWhenStartingProcess()
	{
		int num;
		if ((_IsDefaultAppDomain() && !process_exit_callback_is_registered) || (_IsNativeStartupNeeded() && !native_initialization_started && __native_startup_state == __enative_startup_state.__uninitialized))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// This method and the six after it each return one shutdown or progress field to its starting
	/// value (0, false or NotStarted); the field reset is the one assigned in the body.
	/// </summary>
	internal static void _set_fmode()
	{
		_unloadHandlerActive = 0;
	}

	internal static void _set_app_type()
	{
		_exitCallbackStarted = 0;
	}

	internal static void _unset_fmode()
	{
		processing_app_domain_creation = false;
	}

	internal static void _unset_GSCookieValue()
	{
		_moduleState = Progress.State.NotStarted;
	}

	internal static void _unset_GSCookieXORValue()
	{
		_vtableState = Progress.State.NotStarted;
	}

	internal static void _unset_unhandled_exception_filter_value()
	{
		_unloadState = Progress.State.NotStarted;
	}

	internal static void _unset_unhandled_exception_filter_TLSValue()
	{
		_initializationState = Progress.State.NotStarted;
	}

	/// <summary>
	/// The stage message is stored in the handle before default-domain initialization. If
	/// initialization throws, a failure path that reads the handle, as the catch blocks of
	/// _CreateAppDomain do, can report which stage was running.
	/// </summary>
	internal unsafe static void _set_CRTValue(LanguageSupport* t)
	{
		SetGCHandle((GCHandleRoot*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		_InitializeDefaultAppDomain();
	}

	[DebuggerStepThrough]
	internal unsafe static void _set_UninitializeCRTValue(LanguageSupport* t)
	{
		SetGCHandle((GCHandleRoot*)t, "The C++ module failed to load during registration for the unload events.\n");
		dq(new EventHandler(_notify_host_terminating));
	}

	internal static void _notify_host_exit()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback and marks the process-exit callback as unregistered. Only when a
	/// native unload is pending does it also call _cexit, reset the startup state to uninitialized
	/// and clear the pending flag. It always clears native_initialization_started and returns 0,
	/// ignoring the cookie.
	/// </summary>
	internal unsafe static int _uninitialize_native(void* cookie)
	{
		_exit_callback();
		process_exit_callback_is_registered = false;
		if (native_unloading_pending)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			native_unloading_pending = false;
		}

		native_initialization_started = false;
		return 0;
	}

	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void _notify_host_terminating(object? source, EventArgs? arguments)
	{
		// The Exchange latch lets through only the first call made while the unload handler is
		// active; later or concurrent calls return without doing anything.
		if (_unloadHandlerActive != 0 && Interlocked.Exchange(ref _exitCallbackStarted, 1) == 0)
		{
			// The count is decremented before the exit callback, and only the caller that brings
			// it to zero uninitializes the default domain. With two domains, for example, the
			// first to terminate leaves the count at 1 and skips that step.
			bool managed_code_participates_in_shutdown = Interlocked.Decrement(ref _appDomainCount) == 0;
			_app_exit_callback();
			if (managed_code_participates_in_shutdown)
			{
				_UninitializeDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Undoes the increment made in _CreateAppDomain: it decrements _appDomainCount, notifies exit,
	/// and uninitializes the default domain if this was the last domain. Any exception raised while
	/// doing so goes to dp together with the original innerException. The parameterless catch
	/// covers non-Exception throws by passing null.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void _HandleException(LanguageSupport* t, Exception? innerException)
	{
		try
		{
			bool managed_code_participates_in_shutdown = Interlocked.Decrement(ref _appDomainCount) == 0;
			_notify_host_exit();
			if (managed_code_participates_in_shutdown)
			{
				_UninitializeDefaultDomain();
			}
		}
		catch (Exception ex)
		{
			Exception ex2 = ex;
			Exception e = ex2;
			dp(innerException, e);
		}
		catch
		{
			dp(innerException, null);
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void _CreateAppDomain(LanguageSupport* t)
	{
		// The order is: store the stage message, increment _appDomainCount, then initialize the
		// domain. The flag records whether the increment happened, so the catch blocks know
		// whether to roll it back.
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetGCHandle((GCHandleRoot*)t, "The C++ module failed to load.\n");
			// The increment and the flag assignment sit in the finally of an empty try inside a
			// constrained region. This keeps them together, so an asynchronous abort cannot land
			// between the two and leave the count and the flag out of step.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref _appDomainCount);
				flag = true;
			}
			_InitializeAppDomain(t);
		}
		catch (Exception ex)
		{
			Exception ex2 = ex;
			Exception e = ex2;
			// The count is rolled back through _HandleException only if it was actually raised.
			// Rolling it back when the increment never ran would drive the count below the real
			// number of domains.
			if (flag)
			{
				_HandleException(t, e);
			}
			// After any rollback, the last stage message stored in the handle is passed to dm
			// along with the exception.
			dm(GetGCHandle((GCHandleRoot*)t), e);
		}
		catch
		{
			if (flag)
			{
				_HandleException(t, null);
			}
			dm(GetGCHandle((GCHandleRoot*)t), null);
		}
	}

	/// <summary>
	/// Allocates a GC handle with a null target and writes its value as a 32-bit int into the first
	/// four bytes of t. SetGCHandle, GetGCHandle and FreeGCHandle all read the handle from there,
	/// so this must run before any of them.
	/// </summary>
	internal unsafe static LanguageSupport* _InitializeNative(LanguageSupport* t)
	{
		CreateGCHandle((GCHandleRoot*)t);
		return t;
	}

	internal unsafe static void _UninitializeNative(LanguageSupport* t)
	{
		// Frees the handle and zeroes the stored slot, so the slot no longer holds the freed
		// handle's value.
		FreeGCHandle((GCHandleRoot*)t);
	}

	[DebuggerStepThrough]
	internal unsafe static GCHandleRoot* CreateGCHandle(GCHandleRoot* t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)t = (int)intPtr.ToPointer();
		return t;
	}

	[DebuggerStepThrough]
	internal unsafe static void FreeGCHandle(GCHandleRoot* t)
	{
		IntPtr intPtr = new IntPtr(*(int*)t);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)t = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static GCHandleRoot* SetGCHandle(GCHandleRoot* t, string? msg)
	{
		IntPtr intPtr = new IntPtr(*(int*)t);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = msg;
		return t;
	}

	/// <summary>
	/// Casts the handle's target back to string; the result is null if no message has been set
	/// since CreateGCHandle.
	/// </summary>
	internal unsafe static string? GetGCHandle(GCHandleRoot* t)
	{
		IntPtr intPtr = new IntPtr(*(int*)t);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (string?)gCHandle.Target;
	}

	/// <summary>
	/// Wraps _lockHandle as a GCHandle and returns it boxed as a ValueType, or null when no handle
	/// is stored.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static ValueType? _GetLanguageSupport()
	{
		if (_lockHandle != null)
		{
			IntPtr intPtr = new IntPtr(_lockHandle);
			return (ValueType)GCHandle.FromIntPtr(intPtr);
		}

		return null;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool _NeedLockForSynchronization()
	{
		int num;
		if (_GetLockObject() == null)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// When no lock object exists, this creates one, clears _lockHandle, stores the object and
	/// restarts the count at 0. Every call then increments _lockCount, so each call must be
	/// balanced by one _ClearLockObject. Two calls, for example, leave the count at 2, and the
	/// object stays alive until the second _ClearLockObject.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void _SetLockObject()
	{
		if (!_NeedLockForSynchronization())
		{
			object obj = new object();
			_lockHandle = null;
			_StoreLockObject(obj);
			_lockCount = 0;
		}

		_lockCount++;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool _EnterSynchronization()
	{
		bool result = false;
		if (_NeedLockForSynchronization())
		{
			Monitor.Enter(_GetLockObject());
			result = true;
		}

		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __ExitSynchronization()
	{
		bool result = false;
		if (_NeedLockForSynchronization())
		{
			Monitor.Exit(_GetLockObject());
			result = true;
		}

		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool _NativeInitializationSynchronized()
	{
		_SetLockObject();
		return _NeedLockForSynchronization();
	}

	[DebuggerStepThrough]
	internal static void _ClearLockObject()
	{
		_lockCount--;
		if (_lockCount == 0)
		{
			_FreeLockObject();
		}
	}

	/// <summary>
	/// Allocates 128 bytes as 32 exit-function slots of 4 bytes each and stores the start in
	/// encoded form. The end is set equal to the start, which marks the list as empty. Returns 1
	/// only when the synchronized check succeeds; otherwise it returns 0 and allocates nothing.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		bool num = true;
		int result = 0;
		if (_NativeInitializationSynchronized() == num)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result = 1;
		}

		return result;
	}

	/// <summary>
	/// Performs the same allocation for the per-app-domain list, but returns 1 even when the check
	/// fails and nothing is allocated.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool num = true;
		if (_NativeInitializationSynchronized() == num)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}

		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle _CurrentExecutableModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the incoming pointer value as a metadata method token. The token is resolved in this
	/// module, and the compiled entry point of that method is returned.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> _GetPointerToILStub(delegate*<void*> methodToken)
	{
		return (delegate*<void*>)_CurrentExecutableModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer().ToPointer();
	}

	/// <summary>
	/// A plain numeric cast: both enums must use the same values, and an unknown native value
	/// passes through unchanged instead of failing.
	/// </summary>
	internal static Middleware.DeviceType Disk_Table_Type(Sdi._DeviceType type)
	{
		Middleware.DeviceType type2 = (Middleware.DeviceType)type;
		Middleware.DeviceType deviceType = type2;
		return deviceType;
	}

	/// <summary>
	/// The same direct cast as Disk_Table_Type, applied to error codes.
	/// </summary>
	internal static Middleware.IsdiError _IsdiError(Sdi._Error error)
	{
		Middleware.IsdiError error2 = (Middleware.IsdiError)error;
		Middleware.IsdiError isdiError = error2;
		return isdiError;
	}

	/// <summary>
	/// Reads a disk entry from the native table by byte offset. Offsets such as 37 and 129 are
	/// unaligned, so the layout has no padding and every offset must match the native structure
	/// exactly. Bytes 4, 8 and 12 form a header that the volume, array and port readers read the
	/// same way; the disk fields themselves span offsets 16 to 1236.
	/// </summary>
	internal unsafe static Middleware.DeviceDiskTable? Disk_Table_Info(Sdi._DeviceTable* sdiTable)
	{
		Middleware.DeviceDiskTable? deviceDiskTable = default(Middleware.DeviceDiskTable);
		deviceDiskTable = new Middleware.DeviceDiskTable();
		deviceDiskTable.deviceHandle = (uint)(*(int*)((byte*)sdiTable + 4L));
		deviceDiskTable.type = (Middleware.DeviceType)(*(int*)((byte*)sdiTable + 8L));
		deviceDiskTable.exported = (*(int*)((byte*)sdiTable + 12L) & 1) != 0;
		// new string(sbyte*) copies up to the first zero byte, so each text slot must hold a
		// terminated string. The slots at 16, 37, 58 and 99 are 21, 21 and 41 bytes apart.
		deviceDiskTable.serialNo = new string((sbyte*)((byte*)sdiTable + 16L));
		deviceDiskTable.altSerialNo = new string((sbyte*)((byte*)sdiTable + 37L));
		deviceDiskTable.model = new string((sbyte*)((byte*)sdiTable + 58L));
		deviceDiskTable.firmware = new string((sbyte*)((byte*)sdiTable + 99L));
		deviceDiskTable.arrayHandle = (uint)(*(int*)((byte*)sdiTable + 129L));
		deviceDiskTable.state = (Middleware.DiskState)(*(int*)((byte*)sdiTable + 133L));
		deviceDiskTable.usage = (Middleware.DiskUsage)(*(int*)((byte*)sdiTable + 137L));
		deviceDiskTable.totalMB = (uint)(*(int*)((byte*)sdiTable + 653L));
		// All four SCSI address bytes come from one 32-bit word at 657, lowest byte first. A word
		// of 0x03020100 gives lun 0, device 1, port 2 and controller 3.
		deviceDiskTable.scsiId.lun = (byte)(*(int*)((byte*)sdiTable + 657L) & 0xFF);
		deviceDiskTable.scsiId.device = (byte)((*(int*)((byte*)sdiTable + 657L) >> 8) & 0xFF);
		deviceDiskTable.scsiId.port = (byte)((*(int*)((byte*)sdiTable + 657L) >> 16) & 0xFF);
		deviceDiskTable.scsiId.controller = (byte)((*(int*)((byte*)sdiTable + 657L) >> 24) & 0xFF);
		// The flag word at 661 packs these bits: 0 write cache, 1 ATAPI, 2 system disk, 3 NCQ
		// support, 4 master disk, 5 password limit reached, 6 SSD. A value of 0x44, for example,
		// sets only systemDisk and isSsd.
		deviceDiskTable.writeCacheOn = (*(int*)((byte*)sdiTable + 661L) & 1) != 0;
		deviceDiskTable.atapiDevice = (*(int*)((byte*)sdiTable + 661L) >> 1 & 1) != 0;
		deviceDiskTable.systemDisk = (*(int*)((byte*)sdiTable + 661L) >> 2 & 1) != 0;
		deviceDiskTable.masterDisk = (*(int*)((byte*)sdiTable + 661L) >> 4 & 1) != 0;
		deviceDiskTable.currentSpeed = (uint)(*(int*)((byte*)sdiTable + 665L));
		deviceDiskTable.ncqDepth = (uint)(*(int*)((byte*)sdiTable + 669L));
		deviceDiskTable.ncqSupport = (((*(int*)((byte*)sdiTable + 661L) >> 3) & 1) != 0);
		deviceDiskTable.portHandle = (uint)(*(int*)((byte*)sdiTable + 673L));
		deviceDiskTable.physSectorSize = (uint)(*(int*)((byte*)sdiTable + 1189L));
		deviceDiskTable.logSectorSize = (uint)(*(int*)((byte*)sdiTable + 1193L));
		deviceDiskTable.encryptionState = (Middleware.DiskEncryptionState)(*(int*)((byte*)sdiTable + 1197L));
		// Any nonzero value counts as true, not only 1; the same rule applies to hasPartition and
		// spaceForMetadata below.
		if (*(int*)((byte*)sdiTable + 1201L) != 0)
		{
			deviceDiskTable.encryptionMigrating = true;
		}
		else
		{
			deviceDiskTable.encryptionMigrating = false;
		}

		deviceDiskTable.security = (Middleware.DiskSecurity)(*(int*)((byte*)sdiTable + 1205L));
		deviceDiskTable.passwordLimitReached = (*(int*)((byte*)sdiTable + 661L) >> 5 & 1) != 0;
		deviceDiskTable.isSsd = (*(int*)((byte*)sdiTable + 661L) >> 6 & 1) != 0;
		deviceDiskTable.partitionType = (Middleware.PartitionType)(*(int*)((byte*)sdiTable + 1209L));
		if (*(int*)((byte*)sdiTable + 1217L) != 0)
		{
			deviceDiskTable.hasPartition = true;
		}
		else
		{
			deviceDiskTable.hasPartition = false;
		}

		if (*(int*)((byte*)sdiTable + 1213L) != 0)
		{
			deviceDiskTable.spaceForMetadata = true;
		}
		else
		{
			deviceDiskTable.spaceForMetadata = false;
		}

		// The disk size arrives as two separate 32-bit words and stays split.
		// usedPartitionSpaceInMB is the only 64-bit read in this table.
		deviceDiskTable.diskSizeHigh = (uint)(*(int*)((byte*)sdiTable + 1221L));
		deviceDiskTable.diskSizeLow = (uint)(*(int*)((byte*)sdiTable + 1225L));
		deviceDiskTable.usedPartitionSpaceInMB = (ulong)(*(long*)((byte*)sdiTable + 1229L));
		Middleware.DeviceDiskTable? deviceDiskTable2 = deviceDiskTable;
		return deviceDiskTable2;
	}

	/// <summary>
	/// Volume fields start at offset 1237, after the disk region, and share the same header at 4, 8
	/// and 12.
	/// </summary>
	internal unsafe static Middleware.DeviceVolumeTable? Volume_Table_Info(Sdi._DeviceTable* sdiTable)
	{
		Middleware.DeviceVolumeTable? deviceVolumeTable = default(Middleware.DeviceVolumeTable);
		deviceVolumeTable = new Middleware.DeviceVolumeTable();
		deviceVolumeTable.deviceHandle = (uint)(*(int*)((byte*)sdiTable + 4L));
		deviceVolumeTable.type = (Middleware.DeviceType)(*(int*)((byte*)sdiTable + 8L));
		deviceVolumeTable.exported = (*(int*)((byte*)sdiTable + 12L) & 1) != 0;
		deviceVolumeTable.serialNo = new string((sbyte*)((byte*)sdiTable + 1237L));
		deviceVolumeTable.state = (Middleware.VolumeState)(*(int*)((byte*)sdiTable + 1278L));
		deviceVolumeTable.raidLevel = (Middleware.RaidLevel)(*(int*)((byte*)sdiTable + 1282L));
		deviceVolumeTable.totalMB = (uint)(*(int*)((byte*)sdiTable + 1286L));
		deviceVolumeTable.stripSize = (IAStorCommon.StripSize)(*(int*)((byte*)sdiTable + 1290L));
		deviceVolumeTable.domainsOrMirrors = (uint)(*(int*)((byte*)sdiTable + 1294L));
		deviceVolumeTable.numDisks = (uint)(*(int*)((byte*)sdiTable + 1298L));
		deviceVolumeTable.migrProgress = (uint)(*(int*)((byte*)sdiTable + 1302L));
		deviceVolumeTable.migrRange = (uint)(*(int*)((byte*)sdiTable + 1306L));
		deviceVolumeTable.migrPercent = (uint)(*(int*)((byte*)sdiTable + 1310L));
		deviceVolumeTable.arrayHandle = (uint)(*(int*)((byte*)sdiTable + 1314L));
		deviceVolumeTable.cacheType = (Middleware.VolumeCacheType)(*(int*)((byte*)sdiTable + 1318L));
		deviceVolumeTable.cacheReadPolicy = (Middleware.VolumeCacheReadPolicy)(*(int*)((byte*)sdiTable + 1322L));
		deviceVolumeTable.cacheWritePolicy = (Middleware.VolumeCacheWritePolicy)(*(int*)((byte*)sdiTable + 1326L));
		// The word at 1330 packs bit 0 for system volume and bit 1 for migrating; bit 2 is read in
		// inverted form for initialized below.
		deviceVolumeTable.systemVolume = (*(int*)((byte*)sdiTable + 1330L) & 1) != 0;
		deviceVolumeTable.migrating = (*(int*)((byte*)sdiTable + 1330L) >> 1 & 1) != 0;
		deviceVolumeTable.rawState = (Middleware.VolumeState)(*(int*)((byte*)sdiTable + 1334L));
		deviceVolumeTable.verifyErrors = (uint)(*(int*)((byte*)sdiTable + 1338L));
		deviceVolumeTable.verifyBadBlocks = (uint)(*(int*)((byte*)sdiTable + 1342L));
		deviceVolumeTable.cngSetting = (Middleware.ClonenGoSetting)(*(int*)((byte*)sdiTable + 1346L));
		deviceVolumeTable.volumeSubState = (Middleware.VolumeSubState)(*(int*)((byte*)sdiTable + 1350L));
		deviceVolumeTable.physSectorSize = (uint)(*(int*)((byte*)sdiTable + 1354L));
		deviceVolumeTable.logSectorSize = (uint)(*(int*)((byte*)sdiTable + 1358L));
		int num;
		// initialized is true when bit 2 is clear. A flag word of 0x4 gives false, and 0x0 gives
		// true.
		if ((*(int*)((byte*)sdiTable + 1330L) >> 2 & 1) == 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}

		deviceVolumeTable.initialized = (((uint)num) != 0);
		// These three fields are single bytes, unlike the 32-bit words used elsewhere in the
		// volume region.
		deviceVolumeTable.isNVCache = *(byte*)((byte*)sdiTable + 1362L) != 0;
		deviceVolumeTable.isAccelerated = *(byte*)((byte*)sdiTable + 1363L) != 0;
		deviceVolumeTable.isExtraSpaceVol = *(byte*)((byte*)sdiTable + 1364L) != 0;
		Middleware.DeviceVolumeTable? deviceVolumeTable2 = deviceVolumeTable;
		return deviceVolumeTable2;
	}

	/// <summary>
	/// Array fields occupy offsets 1365 to 1420 and share the same header. The minimum disk size is
	/// kept as separate high and low words, like the disk size.
	/// </summary>
	internal unsafe static Middleware.DeviceArrayTable? Array_Table_Info(Sdi._DeviceTable* sdiTable)
	{
		Middleware.DeviceArrayTable? deviceArrayTable = default(Middleware.DeviceArrayTable);
		deviceArrayTable = new Middleware.DeviceArrayTable();
		deviceArrayTable.deviceHandle = (uint)(*(int*)((byte*)sdiTable + 4L));
		deviceArrayTable.type = (Middleware.DeviceType)(*(int*)((byte*)sdiTable + 8L));
		deviceArrayTable.exported = (*(int*)((byte*)sdiTable + 12L) & 1) != 0;
		deviceArrayTable.serialNo = new string((sbyte*)((byte*)sdiTable + 1365L));
		deviceArrayTable.state = (Middleware.ArrayState)(*(int*)((byte*)sdiTable + 1385L));
		deviceArrayTable.totalMB = (uint)(*(int*)((byte*)sdiTable + 1389L));
		deviceArrayTable.freeMB = (uint)(*(int*)((byte*)sdiTable + 1393L));
		deviceArrayTable.writeCacheOn = (*(int*)((byte*)sdiTable + 1397L) & 1) != 0;
		deviceArrayTable.numDisks = (uint)(*(int*)((byte*)sdiTable + 1401L));
		deviceArrayTable.numVols = (uint)(*(int*)((byte*)sdiTable + 1405L));
		deviceArrayTable.encryption = (Middleware.ArrayEncryptionState)(*(int*)((byte*)sdiTable + 1409L));
		deviceArrayTable.minDiskSizeHigh = (uint)(*(int*)((byte*)sdiTable + 1413L));
		deviceArrayTable.minDiskSizeLow = (uint)(*(int*)((byte*)sdiTable + 1417L));
		Middleware.DeviceArrayTable? deviceArrayTable2 = deviceArrayTable;
		return deviceArrayTable2;
	}

	/// <summary>
	/// Port fields occupy offsets 1421 to 1455 and share the header. The SCSI word at 1445 uses the
	/// same byte order as in the disk table.
	/// </summary>
	internal unsafe static Middleware.DevicePortTable? Port_Table_Info(Sdi._DeviceTable* sdiTable)
	{
		Middleware.DevicePortTable? devicePortTable = default(Middleware.DevicePortTable);
		devicePortTable = new Middleware.DevicePortTable();
		devicePortTable.deviceHandle = (uint)(*(int*)((byte*)sdiTable + 4L));
		devicePortTable.type = (Middleware.DeviceType)(*(int*)((byte*)sdiTable + 8L));
		devicePortTable.exported = (*(int*)((byte*)sdiTable + 12L) & 1) != 0;
		devicePortTable.serialNo = new string((sbyte*)((byte*)sdiTable + 1421L));
		devicePortTable.state = (Middleware.PortState)(*(int*)((byte*)sdiTable + 1441L));
		devicePortTable.scsiId.lun = (byte)(*(int*)((byte*)sdiTable + 1445L) & 0xFF);
		devicePortTable.scsiId.controller = (byte)((*(int*)((byte*)sdiTable + 1445L) >> 24) & 0xFF);
		devicePortTable.scsiId.device = (byte)((*(int*)((byte*)sdiTable + 1445L) >> 8) & 0xFF);
		devicePortTable.scsiId.port = (byte)((*(int*)((byte*)sdiTable + 1445L) >> 16) & 0xFF);
		// The word at 1449 packs these bits: 0 external, 1 populated, 2 multiplier, 4 hot-plug
		// capable, 5 interlock, 6 cold presence detect. Bit 3 is not read.
		devicePortTable.external = (*(int*)((byte*)sdiTable + 1449L) & 1) != 0;
		devicePortTable.populated = (*(int*)((byte*)sdiTable + 1449L) >> 1 & 1) != 0;
		devicePortTable.multiplier = (*(int*)((byte*)sdiTable + 1449L) >> 2 & 1) != 0;
		devicePortTable.hotPlugCap = (*(int*)((byte*)sdiTable + 1449L) >> 4 & 1) != 0;
		devicePortTable.interlock = (*(int*)((byte*)sdiTable + 1449L) >> 5 & 1) != 0;
		devicePortTable.coldPresDet = (*(int*)((byte*)sdiTable + 1449L) >> 6 & 1) != 0;
		// The list is cleared first so it reflects only this table. The loop tests bits 0 to 14 of
		// the 16-bit word at 1454 and uses AddFirst, so the numbers end up in descending order. A
		// word of 0x0005, for example, adds 0 and then 2, giving the list 2, 0.
		devicePortTable.pmDevPresent.Clear();
		uint num = 0u;
		while (true)
		{
			if (num < 15)
			{
				if ((((*(ushort*)((byte*)sdiTable + 1454L)) >> (int)num) & 1u) != 0)
				{
					devicePortTable.pmDevPresent.AddFirst(num);
				}
			}
			else
			{
				break;
			}

			num++;
		}

		Middleware.DevicePortTable? devicePortTable2 = devicePortTable;
		return devicePortTable2;
	}

	/// <summary>
	/// Takes only the handle from the shared header, not the type or exported flag. The NV cache
	/// fields start at offset 1456.
	/// </summary>
	internal unsafe static Middleware.DeviceNVCacheTable? Nv_Cache_Table_Info(Sdi._DeviceTable* sdiTable)
	{
		Middleware.DeviceNVCacheTable? deviceNVCacheTable = default(Middleware.DeviceNVCacheTable);
		deviceNVCacheTable = new Middleware.DeviceNVCacheTable();
		deviceNVCacheTable.deviceHandle = (uint)(*(int*)((byte*)sdiTable + 4L));
		deviceNVCacheTable.serialNo = new string((sbyte*)((byte*)sdiTable + 1456L));
		deviceNVCacheTable.accelVolHandle = (uint)(*(int*)((byte*)sdiTable + 1476L));
		deviceNVCacheTable.volUsedAsCache = (uint)(*(int*)((byte*)sdiTable + 1480L));
		deviceNVCacheTable.cacheSize = (uint)(*(int*)((byte*)sdiTable + 1484L));
		deviceNVCacheTable.nvcMode = (Middleware.NVCacheMode)(*(int*)((byte*)sdiTable + 1488L));
		deviceNVCacheTable.cacheHealth = (Middleware.NVCacheHealth)(*(int*)((byte*)sdiTable + 1492L));
		deviceNVCacheTable.numDirtyFrames = (uint)(*(int*)((byte*)sdiTable + 1496L));
		deviceNVCacheTable.numDirtyFramesAtStartOfTransition = (uint)(*(int*)((byte*)sdiTable + 1500L));
		Middleware.DeviceNVCacheTable? deviceNVCacheTable2 = deviceNVCacheTable;
		return deviceNVCacheTable2;
	}

	/// <summary>
	/// Bits 0 to 5 map to Raid_0, Raid_1, Raid_10, Raid_1E, Raid_5 and Raid_CnG. Higher bits are
	/// ignored, and flags whose bits are clear keep their default value. For example, 0x13 (bits 0,
	/// 1 and 4) sets Raid_0, Raid_1 and Raid_5.
	/// </summary>
	internal static Middleware.RaidLevelSupport? CreateRaidLevelSupport(uint sdiSupport)
	{
		Middleware.RaidLevelSupport? raidLevelSupport = default(Middleware.RaidLevelSupport);
		raidLevelSupport = new Middleware.RaidLevelSupport();
		if ((sdiSupport & 1) != 0)
		{
			raidLevelSupport.Raid_0 = true;
		}

		if (((sdiSupport >> 1) & 1) != 0)
		{
			raidLevelSupport.Raid_1 = true;
		}

		if (((sdiSupport >> 2) & 1) != 0)
		{
			raidLevelSupport.Raid_10 = true;
		}

		if (((sdiSupport >> 3) & 1) != 0)
		{
			raidLevelSupport.Raid_1E = true;
		}

		if (((sdiSupport >> 4) & 1) != 0)
		{
			raidLevelSupport.Raid_5 = true;
		}

		if (((sdiSupport >> 5) & 1) != 0)
		{
			raidLevelSupport.Raid_CnG = true;
		}

		Middleware.RaidLevelSupport? raidLevelSupport2 = raidLevelSupport;
		return raidLevelSupport2;
	}

	/// <summary>
	/// Reads one 32-bit word at offset 37 of the raid level table. Bit n stands for a strip size of
	/// 2 kB shifted left by n, from 2 kB at bit 0 up to 64 MB at bit 15; bits 16 to 31 are ignored.
	/// For example, 0x0220 sets bits 5 and 9, which gives StripSize64kB and StripSize1MB.
	/// </summary>
	internal unsafe static Middleware.StripSizeSupport? CreateStripSizeSupport(Sdi._RaidLevelTable* rlt)
	{
		Middleware.StripSizeSupport? stripSizeSupport = default(Middleware.StripSizeSupport);
		stripSizeSupport = new Middleware.StripSizeSupport();
		int num;
		if ((*(int*)((byte*)rlt + 37L) & 1) != 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}

		stripSizeSupport.StripSize2kB = num != 0;
		int num2;
		if (((*(int*)((byte*)rlt + 37L) >> 1) & 1) != 0)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}

		stripSizeSupport.StripSize4kB = num2 != 0;
		int num3;
		if (((*(int*)((byte*)rlt + 37L) >> 2) & 1) != 0)
		{
			num3 = 1;
		}
		else
		{
			num3 = 0;
		}

		stripSizeSupport.StripSize8kB = num3 != 0;
		int num4;
		if (((*(int*)((byte*)rlt + 37L) >> 3) & 1) != 0)
		{
			num4 = 1;
		}
		else
		{
			num4 = 0;
		}

		stripSizeSupport.StripSize16kB = num4 != 0;
		int num5;
		if (((*(int*)((byte*)rlt + 37L) >> 4) & 1) != 0)
		{
			num5 = 1;
		}
		else
		{
			num5 = 0;
		}

		stripSizeSupport.StripSize32kB = num5 != 0;
		int num6;
		if (((*(int*)((byte*)rlt + 37L) >> 5) & 1) != 0)
		{
			num6 = 1;
		}
		else
		{
			num6 = 0;
		}

		stripSizeSupport.StripSize64kB = num6 != 0;
		int num7;
		if (((*(int*)((byte*)rlt + 37L) >> 6) & 1) != 0)
		{
			num7 = 1;
		}
		else
		{
			num7 = 0;
		}

		stripSizeSupport.StripSize128kB = num7 != 0;
		int num8;
		if (((*(int*)((byte*)rlt + 37L) >> 7) & 1) != 0)
		{
			num8 = 1;
		}
		else
		{
			num8 = 0;
		}

		stripSizeSupport.StripSize256kB = num8 != 0;
		int num9;
		if (((*(int*)((byte*)rlt + 37L) >> 8) & 1) != 0)
		{
			num9 = 1;
		}
		else
		{
			num9 = 0;
		}

		stripSizeSupport.StripSize512kB = num9 != 0;
		int num10;
		if (((*(int*)((byte*)rlt + 37L) >> 9) & 1) != 0)
		{
			num10 = 1;
		}
		else
		{
			num10 = 0;
		}

		stripSizeSupport.StripSize1MB = num10 != 0;
		int num11;
		if (((*(int*)((byte*)rlt + 37L) >> 10) & 1) != 0)
		{
			num11 = 1;
		}
		else
		{
			num11 = 0;
		}

		stripSizeSupport.StripSize2MB = num11 != 0;
		int num12;
		if (((*(int*)((byte*)rlt + 37L) >> 11) & 1) != 0)
		{
			num12 = 1;
		}
		else
		{
			num12 = 0;
		}

		stripSizeSupport.StripSize4MB = num12 != 0;
		int num13;
		if (((*(int*)((byte*)rlt + 37L) >> 12) & 1) != 0)
		{
			num13 = 1;
		}
		else
		{
			num13 = 0;
		}

		stripSizeSupport.StripSize8MB = num13 != 0;
		int num14;
		if (((*(int*)((byte*)rlt + 37L) >> 13) & 1) != 0)
		{
			num14 = 1;
		}
		else
		{
			num14 = 0;
		}

		stripSizeSupport.StripSize16MB = num14 != 0;
		int num15;
		if (((*(int*)((byte*)rlt + 37L) >> 14) & 1) != 0)
		{
			num15 = 1;
		}
		else
		{
			num15 = 0;
		}

		stripSizeSupport.StripSize32MB = num15 != 0;
		int num16;
		if (((*(int*)((byte*)rlt + 37L) >> 15) & 1) != 0)
		{
			num16 = 1;
		}
		else
		{
			num16 = 0;
		}

		stripSizeSupport.StripSize64MB = num16 != 0;
		Middleware.StripSizeSupport? stripSizeSupport2 = stripSizeSupport;
		return stripSizeSupport2;
	}
}
