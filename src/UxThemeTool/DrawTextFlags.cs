/*
 * The values are passed unchanged as a uint to DrawThemeText by CUxTheme.DrawText. dt_LEFT and
 * dt_TOP are 0, so they mean only that no other alignment bit is set, and masking cannot detect
 * them.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.CompilerServices;

namespace UxThemeTool;

public enum DrawTextFlags
{
    dt_HIDEPREFIX = 0x100000,
    dt_NOFULLWIDTHCHARBREAK = 0x80000,
    dt_WORD_ELLIPSIS = 0x40000,
    dt_RTLREADING = 0x20000,
    dt_MODIFYSTRING = 0x10000,
    dt_END_ELLIPSIS = 0x8000,
    dt_PATH_ELLIPSIS = 0x4000,
    dt_EDITCONTROL = 0x2000,
    dt_INTERNAL = 0x1000,
    dt_NOPREFIX = 0x800,
    dt_CALCRECT = 0x400,
    dt_EXTERNALLEADING = 0x200,
    dt_NOCLIP = 0x100,
    dt_TABSTOP = 0x80,
    dt_EXPANDTABS = 0x40,
    dt_SINGLELINE = 0x20,
    dt_WORDBREAK = 0x10,
    dt_BOTTOM = 8,
    dt_VCENTER = 4,
    dt_RIGHT = 2,
    dt_CENTER = 1,
    dt_LEFT = 0,
    dt_TOP = 0
}
