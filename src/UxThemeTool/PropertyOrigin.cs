/*
 * Values rise from the most specific origin, state (0), through part, class and global, to not
 * found (4).
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.CompilerServices;

namespace UxThemeTool;

public enum PropertyOrigin
{
    PO_NOTFOUND = 4,
    PO_GLOBAL = 3,
    PO_CLASS = 2,
    PO_PART = 1,
    PO_STATE = 0
}
