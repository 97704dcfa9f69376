/*
 * Runs the main window's program makers and settings buttons on fixed inputs and checks the text
 * they produce. xUnit makes a new instance for each test, so the constructor gives every test a
 * freshly reset and started main window, and Dispose closes it and resets again. Run is the common
 * path: it sets the left text, clicks the maker under Messages so any message is collected, and
 * returns the right text. The POST test works in its own temp directory, which is removed in
 * finally.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;
using static NCx2.Tests.FormDriver;

namespace NCx2.Tests
{
    /// <summary>The DXF makers, the region cutting kinds, the POST table and the settings resets.</summary>
    public class MakerJobTests : IDisposable
    {
        // A 20 x 10 rectangle of four LINE entities, away from the start point X0 Y0.
        const string Rectangle = "  0\nSECTION\n  2\nENTITIES\n" +
            "  0\nLINE\n  8\n0\n 10\n10.0\n 20\n10.0\n 30\n0.0\n 11\n30.0\n 21\n10.0\n 31\n0.0\n" +
            "  0\nLINE\n  8\n0\n 10\n30.0\n 20\n10.0\n 30\n0.0\n 11\n30.0\n 21\n20.0\n 31\n0.0\n" +
            "  0\nLINE\n  8\n0\n 10\n30.0\n 20\n20.0\n 30\n0.0\n 11\n10.0\n 21\n20.0\n 31\n0.0\n" +
            "  0\nLINE\n  8\n0\n 10\n10.0\n 20\n20.0\n 30\n0.0\n 11\n10.0\n 21\n10.0\n 31\n0.0\n" +
            "  0\nENDSEC\n  0\nEOF\n";
        /// <summary>
        /// The main window of the current test; it lives from the constructor to Dispose.
        /// </summary>
        readonly Form1 form;

        public MakerJobTests()
        {
            ResetSettings();
            form = StartMain();
        }

        public void Dispose()
        {
            form.Close();
            ResetSettings();
        }

        /// <summary>
        /// Input goes in richTextBox1, and output is read from richTextBox2 after the click.
        /// </summary>
        string Run(string button, string input)
        {
            Get<RichTextBox>(form, "richTextBox1").Text = input;
            Messages(() => Click(form, button));
            return Get<RichTextBox>(form, "richTextBox2").Text;
        }

        [Fact]
        public void MillingContourGoesRoundTheRectangle()
        {
            string result = Run("buttonMillCAM", Rectangle);
            Assert.StartsWith("%\nO1001\nG17G40G80G90\nG92X0Y0Z50.\n", result);
            // From X0 Y0 the tool rapids to the first corner X10 Y10 and plunges to Z-0.3. It then
            // cuts X30, Y20, X10 and Y10 around the rectangle. Only the axis that changes is
            // written, so each side has one word.
            Assert.Contains("X10.Y10.\nG01Z-0.3F100\nX30.F300\nY20.\nX10.\nY10.\nG00Z50.\nM05\nM30", result);
        }

        [Fact]
        public void WireContourUsesTheWireHeaderAndOffset()
        {
            // The wire program starts with the M20 and M78 header and carries the 0.127 offset.
            string result = Run("buttonWEDMCAM", Rectangle);
            Assert.StartsWith("M20\nM78\n", result);
            Assert.Contains("H1 =0.127(OFFSET)", result);
            Assert.Contains("X30.", result);
        }

        [Fact]
        public void GlyphOutlineBecomesAnEngravingProgram()
        {
            string result = Run("getglyph_button", Rectangle);
            Assert.Contains("G54\nG17G40G80G90", result);
            Assert.Contains("G01Z-0.3F200", result);
        }

        [Theory]
        [InlineData(0, "(FACE-MILL X0-200. Y0-100.)")]
        [InlineData(1, "(GURUGURU-MILL X0Y0 D100.)")]
        [InlineData(2, "(POCKET-MILL X0Y0 D100.)")]
        [InlineData(3, "(POCKET-MILL CENTER X0Y0 AREA X-100.Y-50. - X100.Y50.)")]
        [InlineData(4, "CONTOUR")]
        [InlineData(5, "CONTOUR")]
        public void EachRegionKindMakesItsProgram(int kind, string title)
        {
            // The tab index picks the region kind. The input is empty, because these makers take
            // their sizes from their own fields.
            Get<TabControl>(form, "tabControl6").SelectedIndex = kind;
            string result = Run("F19button_RegionCat", "");
            Assert.Contains(title, result);
            Assert.Contains("G90G00", result);
        }

        [Fact]
        public void OriginCheckBoxesAreExclusive()
        {
            // The origin check boxes act like radio buttons: GLU clears GC, GRB clears GLU, and a
            // second click on GRB leaves it checked.
            Click(form, "checkBoxGLU");
            Assert.True(Get<CheckBox>(form, "checkBoxGLU").Checked);
            Assert.False(Get<CheckBox>(form, "checkBoxGC").Checked);
            Click(form, "checkBoxGRB");
            Assert.False(Get<CheckBox>(form, "checkBoxGLU").Checked);
            Click(form, "checkBoxGRB");   // a second click on the chosen one keeps it chosen
            Assert.True(Get<CheckBox>(form, "checkBoxGRB").Checked);
        }

        [Fact]
        public void PostTableReadReplaceAndSave()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ncx2-post-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string csv = Path.Combine(dir, "PostData.csv");
                // The table is written in code page 932, the same encoding the saved file is read
                // back with.
                File.WriteAllText(csv, "<HeaderA strat>\r\nO1000\r\n<HeaderA end>\r\n\r\n<HeaderB strat>\r\nO2000\r\n<HeaderB end>\r\n\r\n" +
                    "<Words start>\r\nG54,G55\r\n<Words end>\r\n", Encoding.GetEncoding(932));
                var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { csv }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                // Dropping the CSV on textBoxPOSTr loads the table, and header A lands in
                // textBoxPHA.
                Raise(Get<TextBox>(form, "textBoxPOSTr"), "OnDragDrop", drop);
                Assert.Equal("O1000", Get<TextBox>(form, "textBoxPHA").Text);

                // button19 swaps header A for header B and each first-column word for the word
                // beside it. Here O1000 becomes O2000 and G54 becomes G55.
                string result = Run("button19", "%\nO1000\nG90G54G00X0Y0\nM30\n%\n");
                Assert.Equal("%\nO2000\nG90G55G00X0Y0\nM30\n%\n", result);

                string saved = Path.Combine(dir, "saved.csv");
                // FileDialog supplies the saved path while button20 runs. The saved sections are
                // joined with Environment.NewLine.
                FileDialog(saved, () => Click(form, "button20"));
                string text = File.ReadAllText(saved, Encoding.GetEncoding(932));
                Assert.Contains("<HeaderB strat>" + Environment.NewLine + "O2000" + Environment.NewLine + "<HeaderB end>", text);
                Assert.Contains("<Words start>" + Environment.NewLine + "G54,G55" + Environment.NewLine + "<Words end>", text);

                // textBoxPHA is cleared first, so O1000 can only come back from button18's reload
                // of the saved file.
                Get<TextBox>(form, "textBoxPHA").Text = "";
                FileDialog(saved, () => Click(form, "button18"));
                Assert.Equal("O1000", Get<TextBox>(form, "textBoxPHA").Text);
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void ResetButtonsRestoreTheirTemplates()
        {
            // Each reset button is tested the same way: x is written into its box and the template
            // must come back.
            Get<TextBox>(form, "textBox_hetter").Text = "x";
            Click(form, "button32");
            Assert.Equal("%\r\nO1001\r\nG17G40G80G90\r\nG92", Get<TextBox>(form, "textBox_hetter").Text);

            Get<TextBox>(form, "textBox_hetter2").Text = "x";
            Click(form, "button33");
            Assert.Equal("M20\r\nM78\r\nM78\r\nM80\r\nM82\r\nM84\r\nG90\r\n", Get<TextBox>(form, "textBox_hetter2").Text);

            Get<TextBox>(form, "G00Z_Layer").Text = "x";
            Click(form, "button34");
            Assert.Equal("G00-Z", Get<TextBox>(form, "G00Z_Layer").Text);

            Get<TextBox>(form, "textBox_D_memo").Text = "x";
            Click(form, "button41");
            Assert.StartsWith("G98：I点復帰", Get<TextBox>(form, "textBox_D_memo").Text);

            Get<TextBox>(form, "F115textBoxPMx").Text = "9";
            Click(form, "button45");
            Assert.Equal("0", Get<TextBox>(form, "F115textBoxPMx").Text);
        }
    }
}
