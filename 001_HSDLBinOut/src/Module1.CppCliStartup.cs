/*
 * Tracks the load and unload state of a mixed native and managed module, and converts a few
 * managed data classes to and from fixed-layout native structs. Initialize stores a stage message
 * in a GCHandle held by a LanguageSupport block. It then increments the shared counter iw inside a
 * finally block and calls pm. On any exception it undoes the count through Cleanup and throws
 * again with the stored message. DomainUnload, hooked by InitializeUninitializer, runs the
 * app-domain exit callbacks once and calls pp when iw reaches zero. The other methods copy BSTRs,
 * variants and file-time spans, and write and read assert and connection data at fixed byte
 * offsets that each pair of converters shares.
 */
using global::ATL;
using global::b;
using global::GalleRex.QD81DL96.HSDLUtil.Data.Common;
using global::GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using global::GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1;
using global::System;
using global::System.Diagnostics;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.ConstrainedExecution;
using global::System.Runtime.InteropServices;
using global::System.Security;
using global::System.Threading;
using Microsoft.VisualC;

internal partial class Module1
{
    /// <summary>
    /// Byte stride of one native assert record: a 1-byte present flag, a 4-byte number at offset 1,
    /// four 512-byte fields at 5, 517, 1029 and 1541, and a 64-byte field at 2053, which ends at
    /// 2117.
    /// </summary>
    private const int AssertInfoSize = 2117;

    /// <summary>
    /// FixedAddressValueType keeps each of these static value-type fields at one address for its
    /// lifetime, so native code can hold pointers to them. DomainUnload sets this field to 1 with
    /// Interlocked.Exchange, so its unload work runs at most once.
    /// </summary>
    [FixedAddressValueType]
    internal static int Uninitialized;

    [FixedAddressValueType]
    internal static Progress.State InitializedPerAppDomain;

    [FixedAddressValueType]
    internal static bool IsDefaultDomain;

    [FixedAddressValueType]
    internal static Progress.State InitializedNative;

    /// <summary>
    /// Nonzero means the module counts as loaded in this domain; DomainUnload does nothing while it
    /// is 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int Initialized;

    [FixedAddressValueType]
    internal static Progress.State InitializedVtables;

    [FixedAddressValueType]
    internal static Progress.State InitializedPerProcess;

    /// <summary>
    /// Capacity, in entries, of the exit table that _initatexit_app_domain allocates.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    [FixedAddressValueType]
    internal static i ModuleRoot;

