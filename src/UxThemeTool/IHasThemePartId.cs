/*
 * Pairs a part id with the CUxTheme that draws it, for parts and their states.
 */
using global::System;
using global::System.Collections.Generic;

namespace UxThemeTool;

internal interface IHasThemePartId
{
    int ThemePartId { get; }

    CUxTheme UxTheme { get; }
}
