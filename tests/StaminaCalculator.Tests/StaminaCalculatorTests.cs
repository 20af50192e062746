/*
 * Runs the Small Basic program once on a background thread and checks the window it builds. The
 * shared Window field starts that thread the first time the class is used. Each test marshals its
 * checks onto the form's thread with Invoke, because the controls and the bitmap belong to that
 * thread.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class StaminaCalculatorTests
{
    private static readonly Form Window = Start();
    private static Form Start()
    {
        new Thread(_SmallBasicProgram.Main) { IsBackground = true }.Start();
        // Polls until EndProgram's Application.Run has opened the form.
        while (Application.OpenForms.Count == 0)
        {
            Thread.Sleep(50);
        }
        return Application.OpenForms[0];
    }
    [Fact]
    public void StartOpensTheCalculatorWindow() => Window.Invoke((MethodInvoker)(() =>
    {
        Assert.Equal("パズドラスタミナ計算機", Window.Text);
        Assert.Equal(new Size(250, 400), Window.ClientSize);
        Assert.Equal(2, Window.Controls.OfType<TextBox>().Count());
        Assert.Equal("あと何分?", Window.Controls.OfType<Button>().Single().Text);
    }));
    [Fact]
    public void ButtonDrawsTheMinutesUntilFullInRed() => Window.Invoke((MethodInvoker)(() =>
    {
        var boxes = Window.Controls.OfType<TextBox>().ToArray();
        boxes[0].Text = "100";
        boxes[1].Text = "70";
        Window.Controls.OfType<Button>().Single().PerformClick();
        var minutes = typeof(_SmallBasicProgram).GetField("a", BindingFlags.NonPublic | BindingFlags.Static);
        Assert.Equal("300", minutes.GetValue(null).ToString());
        var bitmap = (Bitmap)Window.BackgroundImage;
        // Scans a strip of the drawn background, 200 pixels wide and 30 high, starting at (40,
        // 220), for any red pixel.
        var strip = Enumerable.Range(40, 200).SelectMany(x => Enumerable.Range(220, 30).Select(y => bitmap.GetPixel(x, y)));
        Assert.Contains(strip, pixel => pixel.ToArgb() == Color.Red.ToArgb());
    }));
}
