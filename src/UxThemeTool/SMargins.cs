/*
 * Sequential layout keeps the four ints in declared order (left, right, top, bottom) when passed
 * to native code.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.InteropServices;

namespace UxThemeTool;

[StructLayout(LayoutKind.Sequential)]
public struct SMargins
{
    public int cxLeftWidth;

    public int cxRightWidth;

    public int cyTopHeight;

    public int cyBottomHeight;
}
