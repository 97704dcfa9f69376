using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;
using static NCx2.Tests.FormDriver;

namespace NCx2.Tests
{
    /// <summary>Conversions, makers and editors that gave a wrong program on good input.</summary>
    public class ConversionSlipTests : IDisposable
    {
        readonly Form1 form;

        public ConversionSlipTests()
        {
            ResetSettings();
            form = StartMain();
        }

        public void Dispose()
        {
            if (Application.OpenForms["Form8"] != null) Messages(() => Application.OpenForms["Form8"].Close(), DialogResult.No);
            form.Close();
        }

        /// <summary>
        /// Puts the right text, applies the setup (a last "PostData.csv=text" is dropped on the POST table box),
        /// puts the input in the left text, clicks the button and returns the right text.
        /// </summary>
        string Convert(string button, string input, string setup, string right = "")
        {
            Get<RichTextBox>(form, "richTextBox2").Text = right;
            int post = setup.IndexOf("PostData.csv=");
            if (post >= 0)
            {
                string csv = Path.Combine(Path.GetTempPath(), "ncx2-slip-" + Guid.NewGuid().ToString("N") + ".csv");
                File.WriteAllText(csv, setup.Substring(post + "PostData.csv=".Length), Encoding.GetEncoding(932));
                var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { csv }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                Raise(Get<TextBox>(form, "textBoxPOSTr"), "OnDragDrop", drop);
                File.Delete(csv);
                setup = setup.Substring(0, post);
            }
            Setup(form, setup);
            Get<RichTextBox>(form, "richTextBox1").Text = input;
            Messages(() => Click(form, button));
            return Get<RichTextBox>(form, "richTextBox2").Text;
        }

        [Theory]
        // 1: mirror swaps only G2/G3, not G20, G21, G28, G30
        [InlineData("button6", "G21\nG28 Z0\nG30 Z0\nG02 X1. Y1. R1.\nG3 X2.\n", "comboBox1=X", "G21\nG28 Z0\nG30 Z0\nG03 X1. Y-1. R1.\nG2 X2.")]
        // 2: Z height → feed with W: approach and feed add up to the W
        [InlineData("button3", "G90G00Z20.\nG00W-18.\nM30\n", "textBoxZapp2=5", "G00Z20.\nW-15.(-- Z APPROACH  --)\nG01F0.2W-3.\nM30")]
        [InlineData("button3", "G90G00Z2.\nG00W-3.\nM30\n", "textBoxZapp2=5", "W-3.\nM30")]
        // 3: the last block without a line end
        [InlineData("button3", "G90G00X10.\nM30", "", "M30")]
        [InlineData("button21", "G90G00X10.\nM30", "", "M30")]
        // 4: a first move to zero
        [InlineData("button21", "G90 G00 X0 Y0 Z100.\nM30\n", "", "X0Y0Z100.")]
        [InlineData("button3", "G90 G00 X0 Y0 Z100.\nX10.\nM30\n", "", "X0Y0")]
        // 5: G91 G28 keeps its G91 under the converted G90 program
        [InlineData("button3", "G90G00Z100.\nG91 G28 Z0\nM30\n", "", "G91G28 Z0")]
        // 6: omit modal keeps the words of a G28 line on it
        [InlineData("button17", "N80 G90 G00 X10.\nN90 G91 G28 Z0\nN100 M30\n", "", "N90G91G28 Z0")]
        // 7: ABS→INC keeps the decimal points after 小数点 was unticked once
        [InlineData("button8", "G90G00X10.Y5.\n", "checkBoxDOTP=0;comboBoxINC=XYZ", "X10.Y5.")]
        // 8: INC→ABS in X(U) mode adds U to the X read before
        [InlineData("button26", "G00X50.\nU-4.\n", "comboBoxABS=X(U)", "X46.")]
        // 9: S/F override keeps fractions
        [InlineData("button15", "G01X1.F0.15\nS150.5\n", "comboBox3=F", "F0.165\nS150.5")]
        // 10: 4 decimals keep a 4th decimal after a 0
        [InlineData("button21", "G90G00X1.2305Y2.5005\nM30\n", "checkBoxKeta=1", "X1.2305Y2.5005")]
        // 11: sequence numbers at the first start
        [InlineData("button22", "G00X1.\nM30\n", "", "N1 G00X1.")]
        // 12: a two-line header read from the table file is replaced
        [InlineData("button19", "%\nO1000\nG90\nG00X0\nM30\n%\n",
            "PostData.csv=<HeaderA strat>\r\nO1000\r\nG90\r\n<HeaderA end>\r\n<HeaderB strat>\r\nO2000\r\n<HeaderB end>\r\n", "%\nO2000\nG00X0")]
        public void TextConversionsGiveTheRightProgram(string button, string input, string setup, string expected)
        {
            Assert.Contains(expected, Convert(button, input, setup));
        }

