/*
 * GetPartSize casts these directly to THEMESIZE, so the values must match that native enum.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.CompilerServices;

namespace UxThemeTool;

public enum ThemeSize
{
    TS_DRAW = 2,
    TS_TRUE = 1,
    TS_MIN = 0
}
