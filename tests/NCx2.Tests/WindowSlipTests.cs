/*
 * Checks separate behaviours of the main window and the windows it opens, each test on a fresh
 * main form. The constructor resets settings before opening it; Dispose closes any Form2 or Form8
 * left open, answering No to prompts raised on closing, then closes the main form and resets
 * settings again so values saved on close do not reach later tests. The macro theory runs Form8's
 * conversion and checks its output box; the other theory switches on a job name to one scenario.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;
using static NCx2.Tests.FormDriver;

namespace NCx2.Tests
{
    /// <summary>Form8's macros, the edit window's replace, the main window's drops, zoom and saved fields.</summary>
    public class WindowSlipTests : IDisposable
    {
        readonly Form1 form;

        public WindowSlipTests()
        {
            ResetSettings();
            form = StartMain();
        }

        public void Dispose()
        {
            foreach (var name in new[] { "Form2", "Form8" })
                if (Application.OpenForms[name] != null) Messages(() => Application.OpenForms[name].Close(), DialogResult.No);
            form.Close();
            ResetSettings();
        }

        [Theory]
        // 1: ATAN gives degrees
        [InlineData("VC1=ATAN[1]\nX=VC1\nM30\n", "X45.", null)]
        // 2: an EQ test after an EMPTY test compares the values
        [InlineData("VC2=0\nIF [VC5 EQ 0] GOTO N10\nN10\nIF [VC2 EQ 0] GOTO N20\nX1.\nN20 X2.\nM30\n", "N20 X2.", "X1.")]
        // 3: reading a variable keeps its EMPTY mark
        [InlineData("VC1=EMPTY\nIF [VC1 EQ EMPTY] GOTO N10\nX1.\nN10 X2.\nM30\n", "N10 X2.", "X1.")]
        // 4: M23 does not end the conversion
        [InlineData("M23\nX1.\nM30\n", "X1.", null)]
        // 5: a unary plus inside an expression
        [InlineData("VC1=2\nZ=VC1*+3\nX1.\nM30\n", "X1.", null)]
        public void Form8MacrosGiveTheRightCoordinates(string program, string expected, string skipped)
        {
            Get<RichTextBox>(form, "richTextBox1").Text = program;
            // F11buttonOtoF opens Form8 and converts richTextBox1 there; no message may be shown,
            // and the skipped text proves a GOTO jumped over its line.
            var shown = Messages(() => Click(form, "F11buttonOtoF"));
            string after = Get<TextBox>(Application.OpenForms["Form8"], "F8TextBoxAfter").Text;
            Assert.Empty(shown);
            Assert.Contains(expected, after);
            if (skipped != null) Assert.DoesNotContain(skipped, after);
        }

        [Theory]
        [InlineData("replace a selection made by mouse")]
        [InlineData("keep the 6th OCR before-text")]
        [InlineData("drop a program on either editor")]
        [InlineData("zoom without typing")]
        public void MainWindowAndEditWindowSlips(string job)
        {
            var left = Get<TextBox>(form, "TextBox1");
            switch (job)
            {
                case "replace a selection made by mouse":
                    Get<RichTextBox>(form, "richTextBox1").Text = "N1 X1.\nN2 X2.\n";
                    // Double-clicking TextBox1 opens Form2 with the program; the search text is
                    // selected in code before button2 replaces only that selection, and Form2's
                    // text uses CRLF line ends.
                    Raise(left, "OnDoubleClick", EventArgs.Empty);
                    var f2 = Application.OpenForms["Form2"];
                    var text = Get<TextBox>(f2, "F2textBox1");
                    Get<TextBox>(f2, "F2textBoxSea").Text = "X2.";
                    Get<TextBox>(f2, "F2textBoxRep").Text = "X5.";
                    text.Select(text.Text.IndexOf("X2."), 3);
                    Messages(() => Click(f2, "button2"));
                    Assert.Equal("N1 X1.\r\nN2 X5.\r\n", text.Text);
                    break;
                case "keep the 6th OCR before-text":
                    Get<TextBox>(form, "F117textBoxOtherbeforeF").Text = "ｘ";
                    // Closing the main form saves the field, and a second main window must load
                    // the same full-width character back.
                    form.Close();
                    var again = StartMain();
                    try { Assert.Equal("ｘ", Get<TextBox>(again, "F117textBoxOtherbeforeF").Text); }
                    finally { again.Close(); }
                    break;
                case "drop a program on either editor":
                    string path = Path.GetTempFileName();
                    File.WriteAllText(path, "N10 G00 X10.\r\nM30\r\n");
                    try
                    {
                        // A drop on either editor loads the file into richTextBox1 with LF line
                        // ends; clearing richTextBox1 first checks the second drop on its own.
                        foreach (var editor in new[] { left, Get<TextBox>(form, "TextBox2") })
                        {
                            Get<RichTextBox>(form, "richTextBox1").Text = "";
                            var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                            Assert.True(editor.AllowDrop);
                            Raise(editor, "OnDragDrop", drop);
                            Assert.Equal("N10 G00 X10.\nM30\n", Get<RichTextBox>(form, "richTextBox1").Text);
                        }
                    }
                    finally { File.Delete(path); }
                    break;
                case "zoom without typing":
                    float size = left.Font.Size;
                    // Ctrl with the keypad plus raises the font size, and the key press is
                    // suppressed so no character is typed into the editor.
                    var key = new KeyEventArgs(Keys.Control | Keys.Add);
                    Raise(left, "OnKeyDown", key);
                    Assert.True(left.Font.Size > size);
                    Assert.True(key.SuppressKeyPress);
                    break;
            }
        }
    }
}
