/*
 * Each named value is one bit or a sum of bits. bf_TOPLEFT (3) is bf_LEFT|bf_TOP, bf_RECT (15)
 * sets all four sides, and bf_DIAGONAL_ENDTOPRIGHT (22) is 16+2+4.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.CompilerServices;

namespace UxThemeTool;

public enum BorderFlags
{
    bf_TOPRIGHT = 6,
    bf_TOPLEFT = 3,
    bf_TOP = 2,
    bf_SOFT = 0x1000,
    bf_RIGHT = 4,
    bf_RECT = 15,
    bf_MONO = 0x8000,
    bf_MIDDLE = 0x800,
    bf_LEFT = 1,
    bf_FLAT = 0x4000,
    bf_DIAGONAL_ENDTOPRIGHT = 22,
    bf_DIAGONAL_ENDTOPLEFT = 19,
    bf_DIAGONAL_ENDBOTTOMRIGHT = 28,
    bf_DIAGONAL_ENDBOTTOMLEFT = 25,
    bf_DIAGONAL = 16,
    bf_BOTTOMRIGHT = 12,
    bf_BOTTOMLEFT = 9,
    bf_BOTTOM = 8,
    bf_ADJUST = 0x2000
}
