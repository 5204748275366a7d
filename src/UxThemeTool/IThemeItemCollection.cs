/*
 * ICollection plus indexed item access, which CThemeItemEnumerator uses to walk items.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;

namespace UxThemeTool;

public interface IThemeItemCollection : ICollection
{
    object GetEnumeratorItem(int index);
}
