/*
 * Wraps the visual-styles theme API for the CVisualStylesXP helper. CVisualStylesXP_Construct must
 * run first, because every wrapper reads the library handle that it stores in the object.
 * GetEntryPoint turns that handle and an export name into a raw function address. Each wrapper
 * casts that address to an unmanaged stdcall function pointer with the export's exact signature.
 * The lookup repeats on every call and nothing is cached, so a wrapper can be used as soon as the
 * object is constructed.
 */
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// CVisualStylesXP's member functions. Each entry point is looked up by name in the library that
/// the helper loaded; where there is no library, or no such entry point, the matching *Fallback
/// routine answers with the same arguments.
/// </summary>
internal partial class NativeMethods
{
	/// <summary>
	/// The export name is marshalled as an ANSI string, because GetProcAddress takes only narrow
	/// names; a missing export yields null, which is what makes the wrappers choose their
	/// fallbacks.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* GetProcAddress(HINSTANCE__* hModule, [MarshalAs(UnmanagedType.LPStr)] string lpProcName);

	/// <summary>
	/// Loads the visual-styles library and keeps its handle in the object's first 4 bytes; a
	/// handle of 0 means the library is not there.
	/// </summary>
	internal unsafe static CVisualStylesXP* CVisualStylesXP_Construct(CVisualStylesXP* visualStyles)
	{
		// fixed pins the literal and yields a null-terminated UTF-16 buffer, reinterpreted as
		// ushort* for LoadLibraryW; the returned handle is then narrowed to an int so it fits the
		// 4-byte object.
		fixed (char* name = "UxTheme.dll")
		{
			*(int*)visualStyles = (int)LoadLibraryW((ushort*)name);
		}
		// Returns the same pointer it was given, so a caller can construct and use the object in
		// one expression.
		return visualStyles;
	}

	/// <summary>
	/// Returns null in two cases: when there is no object or no stored handle, and when the library
	/// lacks the export. The wrappers cannot tell these apart, and both lead to the fallback.
	/// </summary>
	private unsafe static void* GetEntryPoint(CVisualStylesXP* visualStyles, string name)
	{
		// The null test on the object comes before the dereference, so a missing helper object
		// gives null here instead of a fault.
		if (visualStyles == null || *(int*)visualStyles == 0)
		{
			return null;
		}
		// Widening through uint zero-extends the stored int back into a pointer; for example,
		// 0x80000000 becomes 0x0000000080000000 on 64-bit instead of the sign-extended
		// 0xFFFFFFFF80000000.
		return GetProcAddress((HINSTANCE__*)(uint)(*(int*)visualStyles), name);
	}

	internal unsafe static void* OpenThemeData(CVisualStylesXP* visualStyles, HWND__* hwnd, ushort* pszClassList)
	{
		// The function-pointer type must match the export's parameters, return type and stdcall
		// convention exactly; a mismatch would pass arguments wrongly without any error.
		var entry = (delegate* unmanaged[Stdcall]<HWND__*, ushort*, void*>)GetEntryPoint(visualStyles, "OpenThemeData");
		// Both branches receive the same arguments, so callers get one result contract whether the
		// library or the fallback answers.
		return entry != null ? entry(hwnd, pszClassList) : OpenThemeDataFallback(hwnd, pszClassList);
	}

	internal unsafe static int CloseThemeData(CVisualStylesXP* visualStyles, void* hTheme)
	{
		var entry = (delegate* unmanaged[Stdcall]<void*, int>)GetEntryPoint(visualStyles, "CloseThemeData");
		return entry != null ? entry(hTheme) : CloseThemeDataFallback(hTheme);
	}

	/// <summary>
	/// Returns the library's status code unchanged; turning a failure into an exception is left to
	/// callers.
	/// </summary>
	internal unsafe static int DrawThemeBackground(CVisualStylesXP* visualStyles, void* hTheme, HDC__* hdc, int iPartId, int iStateId, tagRECT* pRect, tagRECT* pClipRect)
	{
		var entry = (delegate* unmanaged[Stdcall]<void*, HDC__*, int, int, tagRECT*, tagRECT*, int>)GetEntryPoint(visualStyles, "DrawThemeBackground");
		return entry != null ? entry(hTheme, hdc, iPartId, iStateId, pRect, pClipRect) : DrawThemeBackgroundFallback(hTheme, hdc, iPartId, iStateId, pRect, pClipRect);
	}

	internal unsafe static int DrawThemeText(CVisualStylesXP* visualStyles, void* hTheme, HDC__* hdc, int iPartId, int iStateId, ushort* pszText, int iCharCount, uint dwTextFlags, uint dwTextFlags2, tagRECT* pRect)
	{
		var entry = (delegate* unmanaged[Stdcall]<void*, HDC__*, int, int, ushort*, int, uint, uint, tagRECT*, int>)GetEntryPoint(visualStyles, "DrawThemeText");
		return entry != null ? entry(hTheme, hdc, iPartId, iStateId, pszText, iCharCount, dwTextFlags, dwTextFlags2, pRect) : DrawThemeTextFallback(hTheme, hdc, iPartId, iStateId, pszText, iCharCount, dwTextFlags, dwTextFlags2, pRect);
	}