        [Theory]
        // 1-3: reverse path: centre of an R arc, the motion word and the G40 lines of the 2nd and 3rd cuts
        [InlineData("button46", "G90G00X0Y0\nG01G41X10.Y0D1F100\nG02X20.Y-10.R10.\nG01X30.\nG40G00X40.Y-20.\nM30\n", "", "", "X20.\nG03X10.Y0I-10.\nG40G01X0")]
        [InlineData("button46", "G90G00X0Y0\nG01G41X10.Y0D1F100\nG01G41Y10.\nX0\nG40G00X-5.Y-5.\nM30\n", "", "", "G90G42G01X0Y10.\nX10.\nY0")]
        [InlineData("button46", "G01G41X10.Y0D1F100\nY10.\nX0\nG40G00X-5.Y-5.\nM30\n", "", "", "Y0\nG40X0\n(---2ND-CUT---E)")]
        [InlineData("button46", "G90G00X0Y0\nG01G41X10.Y0D1F100\nY10.\nG40G00X-5.Y-5.", "F111checkBoxR2nd=0", "", "Y10.\nG40G00X-5.Y-5.\n(---3RD-CUT---E)")]
        // 4: a G03 with a negative R is divided along the arc
        [InlineData("button43", "G90G00X0Y0\nG03X10.Y10.R-10.\nM30\n", "", "", "(G03X10.Y10.R-10. -- G01DIV94X0.5)\nG01X0.012Y-0.5")]
        // 5: half circles through their centre, in G17, G18 and the affine code
        [InlineData("button43", "G90G00X0Y0\nG02X20.Y0R10.\nM30\n", "", "", "X9.791Y9.998\nX10.291Y9.996")]
        [InlineData("button43", "G18G90G00X0Z0\nG02X0Z20.R10.\nM30\n", "", "", "X9.998Z9.791\nX9.996Z10.291")]
        [InlineData("button42", "G90G00X0Y0\nG02X20.Y0R10.\nM30\n", "F115textBoxPMx=5.", "", "G02X25.I10.\n")]
        // 6: a first move to zero
        [InlineData("button42", "G90 G54 G00 X0 Y0\nG01 Z-1.\nM30\n", "", "", "G90G54G00X0Y0")]
        [InlineData("button44", "G90 G54 G00 X0 Y0\nG01 Z-1.\nM30\n", "", "", "C 45.000 --)\nG90G54G00X0Y0")]
        // 7: a G-only line after a divided arc
        [InlineData("button42", "G90G00X0Y0\nG02X20.Y0R10.\nG40\nM30\n", "F115checkBoxPSG0203toG01=1;F115textBoxPRx=1.", "", "X20.Y0Z0\nG40\nM30")]
        // 8: symmetry in angle mode, vertical and horizontal
        [InlineData("button44", "G90G00X10.Y0\nX20.Y3.\nM30\n", "F116checkBoxLINEtype=0;F116textBoxP1x=5;F116textBoxP1y=3;P2YOrAngleTextBox=90", "", "X 5.000 C 90.000 --)\nG90G00X0Y0\nX-10.Y3.")]
        [InlineData("button44", "G90G00X10.Y0\nX20.Y3.\nM30\n", "F116checkBoxLINEtype=0;F116textBoxP1x=5;F116textBoxP1y=3;P2YOrAngleTextBox=180", "", "Y 3.000 C 0.000 --)\nG90G00X10.Y6.")]
        // 9, 10: G91 stays on a G28 line
        [InlineData("button44", "G90G00X10.Y0\nG91G28Z0\nM30\n", "", "", "G90G00X0Y10.\nG91G28Z0")]
        [InlineData("button49", "N10G91G28Z0\nG90G02X10.Y10.R10.\n", "", "", "G91G28Z0N10\nG90G02X10.Y10.Z0R10.")]
        // 11: the last line without a line end
        [InlineData("button48", "G00X0Y0\nX100.", "", "", "X min: 0\n     max: 100.")]
        [InlineData("button49", "G02X10.Y10.R10.\nM30", "", "", "Z0R10.\nM30")]
        // 12: with 繰返 ticked the right text is read
        [InlineData("OCR", "G0O X1O.\n", "checkBox1=1", "G1O\n", "G1O")]
        [InlineData("button48", "G00X0Y0\n", "checkBox1=1", "G00X0Y0\nX100.\n", "max: 100.")]
        [InlineData("button49", "G02X1.\n", "checkBox1=1", "G90G02X10.Y10.R10.\n", "G90G02X10.Y10.Z0R10.")]
        [InlineData("button50", "N10G00X1.\n", "checkBox1=1", "N20G00X2.\n", "(N20G00X2.)")]
        [InlineData("button37", "", "checkBox1=1;F114textBoxPS01=X2.;F114textBoxP01=X3.;F114checkBox=1", "N20G00X2.\n", "N20G00X3.")]
        // 13, 14: R → I/J keeps a drilling cycle's R and both extra axis words
        [InlineData("button35", "G81 X10. Y10. Z-5. R20.\nM30\n", "", "", "G81X10.Y10.Z-5.R20.")]
        [InlineData("button35", "G01 X10. A45. Y5. B10.\nM30\n", "", "", "A45. B10.")]
        // 15: OSP cylinder engraving does not repeat an input C word
        [InlineData("button29", "G00C10.\nG01X10.\nM30\n", "", "", "G01C321.803\nM30")]
        public void GeometryConversionsGiveTheRightProgram(string button, string input, string setup, string right, string expected)
        {
            Assert.Contains(expected, Convert(button, input, setup, right));
        }

