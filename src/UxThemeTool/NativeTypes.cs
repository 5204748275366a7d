using System.Runtime.InteropServices;

// The native Win32 types and classes that NativeMethods and STextMetric name, declared as the value
// types a mixed assembly carries for them. Most are only passed around by pointer, and the handle
// types stay opaque.

internal struct HWND__
{
}

internal struct HDC__
{
}

internal struct HRGN__
{
}

internal struct HFONT__
{
}

internal struct HINSTANCE__
{
}

internal struct _IMAGELIST
{
}

internal struct tagRECT
{
	public int left;

	public int top;

	public int right;

	public int bottom;
}

internal struct tagSIZE
{
	public int cx;

	public int cy;
}

internal struct tagPOINT
{
	public int x;

	public int y;
}

/// <summary>
/// Five LONGs, eight BYTEs and a 32-character face name.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 92)]
internal struct tagLOGFONTW
{
}

/// <summary>
/// The layout that STextMetric reads: eleven LONGs, four WCHARs and five BYTEs (57 bytes), padded
/// to a multiple of 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 60)]
internal struct tagTEXTMETRICW
{
}

internal struct _MARGINS
{
	public int cxLeftWidth;

	public int cxRightWidth;

	public int cyTopHeight;

	public int cyBottomHeight;
}

/// <summary>
/// A count followed by up to 402 values.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1612)]
internal struct _INTLIST
{
}

internal enum PROPERTYORIGIN
{
}

internal enum THEMESIZE
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _EXCEPTION_POINTERS
{
}

/// <summary>
/// The native helper that talks to the visual-styles library. Its first 4 bytes hold the handle of
/// the loaded library (see CVisualStylesXP_Construct and DestroyVisualStylesXP).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CVisualStylesXP
{
}
