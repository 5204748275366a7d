/*
 * Drives the real explorer program end to end. RunMain invokes Form1's non-public static Main by
 * reflection and hooks Application.Idle once, so the test body runs inside the live message loop
 * against the newest open form. After the body, RunMain closes that form so Main can return. The
 * helpers walk treeView1 by an index path, select nodes, compare colours with alpha stripped, and
 * check the system-colour swatches against colours read from a BUTTON theme.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using ManagedThemeExplorer;
using UxThemeTool;
using Xunit;

public class Form1Tests
{
    /// <summary>
    /// Starts the program's Main; once its message loop is idle, the action sees the newest open
    /// form, which is then closed.
    /// </summary>
    private static void RunMain(Action<Form> whileOpen)
    {
        // An assertion failure is captured instead of being allowed to escape the Idle handler, so
        // the form is still closed and Main returns; it is rethrown afterwards with its original
        // stack.
        ExceptionDispatchInfo failure = null;
        EventHandler idle = null;
        idle = (sender, e) =>
        {
            // Idle fires again whenever the loop goes idle, so the handler removes itself first to
            // make the action run exactly once.
            Application.Idle -= idle;
            // The newest form is not always Form1: with visual styles off it is the message box
            // shown over it.
            Form form = Application.OpenForms[Application.OpenForms.Count - 1];
            try
            {
                whileOpen(form);
            }
            catch (Exception exception)
            {
                failure = ExceptionDispatchInfo.Capture(exception);
            }
            // Closing the form lets Main's loop end, so the reflective Invoke returns and the test
            // can finish.
            form.Close();
        };
        Application.Idle += idle;
        // Exceptions thrown by Main itself arrive wrapped in TargetInvocationException, because
        // the method is invoked by reflection.
        typeof(Form1).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        // Rethrown only after Main has returned, so no window is left open when the test fails.
        failure?.Throw();
    }

    /// <summary>
    /// Each index picks a child of the previous node. For example, (0, 0, 1) is class 0, its part 0
    /// and that part's state 1, which is BUTTON, PUSHBUTTON and HOT.
    /// </summary>
    private static TreeNode Node(Form form, params int[] path)
    {
        TreeNodeCollection nodes = ((TreeView)form.Controls["treeView1"]).Nodes;
        TreeNode node = null;
        foreach (int index in path)
        {
            node = nodes[index];
            nodes = node.Nodes;
        }
        return node;
    }

    private static void Select(Form form, params int[] path)
    {
        ((TreeView)form.Controls["treeView1"]).SelectedNode = Node(form, path);
    }

    /// <summary>
    /// Drops the alpha byte so opaque and stored colours compare equal; for example, 0xFFE5A000
    /// becomes 0xE5A000.
    /// </summary>
    private static int Rgb(Color color)
    {
        return color.ToArgb() & 0xffffff;
    }

    /// <summary>
    /// L0 to L24 show colours 0 to 24; L25 to L29 show 26 (HOTLIGHT) to 30 (MENUBAR), as captioned.
    /// </summary>
    private static void AssertSystemSwatches(Form form)
    {
        using (CUxTheme theme = CUxTheme.OpenTheme(null, "BUTTON"))
        {
            for (int n = 0; n <= 29; n++)
            {
                // The id skips 25, so n = 24 reads colour 24, while n = 25 reads colour 26.
                Assert.Equal(Rgb(theme.GetSysColor(n < 25 ? n : n + 1)), Rgb(form.Controls["L" + n].BackColor));
            }
        }
    }

    [Fact]
    public void ListsEveryClassWithPartsAndStatesAndTheCurrentTheme()
    {
        RunMain(form =>
        {
            TreeNodeCollection classes = ((TreeView)form.Controls["treeView1"]).Nodes;
            // The same 25 classes that the schema enumerates, each of which must have at least one
            // part.
            Assert.Equal(25, classes.Count);
            Assert.All(classes.Cast<TreeNode>(), node => Assert.NotEmpty(node.Nodes));
            Assert.Equal(new[] { "NORMAL", "HOT", "PRESSED", "DISABLED", "DEFAULTED" },
                Node(form, 0, 0).Nodes.Cast<TreeNode>().Select(node => node.Text));
            // These three labels show the file, colour and size names that the theme reports.
            Assert.Equal("Plain.msstyles", form.Controls["ThemeNameLabel"].Text);
            Assert.Equal("NormalColor", form.Controls["ColorNameLabel"].Text);
            Assert.Equal("NormalSize", form.Controls["ThemeSizeLabel"].Text);
        });
    }

    [Fact]
    public void WithVisualStylesOffSaysSoAndCloses()
    {
        string message = null;
        Form window = null;
        // The body runs against the message box because it is the newest form. Its text is read
        // from the private msgbox_text field, and Form1 is captured so the test can check
        // afterwards that Main disposed it.
        ThemeApiTests.WithoutThemeLibrary(() => RunMain(box =>
        {
            message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            window = Application.OpenForms.OfType<Form1>().Single(form => !form.IsDisposed);
        }));

        Assert.Equal("Themes are not enabled", message);
        Assert.True(window.IsDisposed);
    }

    [Fact]
    public void SelectingAStateShowsItsThemeColoursAndTheSystemColours()
    {
        RunMain(form =>
        {
            // Selects the HOT state of PUSHBUTTON. Properties 3801 to 3803 take that state's
            // colours, while 3823, which the state does not define, keeps ButtonFace.
            Select(form, 0, 0, 1);

            Assert.Equal(0xe5a000, Rgb(form.Controls["L3801"].BackColor));
            Assert.Equal(0xfff0c8, Rgb(form.Controls["L3802"].BackColor));
            Assert.Equal(0x303000, Rgb(form.Controls["L3803"].BackColor));
            Assert.Equal(SystemColors.ButtonFace, form.Controls["L3823"].BackColor);
            AssertSystemSwatches(form);
        });
    }

    [Fact]
    public void SelectingAPartOrAClassResetsTheThemeColours()
    {
        RunMain(form =>
        {
            // Each path first selects a state, so the colours are set before the reset is checked,
            // once for a part and once for a class.
            foreach (int[] path in new[] { new[] { 0, 0 }, new[] { 0 } })
            {
                Select(form, 0, 0, 1);
                Select(form, path);

                // The range covers 23 ids, 3801 to 3823, which is every theme-colour swatch.
                Assert.All(Enumerable.Range(3801, 23), id => Assert.Equal(SystemColors.ButtonFace, form.Controls["L" + id].BackColor));
                AssertSystemSwatches(form);
            }
        });
    }

    [Fact]
    public void PaintsThePreviewOfAPartOrAStateButNotOfAClass()
    {
        RunMain(form =>
        {
            // Bounds are in client coordinates, which match the pixel coordinates of a bitmap
            // sized to the client area.
            Rectangle[] panels = new[] { "SmallPanel", "MediumPanel", "LargePanel" }.Select(name => form.Controls[name].Bounds).ToArray();
            Rectangle text = form.Controls["TextPanel"].Bounds;
            using (Bitmap bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
            {
                Select(form, 0, 0, 1);
                form.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                // The corner pixel shows the border colour, and the pixel 2 in from the left and 3
                // up from the bottom shows the fill; these are the same colours the 60 by 30
                // bitmap test finds.
                Assert.All(panels, panel => Assert.Equal(0xe5a000, Rgb(bitmap.GetPixel(panel.Left, panel.Top))));
                Assert.All(panels, panel => Assert.Equal(0xfff0c8, Rgb(bitmap.GetPixel(panel.Left + 2, panel.Bottom - 3))));
                // Text counts as drawn if any pixel in the row 8 below the text panel's top is
                // darker than mid-grey.
                Assert.Contains(Enumerable.Range(text.Left, text.Width), x => Rgb(bitmap.GetPixel(x, text.Top + 8)) < 0x808080);

                Select(form, 0, 0);
                form.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                // Selecting the part alone redraws the panels, with another corner colour than the
                // HOT state's.
                Assert.All(panels, panel => Assert.Equal(0x003c74, Rgb(bitmap.GetPixel(panel.Left, panel.Top))));

                Select(form, 0);
                form.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                // With a class selected nothing is painted, so the panels show the form's own
                // background.
                Assert.All(panels, panel => Assert.Equal(Rgb(form.BackColor), Rgb(bitmap.GetPixel(panel.Left, panel.Top))));
            }
        });
    }
}