        [Theory]
        // 1: POST with G01 統一 unticked brings the program to two-digit codes, so a table row matches
        [InlineData("button19", "G0 X10.\nG0 Z50.\nM5\n", "F19checkBoxG01=0;PostData.csv=<Words start>\r\nG00 Z50.,G00 Z100.\r\n<Words end>\r\n", "G00 X10.\nG00 Z100.\nM05")]
        // 2: a header of two lines typed into its box
        [InlineData("button19", "%\nO1000\nG90\nG00X0\nM30\n%\n", "textBoxPHA=O1000\nG90;textBoxPHB=O2000", "%\nO2000\nG00X0")]
        // 3: many-part milling finds the origin layer ORG(1) as literal text
        [InlineData("buttonMillCAM", "C5,5,1,ORG(1);C10,0,1.5;C110,0,1.5;P10,0|20,0|30,10;P110,0|120,0|130,10", "F121checkBoxMany=1;textBoxOrigin=ORG(1)", "G92X5.Y-5.Z50.")]
        // 4: the line after a G28 line that kept its G91 carries G90 again
        [InlineData("button3", "N1 G91 G00 X10. Y10.\nN5 G91 G28 Z0\nN6 G00 X30. Y25.\nN7 X35.\nM30\n", "", "N6G90X40.Y35.")]
        [InlineData("button26", "N1 G91 G00 X10. Y10.\nN5 G91 G28 Z0\nN6 G00 X30. Y25.\nN7 X35.\nM30\n", "comboBoxABS=XYZ", "N5 G91 G28 Z0\nN6 G90G00 X40. Y35.\nN7 X75.")]
        [InlineData("button44", "N1 G91 G00 X10. Y10.\nN5 G91 G28 Z0\nN6 G00 X30. Y25.\nN7 X35.\nM30\n", "", "G90G00X35.Y40.N6")]
        // 5: typing two lines into the right text keeps their order
        [InlineData("TextBox2", "N10 X1.|\n|N20 X2.", "", "N10 X1.\nN20 X2.")]
        // 6: the circle pocket's first ring is one pitch from the centre
        [InlineData("F19button_RegionCat", "", "tabControl6=2;F19textBox_AreaY=40;F19textBox_ToolDiameter=10", "X7.F140\nG02I-7.F200\nG01X14.")]
        // 7: OSP CALL O10 runs O10, not the main program O1000
        [InlineData("F11buttonOtoF", "O1000\nCALL O10\nM02\nO10\nX5.\nRTS\n", "", "X5.")]
        // 8: G90 again goes past a line that moves no axis to the next one that does
        [InlineData("button3", "N1 G91 G00 X10. Y10.\nN5 G91 G28 Z0\n(TOOL 2)\nN6 G00 X30. Y25.\nM30\n", "", "N5G91G28 Z0  \n(TOOL 2)\nN6G90X40.Y35.")]
        [InlineData("button26", "N1 G91 G00 X10. Y10.\nN5 G91 G28 Z0\n(TOOL 2)\nN6 G00 X30. Y25.\nM30\n", "comboBoxABS=XYZ", "N5 G91 G28 Z0\n(TOOL 2)\nN6 G90G00 X40. Y35.")]
        [InlineData("button44", "N1 G91 G00 X10. Y10.\nN5 G91 G28 Z0\n(TOOL 2)\nN6 G00 X30. Y25.\nM30\n", "", "G91N5  G28 Z0\n(TOOL 2)\nG90G00X35.Y40.N6")]
        // 9: button21 keeps the G91 of a G28 line, under G90 and under G91
        [InlineData("button21", "N1 G90 G54 G00 X10. Y10. Z50.\nN4 G00 Z50.\nN5 G91 G28 Z0\nN6 G90 G00 X30. Y10.\nN7 M30\n", "", "N5G91G28 Z0  \nN6G90X30.")]
        [InlineData("button21", "N1 G90 G00 X10. Y20. Z50.\nN2 G91 Z-48.\nN5 G28 Z0\nN6 G00 X5. Y5.\nN7 X5.\nN8 M30\n", "", "N5G91G28 Z0 \nN6G90X15.Y25.   \nN7X20.")]
        public void PostMakerAndEditJobsGiveTheRightResult(string job, string input, string setup, string expected)
        {
            string result;
            if (job == "TextBox2")
            {
                var box = Get<TextBox>(form, job);
                foreach (string typed in input.Split('|')) box.SelectedText = typed;
                result = Get<RichTextBox>(form, "richTextBox2").Text;
            }
            else
            {
                result = Convert(job, MakerSlipTests.Drawing(input), setup);
                if (job == "F11buttonOtoF") result = Get<TextBox>(Application.OpenForms["Form8"], "F8TextBoxAfter").Text;
            }
            Assert.Contains(expected, result);
        }

