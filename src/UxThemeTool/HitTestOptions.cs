/*
 * Hit-test option bits. httb_RESIZINGBORDER (0xF0) is the four side bits 0x10+0x20+0x40+0x80
 * together, and httb_BACKGROUNDSEG (0) sets no option.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.CompilerServices;

namespace UxThemeTool;

public enum HitTestOptions
{
    httb_SYSTEMSIZINGMARGINS = 0x200,
    httb_SIZINGTEMPLATE = 0x100,
    httb_RESIZINGBORDER_BOTTOM = 0x80,
    httb_RESIZINGBORDER_RIGHT = 0x40,
    httb_RESIZINGBORDER_TOP = 0x20,
    httb_RESIZINGBORDER_LEFT = 0x10,
    httb_RESIZINGBORDER = 0xF0,
    httb_CAPTION = 4,
    httb_FIXEDBORDER = 2,
    httb_BACKGROUNDSEG = 0
}
