/*
 * Single bits 1, 2 and 4, so the three permissions can be combined in one value.
 */
using global::System.Collections.Generic;
using global::System.Runtime.CompilerServices;

namespace UxThemeTool;

public enum eThemeAppProperties
{
    stap_ALLOW_WEBCONTENT = 4,
    stap_ALLOW_CONTROLS = 2,
    stap_ALLOW_NONCLIENT = 1
}
