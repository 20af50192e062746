// Stand-in for Microsoft Small Basic's SmallBasicLibrary, with only the members that this program calls, on Windows Forms.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    /// <summary>
    /// Plus always joins the two texts, so "2" + "3" gives "23" in this stub, unlike Small Basic,
    /// which adds two numbers to give 5.
    /// </summary>
    public delegate void SmallBasicCallback();
    public struct Primitive
    {
        private readonly string text;
        private Primitive(string text) => this.text = text;
        internal int Pixels => (int)Number;
        private decimal Number => decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? number : 0;
        public static implicit operator Primitive(string text) => new Primitive(text);
        public static implicit operator Primitive(decimal number) => new Primitive(number.ToString(CultureInfo.InvariantCulture));
        public static Primitive operator -(Primitive left, Primitive right) => left.Number - right.Number;
        public static Primitive operator *(Primitive left, Primitive right) => left.Number * right.Number;
        public static Primitive operator +(Primitive left, Primitive right) => left.text + right.text;
        public override string ToString() => text;
    }
    public static class GraphicsWindow
    {
        internal static readonly Form Form = new Form();
        private static Brush brush;
        private static Font font;
        private static Graphics canvas;
        public static Primitive Title { set => Form.Text = value.ToString(); }
        public static Primitive BackgroundColor { set => Form.BackColor = Color.FromName(value.ToString()); }
        public static Primitive CanResize { set => Form.FormBorderStyle = value.ToString() == "true" ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        public static Primitive Width { set => Form.ClientSize = new Size(value.Pixels, Form.ClientSize.Height); }
        public static Primitive Height { set => Form.ClientSize = new Size(Form.ClientSize.Width, value.Pixels); }
        public static Primitive BrushColor { set => brush = new SolidBrush(Color.FromName(value.ToString())); }
        public static Primitive FontSize { set => font = new Font(FontFamily.GenericSansSerif, value.Pixels, GraphicsUnit.Pixel); }
        public static void DrawBoundText(Primitive x, Primitive y, Primitive width, Primitive text) =>
            Draw(() => canvas.DrawString(text.ToString(), font, brush, new RectangleF(x.Pixels, y.Pixels, width.Pixels, Form.Height)));
        public static void DrawText(Primitive x, Primitive y, Primitive text) =>
            Draw(() => canvas.DrawString(text.ToString(), font, brush, x.Pixels, y.Pixels));
        public static void FillRectangle(Primitive x, Primitive y, Primitive width, Primitive height) =>
            Draw(() => canvas.FillRectangle(brush, x.Pixels, y.Pixels, width.Pixels, height.Pixels));
        private static void Draw(Action draw)
        {
            if (canvas == null)
            {
                Form.BackgroundImage = new Bitmap(Form.Width, Form.Height);
                canvas = Graphics.FromImage(Form.BackgroundImage);
            }
            draw();
            Form.Invalidate();
        }
    }
    public static class Controls
    {
        public static event SmallBasicCallback ButtonClicked;
        public static Primitive AddTextBox(Primitive left, Primitive top) => Add(new TextBox(), left, top);
        public static Primitive AddButton(Primitive caption, Primitive left, Primitive top)
        {
            var button = new Button { Text = caption.ToString() };
            button.Click += (sender, e) => ButtonClicked?.Invoke();
            return Add(button, left, top);
        }
        /// <summary>
        /// A name that matches no control throws in this stub, because the indexer gives null,
        /// unlike Small Basic, which returns empty text.
        /// </summary>
        public static Primitive GetTextBoxText(Primitive name) => GraphicsWindow.Form.Controls[name.ToString()].Text;
        private static Primitive Add(Control control, Primitive left, Primitive top)
        {
            control.Location = new Point(left.Pixels, top.Pixels);
            // Names are the control's position in the form's list, such as "0" or "1", unlike
            // Small Basic, which gives names like TextBox1 and Button1.
            control.Name = GraphicsWindow.Form.Controls.Count.ToString();
            GraphicsWindow.Form.Controls.Add(control);
            return control.Name;
        }
    }
    public static class TextWindow
    {
        // Nothing is written to the text window, so it is never shown.
        public static void PauseIfVisible()
        {
        }
    }
    namespace Internal
    {
        public static class SmallBasicApplication
        {
            public static void BeginProgram() => Application.EnableVisualStyles();
            public static void EndProgram() => Application.Run(GraphicsWindow.Form);
        }
    }
}
