using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ControlExs;
using CSharpWin;
using Xunit;

namespace Tests.UI
{
    // The rules of the project's own controls that the forms' jobs rest on. The mouse and keys are
    // fed through the controls' own On... handlers, as WinForms does for real input.
    public class ControlExsTests
    {
        private static void Raise(Control c, string handler, EventArgs e)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(c, new object[] { e });
        }

        private static Bitmap Img()
        {
            return new Bitmap(4, 4);
        }

        private static MouseEventArgs Left(int x = 1, int y = 1)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        // FrmMain's tab buttons: the chosen tab's button gets its "ed" image as NormalImage and
        // HoverImage while the mouse is still on it and is disabled; the button left gets its own
        // image back as NormalImage. Each must show at once.
        [Fact]
        public void ImageButtonShowsTheImageOfItsStateAndTakesNewImagesAtOnce()
        {
            Bitmap normal = Img(), hover = Img(), down = Img(), chosen = Img();
            var btn = new ImageButton { NormalImage = normal, HoverImage = hover, DownImage = down };
            Assert.Same(normal, btn.Image);
            Raise(btn, "OnMouseEnter", EventArgs.Empty);
            Assert.Same(hover, btn.Image);
            Raise(btn, "OnMouseDown", Left());
            Assert.Same(down, btn.Image);
            Raise(btn, "OnMouseUp", Left());
            Assert.Same(hover, btn.Image);

            btn.NormalImage = chosen;
            btn.HoverImage = chosen;
            Assert.Same(chosen, btn.Image);
            btn.Enabled = false;            // no MouseLeave comes to a disabled button
            Assert.Same(chosen, btn.Image);

            btn.Enabled = true;
            btn.NormalImage = normal;       // another tab was chosen
            Assert.Same(normal, btn.Image);
        }

        // FrmMain's close and minimize pictures have no DownImage: their MouseDown handler sets
        // NormalImage to the pressed look, which must show while the button is held.
        [Fact]
        public void PictureBoxExPressedWithoutDownImageShowsTheNormalImageSetOnPress()
        {
            Bitmap rest = Img(), over = Img(), pressed = Img();
            var close = new PictureBoxEx { NormalImage = rest, HoverImage = over, DownImage = null };
            close.MouseDown += (s, e) => close.NormalImage = pressed;
            Raise(close, "OnMouseEnter", EventArgs.Empty);
            Raise(close, "OnMouseDown", Left());
            Assert.Same(pressed, close.Image);
        }

        // The pictures whose images are all null (LightSet's colour swatches) keep the Image their
        // form gives them.
        [Fact]
        public void PictureBoxExWithoutStateImagesKeepsItsImage()
        {
            Bitmap swatch = Img();
            var pic = new PictureBoxEx { NormalImage = null, HoverImage = null, DownImage = null, Image = swatch };
            Raise(pic, "OnMouseEnter", EventArgs.Empty);
            Raise(pic, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(swatch, pic.Image);
        }

        private static ListBoxExx MacroList(params ListBoxItem[] items)
        {
            var list = new ListBoxExx { Size = new Size(287, 156), ItemHeight = 22 };
            list.Items.AddRange(items);
            return list;
        }

        private static TextBox Editor(ListBoxExx list)
        {
            foreach (Control c in list.Controls)
                if (c is TextBox) return (TextBox)c;
            return null;
        }

        // SetHookForm saves a macro's delays from the "<number>ms" titles of its "ed" rows, which the
        // user edits with a double-click while canDoubleClick is on.
        [Fact]
        public void ListBoxExxDoubleClickOnADelayRowEditsItsMilliseconds()
        {
            var key = new ListBoxItem { Title = "A" };
            var delay = new ListBoxItem { Title = "120ms", Description = "ed" };
            ListBoxExx list = MacroList(key, delay);
            list.canDoubleClick = true;

            list.SelectedIndex = 0;
            Raise(list, "OnDoubleClick", EventArgs.Empty);
            Assert.Null(Editor(list));                 // a key row has no delay

            list.SelectedIndex = 1;
            Raise(list, "OnDoubleClick", EventArgs.Empty);
            TextBox editor = Editor(list);
            Assert.Equal("120", editor.Text);
            editor.Text = "250";
            Raise(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal("250ms", delay.Title);
            Assert.Null(Editor(list));

            Raise(list, "OnDoubleClick", EventArgs.Empty);
            Editor(list).Text = "9";
            Raise(Editor(list), "OnKeyDown", new KeyEventArgs(Keys.Escape));
            Assert.Equal("250ms", delay.Title);        // Escape drops the edit
        }

        // While a macro is being recorded canDoubleClick is off and the rows stay as recorded.
        [Fact]
        public void ListBoxExxDoesNotEditWhileDoubleClickIsOff()
        {
            var delay = new ListBoxItem { Title = "120ms", Description = "ed" };
            ListBoxExx list = MacroList(delay);
            list.canDoubleClick = false;
            list.SelectedIndex = 0;
            Raise(list, "OnDoubleClick", EventArgs.Empty);
            Assert.Null(Editor(list));
        }

        // SetupForm's sliders act on Scroll: a press or a drag puts the value under the pointer,
        // from Minimum at the left end to Maximum at the right end.
        [Fact]
        public void TrackBarExPressAndDragSetTheValueUnderThePointerAndRaiseScroll()
        {
            var bar = new TrackBarEx { AutoSize = false, Size = new Size(285, 32), Minimum = 1, Maximum = 10, Value = 3, LargeChange = 1 };
            int scrolls = 0;
            bar.Scroll += (s, e) => scrolls++;
            Raise(bar, "OnMouseDown", Left(0, 16));
            Assert.Equal(1, bar.Value);
            Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 284, 16, 0));
            Assert.Equal(10, bar.Value);
            Raise(bar, "OnMouseUp", Left(284, 16));
            Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 142, 16, 0));
            Assert.Equal(10, bar.Value);               // no drag once the button is up
            Assert.Equal(2, scrolls);
        }
    }
}
