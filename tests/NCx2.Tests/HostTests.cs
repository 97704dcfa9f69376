/*
 * Drives Form7 (the font-outline form) and the main window's Notepad button through the FormDriver
 * helpers, then checks what reaches the text boxes, the drawing surface and the message list. Each
 * test resets the saved settings and starts the main window. Each test also closes any open Form7
 * and the main window in finally, so a failed assert leaves no form open for the next test. Form7
 * is reached only through button5, and Outline is the one path that fills the font and text boxes
 * and runs the outline.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;
using static NCx2.Tests.FormDriver;

namespace NCx2.Tests
{
    /// <summary>Form7's font outlines through the host stand-ins (GLControl, Shell32), and Notepad.</summary>
    public class HostTests
    {
        /// <summary>
        /// Absolute path to a TrueType font file; the first outline test needs a real font here to
        /// get G01-XY lines and lit pixels.
        /// </summary>
        const string Font = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";

        /// <summary>
        /// The click runs under Messages so the message from the load is collected rather than left
        /// open. The OpenForms indexer gives null if Form7 did not open.
        /// </summary>
        static Form Form7(Form1 form)
        {
            // A font path saved by an earlier run that no longer holds a font is reported at load.
            Messages(() => Click(form, "button5"));
            return Application.OpenForms["Form7"];
        }

        /// <summary>
        /// The font file is set before the text, then button1 runs the outline and the DXF is read
        /// back from F7richTextBox1.
        /// </summary>
        static string Outline(Form f7, string fontFile, string text)
        {
            Get<TextBox>(f7, "F7textBoxFontSearch").Text = fontFile;
            Get<TextBox>(f7, "F7textBox1").Text = text;
            Click(f7, "button1");
            return Get<RichTextBox>(f7, "F7richTextBox1").Text;
        }

        [Fact]
        public void OutlineOfTwoGlyphsIsDrawnAndReachesTheMainWindow()
        {
            ResetSettings();
            var form = StartMain();
            try
            {
                var f7 = Form7(form);
                Assert.Equal("Shell32\n不対応\n手動検索", Get<Button>(form, "button5").Text);
                string dxf = Outline(f7, Font, "AB");
                // The outline is written as LINE entities on layer G01-XY, directly after the
                // ENTITIES header.
                Assert.Contains("ENTITIES\n  0\nLINE\n  8\nG01-XY", dxf);

                var view = Get<Control>(f7, "F7glControl1");
                // The view keeps its image in a private field named picture, read here by
                // reflection. If the field is renamed, GetField returns null and GetValue throws.
                var picture = (System.Drawing.Bitmap)view.GetType().GetField("picture", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                // Every second pixel in each direction is sampled, a quarter of the image. More
                // than 50 samples brighter than 0.5 shows the glyphs were really drawn, not left
                // blank.
                int lit = 0;
                for (int x = 0; x < picture.Width; x += 2)
                    for (int y = 0; y < picture.Height; y += 2)
                        if (picture.GetPixel(x, y).GetBrightness() > 0.5) lit++;
                Assert.True(lit > 50);

                // Double-clicking the result offers it to the main window; answering Yes must make
                // the main left text equal the DXF exactly.
                Messages(() => Raise(Get<RichTextBox>(f7, "F7richTextBox1"), "OnDoubleClick", EventArgs.Empty), DialogResult.Yes);
                Assert.Equal(dxf, Get<RichTextBox>(form, "richTextBox1").Text);
            }
            finally
            {
                // Form7 is closed only if still open, since the test may fail before it opens, and
                // No is given to any question on close.
                if (Application.OpenForms["Form7"] != null) Messages(() => Application.OpenForms["Form7"].Close(), DialogResult.No);
                form.Close();
            }
        }

        [Fact]
        public void MissingFontFileGivesNoOutlineAndAnEmptyPathTheMessage()
        {
            ResetSettings();
            var form = StartMain();
            try
            {
                var f7 = Form7(form);
                // A path with no file behind it still gives a DXF with its ENTITIES section, but
                // with no G01-XY lines.
                string dxf = Outline(f7, "/tmp/no-such-font.ttf", "AB");
                Assert.Contains("ENTITIES", dxf);
                Assert.DoesNotContain("LINE\n  8\nG01-XY", dxf);

                // An empty path instead shows exactly one message.
                var shown = Messages(() => Outline(f7, "", "AB"));
                Assert.Equal(new[] { "フォントファイルを見つけられませんでした。" }, shown);
            }
            finally
            {
                if (Application.OpenForms["Form7"] != null) Messages(() => Application.OpenForms["Form7"].Close(), DialogResult.No);
                form.Close();
            }
        }

        [Fact]
        public void NotepadStartsTheStandInOrShowsTheMessage()
        {
            // The original PATH is kept so finally can restore it for the later tests in this
            // process.
            string path = Environment.GetEnvironmentVariable("PATH");
            string stubs = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(HostTests).Assembly.Location), "../../../../../stubs"));
            ResetSettings();
            var form = StartMain();
            try
            {
                // With only /usr/bin and /bin on PATH, the editor cannot start and exactly one
                // message is shown.
                Environment.SetEnvironmentVariable("PATH", "/usr/bin:/bin");
                Assert.Equal(new[] { "Windows NotePad の 起動に失敗しました。" }, Messages(() => Click(form, "buttonNotePad")));

                // With the stubs directory first on PATH, the same click succeeds and shows no
                // message.
                Environment.SetEnvironmentVariable("PATH", stubs + ":" + path);
                Assert.Empty(Messages(() => Click(form, "buttonNotePad")));
                Process[] editors = { };
                // The process may not be listed right away, so the list is polled up to 50 times
                // at 100 ms, about five seconds. Every process found is killed so none outlives
                // the test.
                for (int i = 0; i < 50 && editors.Length == 0; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    editors = Array.FindAll(Process.GetProcesses(), p => p.ProcessName.EndsWith("xedit"));
                }
                Assert.NotEmpty(editors);
                foreach (var p in editors) p.Kill();
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                form.Close();
            }
        }
    }
}