	/// <summary>
	/// The measured size is written through psz, and the int return is only a status code.
	/// </summary>
	internal unsafe static int GetThemePartSize(CVisualStylesXP* visualStyles, void* hTheme, HDC__* hdc, int iPartId, int iStateId, tagRECT* pRect, THEMESIZE eSize, tagSIZE* psz)
	{
		var entry = (delegate* unmanaged[Stdcall]<void*, HDC__*, int, int, tagRECT*, THEMESIZE, tagSIZE*, int>)GetEntryPoint(visualStyles, "GetThemePartSize");
		return entry != null ? entry(hTheme, hdc, iPartId, iStateId, pRect, eSize, psz) : GetThemePartSizeFallback(hTheme, hdc, iPartId, iStateId, pRect, eSize, psz);
	}

	internal unsafe static int GetThemeColor(CVisualStylesXP* visualStyles, void* hTheme, int iPartId, int iStateId, int iPropId, uint* pColor)
	{
		var entry = (delegate* unmanaged[Stdcall]<void*, int, int, int, uint*, int>)GetEntryPoint(visualStyles, "GetThemeColor");
		return entry != null ? entry(hTheme, iPartId, iStateId, iPropId, pColor) : GetThemeColorFallback(hTheme, iPartId, iStateId, iPropId, pColor);
	}

	internal unsafe static int IsThemePartDefined(CVisualStylesXP* visualStyles, void* hTheme, int iPartId, int iStateId)
	{
		var entry = (delegate* unmanaged[Stdcall]<void*, int, int, int>)GetEntryPoint(visualStyles, "IsThemePartDefined");
		return entry != null ? entry(hTheme, iPartId, iStateId) : IsThemePartDefinedFallback(hTheme, iPartId, iStateId);
	}

	internal unsafe static int IsThemeBackgroundPartiallyTransparent(CVisualStylesXP* visualStyles, void* hTheme, int iPartId, int iStateId)
	{
		var entry = (delegate* unmanaged[Stdcall]<void*, int, int, int>)GetEntryPoint(visualStyles, "IsThemeBackgroundPartiallyTransparent");
		return entry != null ? entry(hTheme, iPartId, iStateId) : IsThemeBackgroundPartiallyTransparentFallback(hTheme, iPartId, iStateId);
	}

	/// <summary>
	/// Unlike the status-returning wrappers, this returns the colour value itself, so there is no
	/// failure code to check.
	/// </summary>
	internal unsafe static uint GetThemeSysColor(CVisualStylesXP* visualStyles, void* hTheme, int iColorId)
	{
		var entry = (delegate* unmanaged[Stdcall]<void*, int, uint>)GetEntryPoint(visualStyles, "GetThemeSysColor");
		return entry != null ? entry(hTheme, iColorId) : GetThemeSysColorFallback(hTheme, iColorId);
	}

	internal unsafe static int GetThemeSysBool(CVisualStylesXP* visualStyles, void* hTheme, int iBoolId)
	{
		var entry = (delegate* unmanaged[Stdcall]<void*, int, int>)GetEntryPoint(visualStyles, "GetThemeSysBool");
		return entry != null ? entry(hTheme, iBoolId) : GetThemeSysBoolFallback(hTheme, iBoolId);
	}

	internal unsafe static int GetThemeSysSize(CVisualStylesXP* visualStyles, void* hTheme, int iSizeId)
	{
		var entry = (delegate* unmanaged[Stdcall]<void*, int, int>)GetEntryPoint(visualStyles, "GetThemeSysSize");
		return entry != null ? entry(hTheme, iSizeId) : GetThemeSysSizeFallback(hTheme, iSizeId);
	}

	/// <summary>
	/// Takes no theme handle; the helper object is needed only to locate the library.
	/// </summary>
	internal unsafe static int IsAppThemed(CVisualStylesXP* visualStyles)
	{
		var entry = (delegate* unmanaged[Stdcall]<int>)GetEntryPoint(visualStyles, "IsAppThemed");
		return entry != null ? entry() : IsAppThemedFallback();
	}

	/// <summary>
	/// Fills three caller-owned buffers, each bounded by its own character count.
	/// </summary>
	internal unsafe static int GetCurrentThemeName(CVisualStylesXP* visualStyles, ushort* pszThemeFileName, int cchMaxNameChars, ushort* pszColorBuff, int cchMaxColorChars, ushort* pszSizeBuff, int cchMaxSizeChars)
	{
		var entry = (delegate* unmanaged[Stdcall]<ushort*, int, ushort*, int, ushort*, int, int>)GetEntryPoint(visualStyles, "GetCurrentThemeName");
		return entry != null ? entry(pszThemeFileName, cchMaxNameChars, pszColorBuff, cchMaxColorChars, pszSizeBuff, cchMaxSizeChars) : GetCurrentThemeNameFallback(pszThemeFileName, cchMaxNameChars, pszColorBuff, cchMaxColorChars, pszSizeBuff, cchMaxSizeChars);
	}
}
