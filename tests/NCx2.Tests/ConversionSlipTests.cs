using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;
using static NCx2.Tests.FormDriver;

namespace NCx2.Tests
{
    /// <summary>Conversions of the main window that gave a wrong program on good input.</summary>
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
            form.Close();
        }

        /// <summary>
        /// Sets each "control=value" of the setup (a check box takes 1 or 0; PostData.csv=text is dropped
        /// on the POST table box), puts the input in the left text, clicks the button and returns the right text.
        /// </summary>
        string Convert(string button, string input, string setup)
        {
            foreach (string pair in setup.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] nameValue = pair.Split(new[] { '=' }, 2);
                if (nameValue[0] == "PostData.csv")
                {
                    string csv = Path.Combine(Path.GetTempPath(), "ncx2-slip-" + Guid.NewGuid().ToString("N") + ".csv");
                    File.WriteAllText(csv, nameValue[1], Encoding.GetEncoding(932));
                    var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { csv }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                    Raise(Get<TextBox>(form, "textBoxPOSTr"), "OnDragDrop", drop);
                    File.Delete(csv);
                }
                else if (Get<Control>(form, nameValue[0]) is CheckBox box) box.Checked = nameValue[1] == "1";
                else Get<Control>(form, nameValue[0]).Text = nameValue[1];
            }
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
        // 13: POST with G01 統一 unticked keeps one-digit codes for the table
        [InlineData("button19", "M3 S1000\n", "F19checkBoxG01=0;PostData.csv=<Words start>\r\nM3 S1000,M3 S2000\r\n<Words end>\r\n", "M3 S2000")]
        public void GivesTheRightProgram(string button, string input, string setup, string expected)
        {
            Assert.Contains(expected, Convert(button, input, setup));
        }
    }
}