        [Theory]
        // 1: an unclosed comment runs to the end of the text, where each of these jobs hung
        [InlineData("button6", "G90G00X1.Y2.\n(ABC\nX5.\n", "", "G90G00X1.Y2.\n(ABC")]
        [InlineData("button8", "G90G00X1.Y2.\n(ABC\nX5.\n", "", "G91G00X1.Y2.\n(ABC")]
        [InlineData("button9", "G90G00X1.Y2.\n(ABC\nX5.\n", "", "G90G00X1.Y2.\n(ABC")]
        [InlineData("button10", "G90G00X1.Y2.\n(ABC\nX5.\n", "", "G90G00X1.Y2.\n(ABC")]
        [InlineData("button11", "G90G00X1.Y2.\n(ABC\nX5.\n", "", "G90G00C-1.X4.\n(ABC")]
        [InlineData("button12", "G90G00X1.Y2.\n(ABC\nX5.\n", "", "G90G01C-3.82Z-2.\n(ABC")]
        [InlineData("button13", "G90G00X1.Y2.\n(ABC\nX5.\n", "", "G90G00Y-1.X2.\n(ABC")]
        [InlineData("button14", "G90G00X1.Y2.\n(ABC\nX5.\n", "", "G90G00X1.Y2.\n(ABC")]
        [InlineData("button15", "G90G00X1.Y2.\n(ABC\nX5.\n", "", "G90G00X1.Y2.\n(ABC")]
        [InlineData("button23", "G90G00X1.Y2.\n(ABC\nX5.\n", "", "G90G00Z1.X4.\n(ABC")]
        [InlineData("button24", "G90G00X1.Y2.\n(ABC\nX5.\n", "", "G90G00X1.Y2.\n(ABC")]
        [InlineData("button26", "G90G00X1.Y2.\n(ABC\nX5.\n", "comboBoxABS=XYZ", "G90G00X1.Y2.\n(ABC")]
        [InlineData("button30", "G90G00X1.Y2.\n(ABC\nX5.\n", "", "ENTITIES")]
        [InlineData("button31", "G90G00X1.Y2.\n(ABC\nX5.\n", "", "G90G101X4.472C63.435\n(ABC")]
        [InlineData("buttonYn", "G90G00X1.Y2.\n(ABC\nX5.\n", "", "G90G00X1.Y2.\n(ABC\nX5.")]
        // 2: a G with no number, as in a macro's GOTO, is copied as read where the conversion stopped
        [InlineData("button8", "G90G00X1.Y2.\nGOTO5\nX5.\n", "", "G91G00X1.Y2.\nGOTO5")]
        [InlineData("button9", "G90G00X1.Y2.\nGOTO5\nX5.\n", "", "G90G00X1.Y2.\nGOTO5")]
        [InlineData("button26", "G90G00X1.Y2.\nGOTO5\nX5.\n", "comboBoxABS=XYZ", "G90G00X1.Y2.\nGOTO5")]
        [InlineData("button30", "G90G00X1.Y2.\nGOTO5\nX5.\n", "", "ENTITIES")]
        [InlineData("button31", "G90G00X1.Y2.\nGOTO5\nX5.\n", "", "G90G101X4.472C63.435\nGOTO5")]
        [InlineData("button35", "G90G00X1.Y2.\nGOTO5\nX5.\n", "", "G90G00X1.Y2.\nGO T O5")]
        // 3: a closed comment on the last line with no line end is kept, and so is that line
        [InlineData("button29", "G90G00X1.Y2.\n(ABC)", "", "G90G01Z-2.C356.18\n(ABC)")]
        [InlineData("button47", "G90G00X1.Y2.\n(ABC)", "", "G90G01X1.Y2.\n(ABC)")]
        // 4: a G01 Z line after a G00 Z line is fed, not rapid
        [InlineData("button31", "G90G00X1.Y2.\nG00Z5.\nG01Z-1.F100\nM30\n", "", "G101Z5.F500\nG101Z-1.F100")]
        // 5: affine: a G28 line under G91 keeps G91, and the next move carries G90; a drilling R stays;
        // unequal X and Y factors refuse an arc
        [InlineData("button42", "G91G00X10.Y0\nG28Z0\n(TOOL 2)\nX5.\nM30\n", "", "G91G28Z0\n(TOOL 2)\nG90X15.")]
        [InlineData("button42", "G90G81X10.Y0Z-5.R2.F100\nM30\n", "", "G90G81X10.Y0Z-5.R2.F100")]
        [InlineData("button42", "G90G00X10.Y0\nG02X20.Y0R5.\nM30\n", "F115checkBoxPSxyz=0;F115textBoxPSx=2.;F115textBoxPSy=1.", "(!!! ERROR !!!)")]
        // 6: symmetry reports an arc error on the last line
        [InlineData("button44", "G90G00X0Y0\nG02X10.Y0\n", "", "(!!! ERROR !!!)\n(RIJ")]
        // 7: the rectangle pocket's first pass stays inside the pocket at a small cut rate
        [InlineData("F19button_RegionCat", "", "tabControl6=3;F19textBox_SX=0;F19textBox_SY=0;F19textBox_AreaX=60;F19textBox_AreaY=13;F19textBox_ToolDiameter=10;F19textBox_WidthRate=10", "Y-1.5F20(10PERCENT)\nX-25.\nY1.5")]
        // 8: wire EDM runs with the diameter box empty
        [InlineData("buttonWEDMCAM", "R10,10,20,10", "textBoxDiameter=", "G41")]
        public void MendedJobsGiveTheRightResult(string job, string input, string setup, string expected)
        {
            Assert.Contains(expected, ConvertInTime(job, MakerSlipTests.Drawing(input), setup));
        }

