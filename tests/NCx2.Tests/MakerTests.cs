/*
 * Checks single makers of the main window by the exact or partial program they put in the right
 * text: the circular hole, the thin plate in absolute and incremental form, DXF drilling, and
 * Form8's macro and bolt-hole expansion. Start resets the saved settings before opening the main
 * window, because the expected strings rely on default field values such as the 30.0 hole
 * diameter. Every test closes the main window in finally.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;
using static NCx2.Tests.FormDriver;

namespace NCx2.Tests
{
    /// <summary>The makers: holes (F18), thin plate INC/ABS, DXF drilling, Form8's mnemonic step.</summary>
    public class MakerTests
    {
        static Form1 Start()
        {
            ResetSettings();
            return StartMain();
        }

        /// <summary>
        /// Every maker here writes its program to richTextBox2.
        /// </summary>
        static string Right(Form1 form) => Get<RichTextBox>(form, "richTextBox2").Text;

        [Fact]
        public void HoleMakerCutsTheCircleAroundTheGivenCentre()
        {
            var form = Start();
            try
            {
                Get<CheckBox>(form, "F18checkBox_ABS").Checked = false;
                Get<TextBox>(form, "F18textBox_CX").Text = "50.";
                Get<TextBox>(form, "F18textBox_CY").Text = "20.";
                Click(form, "F18button_poket");
                // The centre is X50 Y20 with the default diameter 30, so the path radius is 15. A
                // 7.5 lead-in arc about X57.5 Y20 runs from X57.5 Y12.5 to X65 Y20. The full
                // circle is I-15, and a last 7.5 arc leaves to X57.5 Y27.5 before the tool returns
                // to the centre.
                Assert.Equal("%\nO3001(SUB-ABS-CCW)\nG90G00X50.Y20.\nZ5.\nG01Z-5.F25\nG01G41D1X57.5Y12.5F100\nG03X65.Y20.I0J7.5\n" +
                    "G03X65.Y20.I-15.J0\nG03X57.5Y27.5I-7.5J0\nG01G40X50.Y20.\nG00Z5.(UP)\nM99\n%\n", Right(form));

                // A box hole with the tool radius worked in, and the incremental form.
                Get<CheckBox>(form, "F18checkBoxEN").Checked = false;
                // With both checks off, a 4 tool diameter and ABS checked, the program must be
                // G91, hold one straight-arc-straight run with a 3 radius corner (I-3), and give
                // no G41.
                Get<CheckBox>(form, "F18checkBoxDH").Checked = false;
                Get<TextBox>(form, "F18textBox_TD").Text = "4.";
                Get<CheckBox>(form, "F18checkBox_ABS").Checked = true;
                Click(form, "F18button_poket");
                string inc = Right(form);
                Assert.Contains("G91", inc);
                Assert.Contains("G01X0Y10.\nG03X-3.Y3.I-3.J0\nG01X-20.Y0\n", inc);
                Assert.DoesNotContain("G41", inc);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void HoleMakerNonNumericFieldShowsTheMessageAndTakesTheDefault()
        {
            var form = Start();
            try
            {
                // A non-numeric diameter shows exactly one message and puts 30.0 back. The program
                // then uses that value, so the circle is I-15.
                Get<TextBox>(form, "F18textBox_CD").Text = "abc";
                var shown = Messages(() => Click(form, "F18button_poket"));
                Assert.Equal(new[] { "加工する円の大きさ（数値）0を超える数値を入力してください" }, shown);
                Assert.Equal("30.0", Get<TextBox>(form, "F18textBox_CD").Text);
                Assert.Contains("I-15.J0", Right(form));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ThinPlateIncrementalEndsWhereTheAbsoluteProgramEnds()
        {
            var form = Start();
            try
            {
                // With F1t6_checkBox_ABS unchecked the absolute program comes out; with it
                // checked, the incremental one.
                Get<CheckBox>(form, "F1t6_checkBox_ABS").Checked = false;
                Click(form, "button_UsuitaCut");
                string abs = Right(form);
                Assert.DoesNotContain("G91", abs.ToUpper());
                Assert.Contains("O3001(SUB-ABS-CCW)\nG90G00X-5.Y52.\n", abs);

                Get<CheckBox>(form, "F1t6_checkBox_ABS").Checked = true;
                Click(form, "button_UsuitaCut");
                string inc = Right(form);
                Assert.Contains("G91G00X-5.Y52.", inc);
                Assert.DoesNotContain("g91", inc);
                // Summing every X and Y word of the incremental program, starting from the first
                // G00 X-5. Y52., gives its end point from X0 Y0. That point must equal the
                // absolute program's last X5. Y52.
                float x = 0, y = 0;
                foreach (Match m in Regex.Matches(inc, @"([XY])(-?[0-9.]+)"))
                    if (m.Groups[1].Value == "X") x += float.Parse(m.Groups[2].Value); else y += float.Parse(m.Groups[2].Value);
                Assert.Equal((5f, 52f), (x, y));   // the absolute program's last X5. Y52.

                // With G90Z checked, the depth move is written in G90 and the program switches
                // back to G91 before the XY moves.
                Get<CheckBox>(form, "F1t6_checkBox_G90Z").Checked = true;
                Click(form, "button_UsuitaCut");
                Assert.Contains("G90G01Z-3.F100\nG91\nX-50.F300\n", Right(form));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void DrillMakerGivesOneHolePerCircleCentreGroupedByDiameter()
        {
            // Three circles: two of radius 2.5 and one of radius 4.0. O3001(D5.) must hold both
            // 2.5 centres and O3002(D8.) the single 4.0 centre.
            string dxf = "  0\nSECTION\n  2\nENTITIES\n" +
                string.Concat(new[] { "10.0|20.0|2.5", "30.0|20.0|2.5", "50.0|5.0|4.0" }.Select(c =>
                {
                    var v = c.Split('|');
                    return "  0\nCIRCLE\n  8\n0\n 10\n" + v[0] + "\n 20\n" + v[1] + "\n 30\n0.0\n 40\n" + v[2] + "\n";
                })) + "  0\nENDSEC\n  0\nEOF\n";
            var form = Start();
            try
            {
                Get<CheckBox>(form, "F12checkBoxDrillCAM_MS").Checked = false;
                Get<RichTextBox>(form, "richTextBox1").Text = dxf;
                Click(form, "buttonDrillCAM");
                Assert.Equal("%\nO3001(D5.)\nX10.Y20.\nX30.Y20.\nM99\nO3002(D8.)\nX50.Y5.\nM99\n%\n", Right(form));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void Form8TurnsMacroAndBoltHoleCircleIntoCoordinates()
        {
            var form = Start();
            Form f8 = null;
            try
            {
                // VC1 is set to 10 and used as X=VC1. BHC at X50 Y50 with I30 and K4 must give
                // four holes on a 30 radius, starting at X80 Y50 and going counter-clockwise.
                Get<RichTextBox>(form, "richTextBox1").Text = "O1000\nVC1=10\nG90 G00 X=VC1 Y20\nG81 Z-5 R2 F100\nBHC X50 Y50 I30 J0 K4\nG80\nM30\n";
                Click(form, "F11buttonOtoF");
                f8 = Application.OpenForms["Form8"];
                string after = Get<TextBox>(f8, "F8TextBoxAfter").Text;
                Assert.Contains("G90G00X10. Y20", after);
                Assert.Contains("X80. Y50.\r\nX50. Y80.\r\nX20. Y50.\r\nX50. Y20.\r\nG80", after);
            }
            finally
            {
                // Form8 is closed under Messages, and only if it opened.
                if (f8 != null) Messages(() => f8.Close());
                form.Close();
            }
        }
    }
}
