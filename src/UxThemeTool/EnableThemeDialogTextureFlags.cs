/*
 * Option bits for dialog texturing. etdt_ENABLETAB (6) combines etdt_ENABLE (2) with
 * etdt_USETABTEXTURE (4).
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.CompilerServices;

namespace UxThemeTool;

public enum EnableThemeDialogTextureFlags
{
    etdt_USETABTEXTURE = 4,
    etdt_DISABLE = 1,
    etdt_ENABLETAB = 6,
    etdt_ENABLE = 2
}
