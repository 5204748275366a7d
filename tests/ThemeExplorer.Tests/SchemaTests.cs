/*
 * Checks the classes, parts and states read from the shared schema table: enumeration order, names
 * and ids, lookup by position and by case-insensitive name, bounds errors, and CopyTo into a plain
 * array. The Class helper finds a class by enumerating all of them; Single makes a missing or
 * duplicated name fail the test.
 */
using System;
using System.Collections;
using System.Linq;
using UxThemeTool;
using Xunit;

public class SchemaTests
{
    private static CWindowTheme Class(string name)
    {
        return new CThemeInfo().Cast<CWindowTheme>().Single(theme => theme.Name == name);
    }

    [Fact]
    public void EnumeratesEveryClassWithItsPartsAndStates()
    {
        CWindowTheme[] classes = new CThemeInfo().Cast<CWindowTheme>().ToArray();

        Assert.Equal(25, classes.Length);
        Assert.Equal("BUTTON", classes[0].Name);
        Assert.Equal(new[] { "PUSHBUTTON", "RADIOBUTTON", "CHECKBOX", "GROUPBOX", "USERBUTTON", "COMMANDLINK", "COMMANDLINKGLYPH" },
            classes[0].Parts.Cast<CThemePart>().Select(part => part.Name));
        CThemePartState[] states = classes[0].Parts.Cast<CThemePart>().First().States.Cast<CThemePartState>().ToArray();
        Assert.Equal(new[] { "NORMAL", "HOT", "PRESSED", "DISABLED", "DEFAULTED" }, states.Select(state => state.Name));
        // State ids are one more than their positions, starting at 1.
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, states.Select(state => state.StateId));
        Assert.Equal(37, classes.Single(theme => theme.Name == "WINDOW").Parts.Count);
        Assert.Equal("NORMAL", Assert.Single(classes.Single(theme => theme.Name == "CLOCK").States.Cast<CThemePartState>()).Name);
    }

    [Fact]
    public void FindsAStateGroupByNameOrNone()
    {
        // BUTTON has no state group of its own, so its class-level States collection is empty
        // instead of throwing.
        Assert.Empty(Class("BUTTON").States);
        Assert.Empty(Class("BUTTON").Parts["USERBUTTON"].States);
        // SPIN's parts have no groups of their own; theirs are listed under PAGE.
        Assert.Equal("PRESSED", Class("SPIN").Parts["UP"].States[2].Name);
    }

    [Fact]
    public void LooksItemsUpByPositionAndByName()
    {
        CWindowTheme toolTip = Class("TOOLTIP");

        // Part ids are also one more than positions: BALLOON is at position 2 and has id 3.
        Assert.Equal(3, toolTip.Parts["BALLOON"].ThemePartId);
        Assert.Equal("BALLOON", toolTip.Parts[2].Name);
        // The lowercase name still matches, because name lookup ignores case.
        Assert.Equal(2, toolTip.Parts["balloon"].States["LINK"].StateId);
        // No TOOLTIP part is named BUTTON, so a name lookup that finds nothing throws
        // ArgumentException.
        Assert.Throws<ArgumentException>(() => toolTip.Parts["BUTTON"]);
    }

    [Fact]
    public void APositionOutsideACollectionThrows()
    {
        CThemeInfo themes = new CThemeInfo();

        // Index 25 is one past the last of the 25 classes; PUSHBUTTON's 5 states likewise make
        // index 5 out of range.
        Assert.Throws<IndexOutOfRangeException>(() => themes[25]);
        Assert.Throws<IndexOutOfRangeException>(() => themes[0].Parts[-1]);
        Assert.Throws<IndexOutOfRangeException>(() => themes[0].Parts[0].States[5]);
        IEnumerator parts = themes[0].Parts.GetEnumerator();
        // Reading Current before the first MoveNext throws.
        Assert.Throws<InvalidOperationException>(() => parts.Current);
    }

    [Fact]
    public void CopiesIntoAnArrayAtAnOffset()
    {
        // 27 slots are the offset of 2 plus 25 classes, so the last class, WINDOW, lands at index
        // 26.
        object[] classes = new object[27];
        new CThemeInfo().CopyTo(classes, 2);
        CThemePart[] parts = new CThemePart[7];
        Class("BUTTON").Parts.CopyTo(parts, 0);

        Assert.Equal(new[] { "BUTTON", "CLOCK" }, classes.Skip(2).Take(2).Cast<CWindowTheme>().Select(theme => theme.Name));
        Assert.Equal("WINDOW", ((CWindowTheme)classes[26]).Name);
        Assert.Equal("COMMANDLINKGLYPH", parts[6].Name);
    }

    [Fact]
    public void CopyToRejectsArraysItCannotFill()
    {
        CPartsCollection parts = Class("BUTTON").Parts;

        // A null array gives NullReferenceException here, not ArgumentNullException.
        Assert.Throws<NullReferenceException>(() => parts.CopyTo(null, 0));
        Assert.Throws<ArgumentException>(() => parts.CopyTo(new object[2, 7], 0));
        Assert.Throws<ArgumentOutOfRangeException>(() => parts.CopyTo(new object[7], -1));
        // Offset 1 would need 8 slots for BUTTON's 7 parts, and 24 slots are one short of the 25
        // classes.
        Assert.Throws<ArgumentException>(() => parts.CopyTo(new object[7], 1));
        Assert.Throws<ArgumentException>(() => new CThemeInfo().CopyTo(new object[24], 0));
    }
}
