using global::System;
using global::System.Linq;

namespace UxThemeTool;

/// <summary>
/// Reads a collection's items from the shared schema table: they are the entries that follow the
/// collection's own entry, up to the next entry that starts a class or a state group.
/// </summary>
public abstract partial class CThemeItemCollection
{
    public virtual int Count
    {
        get
        {
            // A collection without an entry in the table, such as the states of a part that has
            // no state group, is empty.
            if (m_StartIndex < 0)
            {
                return 0;
            }
            int index = m_StartIndex + 1;
            while (index < CPropTable.Entries.Length && CPropTable.Entries[index].Id != 0)
            {
                index++;
            }
            return index - m_StartIndex - 1;
        }
    }

    private protected int GetItemTableIndex(int index)
    {
        if (index < 0 || index >= Count)
        {
            throw new IndexOutOfRangeException();
        }
        return m_StartIndex + 1 + index;
    }

    private protected int GetItemTableIndex(string name)
    {
        int end = m_StartIndex + 1 + Count;
        for (int index = m_StartIndex + 1; index < end; index++)
        {
            if (string.Equals(CPropTable.Entries[index].Name, name, StringComparison.OrdinalIgnoreCase))
            {
                return index;
            }
        }
        throw new ArgumentException("The collection has no item of that name", nameof(name));
    }

    /// <summary>
    /// The table index of the class or state group entry with this name, or -1 where the schema
    /// has none.
    /// </summary>
    private protected static int FindEntry(string name)
    {
        return Array.FindIndex(CPropTable.Entries, entry => entry.Id == 0 && entry.Name == name);
    }
}

public sealed partial class CThemeInfo
{
    /// <summary>
    /// The table indices of the classes' entries, in schema order.
    /// </summary>
    private static readonly int[] s_ClassIndices = Enumerable.Range(0, CPropTable.Entries.Length)
        .Where(index => CPropTable.Entries[index].Id == 0 && CPropTable.Entries[index].Name.EndsWith("PARTS"))
        .ToArray();

    public int Count
    {
        get
        {
            return s_ClassIndices.Length;
        }
    }

    /// <summary>
    /// Each lookup opens a new window theme for the class at that position; a position outside
    /// the classes throws IndexOutOfRangeException.
    /// </summary>
    public CWindowTheme this[int index]
    {
        get
        {
            return new CWindowTheme(s_ClassIndices[index]);
        }
    }
}
