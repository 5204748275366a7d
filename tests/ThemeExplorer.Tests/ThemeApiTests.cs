/*
 * Exercises CUxTheme and the part and state objects against the loaded theme: colour reads,
 * drawing and measuring on a bitmap, disposal, mapping a failing call to ExternalException, and
 * the fallback answers when the library cannot be found. PushButton builds a fresh CThemeInfo on
 * each call, so tests do not share theme objects.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using UxThemeTool;
using Xunit;

public class ThemeApiTests
{
    internal static CThemePart PushButton()
    {
        return new CThemeInfo()[0].Parts["PUSHBUTTON"];
    }

    /// <summary>
    /// Runs the action with the kernel32 stand-in finding no visual-styles library.
    /// </summary>
    internal static void WithoutThemeLibrary(Action action)
    {
        // The variable is process-wide, so it is cleared in finally even when the action throws,
        // and later tests run with it unset.
        Environment.SetEnvironmentVariable("KERNEL32_STUB_DLL_DIR", "/nonexistent");
        try
        {
            action();
        }
        finally
        {
            Environment.SetEnvironmentVariable("KERNEL32_STUB_DLL_DIR", null);
        }
    }

    [Fact]
    public void ReadsAStateColourAndASystemColourFromTheTheme()
    {
        CThemePart pushButton = PushButton();

        // HOT's text colour, 0x303000, is the same value the explorer shows for property 3803.
        Assert.Equal(0x303000, pushButton.States["HOT"].TextColor.ToArgb() & 0xffffff);
        Assert.Equal(0x000080, pushButton.UxTheme.GetSysColor(7).ToArgb() & 0xffffff);
        // Property 3823 is not defined for part 1, state 2, so the supplied default comes back.
        Assert.Equal(Color.Red, pushButton.UxTheme.GetColor(1, 2, 3823, Color.Red));
    }

    [Fact]
    public void DrawsBackgroundAndTextOnABitmap()
    {
        CThemePartState hot = PushButton().States["HOT"];
        using (Bitmap bitmap = new Bitmap(60, 30))
        {
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                hot.DrawBackground(graphics, new Rectangle(0, 0, 60, 30));
                hot.DrawText(graphics, "HOT", DrawTextFlags.dt_CENTER, false, new Rectangle(0, 0, 60, 30));
                // The true size, 75 by 23, does not depend on the 60 by 30 rectangle drawn into.
                Assert.Equal(new Size(75, 23), hot.GetSize(graphics, ThemeSize.TS_TRUE));
            }

            Assert.Equal(0xe5a000, bitmap.GetPixel(0, 0).ToArgb() & 0xffffff);
            Assert.Equal(0xfff0c8, bitmap.GetPixel(2, 27).ToArgb() & 0xffffff);
            Assert.Contains(Enumerable.Range(0, 60), x => (bitmap.GetPixel(x, 8).ToArgb() & 0xffffff) < 0x808080);
        }
    }

    [Fact]
    public void AnswersThroughTheFallbacksWithoutAThemeLibrary()
    {
        WithoutThemeLibrary(() =>
        {
            // Every query still answers without the library: not themed, an empty theme name, a
            // zero handle, the supplied default colour, and white for system colour 5.
            Assert.False(CUxTheme.IsAppThemed);
            Assert.Equal("", CUxTheme.CurrentThemeName);
            using (CUxTheme theme = CUxTheme.OpenTheme(null, "BUTTON"))
            {
                Assert.Equal(IntPtr.Zero, theme.Handle);
                Assert.Equal(Color.Red, theme.GetColor(1, 1, 3803, Color.Red));
                Assert.Equal(Color.White.ToArgb(), theme.GetSysColor(5).ToArgb());
            }
        });
    }

    [Fact]
    public void DisposingAClassReleasesItsThemeAndASecondDisposeDoesNothing()
    {
        CWindowTheme button = new CThemeInfo()[0];
        // Disposing the class sets the handle to zero, and the second Dispose leaves it at zero
        // without freeing anything again.
        Assert.NotEqual(IntPtr.Zero, button.UxTheme.Handle);

        button.Dispose();
        Assert.Equal(IntPtr.Zero, button.UxTheme.Handle);
        // Frees nothing a second time.
        button.Dispose();
        Assert.Equal(IntPtr.Zero, button.UxTheme.Handle);
    }

    [Fact]
    public void AFailedCallRaisesExternalException()
    {
        using (CUxTheme theme = CUxTheme.OpenTheme(null, "NOSUCHCLASS"))
        using (Bitmap bitmap = new Bitmap(10, 10))
        using (Graphics graphics = Graphics.FromImage(bitmap))
        {
            // Both a failed draw and a failed size query surface as ExternalException instead of a
            // status code the caller must check.
            Assert.Throws<ExternalException>(() => theme.DrawBackground(graphics, 1, 1, new Rectangle(0, 0, 10, 10)));
            Assert.Throws<ExternalException>(() => PushButton().UxTheme.GetPartSize(graphics, 4, 1, ThemeSize.TS_MIN));
        }
    }
}
