/*
 * Opens Form4, Form6 and Form3 from main-window buttons and menus and checks the values they
 * compute, reading members by name through Get. Start resets settings and puts the given text into
 * richTextBox1 before any click; CloseAll closes whichever of Form6, Form4 and Form3 is open, in
 * that order, answering No to prompts, then closes the main form.
 */
using System.Drawing;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;
using static NCx2.Tests.FormDriver;

namespace NCx2.Tests
{
    /// <summary>Form4's drawing, memo (with Form6) and coordinate pages, and Form3.</summary>
    public class WindowTests
    {
        static Form1 Start(string left)
        {
            ResetSettings();
            var form = StartMain();
            Get<RichTextBox>(form, "richTextBox1").Text = left;
            return form;
        }

        static Form Opened(string name) => Application.OpenForms[name];

        static void CloseAll(Form1 form)
        {
            foreach (var name in new[] { "Form6", "Form4", "Form3" })
                if (Opened(name) != null) Messages(() => Opened(name).Close(), DialogResult.No);
            form.Close();
        }

        [Fact]
        public void DrawButtonDrawsTheNcPath()
        {
            var form = Start("G90G00X0Y0\nG01X10.Y0F100\nG03X20.Y10.I0J10.\n");
            try
            {
                Click(form, "button_OpenGL");
                var f4 = Opened("Form4");
                Assert.Equal(0, Get<TabControl>(f4, "F4tabControl1").SelectedIndex);
                // F4feed holds point arrays for the drawn moves; here the G01 and the G03 give
                // two, the G00 none.
                var feed = Get<System.Collections.Generic.List<PointF[]>>(f4, "F4feed");
                Assert.Equal(2, feed.Count);
                Assert.Equal(new PointF(10, 0), feed[1][0]);
                Assert.Equal(new PointF(20, 10), feed[1][feed[1].Length - 1]);
                // The G03 runs from (10,0) to (20,10) around (10,10) with radius 10; its middle,
                // at -45 degrees, is (17.07, 2.93).
                PointF mid = feed[1][feed[1].Length / 2];
                Assert.InRange(mid.X, 16.9f, 17.2f);  // the arc bulges below its chord, around (10,10)
                Assert.InRange(mid.Y, 2.8f, 3.0f);
            }
            finally { CloseAll(form); }
        }

        [Fact]
        public void DrawMenuDrawsADxfLineAndArc()
        {
            var form = Start("  0\nSECTION\n  2\nENTITIES\n  0\nLINE\n  8\n0\n 10\n0.0\n 20\n0.0\n 11\n10.0\n 21\n0.0\n" +
                "  0\nARC\n  8\n0\n 10\n10.0\n 20\n5.0\n 40\n5.0\n 50\n270.0\n 51\n90.0\n  0\nENDSEC\n  0\nEOF\n");
            try
            {
                // The menu item draws richTextBox1 as DXF: the LINE ends at (10,0), and the ARC
                // around (10,5), radius 5, from 270 to 90 degrees, is at X15 halfway.
                Get<ToolStripMenuItem>(form, "描画toolStripMenuItem1").PerformClick();
                var feed = Get<System.Collections.Generic.List<PointF[]>>(Opened("Form4"), "F4feed");
                Assert.Equal(2, feed.Count);
                Assert.Equal(new PointF(10, 0), feed[0][1]);
                Assert.InRange(feed[1][feed[1].Length / 2].X, 14.9f, 15.1f);
            }
            finally { CloseAll(form); }
        }

        [Fact]
        public void MemoComesBackEditedFromForm6()
        {
            var form = Start("");
            try
            {
                Click(form, "buttonAnalysis");
                var f4 = Opened("Form4");
                Assert.Equal(1, Get<TabControl>(f4, "F4tabControl1").SelectedIndex);
                Get<RichTextBox>(f4, "F4textBoxMemo").Text = "first";
                // Double-clicking the memo opens Form6 with its text; double-clicking Form6's
                // editor and answering Yes sends it back with CRLF turned into LF.
                Raise(Get<RichTextBox>(f4, "F4textBoxMemo"), "OnDoubleClick", System.EventArgs.Empty);
                var f6 = Opened("Form6");
                var editor = Get<TextBox>(f6, "F6textBox1");
                Assert.Equal("first", editor.Text);
                editor.Text = "first\r\nsecond";
                Messages(() => Raise(editor, "OnDoubleClick", System.EventArgs.Empty), DialogResult.Yes);
                Assert.Equal("first\nsecond", ((NCx2.Form4)f4).F4richTextBox1);
            }
            finally { CloseAll(form); }
        }

        [Fact]
        public void CoordinatePageGivesTheIntersections()
        {
            var form = Start("");
            try
            {
                Click(form, "button36");
                var f4 = Opened("Form4");
                Assert.Equal(2, Get<TabControl>(f4, "F4tabControl1").SelectedIndex);
                var line = Get<TextBox[]>(f4, "F4textBoxLine");
                var circle = Get<TextBox[]>(f4, "F4textBoxCircle");
                string[] values = { "0", "0", "10", "10", "0", "10", "10", "0" };
                // The lines (0,0)-(10,10) and (0,10)-(10,0) cross at (5,5); a circle radius of 5
                // meets the first line at ±3.536, 5/√2. The label updates on text change alone.
                for (int i = 0; i < 8; i++) line[i].Text = values[i];
                circle[2].Text = "5";
                string result = Get<Label>(f4, "F4labelResult").Text;
                Assert.Contains("直線1と直線2の交点：X5.000 Y5.000", result);
                Assert.Contains("X-3.536 Y-3.536  X3.536 Y3.536", result);

                // A non-numeric entry empties the whole result.
                circle[2].Text = "r";
                Assert.Equal("", Get<Label>(f4, "F4labelResult").Text);
            }
            finally { CloseAll(form); }
        }

        [Fact]
        public void Form3GivesSpindleSpeedAndFeed()
        {
            var form = Start("");
            try
            {
                Click(form, "button16");
                var f3 = Opened("Form3");
                // After ResetSettings the default inputs give S = 3183 and F = 318; a non-numeric
                // F3textBoxV leaves the S label without a number.
                Assert.Equal("回転数 S = 3183 (min-1)", Get<Label>(f3, "F3labelS").Text);
                Assert.Equal("送り速度 F = 318 (mm/min)", Get<Label>(f3, "F3labelF").Text);
                Get<TextBox>(f3, "F3textBoxV").Text = "x";
                Assert.Equal("回転数 S =", Get<Label>(f3, "F3labelS").Text);
            }
            finally { CloseAll(form); }
        }
    }
}
