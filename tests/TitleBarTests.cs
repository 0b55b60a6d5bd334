/*
 * Tests the title-bar behaviour of both forms by calling Control's protected event methods on
 * named child controls through reflection. The assembly attribute runs tests one at a time, so the
 * process-wide cursor and UPDATE_URL are not changed mid-test.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using OfficialVelneLixSoundboard.My.Resources;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OfficialVelneLixSoundboard.Tests
{
    /// <summary>
    /// Each form holds its own copy of the title-bar code, so every test runs on both. The forms
    /// are built as Main builds them and not shown, so the settings form's update check stays
    /// out of these tests.
    /// </summary>
    public class TitleBarTests
    {
        [Theory, InlineData(typeof(xavier)), InlineData(typeof(settings))]
        public void CloseButtonClosesTheForm(Type type)
        {
            // There is no using block, because the click itself must dispose the form.
            var form = (Form)Activator.CreateInstance(type);
            Raise(form, "PictureBox1", "OnClick", EventArgs.Empty);
            Assert.True(form.IsDisposed);
        }

        [Theory, InlineData(typeof(xavier)), InlineData(typeof(settings))]
        public void MinimiseButtonMinimisesTheForm(Type type)
        {
            using (var form = (Form)Activator.CreateInstance(type))
            {
                Raise(form, "PictureBox3", "OnClick", EventArgs.Empty);
                Assert.Equal(FormWindowState.Minimized, form.WindowState);
            }
        }

        [Theory, InlineData(typeof(xavier)), InlineData(typeof(settings))]
        public void MaximiseButtonAndTitleDoubleClicksToggleTheStateAndImage(Type type)
        {
            using (var form = (Form)Activator.CreateInstance(type))
            {
                // The search includes nested controls, and [0] throws if the control is missing.
                var image = (PictureBox)form.Controls.Find("PictureBox2", true)[0];
                var doubleClick = new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0);
                // Each trigger must toggle both ways. Every iteration starts and ends in Normal,
                // so the next trigger starts from a known state.
                foreach (var (control, method, e) in new (string, string, EventArgs)[] {
                    ("PictureBox2", "OnClick", EventArgs.Empty), ("Panel1", "OnMouseDoubleClick", doubleClick), ("Label1", "OnMouseDoubleClick", doubleClick) })
                {
                    Raise(form, control, method, e);
                    Assert.Equal(FormWindowState.Maximized, form.WindowState);
                    Assert.Same(Resources.state_toggle, image.Image);
                    // Maximising caps MaximumSize at the working area of the screen holding the
                    // form.
                    Assert.Equal(Screen.FromRectangle(form.Bounds).WorkingArea.Size, form.MaximumSize);
                    Raise(form, control, method, e);
                    Assert.Equal(FormWindowState.Normal, form.WindowState);
                    Assert.Same(Resources.state_mamim, image.Image);
                }
            }
        }

        [Theory, InlineData(typeof(xavier)), InlineData(typeof(settings))]
        public void DraggingTheTitleKeepsThePressPointUnderTheCursor(Type type)
        {
            using (var form = (Form)Activator.CreateInstance(type))
            {
                // The OS may clamp this position, so the final assertion reads
                // Control.MousePosition again instead of assuming (300, 200).
                Cursor.Position = new Point(300, 200);
                // The press point (40, 10) inside Label1 is the offset the drag must keep under
                // the cursor.
                Raise(form, "Label1", "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 40, 10, 0));
                // A move with only the right button held must leave the form where it is.
                Raise(form, "Label1", "OnMouseMove", new MouseEventArgs(MouseButtons.Right, 0, 41, 10, 0));
                Assert.Equal(Point.Empty, form.Location);
                Raise(form, "Label1", "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 41, 10, 0));
                var label = form.Controls.Find("Label1", true)[0];
                // If the cursor is at (300, 200) and Label1 is at (10, 5), the form goes to
                // (300-40-10, 200-10-5) = (250, 185).
                Assert.Equal(new Point(Control.MousePosition.X - 40 - label.Left, Control.MousePosition.Y - 10 - label.Top), form.Location);
            }
        }

        private static void Raise(Form form, string control, string method, EventArgs e)
        {
            // Invoking OnClick or a mouse method raises the event to the handlers the form
            // attached, as real input would, without showing the form.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form.Controls.Find(control, true)[0], new object[] { e });
        }
    }
}