        /// <summary>Convert, stopped after 10 s so that a hanging job fails.</summary>
        string ConvertInTime(string job, string input, string setup)
        {
            var test = System.Threading.Thread.CurrentThread;
            using (new System.Threading.Timer(_ => test.Abort(), null, 10000, System.Threading.Timeout.Infinite))
                try { return Convert(job, input, setup); }
                catch (System.Threading.ThreadAbortException) { System.Threading.Thread.ResetAbort(); }
            return "(still running after 10 s)";
        }

        [Theory]
        // 1, 6: an open POLYLINE (or, with several parts, LWPOLYLINE) of two vertices is cut as a line or an arc
        [InlineData("buttonMillCAM", "L0,10,0,20;P10,0|30,0", "", "", "Y20.F300\nG00Z2.\nX10.Y0\nG01Z-0.3F100\nX30.")]
        [InlineData("buttonMillCAM", "L0,10,0,20;P10,0,-1|30,0", "", "", "X10.Y0\nG01Z-0.3F100\nG02X30.I10.")]
        // a clockwise LWPOLYLINE arc of two vertices turns clockwise
        [InlineData("buttonMillCAM", "L0,10,0,20;W10,0,-1|30,0", "", "", "X10.Y0\nG01Z-0.3F100\nG02X30.I10.")]
        [InlineData("buttonMillCAM", "C10,0,1.5;C110,0,1.5;P10,0|30,0;P110,0,1|130,0", "", "F121checkBoxMany=1", "G41G03X130.I10.F300D1")]
        [InlineData("buttonMillCAM", "C10,0,1.5;C110,0,1.5;W10,0|30,0;W110,0,1|130,0", "", "F121checkBoxMany=1", "G41G03X130.I10.F300D1")]
        // 18, 22: a 3D POLYLINE (group 70 is 8) is open
        [InlineData("buttonMillCAM", "P10,0|30,0|30,10", "8", "", "X30.F300\nY10.\nG00Z50.")]
        [InlineData("buttonMillCAM", "C10,0,1.5;C110,0,1.5;P10,0|30,0|30,10;P110,0|130,0|130,10", "8", "F121checkBoxMany=1", "Y10.\nG40X110.Y0")]
        // 14: a closed LWPOLYLINE of two bulged vertices is a whole circle; single part, several parts
        [InlineData("buttonMillCAM", "W0,0,1|20,0,1", "1", "checkBox_firstG00=0", "G02X20.I10.F300\nX0I-10.")]
        [InlineData("buttonMillCAM", "C0,0,1.5;C100,0,1.5;W0,0,1|20,0,1;W100,0,1|120,0,1", "1", "F121checkBoxMany=1;checkBox_firstG00=0", "G41G02X20.I10.F300D1\nX0I-10.")]
        // 5: reversing a compensated path keeps a drilling cycle's R
        [InlineData("button46", "G90G00X0Y0\nG81X10.Y0Z-5.R2.F100\nM30\n", "", "", "G81X10.Z-5.R2.F100")]
        // 17, 24: the circle contour's corner passes stay outside the circle, either way round, and the last one runs at the limit
        [InlineData("F19button_RegionCat", "", "", "tabControl6=4", "X-65.Y-19.853\nG00Y0\nG02I65.")]
        [InlineData("F19button_RegionCat", "", "", "tabControl6=4;F1t9_checkBox_CCW=0", "X-19.853Y-65.\nG00X0\nG03J65.")]
        [InlineData("F19button_RegionCat", "", "", "tabControl6=4;F19textBox_ToolDiameter=80;F19textBox_WidthRate=40", "Y32.279\nG01X-32.279Y95.F200")]
        // 19: arc division reports an arc error on the last line
        [InlineData("button43", "G90G00X0Y0\nG02X10.Y0\n", "", "", "(!!! ERROR !!!)\n(RIJ")]
        // 21: two blank lines in a row at the end
        [InlineData("button49", "G01X1.\nX2.\n\n", "", "", "G01X1.\nX2.")]
        [InlineData("button50", "N1G01X1.\nN2X2.\n\n", "", "", "(N2X2.)")]
        // 25: an undefined variable on the right of an operator is an empty 0
        [InlineData("F11buttonOtoF", "O1000\nVC1=2*3+VC9\nX=VC1\nM30\n", "", "", "X6.(X=VC1)")]
        public void LastFindsGiveTheRightResult(string job, string input, string flag70, string setup, string expected)
        {
            string drawing = MakerSlipTests.Drawing(input);
            string result = Convert(job, flag70 == "" ? drawing : drawing.Replace(" 70\n0\n", " 70\n" + flag70 + "\n"), setup);
            if (job == "F11buttonOtoF") result = Get<TextBox>(Application.OpenForms["Form8"], "F8TextBoxAfter").Text;
            Assert.Contains(expected, result);
        }

