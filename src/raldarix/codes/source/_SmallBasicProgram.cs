/// <summary>
/// A fixed-size stamina calculator window with two text boxes, for maximum and current stamina, and
/// a button that shows how many minutes remain until stamina is full. Main draws the labels,
/// creates the controls and registers OnButtonClicked for button clicks. Each click reads both
/// boxes, computes (maximum − current) × 10 and draws the result in minutes. The control names that
/// Main stores in the static fields are how the handler finds the text boxes.
/// </summary>
internal sealed class _SmallBasicProgram
{
    /// <summary>
    /// Control name returned by AddTextBox. Main sets it before registering the click handler,
    /// which then reads the box's text through it.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive textbox1;
    private static Microsoft.SmallBasic.Library.Primitive textbox2;
    private static Microsoft.SmallBasic.Library.Primitive buttn1;
    /// <summary>
    /// The handler overwrites max, now, ato and a on every click. They hold only the latest inputs
    /// and results.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive max;
    private static Microsoft.SmallBasic.Library.Primitive now;
    private static Microsoft.SmallBasic.Library.Primitive ato;
    private static Microsoft.SmallBasic.Library.Primitive a;
    internal static void Main()
    {
        // Library setup runs before any window or control call, and is paired with EndProgram at
        // the end of Main.
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        Microsoft.SmallBasic.Library.GraphicsWindow.Title = ((Microsoft.SmallBasic.Library.Primitive)"パズドラスタミナ計算機");
        Microsoft.SmallBasic.Library.GraphicsWindow.BackgroundColor = ((Microsoft.SmallBasic.Library.Primitive)"blue");
        Microsoft.SmallBasic.Library.GraphicsWindow.CanResize = ((Microsoft.SmallBasic.Library.Primitive)"false");
        Microsoft.SmallBasic.Library.GraphicsWindow.Width = ((Microsoft.SmallBasic.Library.Primitive)250);
        Microsoft.SmallBasic.Library.GraphicsWindow.Height = ((Microsoft.SmallBasic.Library.Primitive)400);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = ((Microsoft.SmallBasic.Library.Primitive)"red");
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = ((Microsoft.SmallBasic.Library.Primitive)20);
        // The labels sit above their text boxes: the maximum label at y 10 over the box at y 70,
        // and the current label at y 105 over the box at y 170.
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText(((Microsoft.SmallBasic.Library.Primitive)40), ((Microsoft.SmallBasic.Library.Primitive)10), ((Microsoft.SmallBasic.Library.Primitive)200), ((Microsoft.SmallBasic.Library.Primitive)"最大スタミナを入力してください"));
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText(((Microsoft.SmallBasic.Library.Primitive)40), ((Microsoft.SmallBasic.Library.Primitive)105), ((Microsoft.SmallBasic.Library.Primitive)200), ((Microsoft.SmallBasic.Library.Primitive)"現在のスタミナを入力してください"));
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = ((Microsoft.SmallBasic.Library.Primitive)"bluck");
        textbox1 = Microsoft.SmallBasic.Library.Controls.AddTextBox(((Microsoft.SmallBasic.Library.Primitive)40), ((Microsoft.SmallBasic.Library.Primitive)70));
        textbox2 = Microsoft.SmallBasic.Library.Controls.AddTextBox(((Microsoft.SmallBasic.Library.Primitive)40), ((Microsoft.SmallBasic.Library.Primitive)170));
        buttn1 = Microsoft.SmallBasic.Library.Controls.AddButton(((Microsoft.SmallBasic.Library.Primitive)"あと何分?"), ((Microsoft.SmallBasic.Library.Primitive)40), ((Microsoft.SmallBasic.Library.Primitive)250));
        // The handler is registered only after both text boxes exist, so their names are set
        // before any click arrives.
        Microsoft.SmallBasic.Library.Controls.ButtonClicked += new Microsoft.SmallBasic.Library.SmallBasicCallback(OnButtonClicked);
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
    internal static void OnButtonClicked()
    {
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = ((Microsoft.SmallBasic.Library.Primitive)"blue");
        // Paints over the previous result in the background colour. The 200×30 area at (40, 220)
        // covers where DrawText writes, so a shorter new number isn't drawn over old digits.
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(((Microsoft.SmallBasic.Library.Primitive)40), ((Microsoft.SmallBasic.Library.Primitive)220), ((Microsoft.SmallBasic.Library.Primitive)200), ((Microsoft.SmallBasic.Library.Primitive)30));
        max = Microsoft.SmallBasic.Library.Controls.GetTextBoxText(textbox1);
        now = Microsoft.SmallBasic.Library.Controls.GetTextBoxText(textbox2);
        // The box texts are used as numbers. For example, a maximum of 100 and a current value of
        // 40 give ato = 60.
        ato = max - now;
        // Each missing stamina point counts as 10 minutes, so 60 points give a = 600.
        a = ato * ((Microsoft.SmallBasic.Library.Primitive)10);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = ((Microsoft.SmallBasic.Library.Primitive)"red");
        // Appends the minutes sign to the number, so 600 is drawn as "600分".
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(((Microsoft.SmallBasic.Library.Primitive)40), ((Microsoft.SmallBasic.Library.Primitive)220), a + ((Microsoft.SmallBasic.Library.Primitive)"分"));
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = ((Microsoft.SmallBasic.Library.Primitive)"bluck");
    }
}
