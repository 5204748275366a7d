/*
 * Drawing, text, sizing and text colour for one theme part or part state. CThemePart implements it
 * with state 0, and CThemePartState with its own state id.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Drawing;
using global::System.Runtime.InteropServices;

namespace UxThemeTool;

public interface IRenderableItem
{
    bool IsDefined
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get;
    }

    void DrawBackground(Graphics graphics, Rectangle Rect);

    void DrawBackground(Graphics graphics, Rectangle Rect, Rectangle ClipRect);

    void DrawText(Graphics graphics, string Text, DrawTextFlags TextFlags, [MarshalAs(UnmanagedType.U1)] bool Grayed, Rectangle Rect);

    void DrawText(Graphics graphics, string Text, int CharCount, DrawTextFlags TextFlags, [MarshalAs(UnmanagedType.U1)] bool Grayed, Rectangle Rect);

    Size GetSize(Graphics graphics, ThemeSize eSize);

    Color TextColor { get; }
}
