/*
 * Exercises the main window end to end: loading a dropped file, removing sequence numbers,
 * settings that survive a restart, and the Form2 and Form5 edit windows writing their text back.
 * Each test begins with ResetSettings so values kept from an earlier test cannot leak in. The
 * restart test also resets at the end, because the values it changed come back on the next start.
 * Forms opened by a click or a raised event are found by name in Application.OpenForms.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static NCx2.Tests.FormDriver;

namespace NCx2.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void DroppedProgramLoadsAndButton14DropsSequenceNumbers()
        {
            ResetSettings();
            // A temp file holding a four-block program between % lines with CRLF ends; it is
            // deleted in finally.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "%\r\nO1000\r\nN10 G00 X10. Y20.\r\nN20 G01 Z-1. F100\r\nN30 M30\r\n%\r\n");
            var form = StartMain();
            try
            {
                var left = Get<RichTextBox>(form, "richTextBox1");
                // A file-drop event carrying the temp path is raised straight on the left box's
                // OnDragDrop, so no real drag is needed. The program must then appear both in that
                // box and as one line of TextBox1.
                var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                Raise(left, "OnDragDrop", drop);
                Assert.Contains("N10 G00 X10. Y20.", left.Text);
                Assert.Contains("N10 G00 X10. Y20.", Get<TextBox>(form, "TextBox1").Lines);

                // button14 writes the result to the right box: the G and M words stay and the N
                // numbers go, checked on the first and last blocks.
                Click(form, "button14");

                string right = Get<RichTextBox>(form, "richTextBox2").Text;
                Assert.Contains("G00 X10. Y20.", right);
                Assert.Contains("M30", right);
                Assert.DoesNotContain("N10", right);
                Assert.DoesNotContain("N30", right);
            }
            finally
            {
                form.Close();
                File.Delete(path);
            }
        }

        [Fact]
        public void SettingsComeBackAfterRestart()
        {
            ResetSettings();
            var form = StartMain();
            Get<TextBox>(form, "textBoxCh1").Text = "G99";
            Get<CheckBox>(form, "F18checkBoxCool").Checked = false;
            // Closing the first instance stores the changed values. The second StartMain must read
            // them back, including the unchecked box whose label stays M9.
            form.Close();

            form = StartMain();
            try
            {
                Assert.Equal("G99", Get<TextBox>(form, "textBoxCh1").Text);
                Assert.False(Get<CheckBox>(form, "F18checkBoxCool").Checked);
                Assert.Equal("M9", Get<CheckBox>(form, "F18checkBoxCool").Text);
            }
            finally
            {
                form.Close();
                ResetSettings();
            }
        }

        [Fact]
        public void EditWindowsReplaceAndWriteBackTheirText()
        {
            ResetSettings();
            var form = StartMain();
            try
            {
                Get<RichTextBox>(form, "richTextBox1").Text = "G00X1.\nG01X1.\n";
                // Double-clicking TextBox1 opens Form2 over the left text.
                Raise(Get<TextBox>(form, "TextBox1"), "OnDoubleClick", EventArgs.Empty);
                var f2 = Application.OpenForms["Form2"];
                Get<TextBox>(f2, "F2textBoxSea").Text = "X1.";
                Get<TextBox>(f2, "F2textBoxRep").Text = "X2.";
                // button3 replaces every X1. with X2. Double-clicking Form2's text and answering
                // Yes writes it back, so both lines must change.
                Messages(() => Click(f2, "button3"));
                Messages(() => Raise(Get<TextBox>(f2, "F2textBox1"), "OnDoubleClick", EventArgs.Empty), DialogResult.Yes);
                Assert.Equal("G00X2.\nG01X2.\n", Get<RichTextBox>(form, "richTextBox1").Text);

                Get<RichTextBox>(form, "richTextBox2").Text = "M30\n";
                Get<ToolStripMenuItem>(form, "編集ウインドウToolStripMenuItem2").PerformClick();
                var f5 = Application.OpenForms["Form5"];
                // Form5 edits the right text; the CRLF text written here comes back with LF line
                // ends.
                Get<TextBox>(f5, "F5textBox1").Text = "M02\r\n";
                Messages(() => Raise(Get<TextBox>(f5, "F5textBox1"), "OnDoubleClick", EventArgs.Empty), DialogResult.Yes);
                Assert.Equal("M02\n", Get<RichTextBox>(form, "richTextBox2").Text);

                // f17button_Move2 copies the right text into the left.
                Raise(Get<Button>(form, "f17button_Move2"), "OnClick", EventArgs.Empty);
                Assert.Equal("M02\n", Get<RichTextBox>(form, "richTextBox1").Text);
            }
            finally
            {
                // Closes whichever edit forms are still open, answering No, before the main window
                // is closed.
                foreach (var name in new[] { "Form2", "Form5" })
                    if (Application.OpenForms[name] != null) Messages(() => Application.OpenForms[name].Close(), DialogResult.No);
                form.Close();
            }
        }
    }
}