        [Theory]
        // 26: two blank lines in a row at the end
        [InlineData("button17", "G01X1.\nX2.\n\n", "", "", "G01X1.\nX2.")]
        // 28: a coordinate in exponent notation; 34: a drawing with no end-of-file marker; a closed LWPOLYLINE with flag 129
        [InlineData("getglyph_button", "P0,1E-05|10,0|10,10", "", "checkBoxGLB=1", "X16.Y0\nG01Z-0.3F200\nX0F250")]
        [InlineData("getglyph_button", "W0,1E-05|10,0|10,10", "", "checkBoxGLB=1", "X16.Y0\nG01Z-0.3F200\nX0F250")]
        [InlineData("getglyph_button", "W10,10|20,10|20,20|10,20", "  0\nEOF\n|", "checkBoxGLB=1", "X0F250\nY16.")]
        [InlineData("getglyph_button", "W10,10|20,10|20,20|10,20", " 70\n0\n| 70\n129\n", "checkBoxGLB=1", "Y16.\nX16.\nY0")]
        // 36: a comment without its bracket; 40: a macro variable after an axis letter; 45: a slash in a comment
        [InlineData("button46", "G90G00X0Y0\n(ABC\nG01X10.\nM30\n", "", "", "(ABC)\nG01X10.")]
        [InlineData("button46", "G90G00X0Y0\nG01X#1\nM30\n", "", "", "X#1")]
        [InlineData("button46", "G90G00X0Y0\nG01X10.(2026/12/17)\nM30\n", "", "", "(2026/12/17)")]
        // the zero word of a reference return names the axis that returns, so it is kept
        [InlineData("button46", "G90G00X0Y0\nG01X10.\nG91G28Z0\nM30\n", "", "", "G91G28Z0")]
        // 42: a G with no digits in the second, absolute pass
        [InlineData("button46", "G90G00X0Y0\nG#1\nM30\n", "", "SecondAbsCheckBox=1", "G#1")]
        // 37: no coordinates on an M code line in G02 mode, nor repeated increments; 41: an absolute X equal to the last increment, here and in the modality job
        [InlineData("button49", "G90G02X10.Y0I5.\nM05\n", "", "", "\nM05")]
        [InlineData("button49", "G91G02X10.Y10.I10.\nY-10.J-10.\n", "", "", "\nY-10.J-10.")]
        [InlineData("button49", "G90G01X10.\nG91X5.\nG90X5.\n", "", "", "G90X5.")]
        [InlineData("button17", "G90G01X10.\nG91X5.\nG90X5.\n", "", "", "G90X5.")]
        // the word after a reference return is kept, as the position there is not known
        [InlineData("button17", "G90G00Z50.\nG91G28Z0\nG90G00Z50.\n", "", "", "G90Z50.")]
        [InlineData("button49", "G90G00Z50.\nG91G28Z0\nG90G00Z50.\n", "", "", "G90Z50.")]
        // 38: a blank line among the replacement words of a template
        [InlineData("button19", "G0 X10.\nG0 Z50.\nM5\n", "", "F19checkBoxG01=0;PostData.csv=<Words start>\r\nG00 Z50.,G00 Z100.\r\n\r\n<Words end>\r\n", "G00 Z100.")]
        [InlineData("button18", "<HeaderA strat>\r\nO1000\r\n<HeaderA end>\r\n<Words start>\r\nG54,G55\r\n\r\n<Words end>\r\n", "", "", "O1000")]
        public void SecondListFindsGiveTheRightResult(string job, string input, string replace, string setup, string expected)
        {
            string drawing = MakerSlipTests.Drawing(input);
            if (replace != "") drawing = drawing.Replace(replace.Split('|')[0], replace.Split('|')[1]);
            if (job != "button18")
            {
                Assert.Contains(expected, ConvertInTime(job, drawing, setup));
                return;
            }
            // The template loader: the left text is written to a file and opened through the dialog.
            string template = Path.Combine(Path.GetTempPath(), "ncx2-template-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(template, input, Encoding.GetEncoding(932));
            Messages(() => FileDialog(template, () => Click(form, job)));
            File.Delete(template);
            Assert.Equal(expected, Get<TextBox>(form, "textBoxPHA").Text);
        }
    }
}