    /// <summary>
    /// Begin and end of the app-domain exit table. Both point to the same 128-byte block right
    /// after allocation, which marks the table as empty.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* _getFiberPtrId();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_amsg_exit")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void _amsg_exit(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern void __security_init_cookie();

    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "Sleep")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void Sleep(uint dwMilliseconds);

    [SuppressUnmanagedCodeSecurity]
    public static void ThrowModuleLoadException(string message, Exception innerException)
    {
        throw new Exception(message, innerException);
    }

    [DllImport("MSVCRT100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_amsg_exit")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void ThrowModuleLoadException(string message);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("MSVCRT100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_amsg_exit")]
    [SuppressUnmanagedCodeSecurity]
    public static extern void CallNativeHelper();

    [DllImport("MSVCRT100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_amsg_exit")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException);

    /// <summary>
    /// Adds the handler to the current AppDomain's DomainUnload event; InitializeUninitializer
    /// passes DomainUnload here.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static void RegisterModuleUninitializer(EventHandler handler)
    {
        AppDomain.CurrentDomain.DomainUnload += handler;
    }

    [DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_cexit")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void _cexit();

    [DllImport("MSVCRT100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_amsg_exit")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("MSVCRT100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "_amsg_exit")]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern bc* ConstructString(bc* target);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("MSVCRT100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "_amsg_exit")]
    public unsafe static extern void DestructString(bc* target);

    [DllImport("MSVCRT100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_amsg_exit")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* AllocateMemory(uint size);

    [DllImport("OLE32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "CoCreateInstance")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3, void** p4);

    [DllImport("OLEAUT32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "VariantCopy")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

    [DllImport("OLEAUT32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "SysAllocStringByteLen")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern char* SysAllocStringByteLen(sbyte* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("OLEAUT32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "SysStringByteLen")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern uint SysStringByteLen(char* p0);

    [DllImport("MFC100U.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "@AfxThrowOleException@4")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void AfxThrowOleException(int p0);

    [DllImport("MFC100U.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "@AfxThrowMemoryException@0")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void AfxThrowMemoryException();

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInDllMain()
    {
        int result;
        if (__native_dllmain_reason == uint.MaxValue)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return (byte)result != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInProcessAttach()
    {
        // True only when the reason is 1; IsInProcessDetach below is true only when it is 0.
        return (byte)((__native_dllmain_reason == 1) ? 1 : 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInProcessDetach()
    {
        return (byte)((__native_dllmain_reason == 0) ? 1 : 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInVcclrit()
    {
        int result;
        if (__native_vcclrit_reason == uint.MaxValue)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return (byte)result != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode()
    {
        int result;
        if (__native_dllmain_reason == uint.MaxValue)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        if ((byte)result == 0)
        {
            return true;
        }
        int result2;
        if (__native_vcclrit_reason == uint.MaxValue)
        {
            result2 = 0;
        }
        else
        {
            result2 = 1;
        }
        if ((byte)result2 != 0)
        {
            return true;
        }
        int result3;
        if ((byte)((__native_dllmain_reason == 1) ? 1 : 0) == 0 && (byte)((__native_dllmain_reason == 0) ? 1 : 0) == 0)
        {
            result3 = 1;
        }
        else
        {
            result3 = 0;
        }
        return (byte)result3 != 0;
    }

    /// <summary>
    /// Ignores the cookie and returns 0.
    /// </summary>
    internal unsafe static int DoNothing(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        int result;
        // && binds tighter than ||, so this reads as (ou() && !it) || (ov() && !iv && startup
        // state is 0).
        if (ou() && !it || ov() && !iv && (int)__native_startup_state == 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return (byte)result != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsUninitialization()
    {
        return iu;
    }

    /// <summary>
    /// Each Reset method returns one pinned field to zero or to a default Progress.State.
    /// </summary>
    internal unsafe static void ResetInitialized()
    {
        Initialized = 0;
    }

    internal unsafe static void ResetUninitialized()
    {
        Uninitialized = 0;
    }

    internal unsafe static void ResetIsDefaultDomain()
    {
        IsDefaultDomain = false;
    }

    internal unsafe static void ResetInitializedVtables()
    {
        InitializedVtables = new Progress.State();
    }

    internal unsafe static void ResetInitializedNative()
    {
        InitializedNative = new Progress.State();
    }

    internal unsafe static void ResetInitializedPerProcess()
    {
        InitializedPerProcess = new Progress.State();
    }

    internal unsafe static void ResetInitializedPerAppDomain()
    {
        InitializedPerAppDomain = new Progress.State();
    }

    /// <summary>
    /// Initialize's catch blocks report whatever message the handle holds, so setting it before oy
    /// makes a failure there name this stage.
    /// </summary>
    internal unsafe static void InitializeDefaultAppDomain(LanguageSupport* t)
    {
        SetHandleTarget((e*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        oy();
    }

    [DebuggerStepThrough]
    internal unsafe static void InitializeUninitializer(LanguageSupport* t)
    {
        SetHandleTarget((e*)t, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(DomainUnload);
    }

    internal unsafe static void UninitializeAppDomain()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// The exit callbacks run before it is cleared. _cexit runs, and the native startup state goes
    /// back to uninitialized, only when je is set; je is then cleared so this part cannot repeat.
    /// iv is cleared in both cases.
    /// </summary>
    internal unsafe static int UninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();
        it = false;
        if (je)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.uninitialized;
            je = false;
        }
        iv = false;
        return 0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        // Requires Initialized to be nonzero. Exchange returns the old value, so only the first
        // call sees 0 and goes on. iw is decremented before the callbacks run, but pp runs only
        // after them and only when this decrement brought iw to 0.
        if (Initialized != 0 && Interlocked.Exchange(ref Uninitialized, 1) == 0)
        {
            bool result = Interlocked.Decrement(ref iw) == 0;
            _app_exit_callback();
            if ((byte)(result ? 1 : 0) != 0)
            {
                pp();
            }
        }
    }

    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void Cleanup(LanguageSupport* t, Exception innerException)
    {
        // Undoes the iw increment made by a failed Initialize, the same way DomainUnload does. An
        // exception raised here goes to ThrowNestedModuleLoadException together with the exception
        // that caused the cleanup.
        try
        {
            bool result = Interlocked.Decrement(ref iw) == 0;
            UninitializeAppDomain();
            if (result)
            {
                pp();
            }
        }
        catch (Exception ex)
        {
            ThrowNestedModuleLoadException(innerException, ex);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void Initialize(LanguageSupport* t)
    {
        // Records whether iw was incremented, so the catch blocks call Cleanup only for a count
        // that was actually taken.
        bool flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleTarget((e*)t, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // The increment and the flag update sit in a finally block of a constrained region, so
            // a thread abort cannot land between them.
            try { }
            finally
            {
                Interlocked.Increment(ref iw);
                flag = true;
            }
            pm(t);
        }
        catch (Exception ex)
        {
            if (flag)
            {
                Cleanup(t, ex);
            }
            // The message is the latest text given to SetHandleTarget, which names the stage that
            // was running.
            ThrowModuleLoadException(GetHandleTarget((e*)t), ex);
        }
        catch
        {
            if (flag)
            {
                Cleanup(t, null);
            }
            ThrowModuleLoadException(GetHandleTarget((e*)t), null);
        }
    }

    /// <summary>
    /// Allocates the GCHandle whose value lives in the first int of t; DestructLanguageSupport
    /// frees it.
    /// </summary>
    internal unsafe static LanguageSupport* ConstructLanguageSupport(LanguageSupport* t)
    {
        AllocateHandle((e*)t);
        return t;
    }

    internal unsafe static void DestructLanguageSupport(LanguageSupport* t)
    {
        FreeHandle((e*)t);
    }

    [DebuggerStepThrough]
    internal unsafe static e* AllocateHandle(e* t)
    {
        // GCHandle.Alloc(null) makes a handle with no target yet. Its value is narrowed to an int
        // and stored in the first 4 bytes of t, where FreeHandle, SetHandleTarget and
        // GetHandleTarget read it back.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)t = (int)((long)intPtr);
        return t;
    }

    [DebuggerStepThrough]
    internal unsafe static void FreeHandle(e* t)
    {
        IntPtr intPtr = new IntPtr(*(int*)t);
        GCHandle gCHandle = (GCHandle)intPtr;
        // After the handle is freed, the slot is set to 0, so it no longer holds the freed value.
        gCHandle.Free();
        *(int*)t = 0;
    }

    [DebuggerStepThrough]
    internal unsafe static e* SetHandleTarget(e* t, string value)
    {
        IntPtr intPtr = new IntPtr(*(int*)t);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = value;
        return t;
    }

    /// <summary>
    /// The cast requires the handle's target to be a string or null; SetHandleTarget only ever
    /// stores strings.
    /// </summary>
    internal unsafe static string GetHandleTarget(e* t)
    {
        IntPtr intPtr = new IntPtr(*(int*)t);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (string)gCHandle.Target;
    }

    /// <summary>
    /// Adds qe to the app-domain exit list through _atexit_m_appdomain.
    /// </summary>
    internal unsafe static void RegisterAppDomainExit()
    {
        _atexit_m_appdomain((delegate*<void>)(&qe));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    internal static bool EnsureInitialized()
    {
        // pz is called only when qa() reports false. qa() is checked again afterwards, so the
        // caller sees the state after that attempt.
        if (!qa())
        {
            pz();
        }
        return qa();
    }

    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        bool value = true;
        int result = 0;
        if (EnsureInitialized() == value)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            jm = (delegate*<void>*)(void*)intPtr;
            jl = jm;
            jk = 32u;
            result = 1;
        }
        return result;
    }

    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        bool value = true;
        if (EnsureInitialized() == value)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)(void*)intPtr;
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    /// <summary>
    /// The slot is zeroed before qm runs, so qm starts from an empty slot.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void InitializeHandle(i* t, object value)
    {
        *(int*)t = 0;
        qm(t, value);
    }

    [DebuggerStepThrough]
    internal unsafe static ValueType GetHandleValue(i* t)
    {
        // The slot is read as unsigned; 0 means no handle and gives null, and any other value is
        // turned back into a GCHandle whose target must be a boxed value type.
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            IntPtr value = new IntPtr(num);
            return (ValueType)GCHandle.FromIntPtr(value).Target;
        }
        return null;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer's value as a metadata token of this module, narrowed to int, and returns
    /// the native entry point of the method it resolves to.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
    {
        IntPtr functionPointer = GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer();
        return (delegate*<void*>)(void*)functionPointer;
    }

    /// <summary>
    /// The single hr -2147024882 goes to AfxThrowMemoryException; other values go to
    /// AfxThrowOleException.
    /// </summary>
    internal static void ThrowComError(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    /// <summary>
    /// Copies src by its byte length rather than by character count, so the copy keeps the exact
    /// byte count. A null src gives a null copy without an error.
    /// </summary>
    [SpecialName]
    internal unsafe static CComBSTR* CopyBstr(CComBSTR* t, CComBSTR* src)
    {
        char* value;
        uint num = (uint)(*(int*)src);
        if (num == 0)
        {
            value = (char*)0;
        }
        else
        {
            value = SysAllocStringByteLen((sbyte*)(*(int*)src), SysStringByteLen((char*)num));
        }
        *(int*)t = (int)value;
        // A failed copy is recognized as a non-null source with a null result. It is reported with
        // the hr that ThrowComError sends to AfxThrowMemoryException.
        if (*(int*)src != 0 && (nint)value == 0)
        {
            ThrowComError(-2147024882);
        }
        return t;
    }

    /// <summary>
    /// Like CopyBstr but without raising an error: the caller gets null for a null source and also
    /// when allocation returns null.
    /// </summary>
    internal unsafe static char* DuplicateBstr(CComBSTR* t)
    {
        uint num = (uint)(*(int*)t);
        if (num == 0)
        {
            return (char*)0;
        }
        return SysAllocStringByteLen((sbyte*)(*(int*)t), SysStringByteLen((char*)num));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsBstrEmpty(CComBSTR* t)
    {
        return (byte)((*(int*)t == 0) ? 1 : 0) != 0;
    }

    [SpecialName]
    internal unsafe static CComVariant* CopyVariant(CComVariant* t, CComVariant* varSrc)
    {
        *(short*)t = 0;
        int hr = VariantCopy((tagVARIANT*)t, (tagVARIANT*)varSrc);
        // On failure the destination gets type code 10 and the failing hr at offset 8 before the
        // error is thrown.
        if (hr < 0)
        {
            *(short*)t = 10;
            *(int*)((byte*)t + 8) = hr;
            ThrowComError(hr);
        }
        return t;
    }

    /// <summary>
    /// Does not empty the destination first and returns the hr without throwing; t must already
    /// hold a valid variant.
    /// </summary>
    internal unsafe static int InternalCopyVariant(CComVariant* t, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)t, pSrc);
    }

    /// <summary>
    /// Same failure handling as CopyVariant, but t must already be initialized because it is not
    /// emptied first.
    /// </summary>
    internal unsafe static void CopyVariantOrThrow(CComVariant* t, tagVARIANT* pSrc)
    {
        int hr = VariantCopy((tagVARIANT*)t, pSrc);
        if (hr < 0)
        {
            *(short*)t = 10;
            *(int*)((byte*)t + 8) = hr;
            ThrowComError(hr);
        }
    }

    /// <summary>
    /// Copies the span's single 8-byte value.
    /// </summary>
    [SpecialName]
    internal unsafe static CFileTimeSpan* CopyFileTimeSpan(CFileTimeSpan* t, CFileTimeSpan* span)
    {
        *(long*)t = *(long*)span;
        return t;
    }

    internal static int _AfxInitManaged()
    {
        return 0;
    }

    [SpecialName]
    internal unsafe static CArchive* CopyArchive(CArchive* t, CArchive* arSrc)
    {
        ConstructString((bc*)((byte*)t + 20));
        return t;
    }

    [SpecialName]
    internal unsafe static CDumpContext* CopyDumpContext(CDumpContext* t, CDumpContext* dcSrc)
    {
        return t;
    }

    /// <summary>
    /// A null src writes only the flag byte 0 and leaves the rest of the record as it was.
    /// Otherwise the flag is 1, the number goes at offset 1, the four strings go through xe at
    /// 512-byte steps, and the date goes through xg at 2053.
    /// </summary>
    internal unsafe static tagAssertInfo* ToNativeAssertInfo(tagAssertInfo* t, AssertInfo src)
    {
        byte* ptr = (byte*)t;
        if (ReferenceEquals(src, null))
        {
            *(sbyte*)ptr = 0;
            return t;
        }

        *(sbyte*)ptr = 1;

        *(int*)(ptr + 1) = src.IAssertNo;

        xe((he*)(ptr + 5), src.StrClassName);

        xe((he*)(ptr + 517), src.StrFunctionName);

        xe((he*)(ptr + 1029), src.StrFunctionProcessName);

        xe((he*)(ptr + 1541), src.StrAssertMessage);

        xg((hf*)(ptr + 2053), src.StrDate);

        return t;
    }

    /// <summary>
    /// Reads back the layout that ToNativeAssertInfo writes; a flag byte of 0 gives null, whatever
    /// the other bytes hold.
    /// </summary>
    internal unsafe static AssertInfo FromNativeAssertInfo(tagAssertInfo* t)
    {
        byte* ptr = (byte*)t;
        if (*(sbyte*)ptr == 0)
        {
            return null;
        }

        AssertInfo result = new AssertInfo(xf((he*)(ptr + 5)), xf((he*)(ptr + 517)), xf((he*)(ptr + 1029)), xf((he*)(ptr + 1541)))
        {
            IAssertNo = *(int*)(ptr + 1),
            StrDate = xh((hf*)(ptr + 2053))
        };
        return result;
    }

    /// <summary>
    /// Layout: the count is at 0. The first list starts at 4 with a 2117-byte stride and has its
    /// length at 21174. The last list starts at 21178 and has its length at 42348. Since 21174 - 4
    /// = 21170 = 10 × 2117, each list has room for 10 records, and longer lists would run into the
    /// length field. Slots past a list's length are left untouched.
    /// </summary>
    internal unsafe static tagAssertData* ToNativeAssertData(tagAssertData* t, AssertData src)
    {
        byte* ptr = (byte*)t;
        *(int*)ptr = src.IAssertCount;

        byte* entry = ptr + 4;
        for (int index = 0; index < src.FirstAssertInfoList.Count; index++)
        {
            ToNativeAssertInfo((tagAssertInfo*)entry, src.FirstAssertInfoList[index]);
            entry += AssertInfoSize;
        }
        *(int*)(ptr + 21174) = src.FirstAssertInfoList.Count;

        entry = ptr + 21178;
        for (int index = 0; index < src.LastAssertInfoList.Count; index++)
        {
            ToNativeAssertInfo((tagAssertInfo*)entry, src.LastAssertInfoList[index]);
            entry += AssertInfoSize;
        }
        *(int*)(ptr + 42348) = src.LastAssertInfoList.Count;
        return t;
    }

    /// <summary>
    /// The loop bounds come from the two length fields in the struct, so they must not exceed 10
    /// for reads to stay inside the record areas.
    /// </summary>
    internal unsafe static AssertData FromNativeAssertData(tagAssertData* t)
    {
        byte* ptr = (byte*)t;
        AssertData result = new AssertData
        {
            IAssertCount = *(int*)ptr
        };

        byte* entry = ptr + 4;
        for (int index = 0; index < *(int*)(ptr + 21174); index++)
        {
            result.FirstAssertInfoList.Add(FromNativeAssertInfo((tagAssertInfo*)entry));
            entry += AssertInfoSize;
        }

        entry = ptr + 21178;
        for (int index = 0; index < *(int*)(ptr + 42348); index++)
        {
            result.LastAssertInfoList.Add(FromNativeAssertInfo((tagAssertInfo*)entry));
            entry += AssertInfoSize;
        }
        return result;
    }

    /// <summary>
    /// Layout: the type byte is at 0, the 4-byte IP at 1, its enabled flag at 5, the certify flag
    /// at 6, and the user name from 7. The IP fields come from src only for ConnectType.Normal, and
    /// the user name only when BCertify is set. Otherwise values from a new default
    /// ConnectSettingData are written, so those slots always hold known data.
    /// </summary>
    internal unsafe static tagConnectSettingData* ToNativeConnectSettingData(tagConnectSettingData* t, ConnectSettingData src)
    {
        ConnectSettingData defaultValue = new ConnectSettingData();

        sbyte* ptr = (sbyte*)t;

        *ptr = (sbyte)((int)src.ConnectType);

        // sizeof(sbyte) is 1, so every division of this form leaves the byte offset unchanged;
        // here it is 1.
        sbyte* ptr2 = ptr + 1 / sizeof(sbyte);

        if (src.ConnectType == ConnectType.Normal)
        {
            IpAddressData connectIpAddress = src.ConnectIpAddress;
            *(int*)ptr2 = (int)connectIpAddress.UiIpAddress;
            *(sbyte*)(ptr2 + 4 / sizeof(sbyte)) = (sbyte)(connectIpAddress.BEnabled ? 1 : 0);
        }
        else
        {
            IpAddressData connectIpAddress2 = defaultValue.ConnectIpAddress;
            *(int*)ptr2 = (int)connectIpAddress2.UiIpAddress;
            *(sbyte*)(ptr2 + 4 / sizeof(sbyte)) = (sbyte)(connectIpAddress2.BEnabled ? 1 : 0);
        }

        sbyte* ptr3 = ptr2 + 5 / sizeof(sbyte);
        *ptr3 = (sbyte)(src.BCertify ? 1 : 0);

        sbyte* ptr4 = ptr3 + 1 / sizeof(sbyte);

        if (src.BCertify)
        {
            xi((hg*)ptr4, src.StrUserName);
        }
        else
        {
            xi((hg*)ptr4, defaultValue.StrUserName);
        }

        return t;
    }

    internal unsafe static ConnectSettingData FromNativeConnectSettingData(tagConnectSettingData* t)
    {
        // Reads every field whatever the connection type or certify flag. A record written for a
        // non-Normal type therefore comes back with the default IP values, not the ones src held.
        sbyte* ptr = (sbyte*)t;

        ConnectSettingData result = new ConnectSettingData
        {
            ConnectType = (ConnectType)(*ptr),
            ConnectIpAddress = new IpAddressData
            {
                UiIpAddress = (uint)(*(int*)(ptr + 1 / sizeof(sbyte))),
                BEnabled = (*(ptr + 5 / sizeof(sbyte)) != 0)
            },
            BCertify = (*(ptr + 6 / sizeof(sbyte)) != 0),
            StrUserName = xj((hg*)(ptr + 7 / sizeof(sbyte)))
        };
        return result;
    }
}
