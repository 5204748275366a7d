/*
 * Gathers native entry points and the load and unload bookkeeping of a mixed-mode module, along
 * with theme API fallbacks that return fixed failure or empty results. Initialize counts the
 * domain in domainCount, stores a failure message in the support block's string root, then runs
 * InitializeCore; if anything throws, Cleanup undoes the count and the stored message becomes the
 * text of the module load exception. DomainUnload and Cleanup decrement the same counter, and
 * whichever brings it to zero also tears down default-domain state. String roots and object roots
 * keep a GCHandle value in their first four bytes, so they must be constructed before use.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class NativeMethods
{
	/// <summary>
	/// The attribute keeps this static at a fixed address, so pointers to it stay valid. The first
	/// DomainUnload that gets past its guard sets it to 1 and ResetUninitialized sets it back to 0,
	/// which keeps the unload work from running twice.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitialized;

	/// <summary>
	/// This marker, like nativeState, vtablesState and perProcessState, goes back to Normal through
	/// its own Reset method.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State perAppDomainState;

	[FixedAddressValueType]
	internal static bool isDefaultDomain;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State nativeState;

	/// <summary>
	/// Must be non-zero for DomainUnload to do anything; ResetInitialized clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static int initialized;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State vtablesState;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State perProcessState;

	/// <summary>
	/// Slot count of the app-domain exit list, set to 32 when _initatexit_app_domain allocates the
	/// list.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.ObjectRoot moduleRoot;

	/// <summary>
	/// Start of the app-domain exit list, kept in encoded form, so it must go through
	/// _decode_pointer before being dereferenced.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// End of the used part of that list; it equals the start right after allocation, which marks
	/// the list as empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Returns a pointer to the first occurrence of strSearch inside str, or null when there is
	/// none; both strings must be null-terminated.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ushort* wcsstr(ushort* str, ushort* strSearch);

	/// <summary>
	/// Appends strSource to strDestination; numberOfElements is the destination capacity in
	/// characters, terminator included, and a non-zero result means the append failed.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int wcscat_s(ushort* strDestination, uint numberOfElements, ushort* strSource);

	/// <summary>
	/// Copies at most count characters and terminates the destination on success; a non-zero result
	/// means the text did not fit in numberOfElements.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int wcsncpy_s(ushort* strDest, uint numberOfElements, ushort* strSource, uint count);

	/// <summary>
	/// Frees a local-heap block, such as a buffer FormatMessageW allocates for the caller; it
	/// returns null on success.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* LocalFree(void* hMem);

	/// <summary>
	/// Builds message text for an error or message id; nSize and the return value count characters,
	/// and a zero return means failure.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint FormatMessageW(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, ushort* lpBuffer, uint nSize, sbyte** Arguments);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetLastError();

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetRect(tagRECT* lprc, int xLeft, int yTop, int xRight, int yBottom);

	/// <summary>
	/// Creates a font from a LOGFONTW description; the returned handle is null on failure.
	/// </summary>
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HFONT__* CreateFontIndirectW(tagLOGFONTW* lplf);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void delete(void* memory);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* @new(uint size);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int FreeLibrary(HINSTANCE__* hLibModule);

	/// <summary>
	/// The handle returned here is what FreeLibrary releases, as DestroyVisualStylesXP does with
	/// the handle stored at the front of its object.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HINSTANCE__* LoadLibraryW(ushort* lpLibFileName);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _getFiberPtrId();

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _amsg_exit(int rterrnum);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint dwMilliseconds);

	/// <summary>
	/// Both overloads raise the module load exception; Initialize passes the message it reads back
	/// from the string root.
	/// </summary>
	[DllImport("msvcm80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowModuleLoadException(string errorMessage, Exception innerException);

	[DllImport("msvcm80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowModuleLoadException(string errorMessage);

	[DllImport("msvcm80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void HandleModuleFailure();

	/// <summary>
	/// Cleanup uses this so that an exception raised during cleanup still carries the exception
	/// that started the failed load.
	/// </summary>
	[DllImport("msvcm80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException);

	/// <summary>
	/// Arranges for the handler to run on unload; InitializeUninitializer passes DomainUnload.
	/// </summary>
	[DllImport("msvcm80.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegisterModuleUninitializer(EventHandler handler);

	/// <summary>
	/// Runs the C runtime's termination routines without ending the process;
	/// UninitializeDefaultDomainCore calls it only when native startup was done from the
	/// constructor.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _cexit();

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

	/// <summary>
	/// Pointers encoded here, such as the exit list bounds, are only usable after _decode_pointer;
	/// _encoded_null gives the encoded form of null for comparisons.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _encode_pointer(void* pointer);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _decode_pointer(void* pointer);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _encoded_null();

	internal unsafe static void DestroyPropTable(CPropTable* propTable)
	{
	}

	/// <summary>
	/// The theme fallbacks below ignore their arguments and never write to their output pointers.
	/// This one and GetWindowThemeFallback return null, and most others return the same negative
	/// HRESULT. Predicates such as IsThemePartDefinedFallback return 0 instead of an error.
	/// </summary>
	internal unsafe static void* OpenThemeDataFallback(HWND__* hwnd, ushort* pszClassList)
	{
		return null;
	}

	internal unsafe static int CloseThemeDataFallback(void* hTheme)
	{
		// The value is negative, so its top bit is set and HRESULT checks treat it as failure;
		// callers must not read output arguments after it.
		return -2147467259;
	}

	internal unsafe static int DrawThemeBackgroundFallback(void* hTheme, HDC__* hdc, int iPartId, int iStateId, tagRECT* pRect, tagRECT* pClipRect)
	{
		return -2147467259;
	}

	internal unsafe static int DrawThemeTextFallback(void* hTheme, HDC__* hdc, int iPartId, int iStateId, ushort* pszText, int iCharCount, uint dwTextFlags, uint dwTextFlags2, tagRECT* pRect)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeBackgroundContentRectFallback(void* hTheme, HDC__* hdc, int iPartId, int iStateId, tagRECT* pBoundingRect, tagRECT* pContentRect)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeBackgroundExtentFallback(void* hTheme, HDC__* hdc, int iPartId, int iStateId, tagRECT* pContentRect, tagRECT* pExtentRect)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemePartSizeFallback(void* hTheme, HDC__* hdc, int iPartId, int iStateId, tagRECT* pRect, THEMESIZE eSize, tagSIZE* psz)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeTextExtentFallback(void* hTheme, HDC__* hdc, int iPartId, int iStateId, ushort* pszText, int iCharCount, uint dwTextFlags, tagRECT* pBoundingRect, tagRECT* pExtentRect)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeTextMetricsFallback(void* hTheme, HDC__* hdc, int iPartId, int iStateId, tagTEXTMETRICW* ptm)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeBackgroundRegionFallback(void* hTheme, HDC__* hdc, int iPartId, int iStateId, tagRECT* pRect, HRGN__** pRegion)
	{
		return -2147467259;
	}

	internal unsafe static int HitTestThemeBackgroundFallback(void* hTheme, HDC__* hdc, int iPartId, int iStateId, uint dwOptions, tagRECT* pRect, HRGN__* hrgn, tagPOINT ptTest, ushort* pwHitTestCode)
	{
		return -2147467259;
	}

	internal unsafe static int DrawThemeEdgeFallback(void* hTheme, HDC__* hdc, int iPartId, int iStateId, tagRECT* pDestRect, uint uEdge, uint uFlags, tagRECT* pContentRect)
	{
		return -2147467259;
	}

	internal unsafe static int DrawThemeIconFallback(void* hTheme, HDC__* hdc, int iPartId, int iStateId, tagRECT* pRect, _IMAGELIST* himl, int iImageIndex)
	{
		return -2147467259;
	}

	internal unsafe static int IsThemePartDefinedFallback(void* hTheme, int iPartId, int iStateId)
	{
		// Returning 0 makes the caller see the part as undefined, not as an error.
		return 0;
	}

	internal unsafe static int IsThemeBackgroundPartiallyTransparentFallback(void* hTheme, int iPartId, int iStateId)
	{
		return 0;
	}

	internal unsafe static int GetThemeColorFallback(void* hTheme, int iPartId, int iStateId, int iPropId, uint* pColor)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeMetricFallback(void* hTheme, HDC__* hdc, int iPartId, int iStateId, int iPropId, int* piVal)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeStringFallback(void* hTheme, int iPartId, int iStateId, int iPropId, ushort* pszBuff, int cchMaxBuffChars)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeBoolFallback(void* hTheme, int iPartId, int iStateId, int iPropId, int* pfVal)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeIntFallback(void* hTheme, int iPartId, int iStateId, int iPropId, int* piVal)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeEnumValueFallback(void* hTheme, int iPartId, int iStateId, int iPropId, int* piVal)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemePositionFallback(void* hTheme, int iPartId, int iStateId, int iPropId, tagPOINT* pPoint)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeFontFallback(void* hTheme, HDC__* hdc, int iPartId, int iStateId, int iPropId, tagLOGFONTW* pFont)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeRectFallback(void* hTheme, int iPartId, int iStateId, int iPropId, tagRECT* pRect)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeMarginsFallback(void* hTheme, HDC__* hdc, int iPartId, int iStateId, int iPropId, tagRECT* prc, _MARGINS* pMargins)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeIntListFallback(void* hTheme, int iPartId, int iStateId, int iPropId, _INTLIST* pIntList)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemePropertyOriginFallback(void* hTheme, int iPartId, int iStateId, int iPropId, PROPERTYORIGIN* pOrigin)
	{
		return -2147467259;
	}

	internal unsafe static int SetWindowThemeFallback(HWND__* hwnd, ushort* pszSubAppName, ushort* pszSubIdList)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeFilenameFallback(void* hTheme, int iPartId, int iStateId, int iPropId, ushort* pszThemeFileName, int cchMaxBuffChars)
	{
		return -2147467259;
	}

	internal unsafe static uint GetThemeSysColorFallback(void* hTheme, int iColorId)
	{
		// A constant instead of an error code, so the caller gets a value with no failure to
		// check.
		return 16777215u;
	}

	internal unsafe static int GetThemeSysBoolFallback(void* hTheme, int iBoolId)
	{
		return 0;
	}

	internal unsafe static int GetThemeSysSizeFallback(void* hTheme, int iSizeId)
	{
		// A zero size, like the zero from GetThemeSysBoolFallback, comes back as an ordinary value
		// with no error signal.
		return 0;
	}

	internal unsafe static int GetThemeSysFontFallback(void* hTheme, int iFontId, tagLOGFONTW* plf)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeSysStringFallback(void* hTheme, int iStringId, ushort* pszStringBuff, int cchMaxStringChars)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeSysIntFallback(void* hTheme, int iIntId, int* piValue)
	{
		return -2147467259;
	}

	internal static int IsThemeActiveFallback()
	{
		return 0;
	}

	internal static int IsAppThemedFallback()
	{
		return 0;
	}

	internal unsafe static void* GetWindowThemeFallback(HWND__* hwnd)
	{
		return null;
	}

	internal unsafe static int EnableThemeDialogTextureFallback(HWND__* hwnd, uint dwFlags)
	{
		return -2147467259;
	}

	internal unsafe static int IsThemeDialogTextureEnabledFallback(HWND__* hwnd)
	{
		return 0;
	}

	internal static uint GetThemeAppPropertiesFallback()
	{
		return 0u;
	}

	/// <summary>
	/// Does nothing, so a later GetThemeAppPropertiesFallback call still returns 0.
	/// </summary>
	internal static void SetThemeAppPropertiesFallback(uint dwFlags)
	{
	}

	internal unsafe static int GetCurrentThemeNameFallback(ushort* pszThemeFileName, int cchMaxNameChars, ushort* pszColorBuff, int cchMaxColorChars, ushort* pszSizeBuff, int cchMaxSizeChars)
	{
		return -2147467259;
	}

	internal unsafe static int GetThemeDocumentationPropertyFallback(ushort* pszThemeName, ushort* pszPropertyName, ushort* pszValueBuff, int cchMaxValChars)
	{
		return -2147467259;
	}

	internal unsafe static int DrawThemeParentBackgroundFallback(HWND__* hwnd, HDC__* hdc, tagRECT* prc)
	{
		return -2147467259;
	}

	internal static int EnableThemingFallback(int fEnable)
	{
		return -2147467259;
	}

	/// <summary>
	/// Treats the first four bytes of the object as a library handle. It frees the library if the
	/// handle is non-zero and then zeroes the field, so a second call finds zero and skips
	/// FreeLibrary.
	/// </summary>
	internal unsafe static void DestroyVisualStylesXP(CVisualStylesXP* visualStyles)
	{
		uint library = (uint)(*(int*)visualStyles);
		if (library != 0)
		{
			FreeLibrary((HINSTANCE__*)library);
		}
		*(int*)visualStyles = 0;
	}

	/// <summary>
	/// Reports whether managed code may run now. With no DllMain reason recorded (uint.MaxValue) it
	/// returns true, and with a vcclrit reason recorded it also returns true. Otherwise it is true
	/// only for DllMain reasons other than 0 and 1, so reason 2 gives true and reason 1 gives
	/// false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		bool inDllMain = __native_dllmain_reason != uint.MaxValue;
		if (!inDllMain)
		{
			return true;
		}
		bool inVcclrit = __native_vcclrit_reason != uint.MaxValue;
		if (inVcclrit)
		{
			return true;
		}
		return __native_dllmain_reason != 1 && __native_dllmain_reason != 0;
	}

	/// <summary>
	/// Ignores the cookie and returns 0.
	/// </summary>
	internal unsafe static int DoNothing(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// &amp;&amp; binds tighter than ||, so this is true when the per-process part exists and is
	/// not yet initialized. It is also true when the native part exists, is not initialized and
	/// startup is still __uninitialized. A module with only native code whose startup state has
	/// already moved on therefore needs nothing.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		return HasPerProcess() && !initializedPerProcess || HasNative() && !initializedNative && __native_startup_state == __enative_startup_state.__uninitialized;
	}

	/// <summary>
	/// These Reset methods return each flag and progress state to its starting value (0, false or
	/// Normal); ResetUninitialized in particular re-arms the one-shot guard in DomainUnload.
	/// </summary>
	internal static void ResetInitialized()
	{
		initialized = 0;
	}

	internal static void ResetUninitialized()
	{
		uninitialized = 0;
	}

	internal static void ResetIsDefaultDomain()
	{
		isDefaultDomain = false;
	}

	internal static void ResetVtablesState()
	{
		vtablesState = CrtImplementationDetails.Progress.State.Normal;
	}

	internal static void ResetNativeState()
	{
		nativeState = CrtImplementationDetails.Progress.State.Normal;
	}

	internal static void ResetPerProcessState()
	{
		perProcessState = CrtImplementationDetails.Progress.State.Normal;
	}

	internal static void ResetPerAppDomainState()
	{
		perAppDomainState = CrtImplementationDetails.Progress.State.Normal;
	}

	internal unsafe static void InitializeDefaultDomain(CrtImplementationDetails.LanguageSupport* support)
	{
		// The message is stored before RunDefaultDomainInitialization, so a handler that reads the
		// string root after a throw reports this step; each AssignStringRoot overwrites the
		// previous text.
		AssignStringRoot((StringRoot*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		RunDefaultDomainInitialization();
	}

	/// <summary>
	/// Follows the same order: the message is set first, then DomainUnload is registered to run
	/// when the module unloads.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* support)
	{
		AssignStringRoot((StringRoot*)support, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(DomainUnload);
	}

	/// <summary>
	/// Runs only the app-domain exit callbacks; default-domain teardown is left to
	/// UninitializeDefaultDomain when the last domain goes.
	/// </summary>
	internal static void UninitializeAppDomain()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the process-level exit callbacks, clears initializedPerProcess and initializedNative,
	/// and returns 0 without using the cookie. _cexit and the reset of the native startup state
	/// happen only when native startup was done from the constructor, so native state set up
	/// another way stays in place.
	/// </summary>
	internal unsafe static int UninitializeDefaultDomainCore(void* cookie)
	{
		_exit_callback();
		initializedPerProcess = false;
		if (initializedNativeFromConstructor)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			initializedNativeFromConstructor = false;
		}
		initializedNative = false;
		return 0;
	}

	/// <summary>
	/// Acts only once initialized is non-zero, and Interlocked.Exchange lets just the first caller
	/// through. It decrements domainCount and runs this domain's exit callbacks; when the count
	/// reaches zero it also uninitializes the default domain. With two domains loaded, the first
	/// unload leaves the count at 1 and skips that step.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		if (initialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0)
		{
			bool lastDomain = Interlocked.Decrement(ref domainCount) == 0;
			_app_exit_callback();
			if (lastDomain)
			{
				UninitializeDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Undoes the count that Initialize took and unwinds the same way DomainUnload does. An
	/// exception thrown while doing so is rethrown as a nested module load exception paired with
	/// innerException; the second catch covers throws that are not Exception objects.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void Cleanup(CrtImplementationDetails.LanguageSupport* support, Exception innerException)
	{
		try
		{
			bool lastDomain = Interlocked.Decrement(ref domainCount) == 0;
			UninitializeAppDomain();
			if (lastDomain)
			{
				UninitializeDefaultDomain();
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
	/// Runs module startup inside constrained execution regions. The handlers use counted to decide
	/// whether Cleanup has a count to undo. Whatever message the string root holds when a throw
	/// happens becomes the text of the module load exception.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void Initialize(CrtImplementationDetails.LanguageSupport* support)
	{
		bool counted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// The general message; any step that calls AssignStringRoot later replaces it with its
			// own text.
			AssignStringRoot((StringRoot*)support, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref domainCount);
				counted = true;
			}
			InitializeCore(support);
		}
		catch (Exception innerException)
		{
			if (counted)
			{
				Cleanup(support, innerException);
			}
			ThrowModuleLoadException(GetStringRootTarget((StringRoot*)support), innerException);
		}
		catch
		{
			if (counted)
			{
				Cleanup(support, null);
			}
			ThrowModuleLoadException(GetStringRootTarget((StringRoot*)support), null);
		}
	}

	/// <summary>
	/// Only sets up the string root at the start of the support block; this must happen before any
	/// AssignStringRoot or GetStringRootTarget call on that block.
	/// </summary>
	internal unsafe static CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* support)
	{
		ConstructStringRoot((StringRoot*)support);
		return support;
	}

	internal unsafe static void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* support)
	{
		DestroyStringRoot((StringRoot*)support);
	}

	/// <summary>
	/// Allocates a GCHandle with no target and writes its value, cast to 32 bits, into the first
	/// four bytes of root; AssignStringRoot fills in the target later.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static StringRoot* ConstructStringRoot(StringRoot* root)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(int*)root = (int)handle.ToPointer();
		return root;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot; the root must be constructed again before reuse,
	/// because a zero slot no longer converts to a live handle.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void DestroyStringRoot(StringRoot* root)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
		handle.Free();
		*(int*)root = 0;
	}

	/// <summary>
	/// Retargets the existing handle without allocating a new one, so repeated assignments share a
	/// single handle.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static StringRoot* AssignStringRoot(StringRoot* root, string message)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
		handle.Target = message;
		return root;
	}

	/// <summary>
	/// Returns the string assigned last, or null if none has been assigned.
	/// </summary>
	internal unsafe static string GetStringRootTarget(StringRoot* root)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
		return (string)handle.Target;
	}

	/// <summary>
	/// Adds AppDomainCleanup to the app-domain exit list through _atexit_m_appdomain.
	/// </summary>
	internal unsafe static void RegisterAppDomainCleanup()
	{
		_atexit_m_appdomain(&AppDomainCleanup);
	}

	/// <summary>
	/// Attempts initialization only when needed and reports the state afterwards, so false means
	/// the lock is still not available.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureLockInitialized()
	{
		if (!IsLockInitialized())
		{
			InitializeLock();
		}
		return IsLockInitialized();
	}

	/// <summary>
	/// Allocates a 128-byte block for the module exit list and records its size as 32 slots of 4
	/// bytes each. Begin and end are stored as the same encoded pointer, which marks the list as
	/// empty. Returns 1 on success and 0, with nothing allocated, when the lock cannot be
	/// initialized.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (EnsureLockInitialized())
		{
			IntPtr exitList = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (delegate*<void>*)_encode_pointer(exitList.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Sets up the app-domain list the same way but returns 1 whether or not the lock was
	/// available; when it was not, the list fields keep their previous values.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (EnsureLockInitialized())
		{
			IntPtr exitList = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(exitList.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// Reads a handle value from the first four bytes of root. Zero gives null; any other value
	/// comes back as the GCHandle itself, boxed, not as its target.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static ValueType GetObjectRootTarget(CrtImplementationDetails.ObjectRoot* root)
	{
		uint handleValue = *(uint*)root;
		if (handleValue != 0)
		{
			IntPtr handle = new IntPtr(handleValue);
			return (ValueType)GCHandle.FromIntPtr(handle);
		}
		return null;
	}

	/// <summary>
	/// Uses the module that holds the ThisModule type, so ResolveMethod resolves tokens against
	/// this module's metadata.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer value as a metadata token, resolves it to a method in this module and
	/// returns that method's native entry point.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
	{
		IntPtr functionPointer = GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
