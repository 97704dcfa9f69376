/*
 * Checks the main form's compensation buttons by converting fixed programs and comparing the
 * converted text with exact expected NC output. Each test resets settings and opens the window
 * through Start, fills richTextBox1 and clicks a button through Convert, and closes the form in
 * finally so a failed assert leaves no window open. In the expected strings, G41 on this clockwise
 * wall moves every edge 5 outward and grows the corner arc from radius 10 to 15.
 */
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;
using static NCx2.Tests.FormDriver;

namespace NCx2.Tests
{
    /// <summary>Cutter and nose-radius compensation removal (button38, button40, button42's offset).</summary>
    public class OffsetTests
    {
        // A 40 x 50 pocket wall run clockwise, with an arc corner of radius 10.
        static string Square(string side) =>
            "%\nG90G17G00X-20.Y-20.\nG01" + side + "X0Y0D1F100\nY50.\nX40.\nG02X50.Y40.I0J-10.\nG01Y0\nX0\nG00G40X-20.Y-20.\nM30\n%\n";

        /// <summary>
        /// Convert overwrites richTextBox1 on every call, so one form can run several conversions
        /// in a row.
        /// </summary>
        static string Convert(Form1 form, string program, string button)
        {
            Get<RichTextBox>(form, "richTextBox1").Text = program;
            Click(form, button);
            return Get<RichTextBox>(form, "richTextBox2").Text;
        }

        static Form1 Start()
        {
            // Settings are reset before the window opens so amounts and check boxes left by
            // earlier tests cannot change the output.
            ResetSettings();
            return StartMain();
        }

        [Fact]
        public void Button38_G41_PutsThePathOutsideAndG42Inside()
        {
            var form = Start();
            try
            {
                Get<TextBox>(form, "textBoxOffset").Text = "5.";
                string left = Convert(form, Square("G41"), "button38");
                Assert.Equal("%\nG90G17G00X-20.Y-20.\nG01X-5.Y0F100\nG01X-5.Y55.\nG01X40.Y55.\nG02X55.Y40.I0J-15.\nG01X55.Y-5.\nG01X0Y-5.\nG00X-20.Y-20.\nM30\n%\n", left);

                // G42 keeps the tool inside: edges move 5 inward (X5, Y45, X45, Y5) and the arc
                // radius shrinks from 10 to 5, hence J-5.
                string right = Convert(form, Square("G42"), "button38");
                Assert.Contains("G01X5.Y0F100\nG01X5.Y45.\nG01X40.Y45.\nG02X45.Y40.I0J-5.\nG01X45.Y5.\nG01X0Y5.\nG00X-20.Y-20.", right);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void Button40_RemovesCompensationAndSplitsArcsOnTheSendTab()
        {
            var form = Start();
            try
            {
                // button40 takes its amount from textBoxOffset2, not textBoxOffset, and the tabs
                // are selected before it is clicked.
                Get<TabControl>(form, "tabControl1").SelectedIndex = 7;
                Get<TabControl>(form, "tabControl5").SelectedIndex = 1;
                Get<TextBox>(form, "textBoxOffset2").Text = "5.";
                string result = Convert(form, Square("G41"), "button40");
                Assert.StartsWith("(径補正 G41,G42 と )\n(円,円弧 G02,G03 を使わない形式)\n", result);
                // Only the text from the first '%' on is checked, skipping the two heading lines;
                // unlike button38 the output keeps modal words, so G01Y55. carries no repeated X.
                string program = result.Substring(result.IndexOf('%'));
                Assert.DoesNotContain("G41", program);
                Assert.DoesNotContain("\nG02", program);
                Assert.Contains("G01X-5.Y0F100\nG01Y55.\nG01X40.\n", program);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void Button42_OffsetOptionCompensatesBeforeTheMove()
        {
            var form = Start();
            try
            {
                // button42's offset option has its own amount box; with 5. the arc end and J match
                // button38's G41 result, but I0 is left out.
                Get<CheckBox>(form, "F115checkBoxOffset").Checked = true;
                Get<TextBox>(form, "F115textBoxOffset3").Text = "5.";
                string result = Convert(form, Square("G41"), "button42");
                Assert.Contains("G01Y55.\nG01X40.\nG02X55.Y40.J-15.", result);
                Assert.DoesNotContain("G41", result);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void AcuteOuterCornerIsJoinedByAnArcOrByLines()
        {
            // Right along Y0, then sharply back up-left: with G42 the corner at X50 is outside.
            string program = "G90G00X-10.Y0\nG01G42X0Y0D1F100\nX50.\nX0Y10.\nG40G00X-10.Y10.\n";
            var form = Start();
            try
            {
                Get<TextBox>(form, "textBoxOffset").Text = "2.";
                Get<CheckBox>(form, "F111checkBoxAcuteR").Checked = true;
                string arc = Convert(form, program, "button38");
                // With the acute-R box on, the outer corner is rounded by a radius-2 G03 centred
                // on the programmed corner (50,0), from (50,-2) to (50.392,1.961).
                Assert.Contains("G01X50.Y-2.\nG03X50.392Y1.961I0J2.", arc);

                Get<CheckBox>(form, "F111checkBoxAcuteR").Checked = false;
                string lines = Convert(form, program, "button38");
                // With it off, the first edge runs past the corner by the amount, to X52 Y-2, and
                // no arc is added.
                Assert.Contains("G01X50.Y-2.\nG01X52.Y-2.\n", lines);
                Assert.DoesNotContain("G03", lines);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void LatheNoseRadiusMovesTheImaginaryTip()
        {
            // Outer turning towards the chuck with G42, tip number 3, nose radius 0.4.
            string program = "%\nG18G00X30.Z5.\nG42G01X20.Z2.F0.2\nZ-20.\nX40.\nG03X50.Z-25.K-5.I0\nG01Z-40.\nG40G00X60.Z5.\n%\n";
            var form = Start();
            try
            {
                // With tip number 3 and a 0.4 nose radius, Z moves by 0.4 (Z2 to Z1.6, Z-40 to
                // Z-40.4), X by 0.8 (X40 to X39.2), and K grows from -5 to -5.4.
                Get<CheckBox>(form, "checkBoxOffset").Checked = false;
                Get<TextBox>(form, "textBoxNoseR_Num").Text = "3";
                Get<TextBox>(form, "textBoxOffset").Text = "0.4";
                string result = Convert(form, program, "button38");
                Assert.Equal("%\nG18G00X30.Z5.\nG01X20.Z1.6F0.2\nG01X20.Z-20.\nG01X39.2Z-20.\nG03X50.Z-25.4I0K-5.4\nG01X50.Z-40.4\nG00X60.Z5.\n%\n", result);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ZeroAmountShowsTheMessageAndFallsBackToTheDefault()
        {
            var form = Start();
            try
            {
                // A zero amount gives exactly one message, and textBoxOffset then holds 2.0.
                Get<TextBox>(form, "textBoxOffset").Text = "0";
                var shown = Messages(() => Convert(form, Square("G41"), "button38"));
                Assert.Equal(new[] { "径補正量は\n0を超える数値を入力してください" }, shown);
                Assert.Equal("2.0", Get<TextBox>(form, "textBoxOffset").Text);
            }
            finally { form.Close(); }
        }
    }
}
