/*
 * Checks that panel2 acts as a title bar for dragging the news window, that label2 closes it, and
 * that controls resize with the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace chatroom.Tests
{
    public class WindowTests : Lessons
    {
        [Fact]
        public void Dragging_the_bar_moves_the_window_and_the_cross_closes_it()
        {
            news window = Window();
            Panel bar = Field<Panel>(window, "panel2");
            Point start = window.Location;

            Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 10, 0));
            Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 130, 30, 0));
            Raise(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 130, 30, 0));
            // The pointer moved from (100, 10) to (130, 30), so the window moves 30 right and 20
            // down.
            Assert.Equal(new Point(start.X + 30, start.Y + 20), window.Location);

            Raise(Field<Label>(window, "label2"), "OnClick", EventArgs.Empty);
            Assert.True(window.IsDisposed);
        }

        [Fact]
        public void Controls_scale_with_the_window()
        {
            news window = Window();
            Label page = Field<Label>(window, "label10");
            int width = page.Width;

            window.Width *= 2;

            Assert.Equal(2 * width, page.Width);
        }
    }
}
