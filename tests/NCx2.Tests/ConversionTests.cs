/*
 * Drives the main window through reflection, one conversion per test, with input in the left rich
 * text box and output read from the right one. Each test gets a fresh window with the user
 * settings reset. Run sets the input, applies any control setup and then clicks the button, in
 * that order. Most tests feed the shared program P and check substrings of the result, so
 * unrelated changes elsewhere in the output don't fail them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;
using static NCx2.Tests.FormDriver;

namespace NCx2.Tests
{
    /// <summary>Each conversion of the main window from its start: input in the left text, the button, the right text.</summary>
    public class ConversionTests : IDisposable
    {
        /// <summary>
        /// Shared sample program: a rapid to X10 Y20, feeds down to Z-5 and across to X30, a G02
        /// radius arc to X40 Y10, then a retract; many expected values below are traced from these
        /// coordinates.
        /// </summary>
        const string P = "%\nO1000\nN10 G90 G54 G00 X10. Y20.\nN20 Z2.\nN30 G01 Z-5. F100\nN40 X30. Y20.\nN50 G02 X40. Y10. R10.\nN60 G01 Y0\nN70 G00 Z50.\nN80 M30\n%\n";
        readonly Form1 form;

        public ConversionTests()
        {
            // Settings are reset before the window is built, so values changed by earlier tests do
            // not carry over.
            ResetSettings();
            form = StartMain();
        }

        public void Dispose()
        {
            // xUnit builds a new instance per test and disposes it afterwards, so each test's
            // window is closed before the next one opens.
            form.Close();
        }

        /// <summary>
        /// Setup runs after the input text is set and before the click, so it can change options
        /// that the conversion reads; the result is whatever the right box holds afterwards.
        /// </summary>
        string Run(string button, string input, Action setup = null)
        {
            Get<RichTextBox>(form, "richTextBox1").Text = input;
            setup?.Invoke();
            Click(form, button);
            return Get<RichTextBox>(form, "richTextBox2").Text;
        }

        T Control<T>(string name) where T : class => Get<T>(form, name);

        [Fact]
        public void RapidBelowTheZLimitBecomesFeed()
        {
            // Expected output: the rapid to Z-10 is split into a rapid approach to Z5 and a G01
            // feed down to Z-10.
            Assert.Contains("Z50.\nZ5.(-- Z APPROACH --)\nG01Z-10.", Run("button3", "G90G00X0Y0\nG00Z50.\nG00Z-10.\nM30\n"));
        }

        [Fact]
        public void FeedBelowTheZLimitIsCapped()
        {
            Assert.Contains("G00Z50.\nZ2.(-Z APPROACH -)\nG01Z-10.F25", Run("button21", "G90G00X0Y0\nG00Z50.\nG00Z-10.\nM30\n"));
        }

        [Fact]
        public void ReplaceSwapsEveryMatch()
        {
            // The search and replacement texts go into two text boxes before the click.
            string result = Run("button4", P, () => { Control<TextBox>("textBoxCh1").Text = "Z-5."; Control<TextBox>("textBoxCh2").Text = "Z-6."; });
            Assert.Contains("N30 G01 Z-6. F100", result);
        }

        [Fact]
        public void MirrorAboutXNegatesYAndTurnsArcs()
        {
            string result = Run("button6", P, () => Control<ComboBox>("comboBox1").Text = "X");
            // Mirroring about X negates Y, 20 to -20, and turns the G02 arc into G03 because the
            // direction reverses.
            Assert.Contains("N10 G90 G54 G00 X10. Y-20.", result);
            Assert.Contains("N50 G03 X40. Y-10. R10.", result);
        }

        [Fact]
        public void MachiningCentreToTurningAndToLathe()
        {
            string turning = Run("button7", P);
            // Traced from P for turning: X10 Y20 become Y10 Z20, and Z2 and Z-5 become X4 and
            // X-10, so Z values are doubled onto X.
            Assert.Contains("N10 G90 G54 G00 Y10. Z20.\nN20 X4.\nN30 G01 X-10. F100", turning);
            string lathe = Run("button23", P);
            // For the lathe, X10 Y20 become Z10 X40, so Y is doubled onto X, and Z2 becomes Y2.
            Assert.Contains("N10 G90 G54 G00 Z10. X40.\nN20 Y2.", lathe);
        }

        [Fact]
        public void IncrementalAndAbsoluteConversions()
        {
            string inc = Run("button8", P, () => Control<ComboBox>("comboBoxINC").Text = "XYZ");
            // Each value is the difference from the previous point: Z-5 minus Z2 gives Z-7, X30
            // minus X10 gives X20, and the arc end X40 Y10 from X30 Y20 gives X10 Y-10.
            Assert.Contains("N10 G91 G54 G00 X10. Y20.\nN20 Z2.\nN30 G01 Z-7. F100\nN40 X20. Y0\nN50 G02 X10. Y-10. R10.", inc);
            string abs = Run("button26", "G90G00X10.Y20.\nG91G01X5.Y5.\nX5.\n", () => Control<ComboBox>("comboBoxABS").Text = "XY");
            // From X10 Y20, the G91 move X5 Y5 gives X15 Y25, and the modal X5 on the next line
            // gives X20.
            Assert.Equal("G90G00X10.Y20.\nG90G01X15.Y25.\nX20.\n", abs);
        }

        [Fact]
        public void IncrementalMovesBecomeUvwWords()
        {
            Assert.Contains("G01U10.V5.W-1.", Run("button9", "G91G01X10.Y5.Z-1.\n", () => Control<ComboBox>("comboBoxUVWH").Text = "UVW"));
        }

        [Fact]
        public void AxisShiftAddsTheIncrement()
        {
            string result = Run("button10", P, () => Control<ComboBox>("comboBoxPlus1").Text = "X");
            // The expected values are 10 lower in X: X10 becomes X0 and the arc end X40 becomes
            // X30.
            Assert.Contains("N10 G90 G54 G00 X0 Y20.", result);
            Assert.Contains("N50 G02 X30. Y10. R10.", result);
        }

        [Fact]
        public void PolarAndCylindricalInterpolation()
        {
            Assert.Contains("N10 G90 G54 G00 C-10. X40.", Run("button11", P));
            Assert.Contains("N40 C-114.592 Z-20.", Run("button12", P));
        }

        [Fact]
        public void RotationBy90Degrees()
        {
            string result = Run("button13", P, () => Control<ComboBox>("comboBox2").Text = "90°");
            // A 90° turn maps (x, y) to (-y, x): X10 Y20 becomes X-20 Y10, and the arc end X40 Y10
            // becomes X-10 Y40.
            Assert.Contains("N10 G90 G54 G00 Y10. X-20.", result);
            Assert.Contains("N50 G02 Y40. X-10. R10.", result);
        }

        [Fact]
        public void FeedOverrideByPercent()
        {
            // F100 becoming F110 is a 10 percent rise.
            Assert.Contains("N30 G01 Z-5. F110", Run("button15", P, () => Control<ComboBox>("comboBox3").Text = "F"));
        }

        [Fact]
        public void ModalWordsAreOmitted()
        {
            string result = Run("button17", P);
            Assert.Contains("N40X30.", result);
            // Y20 repeats the value from N10, so it is dropped and the spaces are removed.
            Assert.DoesNotContain("N40X30.Y20.", result);
        }

        [Fact]
        public void SequenceNumbersAddedAndStripped()
        {
            string added = Run("button22", P, () => Control<ComboBox>("comboBoxNPlus").Text = "1");
            // The numbering starts at 1 and steps by 1, and each block is renumbered.
            Assert.Contains("N1  G90 G54 G00 X10. Y20.\nN2  Z2.", added);
            string stripped = Run("button50", P);
            Assert.Contains("O1000\nG90 G54 G00 X10. Y20.\nZ2.\n", stripped);
        }

        [Fact]
        public void RealNumbersAndUnifiedCodes()
        {
            // Whole numbers gain a decimal point, and one-digit G, M and T codes gain a leading
            // zero.
            Assert.Equal("G00X10.Y20.\nG01Z-5.F100\n", Run("button24", "G00X10Y20\nG01Z-5F100\n"));
            Assert.Equal("G01X10.\nM03S1000\nT01M06\n", Run("button25", "G1X10.\nM3S1000\nT1M6\n"));
        }

        [Fact]
        public void FullWidthBecomesHalfWidth()
        {
            var shown = Messages(() => Run("button27", "Ｇ０１Ｘ１０．\n"));
            // The conversion shows exactly one message box, and Messages answers it so the click
            // can return.
            Assert.Single(shown);
            Assert.Equal("G01X10.\n", Control<RichTextBox>("richTextBox2").Text);
        }

        [Fact]
        public void OspCylinderEngravingAndCAxisRange()
        {
            Assert.Contains("N40Z-20.C245.408  M16", Run("button29", P));
            Assert.Contains("G01C50.F100\nC20.M16", Run("button28", "G00C10.\nG01C50.F100\nC20.\nM30\n"));
            // C-30 plus 360 gives C330.
            Assert.Contains("C330.", Run("button47", "G00C-30.\nM30\n"));
        }

        [Fact]
        public void OspPolarArcsAndUnmodalArcs()
        {
            // X is the diameter 2 × √(40² + 10²) = 82.462, and C is atan(10/40) = 14.036°.
            Assert.Contains("N50G102X82.462C14.036L10.F100", Run("button31", P));
            Assert.Contains("G02X40.Y10.Z-5.N50    R10.", Run("button49", P));
        }

        [Fact]
        public void NcToDxfDrawsTheMovesAsLines()
        {
            string dxf = Run("button30", P);
            Assert.Contains("LINE\n  8\nG00-XY", dxf);
            Assert.Contains("LINE\n  8\nG01-XY", dxf);
            Assert.Contains("ENDSEC\n  0\nEOF", dxf);
        }

        [Fact]
        public void RadiusArcBecomesCentreOffsets()
        {
            Assert.Contains("N50G02X40.Y10.J-10.000", Run("button35", P));
        }

        [Fact]
        public void ReplaceTableRunsThePairsInOrder()
        {
            string result = Run("button37", P, () =>
            {
                Control<TextBox>("F114textBoxPS01").Text = "G54";
                Control<TextBox>("F114textBoxP01").Text = "G55";
                // The check box enables the G54-to-G55 pair in the table.
                Control<CheckBox>("F114checkBox").Checked = true;
            });
            Assert.Contains("N10 G90 G55 G00", result);
        }

        [Fact]
        public void TidyOrderRebuildsEachBlock()
        {
            Assert.Contains("N10G90G54G00X10.Y20.", Run("button39", P));
        }

        [Fact]
        public void MoveScaleRotateCopyShiftsX()
        {
            string result = Run("button42", P, () => Control<TextBox>("F115textBoxPMx").Text = "5.");
            // A shift of 5 in X moves X10 to X15 and the arc end from X40 to X45.
            Assert.Contains("G90G54G00X15.Y20.", result);
            Assert.Contains("G02X45.Y10.J-10.", result);
        }

        [Fact]
        public void ArcsBecomeChordsOfTheGivenLength()
        {
            string result = Run("button43", P);
            Assert.Contains("(G02X40.Y10.R10. -- G01DIV31X0.5)\nG01X30.5Y19.988\n", result);
            Assert.Contains("X40.Y10.N50", result);
        }

        [Fact]
        public void SymmetryAddsTheMirroredCopy()
        {
            string result = Run("button44", P);
            Assert.Contains("(-- MIRROR X 0.000 C 45.000 --)", result);
            // The mirror line is at 45°, so X and Y swap: X10 Y20 becomes X20 Y10, and the G02 arc
            // becomes G03.
            Assert.Contains("G90G54G00X20.Y10.N10", result);
            Assert.Contains("G03X10.Y40.I-10.N50", result);
        }

        [Fact]
        public void ReversePathRunsTheCompensatedSectionBack()
        {
            string result = Run("button46", "G90G00X0Y0\nG01G41X10.Y0D1F100\nY10.\nX0\nG40G00X-5.Y-5.\n");
            // Running the path backwards swaps cutter compensation from G41 to G42.
            Assert.Contains("(---2ND-CUT---S)\nG90G42G01X0Y10.", result);
        }

        [Fact]
        public void RangeAnalysisGivesMinimaAndMaxima()
        {
            string result = Run("button48", P);
            // Across P, X ranges from 10 to 40 and Z from -5 to 50.
            Assert.Contains("X min: 10.\n     max: 40.", result);
            Assert.Contains("Z min: -5.\n     max: 50.", result);
        }

        [Fact]
        public void BlankLinesSpacesAndOcrSlips()
        {
            // Three newlines collapse to one blank line, and the double space is removed.
            Assert.StartsWith("G00X1.Y2.\n\nM30", Run("buttonYn", "G00X1.  Y2.\n\n\nM30\n"));
            Assert.Contains("G0O X1O", Run("OCR", "G0O X1O.\n"));
        }

        [Fact]
        public void RepeatModeConvertsTheRightText()
        {
            Run("button14", P);
            Control<CheckBox>("checkBox1").Checked = true;
            string result = Run("button15", "", () => Control<ComboBox>("comboBox3").Text = "F");
            // Checking checkBox1 makes the conversion work on button14's output in the right box:
            // the result has F110 but no N30, so it was not taken from P.
            Assert.Contains(" G01 Z-5. F110", result);
            Assert.DoesNotContain("N30", result);
        }

        [Fact]
        public void EmptyInputConvertsNothing()
        {
            // The right box is cleared first, so leftover text cannot make the empty result look
            // correct.
            Get<RichTextBox>(form, "richTextBox2").Text = "";
            Assert.Equal("", Run("button8", ""));
        }
    }
}
