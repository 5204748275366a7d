/*
 * Wraps the native visual-styles calls, each made through a per-instance CVisualStylesXP helper
 * and theme handle held by CUxTheme. On top of it sits an item tree. CWindowTheme opens a theme
 * for a class name and exposes its parts and class-level states. Parts and states are built fresh
 * from CPropTable entries on each index access, and they forward every drawing or query to the
 * window's CUxTheme with their part and state ids. CThemeItemEnumerator walks any
 * IThemeItemCollection by index up to a count read when it is created. Of the disposal paths
 * shown, only CUxTheme and CWindowTheme free anything.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Drawing;
using global::System.Runtime.InteropServices;

namespace UxThemeTool;

public class CUxTheme : IDisposable
{
    /// <summary>
    /// Native theme handle. It is null until OpenTheme stores one, when no theme data matched, and
    /// after release.
    /// </summary>
    private unsafe void* m_hTheme;

    /// <summary>
    /// Helper passed as the first argument to every native call; allocated in the constructor and
    /// freed by ReleaseTheme.
    /// </summary>
    private unsafe CVisualStylesXP* m_pXpStyle;

    /// <summary>
    /// Allocates 4 bytes with native new and constructs the helper in place. If construction
    /// throws, the finally block frees the memory. If allocation returns null, the helper stays
    /// null and nothing is freed.
    /// </summary>
    internal unsafe CUxTheme(void* hTheme)
    {
        CVisualStylesXP* memory = (CVisualStylesXP*)NativeMethods.@new(4u);
        bool constructed = false;
        CVisualStylesXP* visualStyles;
        try
        {
            if (memory != null)
            {
                visualStyles = NativeMethods.CVisualStylesXP_Construct(memory);
                constructed = true;
            }
            else
            {
                visualStyles = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                NativeMethods.delete(memory);
            }
        }
        m_pXpStyle = visualStyles;
        m_hTheme = hTheme;
    }

    /// <summary>
    /// CloseThemeData runs before the helper is destroyed, because the close call still goes
    /// through m_pXpStyle.
    /// </summary>
    private unsafe void ReleaseTheme()
    {
        if (m_hTheme != null)
        {
            NativeMethods.CloseThemeData(m_pXpStyle, m_hTheme);
        }
        // Clearing the handle and the helper makes Handle report zero after release and skips the
        // close and the free on a second call.
        m_hTheme = null;
        GC.SuppressFinalize(this);
        if (m_pXpStyle != null)
        {
            NativeMethods.DestroyVisualStylesXP(m_pXpStyle);
            NativeMethods.delete(m_pXpStyle);
            m_pXpStyle = null;
        }
    }

    /// <summary>
    /// Opens the theme data of a class list for a window (or none). Where no theme data matches,
    /// the handle stays null and later calls answer as the visual-styles API does for one.
    /// </summary>
    public static unsafe CUxTheme OpenTheme(System.Windows.Forms.IWin32Window window, string classList)
    {
        // Built with a null handle first so that the helper exists for the OpenThemeData call. A
        // null window passes a null HWND.
        CUxTheme theme = new CUxTheme(null);
        HWND__* hwnd = window != null ? (HWND__*)window.Handle : null;
        // fixed pins the string for the native call; a null classList yields a null pointer.
        fixed (char* pszClassList = classList)
        {
            theme.m_hTheme = NativeMethods.OpenThemeData(theme.m_pXpStyle, hwnd, (ushort*)pszClassList);
        }
        return theme;
    }

    public static unsafe bool IsAppThemed
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            // A throwaway instance is made only to obtain a helper, and it is released when the
            // using block ends.
            using (CUxTheme theme = new CUxTheme(null))
            {
                return NativeMethods.IsAppThemed(theme.m_pXpStyle) != 0;
            }
        }
    }

    public static string CurrentThemeName
    {
        get
        {
            return GetCurrentThemeName(0);
        }
    }

    public static string CurrentThemeColorName
    {
        get
        {
            return GetCurrentThemeName(1);
        }
    }

    public static string CurrentThemeSizeName
    {
        get
        {
            return GetCurrentThemeName(2);
        }
    }

    /// <summary>
    /// One of the three strings of the current theme: its file name (0), colour scheme (1) or
    /// size (2); empty where no theme is in use.
    /// </summary>
    private static unsafe string GetCurrentThemeName(int which)
    {
        const int length = 260;
        // One stack buffer is split into three 260-char slices, one per name.
        char* names = stackalloc char[3 * length];
        int hr;
        using (CUxTheme theme = new CUxTheme(null))
        {
            hr = NativeMethods.GetCurrentThemeName(theme.m_pXpStyle, (ushort*)names, length, (ushort*)(names + length), length, (ushort*)(names + 2 * length), length);
        }
        // Reads slice `which` as a null-terminated string; for example, which = 1 starts at names
        // + 260.
        return hr < 0 ? string.Empty : new string(names + which * length);
    }

    public unsafe void DrawBackground(Graphics graphics, int PartId, int StateId, Rectangle Rect)
    {
        // A null clip pointer draws the whole rectangle without a clip rectangle.
        DrawBackground(graphics, PartId, StateId, Rect, null);
    }

    public unsafe void DrawBackground(Graphics graphics, int PartId, int StateId, Rectangle Rect, Rectangle ClipRect)
    {
        // The local RECT lives for the whole call, so its address stays valid for the synchronous
        // native draw.
        tagRECT clipRect = ToRect(ClipRect);
        DrawBackground(graphics, PartId, StateId, Rect, &clipRect);
    }

    /// <summary>
    /// Draws on the Graphics' device context; a failed HRESULT raises an ExternalException.
    /// </summary>
    private unsafe void DrawBackground(Graphics graphics, int PartId, int StateId, Rectangle Rect, tagRECT* pClipRect)
    {
        tagRECT rect = ToRect(Rect);
        // While the HDC is held the Graphics cannot be used. The finally block releases it even
        // when ThrowIfFailed throws.
        IntPtr hdc = graphics.GetHdc();
        try
        {
            ThrowIfFailed(NativeMethods.DrawThemeBackground(m_pXpStyle, m_hTheme, (HDC__*)hdc, PartId, StateId, &rect, pClipRect), "DrawThemeBackground");
        }
        finally
        {
            graphics.ReleaseHdc(hdc);
        }
    }

    /// <summary>
    /// A CharCount of -1, as the item wrappers pass, draws the text up to its terminating null.
    /// </summary>
    public unsafe void DrawText(Graphics graphics, int PartId, int StateId, string Text, int CharCount, DrawTextFlags TextFlags, [MarshalAs(UnmanagedType.U1)] bool Grayed, Rectangle Rect)
    {
        tagRECT rect = ToRect(Rect);
        IntPtr hdc = graphics.GetHdc();
        try
        {
            fixed (char* pszText = Text)
            {
                // DTT_GRAYED (1) in the second flags word draws the text grayed.
                ThrowIfFailed(NativeMethods.DrawThemeText(m_pXpStyle, m_hTheme, (HDC__*)hdc, PartId, StateId, (ushort*)pszText, CharCount, (uint)TextFlags, Grayed ? 1u : 0u, &rect), "DrawThemeText");
            }
        }
        finally
        {
            graphics.ReleaseHdc(hdc);
        }
    }

    public unsafe Size GetPartSize(Graphics graphics, int PartId, int StateId, ThemeSize eSize)
    {
        tagSIZE size;
        IntPtr hdc = graphics.GetHdc();
        try
        {
            // No bounding rectangle is passed. A failed call throws before `size` is read, so
            // uninitialised values are never returned.
            ThrowIfFailed(NativeMethods.GetThemePartSize(m_pXpStyle, m_hTheme, (HDC__*)hdc, PartId, StateId, null, (THEMESIZE)eSize, &size), "GetThemePartSize");
        }
        finally
        {
            graphics.ReleaseHdc(hdc);
        }
        return new Size(size.cx, size.cy);
    }

    /// <summary>
    /// The theme's colour for a property, decoded as GetSysColor decodes one, or Fallback where the
    /// theme has none.
    /// </summary>
    public unsafe Color GetColor(int PartId, int StateId, int PropId, Color Fallback)
    {
        uint color;
        if (NativeMethods.GetThemeColor(m_pXpStyle, m_hTheme, PartId, StateId, PropId, &color) < 0)
        {
            return Fallback;
        }
        // The native value is laid out as 0x00BBGGRR with red in the low byte. For example,
        // 0x00FF8000 gives R 0x00, G 0x80, B 0xFF; alpha is 255.
        return Color.FromArgb((byte)color, (byte)(color >> 8), (byte)(color >> 16));
    }

    /// <summary>
    /// Right and Bottom are Left+Width and Top+Height, so the RECT's right and bottom edges are
    /// exclusive. Rectangle(10, 20, 30, 40) becomes left 10, top 20, right 40, bottom 60.
    /// </summary>
    private static tagRECT ToRect(Rectangle rectangle)
    {
        return new tagRECT { left = rectangle.Left, top = rectangle.Top, right = rectangle.Right, bottom = rectangle.Bottom };
    }

    /// <summary>
    /// A negative HRESULT marks failure, and its code is carried in ExternalException.ErrorCode.
    /// </summary>
    private static void ThrowIfFailed(int hr, string function)
    {
        if (hr < 0)
        {
            throw new ExternalException(function + " failed", hr);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsPartDefined(int PartId, int StateId)
    {
        // The comparison is with 1 rather than non-zero, so only an exact TRUE counts as defined.
        return NativeMethods.IsThemePartDefined(m_pXpStyle, m_hTheme, PartId, StateId) == 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsBackgroundPartiallyTransparent(int PartId, int StateId)
    {
        return NativeMethods.IsThemeBackgroundPartiallyTransparent(m_pXpStyle, m_hTheme, PartId, StateId) == 1;
    }

    /// <summary>
    /// Returns a new brush on each call, which the caller owns and disposes.
    /// </summary>
    public Brush GetSysColorBrush(int ColorId)
    {
        return new SolidBrush(GetSysColor(ColorId));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetSysBool(int BoolId)
    {
        return NativeMethods.GetThemeSysBool(m_pXpStyle, m_hTheme, BoolId) == 1;
    }

    public unsafe int GetSysSize(int SizeId)
    {
        return NativeMethods.GetThemeSysSize(m_pXpStyle, m_hTheme, SizeId);
    }

    public unsafe Color GetSysColor(int ColorId)
    {
        // Decoded like GetColor but with no fallback, so the raw returned value is always
        // converted.
        uint color = NativeMethods.GetThemeSysColor(m_pXpStyle, m_hTheme, ColorId);
        return Color.FromArgb((byte)color, (byte)(color >> 8), (byte)(color >> 16));
    }

    public unsafe IntPtr Handle
    {
        get
        {
            // Zero when OpenTheme found no theme data or after the theme is released.
            return (IntPtr)m_hTheme;
        }
    }

    /// <summary>
    /// The handle and helper are released only when disposing is true.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseTheme();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
/// <summary>
/// One state of a part, with its state id read from its table entry. Every call goes to the
/// parent's UxTheme with the parent's ThemePartId and this state id.
/// </summary>
public sealed class CThemePartState : CThemeItem, IRenderableItem
{
    private int m_ID;

    private IHasThemePartId m_Parent;

    /// <summary>
    /// If reading the table entry throws, the finally block disposes the base item before the
    /// exception leaves.
    /// </summary>
    internal CThemePartState(int propTableIndex, IHasThemePartId parent)
        : base(propTableIndex)
    {
        var constructed = false;
        try
        {
            m_ID = CPropTable.Entries[propTableIndex].Id;
            m_Parent = parent;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                base.Dispose(true);
            }
        }
    }

    public int StateId
    {
        get
        {
            return m_ID;
        }
    }

    public bool IsDefined
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_Parent.UxTheme.IsPartDefined(m_Parent.ThemePartId, m_ID);
        }
    }

    public void DrawBackground(Graphics graphics, Rectangle Rect)
    {
        m_Parent.UxTheme.DrawBackground(graphics, m_Parent.ThemePartId, m_ID, Rect);
    }

    public void DrawBackground(Graphics graphics, Rectangle Rect, Rectangle ClipRect)
    {
        m_Parent.UxTheme.DrawBackground(graphics, m_Parent.ThemePartId, m_ID, Rect, ClipRect);
    }

    public void DrawText(Graphics graphics, string Text, DrawTextFlags TextFlags, [MarshalAs(UnmanagedType.U1)] bool Grayed, Rectangle Rect)
    {
        m_Parent.UxTheme.DrawText(graphics, m_Parent.ThemePartId, m_ID, Text, -1, TextFlags, Grayed, Rect);
    }

    public void DrawText(Graphics graphics, string Text, int CharCount, DrawTextFlags TextFlags, [MarshalAs(UnmanagedType.U1)] bool Grayed, Rectangle Rect)
    {
        m_Parent.UxTheme.DrawText(graphics, m_Parent.ThemePartId, m_ID, Text, CharCount, TextFlags, Grayed, Rect);
    }

    public Size GetSize(Graphics graphics, ThemeSize eSize)
    {
        return m_Parent.UxTheme.GetPartSize(graphics, m_Parent.ThemePartId, m_ID, eSize);
    }

    public Color TextColor
    {
        get
        {
            // Falls back to SystemColors.ControlText when the theme lookup fails.
            return m_Parent.UxTheme.GetColor(m_Parent.ThemePartId, m_ID, 3803, SystemColors.ControlText);
        }
    }

    private void ReleaseResources()
    {
    }

    /// <summary>
    /// The finally block makes base disposal run even when ReleaseResources throws.
    /// </summary>
    protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                ReleaseResources();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }
}
/// <summary>
/// Index-based enumerator. The count is cached at creation, so items added or removed later are not
/// reflected.
/// </summary>
public sealed class CThemeItemEnumerator : IEnumerator, IDisposable
{
    private IThemeItemCollection m_Collection;

    private int m_CurrentIndex;

    private int m_CountCache;

    internal CThemeItemEnumerator(IThemeItemCollection collection)
    {
        m_Collection = collection;
        m_CountCache = collection.Count;
        // Index -1 puts the enumerator before the first item, so the first MoveNext lands on 0.
        Reset();
    }

    private void ReleaseResources()
    {
    }

    public object Current
    {
        get
        {
            try
            {
                // An IndexOutOfRangeException from the collection, such as when reading before
                // MoveNext, surfaces as InvalidOperationException as IEnumerator requires.
                return m_Collection.GetEnumeratorItem(m_CurrentIndex);
            }
            catch (IndexOutOfRangeException)
            {
                throw new InvalidOperationException();
            }
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool MoveNext()
    {
        // With a cached count of 3, successive calls return true at 0, 1 and 2, then false at 3
        // and on every later call.
        m_CurrentIndex++;
        return m_CurrentIndex < m_CountCache;
    }

    public void Reset()
    {
        m_CurrentIndex = -1;
    }

    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
public abstract partial class CThemeItemCollection : IThemeItemCollection, IDisposable
{
    /// <summary>
    /// Table index the collection starts from: the parent's index for parts, or the found STATES
    /// group for states.
    /// </summary>
    private protected int m_StartIndex;

    private protected CThemeItemCollection()
    {
    }

    private protected CThemeItemCollection(int startIndex)
    {
        m_StartIndex = startIndex;
    }

    private void ReleaseResources()
    {
    }

    public virtual object SyncRoot
    {
        get
        {
            return this;
        }
    }

    public virtual bool IsSynchronized
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return false;
        }
    }

    /// <summary>
    /// The target needs startIndex + Count slots; for example, Count 3 and startIndex 2 require
    /// Length 5 or more. Each item comes from GetEnumeratorItem, so parts and states are newly
    /// built objects.
    /// </summary>
    public virtual void CopyTo(Array array, int startIndex)
    {
        if (array == null)
        {
            throw new NullReferenceException();
        }
        if (array.Rank != 1)
        {
            throw new ArgumentException("Array must be one dimensional", "array");
        }
        if (startIndex < 0)
        {
            throw new ArgumentOutOfRangeException("startIndex", "startIndex must be greater or equal to 0");
        }
        if (startIndex + Count > array.Length)
        {
            throw new ArgumentException("The array is not large enough to copy the collection contents into", "array");
        }
        int index = 0;
        if (0 < Count)
        {
            do
            {
                array.SetValue(GetEnumeratorItem(index), index + startIndex);
                index++;
            }
            while (index < Count);
        }
    }

    public virtual IEnumerator GetEnumerator()
    {
        return new CThemeItemEnumerator(this);
    }

    /// <summary>
    /// Base returns null; the part and state collections override it to build their items.
    /// </summary>
    public virtual object GetEnumeratorItem(int index)
    {
        return null;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public sealed class CStatesCollection : CThemeItemCollection
{
    private IHasThemePartId m_Parent;

    /// <summary>
    /// The states of the group "<name>STATES", found by name anywhere in the table, so SPIN's part
    /// UP finds the group listed under PAGE; none where the schema has no such group.
    /// </summary>
    internal CStatesCollection(int parentIndex, string parentName, IHasThemePartId parent)
        : base(FindEntry(parentName + "STATES"))
    {
        var constructed = false;
        try
        {
            m_Parent = parent;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                base.Dispose(true);
            }
        }
    }

    private void ReleaseResources()
    {
    }

    /// <summary>
    /// Each access builds a new CThemePartState, so two reads of the same name give distinct
    /// objects.
    /// </summary>
    public CThemePartState this[string stateName]
    {
        get
        {
            return new CThemePartState(GetItemTableIndex(stateName), m_Parent);
        }
    }

    public CThemePartState this[int index]
    {
        get
        {
            return new CThemePartState(GetItemTableIndex(index), m_Parent);
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed override object GetEnumeratorItem(int index)
    {
        return this[index];
    }

    protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                ReleaseResources();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }
}
/// <summary>
/// A part of a window class. Part-level calls use state 0. It owns a states collection parented to
/// itself, so those states report this part's id.
/// </summary>
public sealed class CThemePart : CThemeItem, IHasThemePartId, IRenderableItem
{
    private CStatesCollection m_States;

    private int m_ID;

    private IHasThemePartId m_Parent;

    internal CThemePart(int propTableIndex, IHasThemePartId parent)
        : base(propTableIndex)
    {
        var constructed = false;
        try
        {
            m_ID = CPropTable.Entries[propTableIndex].Id;
            m_Parent = parent;
            // Passing `this` as the parent makes each state forward to this part's ThemePartId
            // and, through the UxTheme property, the window's theme.
            m_States = new CStatesCollection(propTableIndex, Name, this);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                base.Dispose(true);
            }
        }
    }

    private void ReleaseResources()
    {
    }

    public CStatesCollection States
    {
        get
        {
            return m_States;
        }
    }

    public int ThemePartId
    {
        get
        {
            return m_ID;
        }
    }

    /// <summary>
    /// Every part and state shares the window's CUxTheme; none opens its own handle.
    /// </summary>
    public CUxTheme UxTheme
    {
        get
        {
            return m_Parent.UxTheme;
        }
    }

    public bool IsDefined
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_Parent.UxTheme.IsPartDefined(m_ID, 0);
        }
    }

    public void DrawBackground(Graphics graphics, Rectangle Rect)
    {
        m_Parent.UxTheme.DrawBackground(graphics, m_ID, 0, Rect);
    }

    public void DrawBackground(Graphics graphics, Rectangle Rect, Rectangle ClipRect)
    {
        m_Parent.UxTheme.DrawBackground(graphics, m_ID, 0, Rect, ClipRect);
    }

    public void DrawText(Graphics graphics, string Text, DrawTextFlags TextFlags, [MarshalAs(UnmanagedType.U1)] bool Grayed, Rectangle Rect)
    {
        m_Parent.UxTheme.DrawText(graphics, m_ID, 0, Text, -1, TextFlags, Grayed, Rect);
    }

    public void DrawText(Graphics graphics, string Text, int CharCount, DrawTextFlags TextFlags, [MarshalAs(UnmanagedType.U1)] bool Grayed, Rectangle Rect)
    {
        m_Parent.UxTheme.DrawText(graphics, m_ID, 0, Text, CharCount, TextFlags, Grayed, Rect);
    }

    public Size GetSize(Graphics graphics, ThemeSize eSize)
    {
        return m_Parent.UxTheme.GetPartSize(graphics, m_ID, 0, eSize);
    }

    public Color TextColor
    {
        get
        {
            return m_Parent.UxTheme.GetColor(m_ID, 0, 3803, SystemColors.ControlText);
        }
    }

    protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                ReleaseResources();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }
}
public sealed class CPartsCollection : CThemeItemCollection
{
    private IHasThemePartId m_Parent;

    internal CPartsCollection(int parentIndex, IHasThemePartId parent)
        : base(parentIndex)
    {
        var constructed = false;
        try
        {
            m_Parent = parent;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                base.Dispose(true);
            }
        }
    }

    public CThemePart this[string partName]
    {
        get
        {
            // Each access builds a new part together with its own states collection.
            return new CThemePart(GetItemTableIndex(partName), m_Parent);
        }
    }

    public CThemePart this[int index]
    {
        get
        {
            return new CThemePart(GetItemTableIndex(index), m_Parent);
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed override object GetEnumeratorItem(int index)
    {
        return new CThemePart(GetItemTableIndex(index), m_Parent);
    }

    protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            base.Dispose(true);
        }
        else
        {
            base.Dispose(false);
        }
    }
}
/// <summary>
/// Root of the item tree. It opens the theme for its class name and creates the part and
/// class-level state collections that share that theme.
/// </summary>
public sealed class CWindowTheme : CThemeItem, IHasThemePartId
{
    private CPartsCollection m_Parts;

    private CStatesCollection m_States;

    private CUxTheme m_UxTheme;

    public CWindowTheme(int propTableIndex)
        : base(propTableIndex)
    {
        var constructed = false;
        try
        {
            // Name here is the override below, so the table entry's name without its PARTS suffix
            // is used as the class list. With a null window, no HWND is associated.
            m_UxTheme = CUxTheme.OpenTheme(null, Name);
            m_Parts = new CPartsCollection(propTableIndex, this);
            // Class-level states, used with part id 0 reported by ThemePartId.
            m_States = new CStatesCollection(propTableIndex, Name, this);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                base.Dispose(true);
            }
        }
    }

    private void ReleaseResources()
    {
        // Disposing the theme also stops parts and states obtained earlier from drawing, because
        // they all use this instance.
        m_UxTheme.Dispose();
    }

    public CPartsCollection Parts
    {
        get
        {
            return m_Parts;
        }
    }

    public CStatesCollection States
    {
        get
        {
            return m_States;
        }
    }

    public override string Name
    {
        get
        {
            string name = base.Name;
            // Cuts at the last "PARTS"; "BUTTONPARTS" gives "BUTTON". A name without "PARTS" makes
            // LastIndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
            return name.Substring(0, name.LastIndexOf("PARTS"));
        }
    }

    public int ThemePartId
    {
        get
        {
            // Zero is the part id used for class-level states.
            return 0;
        }
    }

    public CUxTheme UxTheme
    {
        get
        {
            return m_UxTheme;
        }
    }

    protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                ReleaseResources();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }
}

public sealed partial class CThemeInfo : IThemeItemCollection, IDisposable
{
    public CThemeInfo()
    {
    }

    public string Name
    {
        get
        {
            // Each read queries the current theme again through a throwaway CUxTheme, so the value
            // follows theme changes.
            return CUxTheme.CurrentThemeName;
        }
    }

    public string ColorName
    {
        get
        {
            return CUxTheme.CurrentThemeColorName;
        }
    }

    public string SizeName
    {
        get
        {
            return CUxTheme.CurrentThemeSizeName;
        }
    }

    public object SyncRoot
    {
        get
        {
            return this;
        }
    }

    public bool IsSynchronized
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return false;
        }
    }

    public IEnumerator GetEnumerator()
    {
        return new CThemeItemEnumerator(this);
    }

    /// <summary>
    /// Same checks and copy order as CThemeItemCollection.CopyTo, but items come straight from the
    /// indexer.
    /// </summary>
    public void CopyTo(Array array, int startIndex)
    {
        if (array == null)
        {
            throw new NullReferenceException();
        }
        if (array.Rank != 1)
        {
            throw new ArgumentException("Array must be one dimensional", "array");
        }
        if (startIndex < 0)
        {
            throw new ArgumentOutOfRangeException("startIndex", "startIndex must be greater or equal to 0");
        }
        if (startIndex + Count > array.Length)
        {
            throw new ArgumentException("The array is not large enough to copy the collection contents into", "array");
        }
        int index = 0;
        if (0 < Count)
        {
            do
            {
                array.SetValue(this[index], index + startIndex);
                index++;
            }
            while (index < Count);
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public object GetEnumeratorItem(int index)
    {
        return this[index];
    }

    /// <summary>
    /// Holds no resources, so disposing does nothing.
    /// </summary>
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
