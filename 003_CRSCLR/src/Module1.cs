/*
 * Connects managed code to native C and C++ runtime, SQLite and CRSCLR routines through P/Invoke
 * declarations, and builds on raw memory the pieces that use them: angle storage and conversion,
 * wide and narrow string operations, vectors of GroupDir, CRDFile and Ellipsoid records, a
 * FILE-backed stream buffer, and SQLite query and statement helpers. Objects are reached through
 * pointers and fixed byte offsets, so these methods depend on shared layouts, such as size at +16
 * and capacity at +20 in a string, or first, last and end pointers at 0, 4 and 8 in a vector. The
 * angle methods read constants set by the Init methods, and InitPi must run before the other Init
 * methods. The module-lifetime part keeps a lock object behind a GCHandle, counts references to
 * it, and uses it to guard growth of encoded exit-callback lists. LanguageSupportInitialize,
 * LanguageSupportCleanup and OnDomainUnload raise and lower te with Interlocked calls and call aht
 * when it reaches zero.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these static value-type fields at one address for the
    /// life of the program. This field holds a GCHandle as a raw pointer: GetLockHandle turns it
    /// back into a GCHandle, and null means no handle is stored.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* lockHandle;

    /// <summary>
    /// Counts holders of the module lock. EnsureLock sets it to 0 when it creates the lock and then
    /// increments it, and ReleaseLockRef calls aih when the count falls back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockRefCount;

    /// <summary>
    /// One-shot guard for unloading. OnDomainUnload swaps in 1 with Interlocked.Exchange and
    /// continues only if the old value was 0, so a repeated unload event does nothing;
    /// ResetUninitializeStarted puts it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int uninitializeStarted;

    /// <summary>
    /// This and the other progress states below are only set back to NotStarted by the matching
    /// Reset methods in this class.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State vtablesInitState;

    [FixedAddressValueType]
    internal static bool processInitialized;

    [FixedAddressValueType]
    internal static b.Progress.State defaultDomainInitState;

    /// <summary>
    /// OnDomainUnload does its teardown only while this is nonzero; ResetUnloadRegistered clears
    /// it.
    /// </summary>
    [FixedAddressValueType]
    internal static int unloadRegistered;

    [FixedAddressValueType]
    internal static b.Progress.State nativeInitState;

    [FixedAddressValueType]
    internal static b.Progress.State perAppDomainInitState;

    /// <summary>
    /// Capacity of the per-domain exit list, counted in entries rather than bytes.
    /// _initatexit_app_domain sets it to 32, which matches its 128-byte block of 4-byte entries.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Start of the per-domain exit list, stored encoded with EncodePointer; it must go through
    /// DecodePointer before it is dereferenced.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// One past the last registered per-domain entry, encoded like the start pointer; start and end
    /// decode to the same address when nothing has been registered.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// _atexit_helper decodes exit-list pointers with this before using them and stores them back
    /// through EncodePointer, so the stored fields never hold plain addresses.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* DecodePointer(void* Ptr);

    /// <summary>
    /// Declared for the runtime's encoded form of a null pointer; it is paired with the encode and
    /// decode entries around it.
    /// </summary>
    [DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", CallingConvention = CallingConvention.Cdecl)]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    public unsafe static extern void* _encoded_null();

    /// <summary>
    /// Every pointer that _atexit_helper, _initatexit_m and _initatexit_app_domain store in an
    /// exit-list field passes through this first.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* EncodePointer(void* Ptr);

    /// <summary>
    /// Entries with ThisCall take the C++ object pointer as their first argument, in the way member
    /// functions do.
    /// </summary>
    [DllImport("MSVCP100.dll", EntryPoint = "DestroyFacet", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyFacet(std.locale.facet* facet);

    [DllImport("libc", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* @new(uint size);

    /// <summary>
    /// The __Cxx entries below declare the C++ runtime's exception registration and filtering
    /// routines; each takes the raw exception-pointers block as void*.
    /// </summary>
    [DllImport("MSVCR100.dll", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("MSVCR100.dll", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxDetectRethrow(void* exceptionPointers);

    /// <summary>
    /// DeleteCriticalSection takes the address of a native critical section structure.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DeleteCriticalSection", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* criticalSection);

    /// <summary>
    /// _CxxThrowException takes the exception object and its throw-information table, both as raw
    /// pointers.
    /// </summary>
    [DllImport("MSVCR100.dll", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

    [DllImport("MSVCR100.dll", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __CxxUnregisterExceptionObject(void* storage, int rethrow);

    [DllImport("libc", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void delete(void* block);

    [DllImport("MSVCR100.dll", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxExceptionFilter(void* exceptionPointers, void* type, int adjectives, void* buildObject);

    [DllImport("MSVCR100.dll", EntryPoint = "ReleaseBlock", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReleaseBlock(void* block);

    [DllImport("MSVCR100.dll", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);

    /// <summary>
    /// memmove allows source and destination to overlap; WcharMove, IntUninitMove and the
    /// inline-string branch of the move methods go through it.
    /// </summary>
    [DllImport("libc", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* memmove(void* destination, void* source, uint count);

    /// <summary>
    /// ThrowLengthError and ThrowOutOfRange take a narrow C string message.
    /// </summary>
    [DllImport("MSVCP100.dll", EntryPoint = "ThrowLengthError", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ThrowLengthError(sbyte* message);

    [DllImport("MSVCP100.dll", EntryPoint = "ThrowOutOfRange", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ThrowOutOfRange(sbyte* message);

    /// <summary>
    /// Two overloads share the ExceptionConstruct entry point; the second parameter's declared type
    /// decides which one a call binds to.
    /// </summary>
    [DllImport("MSVCR100.dll", EntryPoint = "ExceptionConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.exception* ExceptionConstruct(std.exception* exception, std.exception* other);

    [DllImport("MSVCR100.dll", EntryPoint = "ExceptionConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.exception* ExceptionConstruct(std.exception* exception, sbyte** message);

    [DllImport("MSVCR100.dll", EntryPoint = "ExceptionDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ExceptionDestroy(std.exception* exception);

    /// <summary>
    /// Conversion routines for wide C strings: integer to text in a given radix, and text to double
    /// or int.
    /// </summary>
    [DllImport("MSVCR100.dll", EntryPoint = "_itow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* _itow(int value, char* buffer, int radix);

    [DllImport("MSVCR100.dll", EntryPoint = "_wtof", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern double _wtof(char* text);

    [DllImport("MSVCR100.dll", EntryPoint = "_wtoi", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int _wtoi(char* text);

    /// <summary>
    /// ceil is used by AngleDegreeToDms and AngleRadianToDegree to snap values that lie just below
    /// a whole number.
    /// </summary>
    [DllImport("libm.so.6", EntryPoint = "ceil", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double ceil(double value);

    /// <summary>
    /// The _s copy routines take the destination size before the source and return an error code
    /// instead of failing silently.
    /// </summary>
    [DllImport("MSVCR100.dll", EntryPoint = "memcpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int memcpy_s(void* destination, uint destinationSize, void* source, uint count);

    /// <summary>
    /// InterlockedDecrement and InterlockedIncrement change the int at the given address
    /// atomically, so they need a stable address such as a fixed static field.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "InterlockedDecrement", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int InterlockedDecrement(int* addend);

    [DllImport("KERNEL32.dll", EntryPoint = "InterlockedIncrement", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int InterlockedIncrement(int* addend);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* AllocateRaw(uint size);

    /// <summary>
    /// memmove_s is the overlapping-copy variant that checks the destination size.
    /// </summary>
    [DllImport("MSVCR100.dll", EntryPoint = "memmove_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int memmove_s(void* destination, uint destinationSize, void* source, uint count);

    /// <summary>
    /// The SQLite entry points below take the sqlite3 or sqlite3_stmt handles the query helpers
    /// read from their objects, for example the statement pointer at offset 8 of a CppSQLite3Query.
    /// </summary>
    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_prepare_v2", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int sqlite3_prepare_v2(sqlite3* db, sbyte* sql, int byteCount, sqlite3_stmt** statement, sbyte** tail);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_column_double", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern double sqlite3_column_double(sqlite3_stmt* statement, int column);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_step", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int sqlite3_step(sqlite3_stmt* statement);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_finalize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int sqlite3_finalize(sqlite3_stmt* statement);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_column_bytes", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int sqlite3_column_bytes(sqlite3_stmt* statement, int column);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_column_blob", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* sqlite3_column_blob(sqlite3_stmt* statement, int column);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_column_int", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int sqlite3_column_int(sqlite3_stmt* statement, int column);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_bind_parameter_count", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int sqlite3_bind_parameter_count(sqlite3_stmt* statement);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_bind_double", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int sqlite3_bind_double(sqlite3_stmt* statement, int index, double value);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_busy_timeout", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int sqlite3_busy_timeout(sqlite3* db, int milliseconds);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_errmsg", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* sqlite3_errmsg(sqlite3* db);

    /// <summary>
    /// Column text comes back as bytes owned by SQLite; QueryGetStringField passes the pointer on
    /// without copying it.
    /// </summary>
    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_column_text", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern byte* sqlite3_column_text(sqlite3_stmt* statement, int column);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_bind_parameter_name", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* sqlite3_bind_parameter_name(sqlite3_stmt* statement, int index);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_column_count", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int sqlite3_column_count(sqlite3_stmt* statement);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_open", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int sqlite3_open(sbyte* fileName, sqlite3** db);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_bind_int", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int sqlite3_bind_int(sqlite3_stmt* statement, int index, int value);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_close", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int sqlite3_close(sqlite3* db);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_column_name", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* sqlite3_column_name(sqlite3_stmt* statement, int column);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_bind_parameter_index", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int sqlite3_bind_parameter_index(sqlite3_stmt* statement, sbyte* name);

    /// <summary>
    /// QueryGet*Field methods use a column type code to pick between the stored value and the
    /// caller's null default.
    /// </summary>
    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_column_type", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int sqlite3_column_type(sqlite3_stmt* statement, int column);

    /// <summary>
    /// A second binding to free under its own name, next to the delete binding above.
    /// </summary>
    [DllImport("libc", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void free(void* block);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_changes", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int sqlite3_changes(sqlite3* db);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_reset", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int sqlite3_reset(sqlite3_stmt* statement);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void sqlite3_free(void* block);

    /// <summary>
    /// The vector Tidy methods call this before freeing storage, so iterators into the old block
    /// are detached first.
    /// </summary>
    [DllImport("MSVCP100.dll", EntryPoint = "OrphanAllIterators", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void OrphanAllIterators(std._Container_base0* container);

    /// <summary>
    /// Locale and facet routines used by the stream-buffer code to find and release facets.
    /// </summary>
    [DllImport("MSVCP100.dll", EntryPoint = "LocaleIdToIndex", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint LocaleIdToIndex(std.locale.id* id);

    [DllImport("MSVCP100.dll", EntryPoint = "FacetDecref", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.locale.facet* FacetDecref(std.locale.facet* facet);

    [DllImport("MSVCP100.dll", EntryPoint = "CodecvtAlwaysNoconv", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool CodecvtAlwaysNoconv(std.codecvt_base* codecvt);

    [DllImport("MSVCP100.dll", EntryPoint = "IosStateToPointer", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* IosStateToPointer(std.ios_base* ios);

    /// <summary>
    /// Stream-buffer accessors; the FileBuf methods read eback, gptr and egptr through these rather
    /// than through fixed offsets.
    /// </summary>
    [DllImport("MSVCP100.dll", EntryPoint = "StreamBufDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void StreamBufDestroy(std.aj* streamBuf);

    [DllImport("MSVCP100.dll", EntryPoint = "BasicIosDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void BasicIosDestroy(std.ak* ios);

    /// <summary>
    /// BasicIosSetState takes the new state bits and a flag for rethrowing.
    /// </summary>
    [DllImport("MSVCP100.dll", EntryPoint = "BasicIosSetState", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void BasicIosSetState(std.ak* ios, int state, [MarshalAs(UnmanagedType.U1)] bool reraise);

    [DllImport("MSVCP100.dll", EntryPoint = "StreamDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void StreamDestroy(std.ag* stream);

    /// <summary>
    /// StreamWrite, StreamSeek and StreamTell take 64-bit counts and offsets.
    /// </summary>
    [DllImport("MSVCP100.dll", EntryPoint = "StreamWrite", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ag* StreamWrite(std.ag* stream, sbyte* buffer, long count);

    [DllImport("MSVCP100.dll", EntryPoint = "StreamSeek", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ag* StreamSeek(std.ag* stream, long offset, int origin);

    [DllImport("MSVCP100.dll", EntryPoint = "StreamTell", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.al* StreamTell(std.ag* stream, std.al* position);

    /// <summary>
    /// CodecvtIn and CodecvtOut convert the range first1 to last1 into first2 to last2, reporting
    /// how far each side got through mid1 and mid2.
    /// </summary>
    [DllImport("MSVCP100.dll", EntryPoint = "CodecvtIn", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CodecvtIn(std.ai* codecvt, int* state, sbyte* first1, sbyte* last1, sbyte** mid1, sbyte* first2, sbyte* last2, sbyte** mid2);

    [DllImport("MSVCP100.dll", EntryPoint = "CodecvtOut", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CodecvtOut(std.ai* codecvt, int* state, sbyte* first1, sbyte* last1, sbyte** mid1, sbyte* first2, sbyte* last2, sbyte** mid2);

    [DllImport("MSVCP100.dll", EntryPoint = "StreamBufEback", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* StreamBufEback(std.aj* streamBuf);

    [DllImport("MSVCP100.dll", EntryPoint = "StreamBufGptr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* StreamBufGptr(std.aj* streamBuf);

    [DllImport("MSVCP100.dll", EntryPoint = "StreamBufPptr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* StreamBufPptr(std.aj* streamBuf);

    [DllImport("MSVCP100.dll", EntryPoint = "StreamBufEgptr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* StreamBufEgptr(std.aj* streamBuf);

    [DllImport("MSVCP100.dll", EntryPoint = "StreamBufPbase", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* StreamBufPbase(std.aj* streamBuf);

    /// <summary>
    /// Gndec moves the get pointer back by one and Gninc moves it forward; FileBufPbackfail uses
    /// Gndec to return a character that is still in the buffer.
    /// </summary>
    [DllImport("MSVCP100.dll", EntryPoint = "StreamBufGndec", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* StreamBufGndec(std.aj* streamBuf);

    [DllImport("MSVCP100.dll", EntryPoint = "StreamBufEpptr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* StreamBufEpptr(std.aj* streamBuf);

    [DllImport("MSVCP100.dll", EntryPoint = "StreamBufGninc", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* StreamBufGninc(std.aj* streamBuf);

    [DllImport("MSVCP100.dll", EntryPoint = "BasicIosConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ak* BasicIosConstruct(std.ak* ios);

    [DllImport("MSVCP100.dll", EntryPoint = "StreamConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.ag* StreamConstruct(std.ag* stream, std.aj* streamBuf, [MarshalAs(UnmanagedType.U1)] bool isStandard, int initialize);

    [DllImport("MSVCP100.dll", EntryPoint = "CodecvtUnshift", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CodecvtUnshift(std.ai* codecvt, int* state, sbyte* first, sbyte* last, sbyte** mid);

    [DllImport("MSVCP100.dll", EntryPoint = "StreamBufConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.aj* StreamBufConstruct(std.aj* streamBuf);

    [DllImport("MSVCP100.dll", EntryPoint = "StreamBufGetloc", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.locale* StreamBufGetloc(std.aj* streamBuf, std.locale* locale);

    /// <summary>
    /// StreamBufSetg sets the get area to first, next and last; FileBufSetBack and FileBufResetBack
    /// use it to switch between the one-byte putback buffer and the saved area.
    /// </summary>
    [DllImport("MSVCP100.dll", EntryPoint = "StreamBufSetg", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void StreamBufSetg(std.aj* streamBuf, sbyte* first, sbyte* next, sbyte* last);

    /// <summary>
    /// The one-argument StreamBufInit resets the stream-buffer pointers; FileBufInit, FileBufClose
    /// and FileBufInitCvt call it.
    /// </summary>
    [DllImport("MSVCP100.dll", EntryPoint = "StreamBufInit", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void StreamBufInit(std.aj* streamBuf);

    /// <summary>
    /// This overload takes pointers to get and put fields owned by someone else; FileBufInit passes
    /// fields inside the attached FILE so both areas follow that FILE's buffer.
    /// </summary>
    [DllImport("MSVCP100.dll", EntryPoint = "StreamBufInit", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void StreamBufInit(std.aj* streamBuf, sbyte** getFirst, sbyte** getNext, int* getCount, sbyte** putFirst, sbyte** putNext, int* putCount);

    /// <summary>
    /// CodecvtGetcat reports a facet category and can return a new facet through the first
    /// argument.
    /// </summary>
    [DllImport("MSVCP100.dll", EntryPoint = "CodecvtGetcat", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint CodecvtGetcat(std.locale.facet** facet, std.locale* locale);

    /// <summary>
    /// C stdio entries on the FILE handle that the FileBuf methods keep at offset 84.
    /// </summary>
    [DllImport("libc", EntryPoint = "fclose", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int fclose(_iobuf* file);

    [DllImport("libc", EntryPoint = "fwrite", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint fwrite(void* buffer, uint size, uint count, _iobuf* file);

    /// <summary>
    /// Windows resource routines: FindResourceW or FindResourceExW locates a resource, LoadResource
    /// and LockResource expose its bytes, and SizeofResource gives their length.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "LockResource", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* LockResource(void* resourceData);

    /// <summary>
    /// _lock_file and _unlock_file back FileBufLock and FileBufUnlock.
    /// </summary>
    [DllImport("MSVCR100.dll", EntryPoint = "_lock_file", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _lock_file(_iobuf* file);

    /// <summary>
    /// setvbuf is how FileBufSetbuf replaces the FILE's buffer.
    /// </summary>
    [DllImport("libc", EntryPoint = "setvbuf", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int setvbuf(_iobuf* file, sbyte* buffer, int mode, uint size);

    [DllImport("MSVCR100.dll", EntryPoint = "fsetpos", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int fsetpos(_iobuf* file, long* position);

    [DllImport("KERNEL32.dll", EntryPoint = "SizeofResource", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint SizeofResource(HINSTANCE__* module, HRSRC__* resource);

    [DllImport("libc", EntryPoint = "fgetc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int fgetc(_iobuf* file);

    [DllImport("libc", EntryPoint = "fflush", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int fflush(_iobuf* file);

    [DllImport("MSVCR100.dll", EntryPoint = "_fseeki64", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int _fseeki64(_iobuf* file, long offset, int origin);

    [DllImport("MSVCR100.dll", EntryPoint = "fgetpos", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int fgetpos(_iobuf* file, long* position);

    [DllImport("libc", EntryPoint = "ungetc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int ungetc(int character, _iobuf* file);

    [DllImport("MSVCR100.dll", EntryPoint = "_unlock_file", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _unlock_file(_iobuf* file);

    /// <summary>
    /// wmemcpy_s takes sizes in wide characters; CopyChars maps its return code to distinct ty
    /// calls.
    /// </summary>
    [DllImport("MSVCR100.dll", EntryPoint = "wmemcpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int wmemcpy_s(char* destination, uint destinationSize, char* source, uint count);

    [DllImport("KERNEL32.dll", EntryPoint = "LoadResource", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* LoadResource(HINSTANCE__* module, HRSRC__* resource);

    [DllImport("KERNEL32.dll", EntryPoint = "FindResourceW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HRSRC__* FindResourceW(HINSTANCE__* module, char* name, char* type);

    [DllImport("KERNEL32.dll", EntryPoint = "FindResourceExW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HRSRC__* FindResourceExW(HINSTANCE__* module, char* type, char* name, ushort language);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HINSTANCE__* GetResourceInstanceAt(ATL.CAtlBaseModule* module, int index);

    /// <summary>
    /// OpenFile returns the FILE handle that FileBufInit can attach.
    /// </summary>
    [DllImport("MSVCP100.dll", EntryPoint = "OpenFile", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern _iobuf* OpenFile(sbyte* fileName, int mode, int protection);

    [DllImport("MSVCP100.dll", EntryPoint = "LocaleGetGlobal", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.locale._Locimp* LocaleGetGlobal();

    /// <summary>
    /// LockitLock and LockitUnlock take a lock kind; ReleaseFacets pairs them with kind 0 around
    /// its walk of the facet list.
    /// </summary>
    [DllImport("MSVCP100.dll", EntryPoint = "LockitLock", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void LockitLock(int kind);

    [DllImport("MSVCP100.dll", EntryPoint = "LockitUnlock", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void LockitUnlock(int kind);

    [DllImport("MSVCR100.dll", EntryPoint = "BadCastConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.bad_cast* BadCastConstruct(std.bad_cast* exception, sbyte* message);

    [DllImport("libc", EntryPoint = "fputc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int fputc(int character, _iobuf* file);

    /// <summary>
    /// CRSCLR builder entry points: Construct prepares a builder in caller memory, Destroy releases
    /// it, Clear empties it, and GetTree returns its tree.
    /// </summary>
    [DllImport("CRSCLR.dll", EntryPoint = "CrsZalnolorBuilderConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CrsZALNOLORBuilder* CrsZalnolorBuilderConstruct(CrsZALNOLORBuilder* builder);

    [DllImport("CRSCLR.dll", EntryPoint = "CrsZalnolorBuilderDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CrsZalnolorBuilderDestroy(CrsZALNOLORBuilder* builder);

    [DllImport("CRSCLR.dll", EntryPoint = "CrsZalnolorBuilderClear", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CrsZalnolorBuilderClear(CrsZALNOLORBuilder* builder);

    [DllImport("CRSCLR.dll", EntryPoint = "CrsZalnolorBuilderGetTree", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CRSTreeZALNOLOR* CrsZalnolorBuilderGetTree(CrsZALNOLORBuilder* builder);

    [DllImport("KERNEL32.dll", EntryPoint = "GetModuleFileNameW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint GetModuleFileNameW(HINSTANCE__* module, char* fileName, uint size);

    [DllImport("MSVCR100.dll", EntryPoint = "wcsrchr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* wcsrchr(char* text, [MarshalAs(UnmanagedType.U2)] char character);

    [DllImport("libc", EntryPoint = "remove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int @remove(sbyte* fileName);

    /// <summary>
    /// CRSCLR reader entry points: ZalnolorReaderParse reads length bytes at data and feeds them to
    /// a builder.
    /// </summary>
    [DllImport("CRSCLR.dll", EntryPoint = "ZalnolorReaderConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ZALNOLORReader* ZalnolorReaderConstruct(ZALNOLORReader* reader);

    [DllImport("CRSCLR.dll", EntryPoint = "ZalnolorReaderDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ZalnolorReaderDestroy(ZALNOLORReader* reader);

    [DllImport("CRSCLR.dll", EntryPoint = "ZalnolorReaderParse", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int ZalnolorReaderParse(ZALNOLORReader* reader, void* data, long length, IUBJObjectBuilder* builder);

    /// <summary>
    /// Windows conversions between multibyte and UTF-16 text in a given code page.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "MultiByteToWideChar", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int MultiByteToWideChar(uint codePage, uint flags, sbyte* multiByteText, int multiByteLength, char* wideText, int wideLength);

    /// <summary>
    /// vswprintf_s formats into a sized buffer, and _vscwprintf returns the character count a
    /// format would need, so the two are used as a measure-then-format pair.
    /// </summary>
    [DllImport("MSVCR100.dll", EntryPoint = "vswprintf_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int vswprintf_s(char* buffer, uint size, char* format, sbyte* arguments);

    [DllImport("KERNEL32.dll", EntryPoint = "WideCharToMultiByte", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int WideCharToMultiByte(uint codePage, uint flags, char* wideText, int wideLength, sbyte* multiByteText, int multiByteLength, sbyte* defaultChar, int* usedDefaultChar);

    [DllImport("MSVCR100.dll", EntryPoint = "_vscwprintf", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int _vscwprintf(char* format, sbyte* arguments);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* _getFiberPtrId();

    /// <summary>
    /// _amsg_exit ends the process with a runtime error code.
    /// </summary>
    [DllImport("MSVCR100.dll", EntryPoint = "_amsg_exit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int code);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [DllImport("KERNEL32.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint milliseconds);

    /// <summary>
    /// _cexit runs the C runtime's exit processing without ending the process; NativeExitCallback
    /// calls it.
    /// </summary>
    [DllImport("MSVCR100.dll", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("MSVCR100.dll", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

    [DllImport("MSVCR100.dll", EntryPoint = "terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    /// <summary>
    /// Registers vh with _atexit_m; the address-of operator on the static method gives the
    /// unmanaged function pointer that the exit list stores.
    /// </summary>
    internal unsafe static void RegisterAtExitCleanup()
    {
        _atexit_m((delegate*<void>)(&vh));
    }

    /// <summary>
    /// _Count is in characters, so shifting it left by one gives bytes: 5 characters move 10 bytes.
    /// The ranges may overlap, and the returned pointer is the destination that memmove returns.
    /// </summary>
    internal unsafe static char* WcharMove(char* _First1, char* _First2, uint _Count)
    {
        return (char*)memmove(_First1, _First2, _Count << 1);
    }

    /// <summary>
    /// Resets a wide string to empty inline storage. The layout used throughout is the data at
    /// offset 0, size at +16 and capacity at +20; a capacity of 8 or more means offset 0 holds a
    /// heap pointer, which is freed first. Capacity 7 then marks the inline buffer of 7 characters
    /// plus a terminator.
    /// </summary>
    internal unsafe static void WStringTidy(std.ah* str)
    {
        // The same test recurs in each wide-string method: capacity below 8 means the characters
        // sit inside the object itself.
        if (8u <= *(uint*)((nint)str + 20))
        {
            delete((void*)*(int*)str);
        }
        *(int*)((nint)str + 20) = 7;
        *(int*)((nint)str + 16) = 0;
        *(short*)str = 0;
    }

    /// <summary>
    /// Sets the size and writes a terminator right after the last character in whichever buffer is
    /// active. Capacity is not checked, so there must be room for _Newsize plus one; for example,
    /// _Newsize 3 writes 0 at byte 6 of the buffer.
    /// </summary>
    internal unsafe static void WStringEos(std.ah* str, uint _Newsize)
    {
        *(int*)((nint)str + 16) = (int)_Newsize;
        char* data;
        if (8u <= *(uint*)((nint)str + 20))
        {
            data = (char*)*(int*)str;
        }
        else
        {
            data = (char*)str;
        }
        *(short*)((int)(_Newsize * 2u) + (nint)data) = 0;
    }

    /// <summary>
    /// Compares _Count characters as unsigned 16-bit values and returns -1 or 1 at the first
    /// difference. It returns 0 when all characters match or _Count is 0. Example: "ab" against
    /// "ac" differs at the second character, and 'b' below 'c' gives -1.
    /// </summary>
    internal unsafe static int WcharCompare(char* _First1, char* _First2, uint _Count)
    {
        char* left = _First1;
        char* right = _First2;
        uint remaining = _Count;
        if (0u < _Count)
        {
            do
            {
                if (*(ushort*)left != *(ushort*)right)
                {
                    int result = -1;
                    // Equal values never reach here, so the >= test works as a strict greater-than
                    // and flips the result to 1.
                    if ((uint)(*(ushort*)left) >= (uint)(*(ushort*)right))
                    {
                        result = -result;
                    }
                    return result;
                }
                left++;
                right++;
                remaining--;
            }
            while (0u < remaining);
        }
        return 0;
    }

    /// <summary>
    /// Stores pi in jg as four times the arctangent of 1. InitHalfPi, InitTwoPi, InitRadianToDegree
    /// and InitDegreeToRadian all read jg, so this must run before any of them.
    /// </summary>
    internal static void InitPi()
    {
        jg = Math.Atan(1d) * 4d;
    }

    /// <summary>
    /// Half of jg; it is only correct once InitPi has run.
    /// </summary>
    internal static void InitHalfPi()
    {
        jc = jg * 0.5;
    }

    /// <summary>
    /// je is twice jg; AngleSetRadian and AngleNormalizeRadian step by it.
    /// </summary>
    internal static void InitTwoPi()
    {
        double pi = jg;
        je = pi + pi;
    }

    /// <summary>
    /// jb is ja divided by jg; AngleRadianToDegree multiplies a radian value by it.
    /// </summary>
    internal static void InitRadianToDegree()
    {
        jb = ja / jg;
    }

    /// <summary>
    /// jk is jg divided by ja; AngleConstruct, AngleDegreeToRadian and AngleDmsToRadian multiply a
    /// decimal degree by it.
    /// </summary>
    internal static void InitDegreeToRadian()
    {
        jk = jg / ja;
    }

    /// <summary>
    /// Angle layout as used by every angle method: int degree at 0, int minute at 4, double second
    /// at 8, double radian at 16 and double decimal degree at 24. The raw parts are written first,
    /// so they stay stored even when AngleSetDms rejects mixed signs. With CONVERT the decimal
    /// degree is derived from the parts and the radian from it; otherwise offsets 16 and 24 are not
    /// written here.
    /// </summary>
    internal unsafe static Angle* AngleConstruct(Angle* angle, int degree, int minute, double second, Angle.TOCONVERT istoConvert)
    {
        *(int*)angle = degree;
        *(int*)((nint)angle + 4) = minute;
        *(double*)((nint)angle + 8) = second;
        AngleSetDms(angle, degree, minute, second);
        // Both sign branches multiply by jk, so a negative decimal degree gives a negative radian.
        if (istoConvert == Angle.TOCONVERT.CONVERT)
        {
            AngleDmsToDegree(angle);
            if (*(double*)((nint)angle + 24) < 0.0)
            {
                *(double*)((nint)angle + 16) = *(double*)((nint)angle + 24) * jk;
            }
            else
            {
                *(double*)((nint)angle + 16) = *(double*)((nint)angle + 24) * jk;
            }
        }
        return angle;
    }

    /// <summary>
    /// Angle owns no other memory, so there is nothing to release.
    /// </summary>
    internal unsafe static void AngleDestroy(Angle* angle)
    {
    }

    /// <summary>
    /// Returns jg, which holds pi once InitPi has run.
    /// </summary>
    internal static double AnglePi()
    {
        return jg;
    }

    /// <summary>
    /// Returns the stored radian without recomputing it; the value is only current after a
    /// conversion method or AngleSetRadian has written it.
    /// </summary>
    internal unsafe static double AngleGetRadian(Angle* angle)
    {
        return *(double*)((nint)angle + 16);
    }

    /// <summary>
    /// Returns the stored decimal degree; AngleSetDms and the part setters do not refresh it.
    /// </summary>
    internal unsafe static double AngleGetDegree(Angle* angle)
    {
        return *(double*)((nint)angle + 24);
    }

    /// <summary>
    /// Copies the three parts out through the pointers, which must all be non-null.
    /// </summary>
    internal unsafe static void AngleGetDms(Angle* angle, int* degree, int* minute, double* second)
    {
        *degree = *(int*)angle;
        *minute = *(int*)((nint)angle + 4);
        *second = *(double*)((nint)angle + 8);
    }

    internal unsafe static int AngleGetDegreePart(Angle* angle)
    {
        return *(int*)angle;
    }

    internal unsafe static int AngleGetMinute(Angle* angle)
    {
        return *(int*)((nint)angle + 4);
    }

    internal unsafe static double AngleGetSecond(Angle* angle)
    {
        return *(double*)((nint)angle + 8);
    }

    /// <summary>
    /// Stores and normalizes the parts only when all three share a sign, with zero counting as
    /// either. A mixed call such as (10, -5, 0) changes nothing. Overflow carries upward: seconds
    /// of jj or more carry whole minutes, minutes of jm or more carry whole degrees, and degrees
    /// with magnitude jo or more are reduced modulo jo. The decimal-degree and radian fields are
    /// not updated.
    /// </summary>
    internal unsafe static void AngleSetDms(Angle* angle, int degree, int minute, double second)
    {
        if ((degree <= 0 && minute <= 0 && second <= 0.0) || (degree >= 0 && minute >= 0 && second >= 0.0))
        {
            *(int*)angle = degree;
            *(int*)((nint)angle + 4) = minute;
            *(double*)((nint)angle + 8) = second;
            double secondsPerMinute = jj;
            // The carry uses truncating division and is only done for positive overflow, so
            // negative seconds beyond -jj pass through as given.
            if (second >= secondsPerMinute)
            {
                double seconds = *(double*)((nint)angle + 8);
                int carry = (int)(seconds / secondsPerMinute);
                *(double*)((nint)angle + 8) = seconds - jj * (double)carry;
                *(int*)((nint)angle + 4) = *(int*)((nint)angle + 4) + carry;
            }
            // The minute test runs after the seconds carry, so seconds that push minutes over jm
            // also carry into degrees in the same call.
            if (*(int*)((nint)angle + 4) >= jm)
            {
                int minutes = *(int*)((nint)angle + 4);
                int carry = (int)(minutes / jm);
                *(int*)((nint)angle + 4) = minutes - jm * carry;
                *(int*)angle = *(int*)angle + carry;
            }
            int degrees = *(int*)angle;
            // C# % keeps the sign of the dividend, so a negative degree count stays negative after
            // reduction.
            if (degrees >= jo || degrees <= -jo)
            {
                *(int*)angle = degrees % jo;
            }
        }
    }

    /// <summary>
    /// Replaces only the degree part, reduced modulo jo with its sign kept; minutes and seconds are
    /// not checked against it.
    /// </summary>
    internal unsafe static void AngleSetDegreePart(Angle* angle, int degree)
    {
        *(int*)angle = degree % jo;
    }

    /// <summary>
    /// Sets the minutes and carries whole multiples of jm into degrees, then reduces degrees modulo
    /// jo as AngleSetDms does. Negative minutes are stored unchanged.
    /// </summary>
    internal unsafe static void AngleSetMinute(Angle* angle, int minute)
    {
        *(int*)((nint)angle + 4) = minute;
        if (minute >= jm)
        {
            int minutes = *(int*)((nint)angle + 4);
            int carry = (int)(minutes / jm);
            *(int*)((nint)angle + 4) = minutes - jm * carry;
            *(int*)angle = *(int*)angle + carry;
        }
        int degrees = *(int*)angle;
        if (degrees >= jo || degrees <= -jo)
        {
            *(int*)angle = degrees % jo;
        }
    }

    /// <summary>
    /// Runs the same carry chain as AngleSetDms starting from a new seconds value, so one call can
    /// push minutes over and then degrees over.
    /// </summary>
    internal unsafe static void AngleSetSecond(Angle* angle, double second)
    {
        *(double*)((nint)angle + 8) = second;
        double secondsPerMinute = jj;
        if (second >= secondsPerMinute)
        {
            double seconds = *(double*)((nint)angle + 8);
            int carry = (int)(seconds / secondsPerMinute);
            *(double*)((nint)angle + 8) = seconds - jj * (double)carry;
            *(int*)((nint)angle + 4) = *(int*)((nint)angle + 4) + carry;
        }
        if (*(int*)((nint)angle + 4) >= jm)
        {
            int minutes = *(int*)((nint)angle + 4);
            int carry = (int)(minutes / jm);
            *(int*)((nint)angle + 4) = minutes - jm * carry;
            *(int*)angle = *(int*)angle + carry;
        }
        int degrees = *(int*)angle;
        if (degrees >= jo || degrees <= -jo)
        {
            *(int*)angle = degrees % jo;
        }
    }

    /// <summary>
    /// Writes only the decimal degree; the parts and the radian keep their old values until
    /// AngleDegreeToDms or AngleDegreeToRadian runs.
    /// </summary>
    internal unsafe static void AngleSetDegree(Angle* angle, double degree)
    {
        *(double*)((nint)angle + 24) = degree;
    }

    /// <summary>
    /// Stores the radian and wraps it into the closed range from -jg to jg in steps of je, which is
    /// -pi to pi after the Init methods. Example: 4 is above pi, so one step gives 4 - 2pi, about
    /// -2.283. Each direction stops after 1000 steps and then stores 0, so inputs beyond about 1000
    /// turns come out as 0.
    /// </summary>
    internal unsafe static void AngleSetRadian(Angle* angle, double radian)
    {
        int count = 0;
        *(double*)((nint)angle + 16) = radian;
        if (radian > jg)
        {
            do
            {
                *(double*)((nint)angle + 16) = *(double*)((nint)angle + 16) - je;
                count++;
            }
            while (*(double*)((nint)angle + 16) > jg && count < 1000);
            // Hitting the cap replaces the partly reduced value with 0 rather than keeping it.
            if (count >= 1000)
            {
                *(double*)((nint)angle + 16) = 0.0;
            }
        }
        int negativeCount = 0;
        // Only input that was already below -jg on entry gets here, because the first pass leaves
        // values above -jg.
        if (*(double*)((nint)angle + 16) < 0.0 - jg)
        {
            do
            {
                *(double*)((nint)angle + 16) = je + *(double*)((nint)angle + 16);
                negativeCount++;
            }
            while (*(double*)((nint)angle + 16) < 0.0 - jg && negativeCount < 1000);
            if (negativeCount >= 1000)
            {
                *(double*)((nint)angle + 16) = 0.0;
            }
        }
    }

    /// <summary>
    /// The parts are combined as magnitudes, and the sign is taken from the first nonzero part.
    /// Example: -12° 30' gives -12.5. A negative angle with 0° and negative minutes comes out
    /// negative as well: 0° -30' gives -0.5.
    /// </summary>
    internal unsafe static void AngleDmsToDegree(Angle* angle)
    {
        int degrees = *(int*)angle;
        double value = Math.Abs((double)(*(int*)((nint)angle + 4)) / (double)jm) + Math.Abs((double)degrees) + Math.Abs(*(double*)((nint)angle + 8) / jn);
        *(double*)((nint)angle + 24) = value;
        if (degrees < 0 || (degrees == 0 && (*(int*)((nint)angle + 4) < 0 || (*(int*)((nint)angle + 4) == 0 && *(double*)((nint)angle + 8) < 0.0))))
        {
            *(double*)((nint)angle + 24) = 0.0 - value;
        }
    }

    /// <summary>
    /// Splits the decimal degree into parts. Degrees are truncated toward zero, minutes are the
    /// remaining fraction times jm, and seconds are what is left of a minute times jj. Minutes
    /// within 1e-11 of a whole number are snapped: 29.999999999999996 becomes 30 with 0 seconds
    /// instead of 29 with a tiny remainder. Negative input gives parts that are all negative or
    /// zero.
    /// </summary>
    internal unsafe static void AngleDegreeToDms(Angle* angle)
    {
        int degrees = (int)(*(double*)((nint)angle + 24));
        *(int*)angle = degrees;
        double minutes = (*(double*)((nint)angle + 24) - (double)degrees) * (double)jm;
        *(int*)((nint)angle + 4) = (int)minutes;
        // ceil is tried first, so a value just below a whole number is snapped up.
        if (Math.Abs(minutes - ceil(minutes)) < 1E-11)
        {
            *(int*)((nint)angle + 4) = (int)ceil(minutes);
            minutes = ceil(minutes);
        }
        else
        {
            // Reached only when ceil did not match, so a value just above a whole number, such as
            // 30.000000000000004, snaps down.
            double floor = Math.Floor(minutes);
            if (Math.Abs(minutes - floor) < 1E-11)
            {
                *(int*)((nint)angle + 4) = (int)floor;
                minutes = floor;
            }
        }
        *(double*)((nint)angle + 8) = (minutes - (double)(*(int*)((nint)angle + 4))) * jj;
        *(int*)angle = *(int*)angle % jo;
    }

    /// <summary>
    /// Both branches multiply by jk, so the radian has the sign of the decimal degree.
    /// </summary>
    internal unsafe static void AngleDegreeToRadian(Angle* angle)
    {
        if (*(double*)((nint)angle + 24) < 0.0)
        {
            *(double*)((nint)angle + 16) = jk * *(double*)((nint)angle + 24);
        }
        else
        {
            *(double*)((nint)angle + 16) = jk * *(double*)((nint)angle + 24);
        }
    }

    /// <summary>
    /// Converts with jb and then snaps only away from zero: 89.99999999999999 becomes 90 and
    /// -89.99999999999999 becomes -90, while 90.00000000000001 is kept as computed because its
    /// ceiling is a whole unit away.
    /// </summary>
    internal unsafe static void AngleRadianToDegree(Angle* angle)
    {
        if (*(double*)((nint)angle + 16) >= 0.0)
        {
            double degrees = jb * *(double*)((nint)angle + 16);
            *(double*)((nint)angle + 24) = degrees;
            double rounded = ceil(degrees);
            if (Math.Abs(*(double*)((nint)angle + 24) - rounded) < 1E-11)
            {
                *(double*)((nint)angle + 24) = rounded;
            }
        }
        else
        {
            double degrees = jb * *(double*)((nint)angle + 16);
            *(double*)((nint)angle + 24) = degrees;
            double floor = Math.Floor(degrees);
            if (Math.Abs(degrees - floor) < 1E-11)
            {
                *(double*)((nint)angle + 24) = floor;
            }
        }
    }

    /// <summary>
    /// Recomputes the decimal degree from the parts first, so both offset 24 and offset 16 are
    /// refreshed.
    /// </summary>
    internal unsafe static void AngleDmsToRadian(Angle* angle)
    {
        AngleDmsToDegree(angle);
        if (*(double*)((nint)angle + 24) < 0.0)
        {
            *(double*)((nint)angle + 16) = jk * *(double*)((nint)angle + 24);
        }
        else
        {
            *(double*)((nint)angle + 16) = jk * *(double*)((nint)angle + 24);
        }
    }

    /// <summary>
    /// The order matters because AngleDegreeToDms reads the decimal degree that AngleRadianToDegree
    /// has just written.
    /// </summary>
    internal unsafe static void AngleRadianToDms(Angle* angle)
    {
        AngleRadianToDegree(angle);
        AngleDegreeToDms(angle);
    }

    /// <summary>
    /// Packs DMS into a single DDD.MMSS double, the inverse of AngleFromPackedDms. For example, 12°
    /// 30' 15" gives 12 + 0.30 + 0.0015 = 12.3015. The sign is taken from the first nonzero part,
    /// as in AngleDmsToDegree.
    /// </summary>
    internal unsafe static double AngleToPackedDms(Angle* angle)
    {
        int degrees = *(int*)angle;
        // Minutes fill the first two decimal places and seconds the next two; fractional seconds
        // spill further, for example 15.5 seconds adds 0.00155.
        double packed = Math.Abs(*(int*)((nint)angle + 4)) * 0.01 + Math.Abs(degrees) + Math.Abs(*(double*)((nint)angle + 8)) * 0.0001;
        if (degrees < 0 || (degrees == 0 && (*(int*)((nint)angle + 4) < 0 || (*(int*)((nint)angle + 4) == 0 && *(double*)((nint)angle + 8) < 0.0))))
        {
            packed = 0.0 - packed;
        }
        return packed;
    }

    /// <summary>
    /// Unpacks a DDD.MMSS value into parts from its absolute value, then applies the reduction
    /// named by redct. For 12.3015 the parts are 12 degrees, (int)(0.3015 * 100) = 30 minutes and
    /// about 15 seconds, where floating residue can leave a small fraction. Sign handling depends
    /// on redct and is applied last.
    /// </summary>
    internal unsafe static void AngleFromPackedDms(Angle* angle, double* dms, Angle.REDUCTION redct)
    {
        double absDms = Math.Abs(*dms);
        int wholeDegrees = (int)absDms;
        *(int*)angle = wholeDegrees;
        double degreeValue = wholeDegrees;
        int wholeMinutes = (int)((absDms - degreeValue) * 100d);
        *(int*)((nint)angle + 4) = wholeMinutes;
        double minuteValue = wholeMinutes;
        // Subtracts the degrees and minutes already taken, then scales the rest by 10000 to get
        // seconds.
        double seconds = (absDms - (minuteValue * 0.01 + degreeValue)) * 10000d;
        *(double*)((nint)angle + 8) = seconds;
        // Input such as 12.3075 reads as 75 seconds, which becomes 15 seconds and 31 minutes.
        if (seconds >= 60.0)
        {
            *(double*)((nint)angle + 8) = seconds - 60.0;
            *(int*)((nint)angle + 4) = (int)(minuteValue + 1.0);
        }
        double minutes = *(int*)((nint)angle + 4);
        // Then 60 minutes roll into a degree: 12.5975 first gives 59 + 1 = 60 minutes and then 0
        // minutes, 13 degrees and 15 seconds.
        if (minutes >= 60.0)
        {
            *(int*)((nint)angle + 4) = (int)(minutes - 60.0);
            *(int*)angle = wholeDegrees + 1;
        }
        // circle and minuteLimit are what the reductions subtract; they grow by one unit when a
        // lower part is zero, because no borrow is needed then.
        int circle = 359;
        int minuteLimit = 59;
        // A seconds value within 1e-6 of 100 is turned into one more minute and 0 seconds.
        if (Math.Abs(*(double*)((nint)angle + 8) - 100.0) < 1E-06)
        {
            *(int*)((nint)angle + 4) = *(int*)((nint)angle + 4) + 1;
            *(double*)((nint)angle + 8) = 0.0;
        }
        // FULL and HALF first turn magnitudes above 180 into their negative complement,
        // subtracting a full turn part by part and borrowing when lower parts are nonzero. Worked:
        // 270.3015 gives seconds 15 - 60 = -45, minutes 30 - 59 = -29 and degrees 270 - 359 = -89,
        // that is -89°29'45", which equals 270.50417 - 360. For 270.0 no borrow is needed, the
        // circle is 360 and the result is -90.
        if (redct == Angle.REDUCTION.FULL || redct == Angle.REDUCTION.HALF)
        {
            if (absDms > 180.0)
            {
                if (*(double*)((nint)angle + 8) > 0.0)
                {
                    *(double*)((nint)angle + 8) = *(double*)((nint)angle + 8) - 60.0;
                }
                else if (*(double*)((nint)angle + 8) == 0.0)
                {
                    minuteLimit = 60;
                }
                int currentMinutes = *(int*)((nint)angle + 4);
                double currentMinuteValue = currentMinutes;
                if (currentMinuteValue > 0.0)
                {
                    if (currentMinutes > minuteLimit)
                    {
                        minuteLimit = (int)((double)minuteLimit + 60.0);
                        circle = 358;
                    }
                    *(int*)((nint)angle + 4) = currentMinutes - minuteLimit;
                }
                else if (currentMinuteValue == 0.0)
                {
                    if (*(double*)((nint)angle + 8) > 0.0)
                    {
                        *(int*)((nint)angle + 4) = currentMinutes - minuteLimit;
                    }
                    else if (*(double*)((nint)angle + 8) == 0.0)
                    {
                        circle = 360;
                    }
                }
                *(int*)angle = *(int*)angle - circle;
            }
            // HALF then folds degrees above 90 by half a turn in the same way, with 179 and 180 in
            // place of 359 and 360: 120.0 becomes -60 and 120.30 becomes -59°30'. A value made
            // negative by the first step is not above 90, so it is left alone here.
            if (redct == Angle.REDUCTION.HALF)
            {
                circle = 179;
                minuteLimit = 59;
                int currentDegrees = *(int*)angle;
                if ((double)currentDegrees > 90.0)
                {
                    if (*(double*)((nint)angle + 8) > 0.0)
                    {
                        *(double*)((nint)angle + 8) = *(double*)((nint)angle + 8) - 60.0;
                    }
                    else if (*(double*)((nint)angle + 8) == 0.0)
                    {
                        minuteLimit = 60;
                    }
                    int currentMinutes = *(int*)((nint)angle + 4);
                    double currentMinuteValue = currentMinutes;
                    if (currentMinuteValue > 0.0)
                    {
                        if (currentMinutes > minuteLimit)
                        {
                            minuteLimit = (int)((double)minuteLimit + 60.0);
                            circle = 178;
                        }
                        *(int*)((nint)angle + 4) = currentMinutes - minuteLimit;
                    }
                    else if (currentMinuteValue == 0.0)
                    {
                        if (*(double*)((nint)angle + 8) > 0.0)
                        {
                            *(int*)((nint)angle + 4) = currentMinutes - minuteLimit;
                        }
                        else if (*(double*)((nint)angle + 8) == 0.0)
                        {
                            circle = 180;
                        }
                    }
                    *(int*)angle = currentDegrees - circle;
                }
            }
            // A negative input then mirrors every part, so the reduced value keeps the input's
            // sign: -270.0 becomes -90 and then 90.
            if (*dms < 0.0)
            {
                *(int*)angle = -*(int*)angle;
                *(int*)((nint)angle + 4) = -*(int*)((nint)angle + 4);
                *(double*)((nint)angle + 8) = -*(double*)((nint)angle + 8);
            }
        }
        else if (redct == Angle.REDUCTION.POSITIVE && *dms < 0.0)
        {
            // In the POSITIVE case a negative input becomes its positive complement by subtracting
            // from a full turn part by part: -90.30 gives 60 - 30 = 30 minutes and 359 - 90 = 269
            // degrees, that is 269°30', while -90.0 needs no borrow and gives 360 - 90 = 270. In
            // any case not handled by these branches, the parts stay as unpacked from the absolute
            // value.
            if (*(double*)((nint)angle + 8) > 0.0)
            {
                *(double*)((nint)angle + 8) = 60.0 - *(double*)((nint)angle + 8);
            }
            else if (*(double*)((nint)angle + 8) == 0.0)
            {
                minuteLimit = 60;
            }
            int currentMinutes = *(int*)((nint)angle + 4);
            double currentMinuteValue = currentMinutes;
            if (currentMinuteValue > 0.0)
            {
                if (currentMinutes > minuteLimit)
                {
                    minuteLimit = (int)((double)minuteLimit + 60.0);
                    circle = 358;
                }
                *(int*)((nint)angle + 4) = minuteLimit - currentMinutes;
            }
            else if (currentMinuteValue == 0.0)
            {
                if (*(double*)((nint)angle + 8) > 0.0)
                {
                    *(int*)((nint)angle + 4) = minuteLimit - currentMinutes;
                }
                else if (*(double*)((nint)angle + 8) == 0.0)
                {
                    circle = 360;
                }
            }
            *(int*)angle = circle - *(int*)angle;
        }
    }

    /// <summary>
    /// Runs AngleSetDms on the stored parts, so carries and the modulo-jo reduction happen in
    /// place; mixed-sign parts are left alone.
    /// </summary>
    internal unsafe static void AngleNormalizeDms(Angle* angle)
    {
        AngleSetDms(angle, *(int*)angle, *(int*)((nint)angle + 4), *(double*)((nint)angle + 8));
    }

    /// <summary>
    /// Negative values gain jo only while their magnitude is at least jo, stopping once they are no
    /// longer negative, so a negative value smaller in magnitude than jo stays negative. Values of
    /// jo or more then lose jo until they are below it. The result lies strictly between -jo and
    /// jo.
    /// </summary>
    internal unsafe static void AngleNormalizeDegree(Angle* angle)
    {
        double fullCircle;
        if (*(double*)((nint)angle + 24) < 0.0)
        {
            do
            {
                fullCircle = jo;
                if (!(Math.Abs(*(double*)((nint)angle + 24)) >= fullCircle))
                {
                    break;
                }
                *(double*)((nint)angle + 24) = fullCircle + *(double*)((nint)angle + 24);
            }
            while (*(double*)((nint)angle + 24) < 0.0);
        }
        fullCircle = jo;
        if (*(double*)((nint)angle + 24) >= fullCircle)
        {
            do
            {
                *(double*)((nint)angle + 24) = *(double*)((nint)angle + 24) - fullCircle;
                fullCircle = jo;
            }
            while (*(double*)((nint)angle + 24) >= fullCircle);
        }
    }

    /// <summary>
    /// Same scheme as AngleNormalizeDegree with je as the step, so the radian ends strictly between
    /// -je and je.
    /// </summary>
    internal unsafe static void AngleNormalizeRadian(Angle* angle)
    {
        if (*(double*)((nint)angle + 16) < 0.0)
        {
            while (Math.Abs(*(double*)((nint)angle + 16)) >= je)
            {
                *(double*)((nint)angle + 16) = je + *(double*)((nint)angle + 16);
                if (!(*(double*)((nint)angle + 16) < 0.0))
                {
                    break;
                }
            }
        }
        if (*(double*)((nint)angle + 16) >= je)
        {
            do
            {
                *(double*)((nint)angle + 16) = *(double*)((nint)angle + 16) - je;
            }
            while (*(double*)((nint)angle + 16) >= je);
        }
    }

    /// <summary>
    /// Hands the string to xa with separators chosen by style: degree sign, apostrophe and double
    /// quote for DMS, or two colons and a null third separator for COLON. Any other style leaves
    /// the angle unchanged.
    /// </summary>
    internal unsafe static void AngleParse(Angle* angle, std.ah* angStr, Angle.ANGSTYLE angStyle)
    {
        switch (angStyle)
        {
        case Angle.ANGSTYLE.DMS:
            xa(angle, angStr, '°', '\'', '"');
            break;
        case Angle.ANGSTYLE.COLON:
            xa(angle, angStr, ':', ':', '\0');
            break;
        }
    }

    /// <summary>
    /// Parses as AngleParse does, then packs the parts as DDD.MMSS. Here the sign comes from the
    /// degree part alone, unlike AngleToPackedDms, so parts of 0° and -30' pack to +0.30.
    /// </summary>
    internal unsafe static double AngleParseToPacked(Angle* angle, std.ah* angStr, Angle.ANGSTYLE angStyle)
    {
        switch (angStyle)
        {
        case Angle.ANGSTYLE.DMS:
            xa(angle, angStr, '°', '\'', '"');
            break;
        case Angle.ANGSTYLE.COLON:
            xa(angle, angStr, ':', ':', '\0');
            break;
        }
        int degrees = *(int*)angle;
        double packed = Math.Abs(*(int*)((nint)angle + 4)) * 0.01 + Math.Abs(degrees) + Math.Abs(*(double*)((nint)angle + 8)) * 0.0001;
        if (degrees < 0)
        {
            packed = 0.0 - packed;
        }
        return packed;
    }

    /// <summary>
    /// Puts the string into the empty inline state, measures _Ptr up to its terminator and calls vm
    /// with that length. The length is the byte distance halved, so "abc" gives 3. _Ptr must be
    /// non-null and terminated.
    /// </summary>
    internal unsafe static std.ah* WStringConstruct(std.ah* str, char* _Ptr)
    {
        *(int*)((nint)str + 20) = 7;
        *(int*)((nint)str + 16) = 0;
        *(short*)str = 0;
        char* end = _Ptr;
        if (*(short*)_Ptr != 0)
        {
            do
            {
                end++;
            }
            while (*(short*)end != 0);
        }
        uint length = (uint)(int)((nint)end - (nint)_Ptr >> 1);
        vm(str, _Ptr, length);
        return str;
    }

    /// <summary>
    /// Measures _Ptr in characters as WStringConstruct does and returns whatever xf returns for
    /// that length.
    /// </summary>
    internal unsafe static std.ah* WStringAssign(std.ah* str, char* _Ptr)
    {
        char* end = _Ptr;
        if (*(short*)_Ptr != 0)
        {
            do
            {
                end++;
            }
            while (*(short*)end != 0);
        }
        uint length = (uint)(int)((nint)end - (nint)_Ptr >> 1);
        return xf(str, _Ptr, length);
    }

    /// <summary>
    /// Stores the address of the first character, taken from the heap pointer or the inline buffer
    /// by the capacity test, in the iterator's first field and returns the iterator.
    /// </summary>
    internal unsafe static std.cq* WStringBegin(std.ah* str, std.cq* iterator)
    {
        char* data;
        if (8u <= *(uint*)((nint)str + 20))
        {
            data = (char*)*(int*)str;
        }
        else
        {
            data = (char*)str;
        }
        *(int*)iterator = (int)data;
        return iterator;
    }

    /// <summary>
    /// Frees this string's heap block and resets it, then takes _Right's contents. Inline text is
    /// copied with its terminator, size * 2 + 2 bytes (8 bytes for 3 characters); a heap block
    /// changes owner by pointer, and _Right's pointer is cleared so the block has a single owner.
    /// _Right's size and capacity are then zeroed. Self-assignment is skipped because freeing first
    /// would destroy the source.
    /// </summary>
    internal unsafe static std.ah* WStringMoveAssign(std.ah* str, std.ah* _Right)
    {
        if ((nint)str != (nint)_Right)
        {
            if (8u <= *(uint*)((nint)str + 20))
            {
                delete((void*)*(int*)str);
            }
            *(int*)((nint)str + 20) = 7;
            *(int*)((nint)str + 16) = 0;
            *(short*)str = 0;
            if (*(uint*)((nint)_Right + 20) < 8)
            {
                memmove(str, _Right, (uint)(*(int*)((nint)_Right + 16) * 2 + 2));
            }
            else
            {
                *(int*)str = *(int*)_Right;
                *(int*)_Right = 0;
            }
            *(int*)((nint)str + 16) = *(int*)((nint)_Right + 16);
            *(int*)((nint)str + 20) = *(int*)((nint)_Right + 20);
            *(int*)((nint)_Right + 16) = 0;
            *(int*)((nint)_Right + 20) = 0;
        }
        return str;
    }

    /// <summary>
    /// Returns the index of the first match of _Count characters at or after _Off, or uint.MaxValue
    /// when there is none. An empty pattern matches at _Off whenever _Off is at most the size.
    /// Example: searching "hello" for "ll" from 0 gives 5 - 2 + 1 = 4 start positions; the
    /// first-character scan stops at index 2, WcharCompare confirms the match, and 2 is returned.
    /// </summary>
    internal unsafe static uint WStringFind(std.ah* str, char* _Ptr, uint _Off, uint _Count)
    {
        if (_Count == 0 && _Off <= *(uint*)((nint)str + 16))
        {
            return _Off;
        }
        uint size = *(uint*)((nint)str + 16);
        if (_Off < size)
        {
            uint remaining = size - _Off;
            if (_Count <= remaining)
            {
                // remaining becomes the number of start positions where the whole pattern still
                // fits.
                remaining = 1 - _Count + remaining;
                uint capacity = *(uint*)((nint)str + 20);
                char* data;
                if (8u <= capacity)
                {
                    data = (char*)*(int*)str;
                }
                else
                {
                    data = (char*)str;
                }
                char* searchStart = (char*)((int)(_Off * 2) + (nint)data);
                while (true)
                {
                    uint left = remaining;
                    char* candidate = searchStart;
                    if (0 >= remaining)
                    {
                        return uint.MaxValue;
                    }
                    ushort first = *(ushort*)_Ptr;
                    // Skips ahead to the next occurrence of the pattern's first character and
                    // gives up once the last start position has been passed.
                    while (*(ushort*)candidate != first)
                    {
                        candidate++;
                        left--;
                        if (0 >= left)
                        {
                            return uint.MaxValue;
                        }
                    }
                    if (candidate == null)
                    {
                        return uint.MaxValue;
                    }
                    if (WcharCompare(candidate, _Ptr, _Count) == 0)
                    {
                        char* begin;
                        if (8u <= capacity)
                        {
                            begin = (char*)*(int*)str;
                        }
                        else
                        {
                            begin = (char*)str;
                        }
                        // Converts the byte distance from the current buffer start into a
                        // character index.
                        return (uint)(int)((nint)candidate - (nint)begin >> 1);
                    }
                    // After a failed compare, candidates up to and including this one are removed
                    // from remaining and the scan resumes one character later. Example: remaining
                    // 4 with a failed candidate two characters in leaves 4 - 2 - 1 = 1.
                    remaining = (uint)(int)(-1 - ((nint)candidate - (nint)searchStart >> 1) + (int)remaining);
                    searchStart = candidate + 1;
                }
            }
        }
        return uint.MaxValue;
    }

    /// <summary>
    /// Overwrites _Count characters from _Off with _Ch in place. Size, capacity and terminator are
    /// not touched, so _Off + _Count must stay within the current contents.
    /// </summary>
    internal unsafe static void WStringAssignChars(std.ah* str, uint _Off, uint _Count, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        if (_Count == 1)
        {
            char* data;
            if (8u <= *(uint*)((nint)str + 20))
            {
                data = (char*)*(int*)str;
            }
            else
            {
                data = (char*)str;
            }
            *(char*)((int)(_Off * 2) + (nint)data) = _Ch;
        }
        else
        {
            char* data;
            if (8u <= *(uint*)((nint)str + 20))
            {
                data = (char*)*(int*)str;
            }
            else
            {
                data = (char*)str;
            }
            uint remaining = _Count;
            char* target = (char*)((int)(_Off * 2) + (nint)data);
            if (0 < _Count)
            {
                do
                {
                    *target = _Ch;
                    target++;
                    remaining--;
                }
                while (remaining > 0);
            }
        }
    }

    /// <summary>
    /// True when _Ptr points at one of the current characters, from the first up to but not
    /// including the terminator; null is never inside.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool WStringInside(std.ah* str, char* _Ptr)
    {
        if (_Ptr != null)
        {
            uint capacity = *(uint*)((nint)str + 20);
            char* begin;
            if (8u <= capacity)
            {
                begin = (char*)*(int*)str;
            }
            else
            {
                begin = (char*)str;
            }
            if ((nuint)_Ptr >= (nuint)begin)
            {
                char* data;
                if (8u <= capacity)
                {
                    data = (char*)*(int*)str;
                }
                else
                {
                    data = (char*)str;
                }
                if ((nuint)(*(int*)((nint)str + 16) * 2 + (nint)data) > (nuint)_Ptr)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns a writable buffer of at least nMinBufferLength characters. The header sits 16 bytes
    /// before the character pointer. The OR of (1 - the count at +12) and (the allocated length at
    /// +8 minus the request) is negative when either term is negative, that is when the buffer is
    /// shared or too small, and only then is CStringPrepareWrite called. Example: count 1,
    /// allocated 50 and request 60 give 0 | -10, which is negative.
    /// </summary>
    internal unsafe static char* CStringGetBuffer(ATL.ct* str, int nMinBufferLength)
    {
        if (nMinBufferLength < 0)
        {
            ty(-2147024809);
        }
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)str - 16);
        if ((1 - *(int*)((nint)data + 12) | *(int*)((nint)data + 8) - nMinBufferLength) < 0)
        {
            CStringPrepareWrite(str, nMinBufferLength);
        }
        // The pointer is read again after the call because CStringPrepareWrite may have moved the
        // data.
        return (char*)*(int*)str;
    }

    /// <summary>
    /// Passes a fixed error code to ty.
    /// </summary>
    internal static void ThrowOutOfMemory()
    {
        ty(-2147024882);
    }

    /// <summary>
    /// Never sizes below the current length at +4. Shared data (count above 1) goes to xx.
    /// Otherwise, when the allocation is too small, it grows by half, or by a fixed 1048576 once
    /// above 1073741824, and never to less than requested. Example: allocated 100 with request 120
    /// gives 150, and with request 200 gives 200.
    /// </summary>
    internal unsafe static void CStringPrepareWrite(ATL.ct* str, int nLength)
    {
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)str - 16);
        int currentLength = *(int*)((nint)data + 4);
        if (currentLength > nLength)
        {
            nLength = currentLength;
        }
        if (*(int*)((nint)data + 12) > 1)
        {
            xx(str, nLength);
        }
        else
        {
            int allocLength = *(int*)((nint)data + 8);
            if (allocLength < nLength)
            {
                int newLength = allocLength;
                if (newLength > 1073741824)
                {
                    newLength = newLength + 1048576;
                }
                else
                {
                    newLength = newLength / 2 + newLength;
                }
                if (newLength < nLength)
                {
                    newLength = nLength;
                }
                xy(str, newLength);
            }
        }
    }

    /// <summary>
    /// Resolves the column by name with yj and asks yk for its type code. Code 5 returns
    /// nNullValue; any other code reads an integer through the statement pointer stored at offset 8
    /// of the query.
    /// </summary>
    internal unsafe static int QueryGetIntField(CppSQLite3Query* query, sbyte* szField, int nNullValue)
    {
        int field = yj(query, szField);
        int result;
        if (yk(query, field) == 5)
        {
            result = nNullValue;
        }
        else
        {
            result = sqlite3_column_int(*(sqlite3_stmt**)((nint)query + 8), field);
        }
        return result;
    }

    /// <summary>
    /// Same pattern as QueryGetIntField, returning fNullValue for type code 5 and otherwise a
    /// double from the column.
    /// </summary>
    internal unsafe static double QueryGetFloatField(CppSQLite3Query* query, sbyte* szField, double fNullValue)
    {
        int field = yj(query, szField);
        double result;
        if (yk(query, field) == 5)
        {
            result = fNullValue;
        }
        else
        {
            result = sqlite3_column_double(*(sqlite3_stmt**)((nint)query + 8), field);
        }
        return result;
    }

    /// <summary>
    /// Same pattern for text. The returned pointer is either the caller's szNullValue or SQLite's
    /// own column text, which is not copied.
    /// </summary>
    internal unsafe static sbyte* QueryGetStringField(CppSQLite3Query* query, sbyte* szField, sbyte* szNullValue)
    {
        int field = yj(query, szField);
        sbyte* result;
        if (yk(query, field) == 5)
        {
            result = szNullValue;
        }
        else
        {
            result = (sbyte*)sqlite3_column_text(*(sqlite3_stmt**)((nint)query + 8), field);
        }
        return result;
    }

    /// <summary>
    /// Resolves the column by name; yi reads the blob and reports its length through nLen.
    /// </summary>
    internal unsafe static byte* QueryGetBlobField(CppSQLite3Query* query, sbyte* szField, int* nLen)
    {
        int field = yj(query, szField);
        return yi(query, field, nLen);
    }

    /// <summary>
    /// Copies the fields at +4 and +8 and clears +8 in the source, so only the target holds that
    /// value afterwards. Any earlier value in the target's +8 field is overwritten as is.
    /// </summary>
    internal unsafe static CppSQLite3Statement* StatementMoveAssign(CppSQLite3Statement* statement, CppSQLite3Statement* rStatement)
    {
        *(int*)((nint)statement + 4) = *(int*)((nint)rStatement + 4);
        *(int*)((nint)statement + 8) = *(int*)((nint)rStatement + 8);
        *(int*)((nint)rStatement + 8) = 0;
        return statement;
    }

    /// <summary>
    /// Each StatementBind overload resolves the named parameter to an index with yu and binds the
    /// value with the matching yt overload.
    /// </summary>
    internal unsafe static void StatementBind(CppSQLite3Statement* statement, sbyte* szParam, sbyte* szValue)
    {
        int index = yu(statement, szParam);
        yt(statement, index, szValue);
    }

    internal unsafe static void StatementBind(CppSQLite3Statement* statement, sbyte* szParam, int nValue)
    {
        int index = yu(statement, szParam);
        yt(statement, index, nValue);
    }

    internal unsafe static void StatementBind(CppSQLite3Statement* statement, sbyte* szParam, double dwValue)
    {
        int index = yu(statement, szParam);
        yt(statement, index, dwValue);
    }

    internal unsafe static void StatementBind(CppSQLite3Statement* statement, sbyte* szParam, byte* blobValue, int nLen)
    {
        int index = yu(statement, szParam);
        yt(statement, index, blobValue, nLen);
    }

    /// <summary>
    /// Empty two-argument delete. The construct helpers call it when a copy throws part way, so
    /// that path frees nothing.
    /// </summary>
    internal unsafe static void delete(void* block, void* place)
    {
    }

    /// <summary>
    /// Adds the facet to the cleanup list through FacetRegisterNode.
    /// </summary>
    internal unsafe static void FacetRegister(std.locale.facet* facet)
    {
        FacetRegisterNode(facet);
    }

    /// <summary>
    /// A source length of -1 means measure up to the terminator and copy it too, so "ab" copies 3
    /// characters. The wmemcpy_s code decides the outcome: 0 and 80 return normally, 12 calls ty
    /// with one code, 22 and 34 with another, and any other nonzero code with a third.
    /// </summary>
    internal unsafe static void CopyChars(char* pszDest, int nDestLength, char* pszSrc, int nSrcLength)
    {
        if (nSrcLength == -1)
        {
            char* end = pszSrc;
            if (*(short*)pszSrc != 0)
            {
                do
                {
                    end++;
                }
                while (*(short*)end != 0);
            }
            nSrcLength = (int)(((nint)end - (nint)pszSrc >> 1) + 1);
        }
        int error = wmemcpy_s(pszDest, (uint)nDestLength, pszSrc, (uint)nSrcLength);
        if (error == 0 || error == 80)
        {
            return;
        }
        if (error == 12)
        {
            ty(-2147024882);
        }
        if (error == 12 || error == 22 || error == 34)
        {
            ty(-2147024809);
        }
        ty(-2147467259);
    }

    /// <summary>
    /// SqlCoordManage layout: group count at 0, CRD file count at 4, GroupDir vector at 8, CRDFile
    /// vector at 24, Ellipsoid vector at 40, and four ints at 56 to 68. The last of these, at 68,
    /// is the database value used by Close and InsertCrd. The copy receives the same +68 value as
    /// the source.
    /// </summary>
    internal unsafe static CRSCLR.SqlCoordManage* SqlCoordManageCopy(CRSCLR.SqlCoordManage* manager, CRSCLR.SqlCoordManage* other)
    {
        *(int*)manager = *(int*)other;
        *(int*)((nint)manager + 4) = *(int*)((nint)other + 4);
        aca((std.dz*)((nint)manager + 8), (std.dz*)((nint)other + 8));
        ace((std.eb*)((nint)manager + 24), (std.eb*)((nint)other + 24));
        aci((std.ea*)((nint)manager + 40), (std.ea*)((nint)other + 40));
        *(int*)((nint)manager + 56) = *(int*)((nint)other + 56);
        *(int*)((nint)manager + 60) = *(int*)((nint)other + 60);
        *(int*)((nint)manager + 64) = *(int*)((nint)other + 64);
        *(int*)((nint)manager + 68) = *(int*)((nint)other + 68);
        return manager;
    }

    /// <summary>
    /// Passes the value at +68 to zb; the field itself is not cleared.
    /// </summary>
    internal unsafe static void SqlCoordManageClose(CRSCLR.SqlCoordManage* manager)
    {
        zb(*(int*)((nint)manager + 68));
    }

    /// <summary>
    /// Returns false without calling aan when the field at +68 is 0; otherwise returns aan's
    /// result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SqlCoordManageInsertCrd(CRSCLR.SqlCoordManage* manager, int gid, sbyte* file, sbyte* name, byte* crdbuffer, int length, int* cid)
    {
        uint db = (uint)(*(int*)((nint)manager + 68));
        bool result;
        if (db == 0)
        {
            result = false;
        }
        else
        {
            result = aan(manager, db, gid, file, name, crdbuffer, length, cid);
        }
        return result;
    }

    /// <summary>
    /// Element count of the Ellipsoid vector: the byte span from begin at +40 to last at +48,
    /// divided by the 112-byte element size. For example, 336 bytes gives 3.
    /// </summary>
    internal unsafe static int SqlCoordManageEllipsoidCount(CRSCLR.SqlCoordManage* manager)
    {
        return (int)((*(nint*)((nint)manager + 40 + 8) - *(nint*)((nint)manager + 40)) / 112);
    }

    /// <summary>
    /// Returns a pointer into the manager itself, not a copy, so it is only valid while the manager
    /// lives.
    /// </summary>
    internal unsafe static std.ea* SqlCoordManageEllipsoids(CRSCLR.SqlCoordManage* manager)
    {
        return (std.ea*)((nint)manager + 40);
    }

    /// <summary>
    /// aaz fills the GroupDir vector. Its return value is stored at offset 0 as the count that
    /// SqlCoordManageGetGroup checks indexes against.
    /// </summary>
    internal unsafe static int SqlCoordManageLoadGroups(CRSCLR.SqlCoordManage* manager)
    {
        int count = aaz(manager, (std.dz*)((nint)manager + 8));
        *(int*)manager = count;
        return count;
    }

    /// <summary>
    /// Uses the same GroupDir vector and count field as SqlCoordManageLoadGroups, so afterwards the
    /// count refers to what abd loaded.
    /// </summary>
    internal unsafe static int SqlCoordManageLoadSubGroups(CRSCLR.SqlCoordManage* manager, int gid)
    {
        int count = abd(manager, gid, (std.dz*)((nint)manager + 8));
        *(int*)manager = count;
        return count;
    }

    /// <summary>
    /// abe fills the CRDFile vector, and its return value becomes the count at +4 that
    /// SqlCoordManageGetCrdFile checks.
    /// </summary>
    internal unsafe static int SqlCoordManageLoadCrdFiles(CRSCLR.SqlCoordManage* manager, int gid)
    {
        int count = abe(manager, gid, (std.eb*)((nint)manager + 24));
        *(int*)((nint)manager + 4) = count;
        return count;
    }

    /// <summary>
    /// Checks the index against the count at offset 0 and copies element first + index * 20 with
    /// GroupDirAssign; index 2 reads from byte 40. An out-of-range index returns false and leaves
    /// groupdir unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SqlCoordManageGetGroup(CRSCLR.SqlCoordManage* manager, int index, GroupDir* groupdir)
    {
        bool result;
        if (index >= 0 && index < *(int*)manager)
        {
            GroupDirAssign(groupdir, (GroupDir*)(index * 20 + *(int*)((nint)manager + 8)));
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// GroupDir is 20 bytes: an int at 0, two ATL strings at 4 and 8 assigned through xq, and ints
    /// at 12 and 16.
    /// </summary>
    internal unsafe static GroupDir* GroupDirAssign(GroupDir* groupDir, GroupDir* other)
    {
        *(int*)groupDir = *(int*)other;
        xq((ATL.ct*)((nint)groupDir + 4), (ATL.ct*)((nint)other + 4));
        xq((ATL.ct*)((nint)groupDir + 8), (ATL.ct*)((nint)other + 8));
        *(int*)((nint)groupDir + 12) = *(int*)((nint)other + 12);
        *(int*)((nint)groupDir + 16) = *(int*)((nint)other + 16);
        return groupDir;
    }

    /// <summary>
    /// Same as SqlCoordManageGetGroup but bounded by the count at +4, reading the 20-byte CRDFile
    /// element from the vector at +24 and copying it with zp.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SqlCoordManageGetCrdFile(CRSCLR.SqlCoordManage* manager, int index, CRDFile* crdfile)
    {
        bool result;
        if (index >= 0 && index < *(int*)((nint)manager + 4))
        {
            zp(crdfile, (CRDFile*)(index * 20 + *(int*)((nint)manager + 24)));
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Narrow version of WStringConstruct: the empty inline state uses capacity 15, then the length
    /// in bytes is measured and passed to ada.
    /// </summary>
    internal unsafe static std.af* StringConstruct(std.af* str, sbyte* _Ptr)
    {
        *(int*)((nint)str + 20) = 15;
        *(int*)((nint)str + 16) = 0;
        *(sbyte*)str = 0;
        sbyte* end = _Ptr;
        if (*_Ptr != 0)
        {
            do
            {
                end++;
            }
            while (*end != 0);
        }
        int length = (int)((nint)end - (nint)_Ptr);
        ada(str, _Ptr, (uint)length);
        return str;
    }

    internal unsafe static std.af* StringMoveAssign(std.af* str, std.af* _Right)
    {
        // Forwards to StringMove, which handles self-assignment and ownership transfer.
        return StringMove(str, _Right);
    }

    /// <summary>
    /// Narrow version of WStringTidy: capacity 16 or more means offset 0 holds a heap pointer; the
    /// reset capacity is 15.
    /// </summary>
    internal unsafe static void StringTidy(std.af* str)
    {
        if (16u <= *(uint*)((nint)str + 20))
        {
            delete(*(void**)str);
        }
        *(int*)((nint)str + 20) = 15;
        *(int*)((nint)str + 16) = 0;
        *(sbyte*)str = 0;
    }

    /// <summary>
    /// Measures the C string and assigns it to the existing string with ada.
    /// </summary>
    internal unsafe static std.af* StringMoveAssign(std.af* str, sbyte* _Ptr)
    {
        sbyte* end = _Ptr;
        if (*_Ptr != 0)
        {
            do
            {
                end++;
            }
            while (*end != 0);
        }
        int length = (int)((nint)end - (nint)_Ptr);
        return ada(str, _Ptr, (uint)length);
    }

    /// <summary>
    /// Measures the C string and appends that many bytes with abs.
    /// </summary>
    internal unsafe static std.af* StringAppend(std.af* str, sbyte* _Ptr)
    {
        sbyte* end = _Ptr;
        if (*_Ptr != 0)
        {
            do
            {
                end++;
            }
            while (*end != 0);
        }
        int length = (int)((nint)end - (nint)_Ptr);
        return abs(str, _Ptr, (uint)length);
    }

    /// <summary>
    /// Vector layout used by every vector method here: first at 0, last at 4, end of storage at 8,
    /// and the allocator at 12. Iterators are detached before the block is freed, and all three
    /// pointers are zeroed, which is the empty state.
    /// </summary>
    internal unsafe static void IntVectorTidy(std.ec* vector)
    {
        if (*(int*)vector != 0)
        {
            OrphanAllIterators((std._Container_base0*)vector);
            delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }

    /// <summary>
    /// Appends a copy of *_Val. When _Val points into the vector's own elements, its index is taken
    /// before adf can move the storage, and the source is re-read at that index from the new first
    /// pointer. Example: first at 0x1000 and _Val at 0x1008 give index 2. adf is only called when
    /// last equals end, meaning there is no spare slot.
    /// </summary>
    internal unsafe static void IntVectorPushBack(std.ec* vector, int* _Val)
    {
        uint last = *(uint*)((nint)vector + 4);
        int inside;
        // inside is set when first <= _Val < last.
        if (!((nuint)_Val >= last) && !((uint)(*(int*)vector) > (nuint)_Val))
        {
            inside = 1;
        }
        else
        {
            inside = 0;
        }
        if ((byte)inside != 0)
        {
            nint index = (nint)_Val - *(int*)vector >> 2;
            if ((int)last == *(int*)((nint)vector + 8))
            {
                adf(vector, 1u);
            }
            int* source = (int*)(index * 4 + *(int*)vector);
            int* target = (int*)*(int*)((nint)vector + 4);
            int* allocated = target;
            bool constructed = false;
            // If the copy throws, the finally block calls the empty two-argument delete, so the
            // slot is not freed.
            try
            {
                if (target == null)
                {
                    constructed = true;
                }
                else
                {
                    *target = *source;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete(allocated, target);
                }
            }
            *(int*)((nint)vector + 4) += 4;
        }
        else
        {
            if ((int)last == *(int*)((nint)vector + 8))
            {
                adf(vector, 1u);
            }
            void* slot = (void*)*(int*)((nint)vector + 4);
            int* allocated = (int*)slot;
            bool constructed = false;
            try
            {
                if (slot == null)
                {
                    constructed = true;
                }
                else
                {
                    *(int*)slot = *_Val;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete(allocated, slot);
                }
            }
            *(int*)((nint)vector + 4) += 4;
        }
    }

    /// <summary>
    /// Tidy destroys each element and frees the storage.
    /// </summary>
    internal unsafe static void GroupDirVectorDestroy(std.dz* vector)
    {
        GroupDirVectorTidy(vector);
    }

    /// <summary>
    /// Same as IntVectorPushBack with 20-byte GroupDir elements: the index divides the byte
    /// distance by 20, adi makes room and zq copy-constructs the element into the slot.
    /// </summary>
    internal unsafe static void GroupDirVectorPushBack(std.dz* vector, GroupDir* _Val)
    {
        uint last = *(uint*)((nint)vector + 4);
        int inside;
        if (!((nuint)_Val >= last) && !((uint)(*(int*)vector) > (nuint)_Val))
        {
            inside = 1;
        }
        else
        {
            inside = 0;
        }
        if ((byte)inside != 0)
        {
            nint index = ((nint)_Val - *(int*)vector) / 20;
            if ((int)last == *(int*)((nint)vector + 8))
            {
                adi(vector, 1u);
            }
            GroupDir* source = (GroupDir*)(index * 20 + *(int*)vector);
            GroupDir* target = (GroupDir*)*(int*)((nint)vector + 4);
            GroupDir* allocated = target;
            bool constructed = false;
            try
            {
                if (target == null)
                {
                    constructed = true;
                }
                else
                {
                    zq(target, source);
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete(allocated, target);
                }
            }
            *(int*)((nint)vector + 4) += 20;
        }
        else
        {
            if ((int)last == *(int*)((nint)vector + 8))
            {
                adi(vector, 1u);
            }
            void* slot = (void*)*(int*)((nint)vector + 4);
            GroupDir* allocated = (GroupDir*)slot;
            bool constructed = false;
            try
            {
                if (slot == null)
                {
                    constructed = true;
                }
                else
                {
                    zq((GroupDir*)slot, _Val);
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete(allocated, slot);
                }
            }
            *(int*)((nint)vector + 4) += 20;
        }
    }

    /// <summary>
    /// Tidy destroys each CRDFile and frees the storage.
    /// </summary>
    internal unsafe static void CrdFileVectorDestroy(std.eb* vector)
    {
        CrdFileVectorTidy(vector);
    }

    /// <summary>
    /// Same as GroupDirVectorPushBack for 20-byte CRDFile elements, with adn making room and xn
    /// copy-constructing.
    /// </summary>
    internal unsafe static void CrdFileVectorPushBack(std.eb* vector, CRDFile* _Val)
    {
        uint last = *(uint*)((nint)vector + 4);
        int inside;
        if (!((nuint)_Val >= last) && !((uint)(*(int*)vector) > (nuint)_Val))
        {
            inside = 1;
        }
        else
        {
            inside = 0;
        }
        if ((byte)inside != 0)
        {
            nint index = ((nint)_Val - *(int*)vector) / 20;
            if ((int)last == *(int*)((nint)vector + 8))
            {
                adn(vector, 1u);
            }
            CRDFile* source = (CRDFile*)(index * 20 + *(int*)vector);
            CRDFile* target = (CRDFile*)*(int*)((nint)vector + 4);
            CRDFile* allocated = target;
            bool constructed = false;
            try
            {
                if (target == null)
                {
                    constructed = true;
                }
                else
                {
                    xn(target, source);
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete(allocated, target);
                }
            }
            *(int*)((nint)vector + 4) += 20;
        }
        else
        {
            if ((int)last == *(int*)((nint)vector + 8))
            {
                adn(vector, 1u);
            }
            void* slot = (void*)*(int*)((nint)vector + 4);
            CRDFile* allocated = (CRDFile*)slot;
            bool constructed = false;
            try
            {
                if (slot == null)
                {
                    constructed = true;
                }
                else
                {
                    xn((CRDFile*)slot, _Val);
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete(allocated, slot);
                }
            }
            *(int*)((nint)vector + 4) += 20;
        }
    }

    /// <summary>
    /// Tidy destroys each Ellipsoid and frees the storage.
    /// </summary>
    internal unsafe static void EllipsoidVectorDestroy(std.ea* vector)
    {
        EllipsoidVectorTidy(vector);
    }

    /// <summary>
    /// Same shape as the other push-backs for 112-byte Ellipsoid elements, with ads making room and
    /// zs copy-constructing.
    /// </summary>
    internal unsafe static void EllipsoidVectorPushBack(std.ea* vector, Ellipsoid* _Val)
    {
        uint last = *(uint*)((nint)vector + 4);
        int inside;
        if (!((nuint)_Val >= last) && !((uint)(*(int*)vector) > (nuint)_Val))
        {
            inside = 1;
        }
        else
        {
            inside = 0;
        }
        if ((byte)inside != 0)
        {
            nint index = ((nint)_Val - *(int*)vector) / 112;
            if ((int)last == *(int*)((nint)vector + 8))
            {
                ads(vector, 1u);
            }
            Ellipsoid* source = (Ellipsoid*)(index * 112 + *(int*)vector);
            Ellipsoid* target = (Ellipsoid*)*(int*)((nint)vector + 4);
            Ellipsoid* allocated = target;
            bool constructed = false;
            try
            {
                if (target == null)
                {
                    constructed = true;
                }
                else
                {
                    zs(target, source);
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete(allocated, target);
                }
            }
            *(int*)((nint)vector + 4) += 112;
        }
        else
        {
            if ((int)last == *(int*)((nint)vector + 8))
            {
                ads(vector, 1u);
            }
            void* slot = (void*)*(int*)((nint)vector + 4);
            Ellipsoid* allocated = (Ellipsoid*)slot;
            bool constructed = false;
            try
            {
                if (slot == null)
                {
                    constructed = true;
                }
                else
                {
                    zs((Ellipsoid*)slot, _Val);
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete(allocated, slot);
                }
            }
            *(int*)((nint)vector + 4) += 112;
        }
    }

    /// <summary>
    /// Locks the FILE at +84 when one is attached and does nothing otherwise; pair it with
    /// FileBufUnlock.
    /// </summary>
    internal unsafe static void FileBufLock(std.ee* fileBuf)
    {
        uint file = *(uint*)((nint)fileBuf + 84);
        if (file != 0)
        {
            _lock_file((_iobuf*)file);
        }
    }

    internal unsafe static void FileBufUnlock(std.ee* fileBuf)
    {
        uint file = *(uint*)((nint)fileBuf + 84);
        if (file != 0)
        {
            _unlock_file((_iobuf*)file);
        }
    }

    /// <summary>
    /// Puts _Meta back into the input. If the get pointer can back up and the previous byte equals
    /// _Meta, or _Meta is -1, only the pointer moves; when _Meta is -1 the method returns 0.
    /// Example: after reading 'a' from "ab", putting back 'a' just moves gptr back by one.
    /// </summary>
    internal unsafe static int FileBufPbackfail(std.ee* fileBuf, int _Meta)
    {
        if (StreamBufGptr((std.aj*)fileBuf) != null && (nuint)StreamBufEback((std.aj*)fileBuf) < (nuint)StreamBufGptr((std.aj*)fileBuf))
        {
            if (-1 == _Meta || (byte)(*(sbyte*)((nint)StreamBufGptr((std.aj*)fileBuf) - 1)) == _Meta)
            {
                StreamBufGndec((std.aj*)fileBuf);
                int result;
                if (_Meta == -1)
                {
                    result = 0;
                }
                else
                {
                    result = _Meta;
                }
                return result;
            }
        }
        // Otherwise a FILE and a real character are needed. With no codecvt (+68 is 0), ungetc is
        // tried first. If that fails or a codecvt is set, the byte goes into the one-byte buffer
        // at +72 and the get area is pointed at it. If the get pointer is already in that buffer,
        // the method returns -1.
        uint file = *(uint*)((nint)fileBuf + 84);
        if (file != 0 && -1 != _Meta)
        {
            if (*(int*)((nint)fileBuf + 68) == 0)
            {
                if (ungetc((byte)_Meta, (_iobuf*)file) != -1)
                {
                    return _Meta;
                }
            }
            std.ee* putBackChar = (std.ee*)((nint)fileBuf + 72);
            if ((nint)StreamBufGptr((std.aj*)fileBuf) != (nint)putBackChar)
            {
                *(sbyte*)putBackChar = (sbyte)_Meta;
                FileBufSetBack(fileBuf);
                return _Meta;
            }
            return -1;
        }
        return -1;
    }

    /// <summary>
    /// Passes the buffer to setvbuf with mode 4 for a null buffer and zero count, and mode 0
    /// otherwise. On success FileBufInit runs again with _Openfl, so the stream-buffer pointers
    /// pick up the FILE's new buffer. Returns null when no FILE is attached or setvbuf fails.
    /// </summary>
    internal unsafe static std.aj* FileBufSetbuf(std.ee* fileBuf, sbyte* _Buffer, long _Count)
    {
        uint file = *(uint*)((nint)fileBuf + 84);
        if (file != 0)
        {
            int mode;
            if (_Buffer == null && _Count == 0L)
            {
                mode = 4;
            }
            else
            {
                mode = 0;
            }
            if (setvbuf((_iobuf*)file, _Buffer, mode, (uint)_Count) == 0)
            {
                FileBufInit(fileBuf, (_iobuf*)*(int*)((nint)fileBuf + 84), std.ee._Initfl._Openfl);
                return (std.aj*)fileBuf;
            }
        }
        return null;
    }

    /// <summary>
    /// Takes the codecvt facet from the locale through afe. A facet that never converts leaves +68
    /// at 0, which FileBufPbackfail and FileBufClose treat as no conversion; otherwise the facet
    /// pointer is stored and the stream-buffer pointers are reset.
    /// </summary>
    internal unsafe static void FileBufInitCvt(std.ee* fileBuf, std.locale* _Loc)
    {
        std.ai* codecvt = (std.ai*)afe(_Loc);
        if (CodecvtAlwaysNoconv((std.codecvt_base*)codecvt))
        {
            *(int*)((nint)fileBuf + 68) = 0;
        }
        else
        {
            *(int*)((nint)fileBuf + 68) = (int)codecvt;
            StreamBufInit((std.aj*)fileBuf);
        }
    }

    /// <summary>
    /// Narrow version of WStringMoveAssign: inline text is copied as size + 1 bytes, so "abc"
    /// copies 4, and a heap block changes owner by pointer.
    /// </summary>
    internal unsafe static std.af* StringMove(std.af* str, std.af* _Right)
    {
        if ((nint)str != (nint)_Right)
        {
            if (16u <= *(uint*)((nint)str + 20))
            {
                delete((void*)*(int*)str);
            }
            *(int*)((nint)str + 20) = 15;
            *(int*)((nint)str + 16) = 0;
            *(sbyte*)str = 0;
            if (*(uint*)((nint)_Right + 20) < 16)
            {
                memmove(str, _Right, (uint)(*(int*)((nint)_Right + 16) + 1));
            }
            else
            {
                *(int*)str = *(int*)_Right;
                *(int*)_Right = 0;
            }
            *(int*)((nint)str + 16) = *(int*)((nint)_Right + 16);
            *(int*)((nint)str + 20) = *(int*)((nint)_Right + 20);
            *(int*)((nint)_Right + 16) = 0;
            *(int*)((nint)_Right + 20) = 0;
        }
        return str;
    }

    /// <summary>
    /// Destroys each GroupDir in [first, last) with zr, stepping 20 bytes, then frees the block and
    /// zeroes all three pointers.
    /// </summary>
    internal unsafe static void GroupDirVectorTidy(std.dz* vector)
    {
        if (*(int*)vector != 0)
        {
            OrphanAllIterators((std._Container_base0*)vector);
            GroupDir* last = (GroupDir*)*(int*)((nint)vector + 4);
            GroupDir* current = (GroupDir*)*(int*)vector;
            if ((nint)current != (nint)last)
            {
                do
                {
                    zr(current);
                    current = (GroupDir*)((nint)current + 20);
                }
                while ((nint)current != (nint)last);
            }
            delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }

    /// <summary>
    /// The count is ignored because the whole block was allocated as one and goes back with a
    /// single delete.
    /// </summary>
    internal unsafe static void GroupDirDeallocate(std.eg* allocator, GroupDir* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Destroys each CRDFile with zo, stepping 20 bytes, then frees and zeroes as
    /// GroupDirVectorTidy does.
    /// </summary>
    internal unsafe static void CrdFileVectorTidy(std.eb* vector)
    {
        if (*(int*)vector != 0)
        {
            OrphanAllIterators((std._Container_base0*)vector);
            CRDFile* last = (CRDFile*)*(int*)((nint)vector + 4);
            CRDFile* current = (CRDFile*)*(int*)vector;
            if ((nint)current != (nint)last)
            {
                do
                {
                    zo(current);
                    current = (CRDFile*)((nint)current + 20);
                }
                while ((nint)current != (nint)last);
            }
            delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }

    internal unsafe static void CrdFileDeallocate(std.eh* allocator, CRDFile* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Destroys each Ellipsoid with zt, stepping 112 bytes, then frees and zeroes.
    /// </summary>
    internal unsafe static void EllipsoidVectorTidy(std.ea* vector)
    {
        if (*(int*)vector != 0)
        {
            OrphanAllIterators((std._Container_base0*)vector);
            Ellipsoid* last = (Ellipsoid*)*(int*)((nint)vector + 4);
            Ellipsoid* current = (Ellipsoid*)*(int*)vector;
            if ((nint)current != (nint)last)
            {
                do
                {
                    zt(current);
                    current = (Ellipsoid*)((nint)current + 112);
                }
                while ((nint)current != (nint)last);
            }
            delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }

    internal unsafe static void EllipsoidDeallocate(std.ei* allocator, Ellipsoid* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Returns fileBuf on success, and null when no FILE was attached, ady returned false or fclose
    /// failed; ady and fclose are both attempted. The flags, stream-buffer pointers, the FILE field
    /// at +84 and the codecvt field at +68 are reset in every case, and +76 is set to qd as
    /// FileBufInit does.
    /// </summary>
    internal unsafe static std.ee* FileBufClose(std.ee* fileBuf)
    {
        std.ee* result = fileBuf;
        if (*(int*)((nint)fileBuf + 84) == 0)
        {
            result = null;
        }
        else
        {
            if (!ady(fileBuf))
            {
                result = null;
            }
            if (fclose((_iobuf*)*(int*)((nint)fileBuf + 84)) != 0)
            {
                result = null;
            }
        }
        *(sbyte*)((nint)fileBuf + 80) = 0;
        *(sbyte*)((nint)fileBuf + 73) = 0;
        StreamBufInit((std.aj*)fileBuf);
        *(int*)((nint)fileBuf + 84) = 0;
        *(int*)((nint)fileBuf + 76) = (int)qd;
        *(int*)((nint)fileBuf + 68) = 0;
        return result;
    }

    /// <summary>
    /// Sets +80 to 1 only for _Openfl, clears the byte at +73 and resets the stream-buffer
    /// pointers. A non-null FILE is stored at +84, +76 is set to qd, and +68 is cleared, so there
    /// is no codecvt until FileBufInitCvt runs.
    /// </summary>
    internal unsafe static void FileBufInit(std.ee* fileBuf, _iobuf* _File, std.ee._Initfl _Which)
    {
        int closeOnDestroy = ((_Which == std.ee._Initfl._Openfl) ? 1 : 0);
        *(sbyte*)((nint)fileBuf + 80) = (sbyte)closeOnDestroy;
        *(sbyte*)((nint)fileBuf + 73) = 0;
        StreamBufInit((std.aj*)fileBuf);
        if (_File != null)
        {
            sbyte** bufferBase = (sbyte**)((nint)_File + 8);
            int* count = (int*)((nint)_File + 4);
            // The get and put areas both point at the FILE's own fields at offsets 8, 0 and 4, so
            // moving either area's pointer updates the FILE's next pointer and count directly.
            StreamBufInit((std.aj*)fileBuf, bufferBase, (sbyte**)_File, count, bufferBase, (sbyte**)_File, count);
        }
        *(int*)((nint)fileBuf + 84) = (int)_File;
        *(int*)((nint)fileBuf + 76) = (int)qd;
        *(int*)((nint)fileBuf + 68) = 0;
    }

    /// <summary>
    /// If the get area is the putback buffer, restores the area saved at +60 and +64, with next and
    /// end both at the saved end, so the saved area counts as fully consumed.
    /// </summary>
    internal unsafe static void FileBufResetBack(std.ee* fileBuf)
    {
        if ((nint)StreamBufEback((std.aj*)fileBuf) == (nint)fileBuf + 72)
        {
            int savedEnd = *(int*)((nint)fileBuf + 64);
            StreamBufSetg((std.aj*)fileBuf, (sbyte*)*(int*)((nint)fileBuf + 60), (sbyte*)savedEnd, (sbyte*)savedEnd);
        }
    }

    /// <summary>
    /// Saves eback and egptr at +60 and +64 unless the putback buffer is already in use; this keeps
    /// the saved area from being overwritten by the buffer's own pointers. It then sets the get
    /// area to the single byte at +72, ending at +73.
    /// </summary>
    internal unsafe static void FileBufSetBack(std.ee* fileBuf)
    {
        std.ee* putBackChar = (std.ee*)((nint)fileBuf + 72);
        if ((nint)StreamBufEback((std.aj*)fileBuf) != (nint)putBackChar)
        {
            *(int*)((nint)fileBuf + 60) = (int)StreamBufEback((std.aj*)fileBuf);
            *(int*)((nint)fileBuf + 64) = (int)StreamBufEgptr((std.aj*)fileBuf);
        }
        StreamBufSetg((std.aj*)fileBuf, (sbyte*)putBackChar, (sbyte*)putBackChar, (sbyte*)((nint)fileBuf + 73));
    }

    /// <summary>
    /// Narrow version of WStringInside, using the capacity-16 test and a byte-based end.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool StringInside(std.af* str, sbyte* _Ptr)
    {
        if (_Ptr != null)
        {
            uint capacity = *(uint*)((nint)str + 20);
            sbyte* begin;
            if (16u <= capacity)
            {
                begin = (sbyte*)*(int*)str;
            }
            else
            {
                begin = (sbyte*)str;
            }
            if ((nuint)_Ptr >= (nuint)begin)
            {
                sbyte* data;
                if (16u <= capacity)
                {
                    data = (sbyte*)*(int*)str;
                }
                else
                {
                    data = (sbyte*)str;
                }
                if ((nuint)(*(int*)((nint)str + 16) + (nint)data) > (nuint)_Ptr)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Frees the int block; the count is not needed.
    /// </summary>
    internal unsafe static void IntDeallocate(std.ef* allocator, int* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Iterators are equal when the pointers in their first fields are equal; this returns the
    /// opposite.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool CrdFileIteratorNotEqual(std.dw* iterator, std.dw* _Right)
    {
        return (sbyte)((byte)((*(int*)iterator == *(int*)_Right) ? 1u : 0u) == 0 ? 1u : 0u) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GroupDirIteratorNotEqual(std.dv* iterator, std.dv* _Right)
    {
        return (sbyte)((byte)((*(int*)iterator == *(int*)_Right) ? 1u : 0u) == 0 ? 1u : 0u) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool EllipsoidIteratorNotEqual(std.dx* iterator, std.dx* _Right)
    {
        return (sbyte)((byte)((*(int*)iterator == *(int*)_Right) ? 1u : 0u) == 0 ? 1u : 0u) != 0;
    }

    /// <summary>
    /// Passes the range, the destination, the allocator at vector + 12 and a nonscalar tag to afq.
    /// </summary>
    internal unsafe static GroupDir* GroupDirUninitCopy(std.dz* vector, std.dv _First, std.dv _Last, GroupDir* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        std.dv last = _Last;
        std.dv first = _First;
        return afq(first, last, _Ptr, (std.eg*)((nint)vector + 12), tag);
    }

    /// <summary>
    /// Forwards to the four-argument overload with a default tag.
    /// </summary>
    internal unsafe static GroupDir* GroupDirCopy(GroupDir* _First, GroupDir* _Last, GroupDir* _Dest)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return GroupDirCopy(_First, _Last, _Dest, tag);
    }

    /// <summary>
    /// Passes the range and the vector's allocator to afr for moving into raw storage.
    /// </summary>
    internal unsafe static GroupDir* GroupDirUninitMove(std.dz* vector, GroupDir* _First, GroupDir* _Last, GroupDir* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return afr(_First, _Last, _Ptr, (std.eg*)((nint)vector + 12), tag);
    }

    /// <summary>
    /// Copy-constructs *_Src into _Pdest with zq; a null _Pdest does nothing. If zq throws, only
    /// the empty two-argument delete runs.
    /// </summary>
    internal unsafe static void GroupDirConstruct(std.eg* _Alval, GroupDir* _Pdest, GroupDir* _Src)
    {
        GroupDir* allocated = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
            }
            else
            {
                zq(_Pdest, _Src);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, _Pdest);
            }
        }
    }

    /// <summary>
    /// Same as GroupDirConstruct, with the untyped destination kept for the empty delete.
    /// </summary>
    internal unsafe static void GroupDirConstructCopy(std.eg* _Alval, GroupDir* _Pdest, GroupDir* _Src)
    {
        void* place = _Pdest;
        GroupDir* allocated = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
            }
            else
            {
                zq(_Pdest, _Src);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, place);
            }
        }
    }

    /// <summary>
    /// CRDFile counterpart of GroupDirUninitCopy, passing the allocator at vector + 12 to afs.
    /// </summary>
    internal unsafe static CRDFile* CrdFileUninitCopy(std.eb* vector, std.dw _First, std.dw _Last, CRDFile* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        std.dw last = _Last;
        std.dw first = _First;
        return afs(first, last, _Ptr, (std.eh*)((nint)vector + 12), tag);
    }

    /// <summary>
    /// Forwards to aev with a default nonscalar tag.
    /// </summary>
    internal unsafe static CRDFile* CrdFileCopy(CRDFile* _First, CRDFile* _Last, CRDFile* _Dest)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return aev(_First, _Last, _Dest, tag);
    }

    internal unsafe static CRDFile* CrdFileUninitMove(std.eb* vector, CRDFile* _First, CRDFile* _Last, CRDFile* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return aft(_First, _Last, _Ptr, (std.eh*)((nint)vector + 12), tag);
    }

    /// <summary>
    /// Copy-constructs a CRDFile with xn; a null destination is skipped.
    /// </summary>
    internal unsafe static void CrdFileConstruct(std.eh* _Alval, CRDFile* _Pdest, CRDFile* _Src)
    {
        CRDFile* allocated = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
            }
            else
            {
                xn(_Pdest, _Src);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, _Pdest);
            }
        }
    }

    internal unsafe static void CrdFileConstructCopy(std.eh* _Alval, CRDFile* _Pdest, CRDFile* _Src)
    {
        void* place = _Pdest;
        CRDFile* allocated = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
            }
            else
            {
                xn(_Pdest, _Src);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, place);
            }
        }
    }

    /// <summary>
    /// Ellipsoid counterpart of GroupDirUninitCopy, handing off to afu.
    /// </summary>
    internal unsafe static Ellipsoid* EllipsoidUninitCopy(std.ea* vector, std.dx _First, std.dx _Last, Ellipsoid* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        std.dx last = _Last;
        std.dx first = _First;
        return afu(first, last, _Ptr, (std.ei*)((nint)vector + 12), tag);
    }

    /// <summary>
    /// Forwards to the four-argument overload with a default tag.
    /// </summary>
    internal unsafe static Ellipsoid* EllipsoidCopy(Ellipsoid* _First, Ellipsoid* _Last, Ellipsoid* _Dest)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return EllipsoidCopy(_First, _Last, _Dest, tag);
    }

    internal unsafe static Ellipsoid* EllipsoidUninitMove(std.ea* vector, Ellipsoid* _First, Ellipsoid* _Last, Ellipsoid* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return afv(_First, _Last, _Ptr, (std.ei*)((nint)vector + 12), tag);
    }

    /// <summary>
    /// Copy-constructs an Ellipsoid with zs; a null destination is skipped.
    /// </summary>
    internal unsafe static void EllipsoidConstruct(std.ei* _Alval, Ellipsoid* _Pdest, Ellipsoid* _Src)
    {
        Ellipsoid* allocated = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
            }
            else
            {
                zs(_Pdest, _Src);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, _Pdest);
            }
        }
    }

    internal unsafe static void EllipsoidConstructCopy(std.ei* _Alval, Ellipsoid* _Pdest, Ellipsoid* _Src)
    {
        void* place = _Pdest;
        Ellipsoid* allocated = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
            }
            else
            {
                zs(_Pdest, _Src);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, place);
            }
        }
    }

    /// <summary>
    /// ints need no construction, so the range is moved as raw bytes and the pointer past the last
    /// copied int is returned. Three ints move 12 bytes and return _Ptr + 3, and the ranges may
    /// overlap.
    /// </summary>
    internal unsafe static int* IntUninitMove(std.ec* vector, int* _First, int* _Last, int* _Ptr)
    {
        uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (int*)((nint)memmove(_Ptr, _First, byteCount) + (int)byteCount);
    }

    /// <summary>
    /// The range helpers hand the vector's allocator at +12 and an extra 0 argument to afw, afx or
    /// afy.
    /// </summary>
    internal unsafe static GroupDir* GroupDirUninitMoveRange(std.dz* vector, GroupDir* _First, GroupDir* _Last, GroupDir* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return afw(_First, _Last, _Ptr, (std.eg*)((nint)vector + 12), 0, tag);
    }

    internal unsafe static CRDFile* CrdFileUninitMoveRange(std.eb* vector, CRDFile* _First, CRDFile* _Last, CRDFile* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return afx(_First, _Last, _Ptr, (std.eh*)((nint)vector + 12), 0, tag);
    }

    internal unsafe static Ellipsoid* EllipsoidUninitMoveRange(std.ea* vector, Ellipsoid* _First, Ellipsoid* _Last, Ellipsoid* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return afy(_First, _Last, _Ptr, (std.ei*)((nint)vector + 12), 0, tag);
    }

    /// <summary>
    /// Assigns element by element into already constructed destinations and returns one past the
    /// last one written, or _Dest for an empty range. source runs 8 bytes ahead of each element
    /// start, so the loop ends when source - 8 reaches _Last. The range length must be a whole
    /// multiple of 20 bytes, or that end is never reached.
    /// </summary>
    internal unsafe static GroupDir* GroupDirCopy(GroupDir* _First, GroupDir* _Last, GroupDir* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        if ((nint)_First != (nint)_Last)
        {
            GroupDir* source = (GroupDir*)((nint)_First + 8);
            do
            {
                *(int*)_Dest = *(int*)((nint)source - 8);
                xq((ATL.ct*)((nint)_Dest + 4), (ATL.ct*)((nint)source - 4));
                xq((ATL.ct*)((nint)_Dest + 8), (ATL.ct*)source);
                *(int*)((nint)_Dest + 12) = *(int*)((nint)source + 4);
                *(int*)((nint)_Dest + 16) = *(int*)((nint)source + 8);
                _Dest = (GroupDir*)((nint)_Dest + 20);
                source = (GroupDir*)((nint)source + 20);
            }
            while ((nint)source - 8 != (nint)_Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Ellipsoid is 112 bytes: an int at 0, narrow strings at 4, 32 and 80 copied whole with ada
    /// from position 0 for uint.MaxValue characters, and doubles at 64 and 72. source runs 32 bytes
    /// ahead of each element start.
    /// </summary>
    internal unsafe static Ellipsoid* EllipsoidCopy(Ellipsoid* _First, Ellipsoid* _Last, Ellipsoid* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        if ((nint)_First != (nint)_Last)
        {
            Ellipsoid* source = (Ellipsoid*)((nint)_First + 32);
            do
            {
                *(int*)_Dest = *(int*)((nint)source - 32);
                ada((std.af*)((nint)_Dest + 4), (std.af*)((nint)source - 28), 0u, uint.MaxValue);
                ada((std.af*)((nint)_Dest + 32), (std.af*)source, 0u, uint.MaxValue);
                *(double*)((nint)_Dest + 64) = *(double*)((nint)source + 32);
                *(double*)((nint)_Dest + 72) = *(double*)((nint)source + 40);
                ada((std.af*)((nint)_Dest + 80), (std.af*)((nint)source + 48), 0u, uint.MaxValue);
                _Dest = (Ellipsoid*)((nint)_Dest + 112);
                source = (Ellipsoid*)((nint)source + 112);
            }
            while ((nint)source - 32 != (nint)_Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Same element-by-element assignment as the four-argument GroupDirCopy.
    /// </summary>
    internal unsafe static GroupDir* GroupDirCopyRange(GroupDir* _First, GroupDir* _Last, GroupDir* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        if ((nint)_First != (nint)_Last)
        {
            GroupDir* source = (GroupDir*)((nint)_First + 8);
            do
            {
                *(int*)_Dest = *(int*)((nint)source - 8);
                xq((ATL.ct*)((nint)_Dest + 4), (ATL.ct*)((nint)source - 4));
                xq((ATL.ct*)((nint)_Dest + 8), (ATL.ct*)source);
                *(int*)((nint)_Dest + 12) = *(int*)((nint)source + 4);
                *(int*)((nint)_Dest + 16) = *(int*)((nint)source + 8);
                _Dest = (GroupDir*)((nint)_Dest + 20);
                source = (GroupDir*)((nint)source + 20);
            }
            while ((nint)source - 8 != (nint)_Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Same element-by-element assignment as the four-argument EllipsoidCopy.
    /// </summary>
    internal unsafe static Ellipsoid* EllipsoidCopyRange(Ellipsoid* _First, Ellipsoid* _Last, Ellipsoid* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        if ((nint)_First != (nint)_Last)
        {
            Ellipsoid* source = (Ellipsoid*)((nint)_First + 32);
            do
            {
                *(int*)_Dest = *(int*)((nint)source - 32);
                ada((std.af*)((nint)_Dest + 4), (std.af*)((nint)source - 28), 0u, uint.MaxValue);
                ada((std.af*)((nint)_Dest + 32), (std.af*)source, 0u, uint.MaxValue);
                *(double*)((nint)_Dest + 64) = *(double*)((nint)source + 32);
                *(double*)((nint)_Dest + 72) = *(double*)((nint)source + 40);
                ada((std.af*)((nint)_Dest + 80), (std.af*)((nint)source + 48), 0u, uint.MaxValue);
                _Dest = (Ellipsoid*)((nint)_Dest + 112);
                source = (Ellipsoid*)((nint)source + 112);
            }
            while ((nint)source - 32 != (nint)_Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Copy-constructs at _Pdest with zq, skipping null, like GroupDirConstruct.
    /// </summary>
    internal unsafe static void GroupDirConstructAt(std.eg* _Alval, GroupDir* _Pdest, GroupDir* _Src)
    {
        GroupDir* allocated = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
            }
            else
            {
                zq(_Pdest, _Src);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, _Pdest);
            }
        }
    }

    /// <summary>
    /// Copy-constructs at _Pdest with xn, skipping null.
    /// </summary>
    internal unsafe static void CrdFileConstructAt(std.eh* _Alval, CRDFile* _Pdest, CRDFile* _Src)
    {
        CRDFile* allocated = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
            }
            else
            {
                xn(_Pdest, _Src);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, _Pdest);
            }
        }
    }

    /// <summary>
    /// Copy-constructs at _Pdest with zs, skipping null.
    /// </summary>
    internal unsafe static void EllipsoidConstructAt(std.ei* _Alval, Ellipsoid* _Pdest, Ellipsoid* _Src)
    {
        Ellipsoid* allocated = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
            }
            else
            {
                zs(_Pdest, _Src);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, _Pdest);
            }
        }
    }

    /// <summary>
    /// The only part released is the narrow string at +12, reset inline in the same way as
    /// StringTidy.
    /// </summary>
    internal unsafe static void EllipsoidZalnolorDestroy(EllipsoidZALNOLOR* ellipsoid)
    {
        std.af* name = (std.af*)((nint)ellipsoid + 12);
        if (16u <= *(uint*)((nint)name + 20))
        {
            delete((void*)*(int*)name);
        }
        *(int*)((nint)name + 20) = 15;
        *(int*)((nint)name + 16) = 0;
        *(sbyte*)name = 0;
    }

    /// <summary>
    /// The narrow string here starts at offset 0, with its capacity at +20.
    /// </summary>
    internal unsafe static void CrsDefZalnolorDestroy(CRSDefZALNOLOR* definition)
    {
        CRSDefZALNOLOR* capacity = (CRSDefZALNOLOR*)((nint)definition + 20);
        if (16u <= *(uint*)capacity)
        {
            delete((void*)*(int*)definition);
        }
        *(int*)capacity = 15;
        *(int*)((nint)definition + 16) = 0;
        *(sbyte*)definition = 0;
    }

    /// <summary>
    /// Gives a private buffer when the count at +12 shows sharing, by calling xx with the current
    /// length. The pointer is read after that call because it may have changed.
    /// </summary>
    internal unsafe static char* CStringGetBuffer(ATL.ct* str)
    {
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)str - 16);
        if (*(int*)((nint)data + 12) > 1)
        {
            xx(str, *(int*)((nint)data + 4));
        }
        return (char*)*(int*)str;
    }

    /// <summary>
    /// uint.MaxValue marks a reason as not recorded. The method returns false only when a DllMain
    /// reason is recorded, no vcclrit reason is recorded, and the DllMain reason is 0 or 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSafeToInitialize()
    {
        int dllMainReasonKnown;
        if (__native_dllmain_reason == uint.MaxValue)
        {
            dllMainReasonKnown = 0;
        }
        else
        {
            dllMainReasonKnown = 1;
        }
        if ((byte)dllMainReasonKnown == 0)
        {
            return true;
        }
        int vcclritReasonKnown;
        if (__native_vcclrit_reason == uint.MaxValue)
        {
            vcclritReasonKnown = 0;
        }
        else
        {
            vcclritReasonKnown = 1;
        }
        if ((byte)vcclritReasonKnown != 0)
        {
            return true;
        }
        int safe;
        if (__native_dllmain_reason != 1u && __native_dllmain_reason != 0u)
        {
            safe = 1;
        }
        else
        {
            safe = 0;
        }
        return (byte)safe != 0;
    }

    /// <summary>
    /// Wraps the exception that stopped loading together with the one raised while cleaning up, so
    /// neither is lost.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Reads the 16 bytes in GUID layout: a 32-bit value at 0, 16-bit values at 4 and 6, and single
    /// bytes at 8 to 15, in native byte order.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Guid ToGuid(_GUID* guid)
    {
        return new Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
    }

    /// <summary>
    /// The cookie is ignored and the result is always 0.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static int DefaultDomainCallback(void* cookie)
    {
        GC.KeepAlive((object)int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when agz() holds and tb is false, or when aha() holds, td is false and the native
    /// startup state is still uninitialized.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeInitializationNeeded()
    {
        int needed;
        if ((agz() && !tb) || (aha() && !td && __native_startup_state == __enative_startup_state.__uninitialized))
        {
            needed = 1;
        }
        else
        {
            needed = 0;
        }
        return (byte)needed != 0;
    }

    /// <summary>
    /// Each Reset method puts one of the shared state fields back to its initial value.
    /// </summary>
    internal static void ResetUnloadRegistered()
    {
        unloadRegistered = 0;
    }

    internal static void ResetUninitializeStarted()
    {
        uninitializeStarted = 0;
    }

    internal static void ResetProcessInitialized()
    {
        processInitialized = false;
    }

    internal static void ResetNativeInitState()
    {
        nativeInitState = b.Progress.State.NotStarted;
    }

    internal static void ResetDefaultDomainInitState()
    {
        defaultDomainInitState = b.Progress.State.NotStarted;
    }

    internal static void ResetPerAppDomainInitState()
    {
        perAppDomainInitState = b.Progress.State.NotStarted;
    }

    internal static void ResetVtablesInitState()
    {
        vtablesInitState = b.Progress.State.NotStarted;
    }

    /// <summary>
    /// The message is set before ahc runs, so if ahc throws, LanguageSupportInitialize builds its
    /// ModuleLoadException with this text.
    /// </summary>
    [SecurityCritical]
    internal unsafe static void InitializeDefaultAppDomain(b.LanguageSupport* support)
    {
        HandleSetMessage((eq*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        ahc();
    }

    /// <summary>
    /// Sets the failure message for this stage, then subscribes OnDomainUnload through the module
    /// uninitializer.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void RegisterUnloadHandler(b.LanguageSupport* support)
    {
        HandleSetMessage((eq*)support, "The C++ module failed to load during registration for the unload events.\n");
        EventHandler eventHandler = new EventHandler(OnDomainUnload);
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(eventHandler);
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback and clears tb and td. _cexit runs only when th is set, and then the
    /// startup state goes back to uninitialized, so IsNativeInitializationNeeded can report true
    /// again. The cookie is ignored.
    /// </summary>
    [SecurityCritical]
    internal unsafe static int NativeExitCallback(void* cookie)
    {
        _exit_callback();
        tb = false;
        if (th)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            th = false;
        }
        td = false;
        return 0;
    }

    /// <summary>
    /// Does work only when unloading was registered and this is the first call to claim
    /// uninitializeStarted. It lowers te, runs the app exit callback, and calls aht only when te
    /// reached zero.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    [SecurityCritical]
    internal static void OnDomainUnload(object source, EventArgs arguments)
    {
        // The Exchange makes the claim atomic, so concurrent unload events cannot both run the
        // teardown.
        if (unloadRegistered != 0 && Interlocked.Exchange(ref uninitializeStarted, 1) == 0)
        {
            bool lastDomain = Interlocked.Decrement(ref te) == 0;
            _app_exit_callback();
            if (lastDomain)
            {
                aht();
            }
        }
    }

    /// <summary>
    /// Undoes the te increment made by LanguageSupportInitialize and runs the app exit callbacks,
    /// with aht when te reaches zero. Any exception raised here is rethrown together with
    /// innerException.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void LanguageSupportCleanup(b.LanguageSupport* support, Exception innerException)
    {
        try
        {
            bool lastDomain = Interlocked.Decrement(ref te) == 0;
            RunAppExitCallback();
            if (lastDomain)
            {
                aht();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// The support object begins with a GCHandle slot created by HandleConstruct;
    /// LanguageSupportDestroy must free it.
    /// </summary>
    [SecurityCritical]
    internal unsafe static b.LanguageSupport* LanguageSupportConstruct(b.LanguageSupport* support)
    {
        HandleConstruct((eq*)support);
        return support;
    }

    [SecurityCritical]
    internal unsafe static void LanguageSupportDestroy(b.LanguageSupport* support)
    {
        HandleDestroy((eq*)support);
    }

    /// <summary>
    /// Sets a failure message, raises te, then runs ahq. On failure, te is lowered again through
    /// LanguageSupportCleanup only if the increment happened, and a ModuleLoadException carries the
    /// message of the last stage that set one.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal unsafe static void LanguageSupportInitialize(b.LanguageSupport* support)
    {
        bool domainCounted = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            HandleSetMessage((eq*)support, "The C++ module failed to load.\n");
            // The increment sits in the finally of an empty try so it cannot be cut off by a
            // thread abort, which keeps te and domainCounted consistent.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref te);
                domainCounted = true;
            }
            ahq(support);
        }
        catch (Exception innerException)
        {
            if (domainCounted)
            {
                LanguageSupportCleanup(support, innerException);
            }
            throw new b.ModuleLoadException(HandleGetMessage((eq*)support), innerException);
        }
        catch
        {
            if (domainCounted)
            {
                LanguageSupportCleanup(support, null);
            }
            throw new b.ModuleLoadException(HandleGetMessage((eq*)support), (Exception)null);
        }
    }

    /// <summary>
    /// Allocates a GCHandle with a null target and stores its IntPtr as a 32-bit int in the first
    /// field.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static eq* HandleConstruct(eq* handle)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc((object)null);
        *(int*)handle = (int)pointer.ToPointer();
        return handle;
    }

    /// <summary>
    /// Frees the GCHandle and zeroes the field; the handle must come from HandleConstruct and must
    /// not be freed twice.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void HandleDestroy(eq* handle)
    {
        IntPtr pointer = new IntPtr(*(int*)handle);
        GCHandle gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(int*)handle = 0;
    }

    /// <summary>
    /// Replaces the handle's target with message, so the text can later be read back by
    /// HandleGetMessage.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static eq* HandleSetMessage(eq* handle, string message)
    {
        IntPtr pointer = new IntPtr(*(int*)handle);
        GCHandle gcHandle = (GCHandle)pointer;
        gcHandle.Target = message;
        return handle;
    }

    /// <summary>
    /// Returns the current target of the handle as a string.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static string HandleGetMessage(eq* handle)
    {
        IntPtr pointer = new IntPtr(*(int*)handle);
        GCHandle gcHandle = (GCHandle)pointer;
        return (string)gcHandle.Target;
    }

    /// <summary>
    /// Rebuilds a GCHandle from lockHandle and returns it boxed, or null when no handle is stored.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static ValueType GetLockHandle()
    {
        if (lockHandle != null)
        {
            IntPtr pointer = new IntPtr(lockHandle);
            return (ValueType)GCHandle.FromIntPtr(pointer);
        }
        return null;
    }

    /// <summary>
    /// True when aig returns an object.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockCreated()
    {
        int created;
        if (aig() == null)
        {
            created = 0;
        }
        else
        {
            created = 1;
        }
        return (byte)created != 0;
    }

    /// <summary>
    /// Creates the lock through aif on first use, resetting the reference count to 0, then counts
    /// this reference.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void EnsureLock()
    {
        if (!IsLockCreated())
        {
            lockHandle = null;
            aif(new object());
            lockRefCount = 0;
        }
        lockRefCount++;
    }

    /// <summary>
    /// Returns false without locking when no lock exists, so callers such as _atexit_helper can
    /// skip their guarded work.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnterLock()
    {
        bool entered = false;
        if (IsLockCreated())
        {
            Monitor.Enter(aig());
            entered = true;
        }
        return entered;
    }

    /// <summary>
    /// Releases the monitor that EnterLock took; it should only be called after EnterLock returned
    /// true.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ExitLock()
    {
        bool exited = false;
        if (IsLockCreated())
        {
            Monitor.Exit(aig());
            exited = true;
        }
        return exited;
    }

    /// <summary>
    /// Counts a reference, creating the lock if needed, and reports whether a lock now exists.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AddLockRef()
    {
        EnsureLock();
        return IsLockCreated();
    }

    /// <summary>
    /// Drops one reference; the one that reaches zero calls aih.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ReleaseLockRef()
    {
        lockRefCount--;
        if (lockRefCount == 0)
        {
            aih();
        }
    }

    /// <summary>
    /// Appends func to an exit list whose begin and end pointers are stored encoded, under the
    /// module lock. It returns 0 on success and -1 when func is null, the lock is missing or memory
    /// runs out. All three list fields are passed by address, so one method serves several lists.
    /// </summary>
    [SecurityCritical]
    internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
    {
        delegate*<void> registered = null;
        if (func == null)
        {
            return -1;
        }
        if (EnterLock())
        {
            try
            {
                try
                {
                    delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
                    delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
                    int usedBytes = (int)((nint)end - (nint)begin);
                    // The list is full when the number of used entries reaches the capacity.
                    // Example: capacity 32 with 32 entries gives 31 < 32, so it grows; with 31
                    // entries it does not grow and the 32nd is written.
                    if ((uint)(*__pexit_list_size - 1) < ((uint)usedBytes >> 2))
                    {
                        try
                        {
                            uint currentBytes = *__pexit_list_size * 4;
                            uint growBytes;
                            if (currentBytes < 2048u)
                            {
                                growBytes = currentBytes;
                            }
                            else
                            {
                                growBytes = 2048u;
                            }
                            // Growth adds the smaller of the current byte size and 2048 bytes, and
                            // the entry capacity grows by the smaller of its size and 512 to
                            // match. Example: 32 entries take 128 bytes and grow to 256 bytes, or
                            // 64 entries; 600 entries take 2400 bytes and grow to 4448 bytes, or
                            // 1112 entries.
                            IntPtr newBlock = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(currentBytes + growBytes)));
                            end = (delegate*<void>*)((nint)newBlock.ToPointer() + usedBytes);
                            begin = (delegate*<void>*)newBlock.ToPointer();
                            uint currentSize = *__pexit_list_size;
                            uint growSize;
                            if (512u < currentSize)
                            {
                                growSize = 512u;
                            }
                            else
                            {
                                growSize = currentSize;
                            }
                            *__pexit_list_size = currentSize + growSize;
                        }
                        catch (OutOfMemoryException)
                        {
                            // If the large reallocation fails, the list grows by just 2 entries (8
                            // bytes), and end is moved by the same offset as the block.
                            IntPtr newBlock = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4 + 8)));
                            end = (delegate*<void>*)((nint)newBlock.ToPointer() - (nint)begin + (nint)end);
                            begin = (delegate*<void>*)newBlock.ToPointer();
                            *__pexit_list_size += 2;
                        }
                    }
                    *end = func;
                    end++;
                    registered = func;
                    *__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
                    *__ponexitend_e = (delegate*<void>*)EncodePointer(end);
                }
                catch (OutOfMemoryException)
                {
                }
            }
            finally
            {
                // The lock is released in finally so a failed reallocation cannot leave it held.
                ExitLock();
            }
            if (registered != null)
            {
                return 0;
            }
        }
        return -1;
    }

    /// <summary>
    /// On the first successful reference, allocates a 128-byte block, stores it encoded in tm with
    /// tn equal to it, and sets tl to 32. It returns 1 in that case and 0 otherwise.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        bool created = true;
        int result = 0;
        if (AddLockRef() == created)
        {
            IntPtr block = Marshal.AllocHGlobal(128);
            tm = (delegate*<void>*)EncodePointer(block.ToPointer());
            tn = tm;
            tl = 32u;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Sets up the per-domain exit list in the same way as _initatexit_m, with an empty list and
    /// capacity 32, and always returns 1.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        bool created = true;
        if (AddLockRef() == created)
        {
            IntPtr block = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    /// <summary>
    /// Under the kind-0 lock, pops each node from tr and destroys it. The list head is advanced
    /// before the node is freed, so the next pointer is never read from freed memory.
    /// </summary>
    internal unsafe static void ReleaseFacets()
    {
        bool locked = false;
        int lockKind = 0;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                LockitLock(lockKind);
                locked = true;
            }
            while (tr != null)
            {
                std._Fac_node* node = tr;
                tr = (std._Fac_node*)*(int*)tr;
                FacNodeDestroy(node, 1u);
            }
        }
        finally
        {
            if (locked)
            {
                LockitUnlock(lockKind);
            }
        }
    }

    /// <summary>
    /// Calls aio on the node and frees it with delete when bit 1 of flags is set; the return value
    /// is the node's address either way.
    /// </summary>
    internal unsafe static void* FacNodeDestroy(std._Fac_node* node, uint flags)
    {
        aio(node);
        if ((flags & 1) != 0)
        {
            delete(node);
        }
        return node;
    }

    /// <summary>
    /// Registers FacetCleanup with _atexit_m_appdomain.
    /// </summary>
    internal unsafe static void RegisterFacetCleanup()
    {
        _atexit_m_appdomain((delegate*<void>)(&FacetCleanup));
    }

    internal static void FacetCleanup()
    {
        ReleaseFacets();
    }

    /// <summary>
    /// Allocates an 8-byte node holding the next pointer at 0 and the facet at 4, links it in front
    /// of tr, and makes it the new head.
    /// </summary>
    internal unsafe static void FacetRegisterNode(std.locale.facet* facet)
    {
        std._Fac_node* node = (std._Fac_node*)@new(8u);
        std._Fac_node* result = default(std._Fac_node*);
        bool constructed = false;
        try
        {
            if (node != null)
            {
                *(int*)node = (int)tr;
                *(int*)((nint)node + 4) = (int)facet;
                result = node;
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(node);
            }
        }
        tr = result;
    }

    /// <summary>
    /// Returns the handle of the module that contains ThisModule, which is the module
    /// ResolveFunctionPointer resolves tokens in.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer's value as a method token of this module, resolves it to a method handle,
    /// and returns that method's entry point as a function pointer.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = GetThisModuleHandle();
        RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
        IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
