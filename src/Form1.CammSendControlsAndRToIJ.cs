/*
 * Sends NC text over serialPort1 to a CAMM3 machine in one of two modes, PNC2500 or PNC3000,
 * chosen by F17checkBoxPNC25_30, and rewrites arc blocks from radius form to I/J centre offsets.
 * F17button_FarstStep_Click opens the port and calls the Arrangement, NcData and SendCAMM3 methods
 * for the chosen mode. After that, Timer1_Tick calls Loop_PNC2500 or Loop_PNC3000 according to
 * Timer1_processing_number. The single-block controls restart Timer1 only while Send_flag is set,
 * and the cancel handler stops Timer1, writes a fixed closing string and clears Send_flag.
 * button35_Click gathers text into CAM_text, and NcData_RtoIJ turns it into richTextBox2.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using Microsoft.VisualBasic;
using System.Linq;
using System.Text.RegularExpressions;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Media;
using OpenTK.Graphics.OpenGL4;
using NCx2;
using Microsoft.Win32;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Ends a send. The timer is stopped before anything else so that no Loop tick writes to
        /// the port while the closing string goes out. The closing string and the editor clean-up
        /// run only if serialPort1 is open, but bF17button_FarstStep is reset in every case.
        /// </summary>
        private void F17button_CAMM3Send_cancel_Click(object sender, EventArgs e)
        {
            Timer1.Enabled = false;
            if (serialPort1.IsOpen)
            {
                // iSend_Receive_Loop is the read position in Send_Receive_Text, so it starts again
                // at 0 for the closing string.
                iSend_Receive_Loop = 0;
                bool roop = true;
                if (F17checkBoxPNC25_30.Checked == false)
                {
                    // One character is written per loop pass. The letter e is not sent as itself
                    // but as the byte 27. Every other character goes through ASCII encoding, and
                    // the loop ends once the 行 marker has been written.
                    Send_Receive_Text = "e.R:@0,0\r\n!0行";
                    try
                    {
                        while (roop)  //１行ずつ送信処理
                        {
                            SRData01 = Mid_A(Send_Receive_Text, iSend_Receive_Loop, 1);
                            // BitConverter.GetBytes(27) gives the four bytes of an int, and only
                            // the first is written. On little-endian hardware that byte is 27.
                            if (SRData01 != "e")
                            { buf = System.Text.Encoding.ASCII.GetBytes(SRData01); serialPort1.Write(buf, 0, 1); }
                            else if (SRData01 == "e")
                            { buf = BitConverter.GetBytes(27); serialPort1.Write(buf, 0, 1); }
                            iSend_Receive_Loop += 1;
                            // Reaching the end marker does all the end-of-send bookkeeping at
                            // once: it clears Send_flag so the single-step controls no longer
                            // restart Timer1, calls LoopStop, and hides the single-step and cancel
                            // buttons.
                            if (SRData01 == "行")
                            {
                                roop = false;
                                Send_flag = false;

                                LoopStop();

                                if (F17checkBoxPNC_Clear.Checked == true)
                                { richTextBox1.Text = ""; }
                                F17button_CAMM3Send_singlestep.Visible = false;
                                F17button_CAMM3Send_cancel.Visible = false;
                            }
                        }
                    }
                    catch { MessageBox.Show("エラー（途中終了）"); }
                }
                else if (F17checkBoxPNC25_30.Checked == true)
                {
                    // In PNC2500 mode the closing string is M5 and CR LF, sent unchanged. The loop
                    // stops after the line feed has been written.
                    Send_Receive_Text = "M5" + "\r\n";
                    try
                    {
                        while (roop)  //１行ずつ送信処理
                        {
                            SRData01 = Mid_A(Send_Receive_Text, iSend_Receive_Loop, 1);
                            buf = System.Text.Encoding.ASCII.GetBytes(SRData01); serialPort1.Write(buf, 0, 1);
                            iSend_Receive_Loop += 1;
                            if (SRData01 == "\n")
                            {
                                roop = false;
                                Send_flag = false;

                                LoopStop();

                                if (F17checkBoxPNC_Clear.Checked == true)
                                { richTextBox1.Text = ""; }
                                F17button_CAMM3Send_singlestep.Visible = false;
                                F17button_CAMM3Send_cancel.Visible = false;
                            }
                        }
                    }
                    catch { MessageBox.Show("エラー（途中終了）"); }
                }

                // The next-position display is reset to red zeros whether or not the closing
                // string went out without error.
                label_NextToGo_X.ForeColor = Color.Red; label_NextToGo_X.Text = "0.00";
                label_NextToGo_Y.ForeColor = Color.Red; label_NextToGo_Y.Text = "0.00";
                label_NextToGo_Z.ForeColor = Color.Red; label_NextToGo_Z.Text = "0.00";
                label_NextToGo_F.Text = "0";

                // After a tool-approach send started by F17button_FarstStep_Click, the editors are
                // left as they are. Otherwise richTextBox1 is either cleared or refilled from
                // richTextBox2, which is then emptied.
                if (bF17button_FarstStep == false)
                {
                    if (F17checkBoxPNC_Clear.Checked == true) { richTextBox1.Text = ""; } else { richTextBox1.Text = richTextBox2.Text; richTextBox2.Text = ""; }
                }
            }
            bF17button_FarstStep = false;
        }
        /// <summary>
        /// Sends a short approach or homing program using the same send path as a full job.
        /// F17textBox_FarstStep temporarily holds the command text and gets the user's text back at
        /// the end, even when opening the port throws.
        /// </summary>
        private void F17button_FarstStep_Click(object sender, EventArgs e)
        {
            // Setting this flag tells the cancel handler not to touch richTextBox1 and
            // richTextBox2 after this send.
            bF17button_FarstStep = true;
            string tmp02 = "";
            if (F17checkBoxPNC25_30.Checked == false)
            {
                if (F17textBox_FarstStep.Text == "") { MessageBox.Show("データがありません"); return; }
                // Text containing SECTION, HEADER or ENTITIES is refused as likely DXF rather than
                // NC code.
                if (System.Text.RegularExpressions.Regex.Match(F17textBox_FarstStep.Text, "(SECTION|HEADER|ENTITIES)").Success) { MessageBox.Show("データがdxfファイル？"); return; }

                tmp02 = F17textBox_FarstStep.Text;
                // G28 is put in front, and the passes below shrink runs of blank lines. For
                // example, X1, three newlines, Y2 becomes G28X1, newline, Y2, newline after the
                // three-newline pass.
                Send_Receive_Text = "G28" + F17textBox_FarstStep.Text + "\n";
                Send_Receive_Text = Send_Receive_Text.Replace("\n\n\n\n\n\n", "\n");
                Send_Receive_Text = Send_Receive_Text.Replace("\n\n\n\n\n", "\n");
                Send_Receive_Text = Send_Receive_Text.Replace("\n\n\n\n", "\n");
                Send_Receive_Text = Send_Receive_Text.Replace("\n\n\n", "\n");
                Send_Receive_Text = Send_Receive_Text.Replace("\n\n", "\n");
            }
            else if (F17checkBoxPNC25_30.Checked == true)
            {
                tmp02 = F17textBox_FarstStep.Text;
                // In PNC2500 mode the textbox content is ignored and a fixed M5 G28 X0 Y0 Z0 block
                // is sent instead.
                Send_Receive_Text = "\nM5G28X0Y0Z0\n";
            }
            // The command text replaces the textbox content while the send methods below run.
            // tmp02 keeps the user's text, which is put back on the last line.
            F17textBox_FarstStep.Text = Send_Receive_Text;

            try
            {
                // The port is set up before it is opened. A failure in either step, or in the send
                // methods, is caught and shown as a message, so Send_flag stays false if Open
                // throws.
                SerialPort_initialize_CAMM3();
                serialPort1.Open();
                if (serialPort1.IsOpen)
                {
                    Send_flag = true;
                    F17button_CAMM3Send_cancel.Visible = true;

                    // The output character counter and the next-step counter start from zero for
                    // each new send.
                    PNC_OUTmozi_cnt = 0;
                    iNextStepOutCnt = 0;
                    if (F17checkBoxPNC25_30.Checked == true)
                    {
                        Arrangement_PNC2500();
                        NcData_PNC2500out_Chenge();
                        SendCAMM3_PNC2500();
                    }
                    else
                    {
                        ZStepCount = 0;
                        // Scroll-bar value 0 stands for 0.5 on the feed display, the same as in
                        // the scroll-bar labels.
                        if (F17hScrollBar_Fmax.Value == 0) { label_NextToGo_F.Text = "0.5"; } else { label_NextToGo_F.Text = F17hScrollBar_Fmax.Value.ToString(); }

                        Arrangement_PNC3000();
                        NcData_CammGL1_Chenge();
                        SendCAMM3_PNC3000();
                    }
                }
            }
            catch (Exception In_Excep)
            {
                MessageBox.Show(In_Excep.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            F17textBox_FarstStep.Text = tmp02;
        }

        /// <summary>
        /// Timer1_processing_number picks the step routine. With 1 each tick runs Loop_PNC2500,
        /// with 2 Loop_PNC3000, and any other value makes the tick do nothing.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            if (Timer1_processing_number == 1)
            {
                Loop_PNC2500();
            }
            else if (Timer1_processing_number == 2)
            {
                Loop_PNC3000();
            }
        }
        /// <summary>
        /// Switches the panel between the two modes. Entering PNC2500 saves the approach text into
        /// the settings before hiding its box and feed controls. Leaving it reloads that text, so
        /// the user's approach program is kept across the switch.
        /// </summary>
        private void F17checkBoxPNC25_30_CheckedChanged(object sender, EventArgs e)
        {
            if (F17checkBoxPNC25_30.Checked == true)
            {
                F17checkBoxPNC25_30.Text = "PNC2500G(NC)";
                F17label_F0max.Visible = false; F17label_Fmax.Visible = false; F17hScrollBar_F0max.Visible = false; F17hScrollBar_Fmax.Visible = false; F17checkBoxPNC_EndStop.Visible = false;
                label146.Visible = false;
                F17textBox_FarstStep.Visible = false; F17button_FarstStep.Text = "HOME点へ";

                NCx2.Properties.Settings.Default.D_F17textBox_FarstStep=F17textBox_FarstStep.Text;
            }
            else
            {
                F17checkBoxPNC25_30.Text = "PNC3000(GL1)";
                F17textBox_FarstStep.Text = NCx2.Properties.Settings.Default.D_F17textBox_FarstStep;
                F17label_F0max.Visible = true; F17label_Fmax.Visible = true; F17hScrollBar_F0max.Visible = true; F17hScrollBar_Fmax.Visible = true; F17checkBoxPNC_EndStop.Visible = true;
                label146.Visible = true;
                F17textBox_FarstStep.Visible = true; F17button_FarstStep.Text = "工具アプローチ";
            }
        }

        /// <summary>
        /// The caption shows whether richTextBox1 is cleared after a send (消) or kept (残).
        /// </summary>
        private void F17checkBoxPNC_Clear_CheckedChanged(object sender, EventArgs e)
        {
            if (F17checkBoxPNC_Clear.Checked == true)
            {
                F17checkBoxPNC_Clear.Text = "送信後→消";
            }
            else
            {
                F17checkBoxPNC_Clear.Text = "送信後→残";
            }
        }

        /// <summary>
        /// Turning single-block off while a send is running restarts Timer1 straight away, so
        /// sending goes on continuously. Turning it on only shows the GoTo group.
        /// </summary>
        private void F17checkBoxPNC_singleblock_CheckedChanged(object sender, EventArgs e)
        {
            if (F17checkBoxPNC_singleblock.Checked == true)
            {
                F17checkBoxPNC_singleblock.Text = "シングルブロック ON";
                F17groupBox_GoTo.Visible = true;
            }
            else
            {
                F17checkBoxPNC_singleblock.Text = "シングルブロック OFF";
                F17groupBox_GoTo.Visible = false;
                if (Send_flag) { Timer1.Enabled = true; }
            }
        }
        /// <summary>
        /// Each click re-enables Timer1, but only while a send is in progress.
        /// </summary>
        private void F17button_CAMM3Send_singlestep_Click(object sender, EventArgs e)
        {
            if (Send_flag) { Timer1.Enabled = true; }
        }

        private void F17checkBoxPNC_Input1_CheckedChanged(object sender, EventArgs e)
        {
            if (F17checkBoxPNC_Input1.Checked == true)
            { F17checkBoxPNC_Input1.Text = "1=1μm\n(FANUC）"; }
            else
            { F17checkBoxPNC_Input1.Text = "1=1mm\n(OSP)"; }
        }

        private void F17checkBoxPNC_EndStop_CheckedChanged(object sender, EventArgs e)
        {
            if (F17checkBoxPNC_EndStop.Checked == true)
            {
                F17checkBoxPNC_EndStop.Text = "主軸停止終了";
            }
            else
            {
                F17checkBoxPNC_EndStop.Text = "主軸回転終了";
            }
        }

        /// <summary>
        /// Keeps the rapid limit F0max at or above the cutting limit Fmax. If Fmax is raised to or
        /// above F0max, F0max is set equal to it. For example, Fmax 10 and F0max 8 makes F0max 10.
        /// </summary>
        private void F17hScrollBar_Fmax_ValueChanged(object sender, EventArgs e)
        {
            int tmp02 = F17hScrollBar_Fmax.Value;
            if (tmp02 == 0)
            {
                F17label_Fmax.Text = "切削送り上限 0.5mm/sec";
            }
            else
            {
                F17label_Fmax.Text = "切削送り上限 " + tmp02 + "mm/sec";
            }
            if (F17hScrollBar_Fmax.Value < F17hScrollBar_F0max.Value) { } else { F17hScrollBar_F0max.Value = F17hScrollBar_Fmax.Value; }
        }
        /// <summary>
        /// The other half of the same rule: lowering F0max to or below Fmax pulls Fmax down to it.
        /// For example, F0max 5 and Fmax 10 makes Fmax 5. The nested ValueChanged then finds the
        /// two equal and leaves them as they are.
        /// </summary>
        private void F17hScrollBar_F0max_ValueChanged(object sender, EventArgs e)
        {
            int tmp02 = F17hScrollBar_F0max.Value;
            if (tmp02 == 0)
            {
                F17label_F0max.Text = "早送り(G00)上限 0.5mm/sec";
            }
            else
            {
                F17label_F0max.Text = "早送り(G00)上限 " + tmp02 + "mm/sec";
            }
            if (F17hScrollBar_F0max.Value > F17hScrollBar_Fmax.Value) { } else { F17hScrollBar_Fmax.Value = F17hScrollBar_F0max.Value; }
        }

        /// <summary>
        /// Rewrites CAM_text block by block into richTextBox2. It removes parenthesised text and
        /// spaces, splits each block into its words, tracks the tool position, and replaces R with
        /// I/J on G02/G03 arcs in the G17 plane. Each output block is written in a fixed word
        /// order, and CAM_text is emptied at the end.
        /// </summary>
        private void NcData_RtoIJ()
        {
            // 円弧データを書き換え（R40⇒I?J?へ）
            int a = 0, e = 0, i = 0;
            int n = 0;
            string c = "";
            string tmp04 = "";
            // tmp03[axis, 0] is the X, Y or Z position at the start of the current block, and
            // tmp03[axis, 1] is the position at its end, always kept as absolute values.
            float[,] tmp03 = new float[3, 2];
            tmp03[0, 0] = 0f;
            tmp03[0, 1] = 0f;
            tmp03[1, 0] = 0f;
            tmp03[1, 1] = 0f;
            tmp03[2, 0] = 0f;
            tmp03[2, 1] = 0f;
            float tmp05 = 0;
            float tmp06 = 0;
            float tmp07 = 0;
            float tmp08 = 0;
            // These strings collect the text of one block per word type: tmp12 unparsed text,
            // tmp13 G, tmp21 S, tmp22 F, tmp23 N, tmp24 M, tmp30 to tmp32 X Y Z, tmp33 I, and
            // tmp34 J plus any R kept as written.
            string tmp12 = "";
            string tmp13 = "";
            string tmp21 = "";
            string tmp22 = "";
            string tmp23 = "";
            string tmp24 = "";
            string tmp30 = "";
            string tmp31 = "";
            string tmp32 = "";
            string tmp33 = "";
            string tmp34 = "";
            // The modal state carries across blocks. Absolute follows G90/G91, GG holds the motion
            // code 0 to 3, and GG0123 the plane 17 to 19. G90 and G17 are assumed until the text
            // says otherwise.
            bool Absolute = true;
            int GG = 0;
            int GG0123 = 17;
            bool renketuARC_B = false;
            bool tmphikaku = false;
            bool tmphikaku_X = false;
            bool tmphikaku_Y = false;
            bool tmphikaku_Z = false;
            int kakko = 0;
            int tmpEnd = 0;
            float tmp20 = 0f, tmp21A = 0f, tmp22A = 0f, tmp23A = 0f;
            float tmp25, tmp26, tmp27, tmp28;

            #region "()消去"
            // Deletes each parenthesised span. If ")" comes before the next newline, the text
            // through ")" is removed. If there is no ")" but a newline follows, the text through
            // that newline is removed. Any other layout, including ")" on the last line with no
            // newline after it, stops the method with a message.
            for (; e > -1; e = n)
            {
                n = CAM_text.IndexOf("(", e);
                if (n < 0) break;
                tmpEnd = CAM_text.IndexOf(")", n + 1);
                kakko = CAM_text.IndexOf("\n", n + 1);
                // For example, G01X1(CUT) followed by a newline and G02 gives n=5, tmpEnd=9 and
                // kakko=10, leaving G01X1, newline, G02. The search then starts again at n.
                if ((tmpEnd > 0) & (tmpEnd < kakko))
                    e = tmpEnd;
                else if ((tmpEnd < 0) & (kakko > 0))
                    e = kakko;
                else
                { MessageBox.Show("　(　カッコの終わりがわかりません"); return; }
                CAM_text = CAM_text.Remove(n, e - n + 1);
            }
            e = 0;
            #endregion

            CAM_text = CAM_text.Replace(" ", "");
            string[] CAM_textK = new string[countGyou];
            // Existing ⇒ characters are removed first, so that the only ⇒ left are the markers
            // inserted below.
            CAM_text = CAM_text.Replace("⇒", "");
            CAM_text = CAM_text.Replace("%", " %");
            CAM_text = CAM_text.Replace("#", " #");
            CAM_text = CAM_text.Replace("$", " $");
            CAM_text = CAM_text.Replace("=", " =");
            CAM_text = CAM_text.Replace("!", " !");
            CAM_text = CAM_text.Replace("*", " *");
            CAM_text = CAM_text.Replace("+", " +");
            // Letters read as fields (F G I J K M N R S X Y Z) get a space and a ⇒ marker in
            // front. The other letters get only a space, so their words end up in the gaps between
            // markers.
            CAM_text = CAM_text.Replace("A", " A");
            CAM_text = CAM_text.Replace("B", " B");
            CAM_text = CAM_text.Replace("C", " C");
            CAM_text = CAM_text.Replace("D", " D");
            CAM_text = CAM_text.Replace("E", " E");
            CAM_text = CAM_text.Replace("F", " ⇒F");
            CAM_text = CAM_text.Replace("G", " ⇒G");
            CAM_text = CAM_text.Replace("H", " H");
            CAM_text = CAM_text.Replace("I", " ⇒I");
            CAM_text = CAM_text.Replace("J", " ⇒J");
            CAM_text = CAM_text.Replace("K", " ⇒K");
            CAM_text = CAM_text.Replace("L", " L");
            CAM_text = CAM_text.Replace("M", " ⇒M");
            CAM_text = CAM_text.Replace("N", " ⇒N");
            CAM_text = CAM_text.Replace("O", " O");
            CAM_text = CAM_text.Replace("P", " P");
            CAM_text = CAM_text.Replace("Q", " Q");
            CAM_text = CAM_text.Replace("R", " ⇒R");
            CAM_text = CAM_text.Replace("S", " ⇒S");
            CAM_text = CAM_text.Replace("T", " T");
            CAM_text = CAM_text.Replace("U", " U");
            CAM_text = CAM_text.Replace("V", " V");
            CAM_text = CAM_text.Replace("W", " W");
            CAM_text = CAM_text.Replace("X", " ⇒X");
            CAM_text = CAM_text.Replace("Y", " ⇒Y");
            CAM_text = CAM_text.Replace("Z", " ⇒Z");
            // Blank lines are shrunk, and each newline gets a space and a marker, so the last word
            // of a block ends at a space and the marker is followed by the newline.
            CAM_text = CAM_text.Replace("\n\n\n\n", "\n");
            CAM_text = CAM_text.Replace("\n\n\n", "\n");
            CAM_text = CAM_text.Replace("\n\n", "\n");
            CAM_text = CAM_text.Replace("\n", " ⇒\n");

            i = CAM_text.Length;

            int TestMinasu = 0;
            // Walks from marker to marker. After each case, e sits on the space that ends the
            // value, and e + 1 is where the next search starts.
            while (i > e)
            {
                TestMinasu = e;
                e = CAM_text.IndexOf("⇒", e);
                if (e < 0) break;
                // A gap of more than 2 characters between markers means unparsed text. It is kept
                // in tmp12, each piece of a block after the one before.
                if (e - TestMinasu > 2)
                { tmp12 = tmp12 + Mid_A(CAM_text, TestMinasu, e - TestMinasu); }
                // The character after the marker decides the case: a field letter, or the newline
                // that closes the block.
                string a22 = Mid_A(CAM_text, e + 1, 1);
                switch (a22)
                {
                    case "X":
                        // The value runs from two characters after the marker up to the next
                        // space. For ⇒X10.5 followed by a space, c is "10.5".
                        n = e;
                        e = CAM_text.IndexOf(" ", n);
                        c = Mid_A(CAM_text, n + 2, e - n - 2);
                        tmp03[0, 1] = float.Parse(c);
                        tmp30 = tmp30 + "X" + c;
                        tmphikaku = true;
                        tmphikaku_X = true;
                        break;
                    case "Y":
                        n = e;
                        e = CAM_text.IndexOf(" ", n);
                        c = Mid_A(CAM_text, n + 2, e - n - 2);
                        tmp03[1, 1] = float.Parse(c);
                        tmp31 = tmp31 + "Y" + c;
                        tmphikaku = true;
                        tmphikaku_Y = true;
                        break;
                    case "Z":
                        n = e;
                        e = CAM_text.IndexOf(" ", n);
                        c = Mid_A(CAM_text, n + 2, e - n - 2);
                        tmp03[2, 1] = float.Parse(c);
                        tmp32 = tmp32 + "Z" + c;
                        tmphikaku = true;
                        tmphikaku_Z = true;
                        break;
                    case "I":
                        n = e;
                        e = CAM_text.IndexOf(" ", n);
                        c = Mid_A(CAM_text, n + 2, e - n - 2);
                        tmp05 = float.Parse(c);
                        tmp33 = tmp33 + "I" + c;
                        tmphikaku = true;
                        break;
                    case "J":
                        n = e;
                        e = CAM_text.IndexOf(" ", n);
                        c = Mid_A(CAM_text, n + 2, e - n - 2);
                        tmp06 = float.Parse(c);
                        tmp34 = tmp34 + "J" + c;
                        tmphikaku = true;
                        break;
                    case "R":
                        n = e;
                        e = CAM_text.IndexOf(" ", n);
                        c = Mid_A(CAM_text, n + 2, e - n - 2);
                        tmp07 = float.Parse(c);
                        // In G17 the R is left out of the text here and worked into I/J at the end
                        // of the block. In G18 and G19 it is copied next to J unchanged.
                        if (GG0123 != 17) tmp34 = tmp34 + "R" + c;
                        renketuARC_B = true;
                        break;
                    case "G":
                        n = e;
                        e = CAM_text.IndexOf(" ", n);
                        c = Mid_A(CAM_text, n + 2, e - n - 2);
                        // A G with no number is copied as read.
                        if (!float.TryParse(c, out tmp08)) { tmp13 = tmp13 + "G" + c; break; }
                        // The G90/G91 state, the motion code 0 to 3 and the plane 17 to 19 are
                        // recorded. Other numbers such as G04 or G40 change no state and are only
                        // copied.
                        if (tmp08 == 90)
                            Absolute = true;
                        else if (tmp08 == 91)
                            Absolute = false;
                        else if (tmp08 >= 0 && tmp08 <= 3)
                            GG = (int)tmp08;
                        else if (tmp08 >= 17 && tmp08 <= 19)
                            GG0123 = (int)tmp08;
                        tmp13 = tmp13 + "G" + c;
                        break;
                    case "S":
                        n = e;
                        e = CAM_text.IndexOf(" ", n);
                        c = Mid_A(CAM_text, n + 2, e - n - 2);
                        tmp21 = tmp21 + "S" + c;
                        break;
                    case "N":
                        n = e;
                        e = CAM_text.IndexOf(" ", n);
                        c = Mid_A(CAM_text, n + 2, e - n - 2);
                        tmp23 = tmp23 + "N" + c;
                        break;
                    case "F":
                        n = e;
                        e = CAM_text.IndexOf(" ", n);
                        c = Mid_A(CAM_text, n + 2, e - n - 2);
                        tmp22 = tmp22 + "F" + c;
                        break;
                    case "M":
                        n = e;
                        e = CAM_text.IndexOf(" ", n);
                        c = Mid_A(CAM_text, n + 2, e - n - 2);
                        tmp24 = tmp24 + "M" + c;
                        break;

                    // Closes a block. Positions are fixed first, then any R arc is converted, and
                    // then the block text is built and the end position becomes the next start.
                    case "\n":

                        if (tmphikaku)
                        {
                            // In incremental mode a given axis value is added to the start, so X5
                            // after X10 ends at 15. An axis that is not given stays at the start,
                            // while the copied text keeps the incremental number. In absolute mode
                            // an axis that is not given still holds the previous end.
                            if (Absolute == false)
                            {
                                if (tmphikaku_X == true)
                                    tmp03[0, 1] = tmp03[0, 1] + tmp03[0, 0];
                                else
                                    tmp03[0, 1] = tmp03[0, 0];
                                if (tmphikaku_Y == true)
                                    tmp03[1, 1] = tmp03[1, 1] + tmp03[1, 0];
                                else
                                    tmp03[1, 1] = tmp03[1, 0];
                                if (tmphikaku_Z == true)
                                    tmp03[2, 1] = tmp03[2, 1] + tmp03[2, 0];
                                else
                                    tmp03[2, 1] = tmp03[2, 0];
                            }
                            // Only an R in a block that also has a coordinate reaches here, since
                            // R alone does not set tmphikaku.
                            if (renketuARC_B == true)
                            {
                                // Only G02 and G03 turn R into I/J; any other block keeps its R.
                                if (GG == 2)
                                {
                                    if (GG0123 == 17)
                                    {
                                        // tmp22A and tmp23A are the chord from the start to the
                                        // end point in X and Y.
                                        tmp22A = tmp03[0, 1] - tmp03[0, 0];
                                        tmp23A = tmp03[1, 1] - tmp03[1, 0];
                                        // When twice the radius equals the chord length rounded to
                                        // 2 decimals, the arc is a half circle and its centre is
                                        // the midpoint of the chord.
                                        if (Math.Abs(tmp07) * 2f == (float)Math.Round(Math.Pow(Math.Pow(tmp22A, 2d) + Math.Pow(tmp23A, 2d), 0.5), 2))
                                        {
                                            tmp20 = (float)Math.Round(0.5f * tmp22A + tmp03[0, 0], 2);
                                            tmp21A = (float)Math.Round(0.5f * tmp23A + tmp03[1, 0], 2);
                                        }
                                        else if (tmp07 > 0f)
                                        {
                                            // Otherwise the centre lies at the distance sqrt(R² −
                                            // (L/2)²) from the midpoint, along the chord normal.
                                            // For example, G02 from (0,0) to (6,0) with R5 gives
                                            // L=6 and an offset of 4, which puts the centre at
                                            // (3,−4) and writes I3.000 J−4.000.
                                            tmp25 = (float)Math.Pow(Math.Pow(tmp22A, 2d) + Math.Pow(tmp23A, 2d), 0.5);
                                            tmp26 = (float)Math.Pow(Math.Pow(tmp07, 2d) - Math.Pow(0.5f * tmp25, 2d), 0.5);
                                            tmp27 = tmp22A * (tmp26 / tmp25);
                                            tmp28 = tmp23A * (tmp26 / tmp25);
                                            tmp20 = (float)Math.Round(0.5f * tmp22A + tmp03[0, 0] + tmp28, 2);
                                            tmp21A = (float)Math.Round(0.5f * tmp23A + tmp03[1, 0] - tmp27, 2);
                                        }
                                        else
                                        {
                                            // A negative R puts the centre on the other side of
                                            // the chord, which is the long way round.
                                            tmp25 = (float)Math.Pow(Math.Pow(tmp22A, 2d) + Math.Pow(tmp23A, 2d), 0.5);
                                            tmp26 = (float)Math.Pow(Math.Pow(tmp07, 2d) - Math.Pow(0.5f * tmp25, 2d), 0.5);
                                            tmp27 = tmp22A * (tmp26 / tmp25);
                                            tmp28 = tmp23A * (tmp26 / tmp25);
                                            tmp20 = (float)Math.Round(0.5f * tmp22A + tmp03[0, 0] - tmp28, 2);
                                            tmp21A = (float)Math.Round(0.5f * tmp23A + tmp03[1, 0] + tmp27, 2);
                                        }
                                        tmp08 = tmp07;

                                        // tmp07 is replaced by half the chord. This is the
                                        // smallest radius that can join the two points, and it is
                                        // offered in the message below.
                                        tmp07 = (float)(Math.Round(Math.Pow(Math.Pow(tmp22A, 2d) + Math.Pow(tmp23A, 2d), 0.5), 2) / 2d);


                                        // R smaller than half the chord makes the square root NaN.
                                        // A zero-length chord also gives NaN here, because 0 times
                                        // infinity is NaN. The block then gets the minimum R and
                                        // an (I?J?) note in its tail instead of I/J.
                                        if (float.IsNaN(tmp20))
                                        {
                                            MessageBox.Show((a + 1).ToString() + "行目(G02)のR" + tmp08.ToString() + "が繋がりません。\n可能であれば、Rを" + tmp07.ToString("F3") + "より大きくして下さい。");
                                            tmp12 = tmp12 + "R" + tmp07.ToString("F3") + "(I?J?)";
                                        }
                                        else if (float.IsNaN(tmp21A))
                                        {
                                            MessageBox.Show((a + 1).ToString() + "行目(G02)のR" + tmp08.ToString() + "が繋がりません。\n可能であれば、Rを" + tmp07.ToString("F3") + "より大きくして下さい。");
                                            tmp12 = tmp12 + "R" + tmp07.ToString("F3") + "(I?J?)";
                                        }
                                        else
                                        {
                                            if (tmp20 - tmp03[0, 0] != 0) tmp33 = "I" + (tmp20 - tmp03[0, 0]).ToString("F3");
                                            if (tmp21A - tmp03[1, 0] != 0) tmp34 = "J" + (tmp21A - tmp03[1, 0]).ToString("F3");
                                        }
                                    }
                                }
                                else if (GG == 3)
                                {
                                    //G03
                                    if (GG0123 == 17)
                                    {
                                        // G03 uses the same geometry with the normal turned the
                                        // other way, so each R sign puts the centre on the side
                                        // opposite to G02.
                                        tmp22A = tmp03[0, 1] - tmp03[0, 0];
                                        tmp23A = tmp03[1, 1] - tmp03[1, 0];
                                        if (Math.Abs(tmp07) * 2f == (float)Math.Round(Math.Pow(Math.Pow(tmp22A, 2d) + Math.Pow(tmp23A, 2d), 0.5), 2))
                                        {
                                            tmp20 = (float)Math.Round(0.5f * tmp22A + tmp03[0, 0], 2);
                                            tmp21A = (float)Math.Round(0.5f * tmp23A + tmp03[1, 0], 2);
                                        }
                                        else if (tmp07 > 0f)
                                        {
                                            tmp25 = (float)Math.Pow(Math.Pow(tmp22A, 2d) + Math.Pow(tmp23A, 2d), 0.5);
                                            tmp26 = (float)Math.Pow(Math.Pow(tmp07, 2d) - Math.Pow(0.5f * tmp25, 2d), 0.5);
                                            tmp27 = tmp22A * (tmp26 / tmp25);
                                            tmp28 = tmp23A * (tmp26 / tmp25);
                                            tmp20 = (float)Math.Round(0.5f * tmp22A + tmp03[0, 0] - tmp28, 2);
                                            tmp21A = (float)Math.Round(0.5f * tmp23A + tmp03[1, 0] + tmp27, 2);
                                        }
                                        else
                                        {
                                            tmp25 = (float)Math.Pow(Math.Pow(tmp22A, 2d) + Math.Pow(tmp23A, 2d), 0.5);
                                            tmp26 = (float)Math.Pow(Math.Pow(tmp07, 2d) - Math.Pow(0.5f * tmp25, 2d), 0.5);
                                            tmp27 = tmp22A * (tmp26 / tmp25);
                                            tmp28 = tmp23A * (tmp26 / tmp25);
                                            tmp20 = (float)Math.Round(0.5f * tmp22A + tmp03[0, 0] + tmp28, 2);
                                            tmp21A = (float)Math.Round(0.5f * tmp23A + tmp03[1, 0] - tmp27, 2);
                                        }
                                        tmp08 = tmp07;

                                        tmp07 = (float)(Math.Round(Math.Pow(Math.Pow(tmp22A, 2d) + Math.Pow(tmp23A, 2d), 0.5), 2) / 2d);


                                        if (float.IsNaN(tmp20))
                                        {
                                            MessageBox.Show((a + 1).ToString() + "行目(G03)のR" + tmp08.ToString() + "が繋がりません。\n可能であれば、Rを" + tmp07.ToString("F3") + "より大きくして下さい。");
                                            tmp12 = tmp12 + "R" + tmp07.ToString("F3") + "(I?J?)";
                                        }
                                        else if (float.IsNaN(tmp21A))
                                        {
                                            MessageBox.Show((a + 1).ToString() + "行目(G03)のR" + tmp08.ToString() + "が繋がりません。\n可能であれば、Rを" + tmp07.ToString("F3") + "より大きくして下さい。");
                                            tmp12 = tmp12 + "R" + tmp07.ToString("F3") + "(I?J?)";
                                        }
                                        else
                                        {
                                            if (tmp20 - tmp03[0, 0] != 0) tmp33 = "I" + (tmp20 - tmp03[0, 0]).ToString("F3");
                                            if (tmp21A - tmp03[1, 0] != 0) tmp34 = "J" + (tmp21A - tmp03[1, 0]).ToString("F3");
                                        }
                                    }
                                }
                                else tmp12 = tmp12 + "R" + numerical_check(1, tmp07.ToString());
                            }
                        }
                        // Words are written in the order N, G, X, Y, Z, I, J/R, S, F, M, then
                        // unparsed text. Each finished block fills one slot of CAM_textK, so the
                        // block count must stay within countGyou.
                        CAM_textK[a] = tmp23 + tmp13 + tmp30 + tmp31 + tmp32 + tmp33 + tmp34 + tmp21 + tmp22 + tmp24 + tmp12;
                        tmp13 = "";
                        tmp21 = "";
                        tmp22 = "";
                        tmp24 = "";
                        tmp30 = "";
                        tmp31 = "";
                        tmp32 = "";
                        tmp23 = "";
                        tmp33 = "";
                        tmp34 = "";
                        tmp12 = "";

                        // The end point becomes the next block's start, and the per-block flags
                        // and strings are cleared. The modal G state is kept.
                        tmp03[0, 0] = tmp03[0, 1];
                        tmp03[1, 0] = tmp03[1, 1];
                        tmp03[2, 0] = tmp03[2, 1];
                        tmp05 = 0;
                        tmp06 = 0;
                        tmphikaku_X = false;
                        tmphikaku_Y = false;
                        tmphikaku_Z = false;
                        tmphikaku = false;
                        renketuARC_B = false;
                        a += 1;
                        break;
                    default:
                        break;
                }
                e = e + 1;
            }
            // Only the a finished blocks are joined. Text after the last newline marker is not
            // included.
            tmp04 = String.Join("\n", CAM_textK, 0, a);
            richTextBox2.Text = tmp04 + "\n";
            CAM_text = "";
        }
        /// <summary>
        /// checkBox1 picks which editor must be non-empty: richTextBox1 when unchecked,
        /// richTextBox2 when checked. LineCheckAndTextCopy runs before CAM_text is checked and
        /// converted.
        /// </summary>
        private void button35_Click(object sender, EventArgs e)
        {
            if (richTextBox1.Text == "" && checkBox1.Checked == false) return;
            if (richTextBox2.Text == "" && checkBox1.Checked == true) return;

            LineCheckAndTextCopy();

            if (checkBox1.Checked == false)
            {
                // The DXF check applies only when checkBox1 is unchecked.
                if (System.Text.RegularExpressions.Regex.Match(CAM_text, "(SECTION|HEADER|ENTITIES)").Success) { MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな"); return; }
            }
            NcData_RtoIJ();
        }

        /// <summary>
        /// Opens Form4 on tab setting 2. An open Form4 that was on another tab setting is closed
        /// first. Closing a modeless form disposes it, so the IsDisposed test below then creates a
        /// fresh one. The window state comes from the saved setting.
        /// </summary>
        private void button36_Click(object sender, EventArgs e)
        {
            if (form4 != null && NCx2.Properties.Settings.Default.D_F4tabControl1 != 2)
            {
                form4.Close();
            }
            NCx2.Properties.Settings.Default.D_F4tabControl1 = 2;
            // Form1Instance is set before Form4 is created, so the new form can reach this Form1
            // through it.
            Form1.Form1Instance = this;
            if (form4 == null || form4.IsDisposed)
            {
                form4 = new NCx2.Form4();
                form4.Show();
            }
            form4.Activate();
            if (NCx2.Properties.Settings.Default.D_Form4_SizeMaximum == true)
            { form4.WindowState = FormWindowState.Maximized; }
            else
            { form4.WindowState = FormWindowState.Normal; }
        }

        /// <summary>
        /// Switches the panel into Z0 mode or back out. Checking it hides the normal send controls
        /// and the Y end position and turns the return-point label red. Unchecking it restores the
        /// grey caption and the normal layout.
        /// </summary>
        private void checkBox_MCxCAMM3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_MCxCAMM3.Checked)
            {
                checkBox_MCxCAMM3.ForeColor = Color.FromArgb(255, 0,0);//赤
                groupBox30.Visible = false; f13button_send.Visible = false;                

                label71.ForeColor = Color.FromArgb(255, 0, 0); label71.Text = "「Z0 設定」"; textBoxReturnP2.ForeColor = Color.FromArgb(255, 0, 0);
                label_MCxCAMM3.Visible = true;
                label108.Visible = false; textBox_YEndPosi.Visible = false;

            }
            else
            {
                checkBox_MCxCAMM3.ForeColor = Color.FromArgb(192, 192, 192);//グレー
                groupBox30.Visible = true; f13button_send.Visible = true;           
                label71.ForeColor = Color.FromArgb(0, 0, 0); label71.Text = "復帰点(I) ↑"; textBoxReturnP2.ForeColor = Color.FromArgb(0, 0, 0);
                label108.Visible = true; textBox_YEndPosi.Visible = true;
                label_MCxCAMM3.Visible = false;
            }
        }

        /// <summary>
        /// When maximised, the controls are moved by the size beyond a 865×506 base, with half the
        /// extra width going to each text box. For example, a width of 1265 widens TextBox1 by 200
        /// and moves tabControl1 by 400. Any other window state puts back the fixed small layout.
        /// </summary>
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                TextBox1.Width += (int)((Width - 865) * 0.5);
                TextBox1.Height += (Height - 506);
                TextBox2.Left += (int)((Width - 865) * 0.5);
                TextBox2.Width = TextBox1.Width;
                TextBox2.Height += (Height - 506);
                tabControl1.Left += Width - 865;
                label2.Left += (int)((Width - 865) * 0.5);
                label3.Left += Width - 865;
                label4.Left += (int)((Width - 865) * 0.5);
                f17button_Move2.Left += (int)((Width - 865) * 0.5);
            }
            else
            {
                TextBox1.Width = 220;
                TextBox1.Height = 390;
                TextBox2.Left = 230;
                TextBox2.Width = 220;
                TextBox2.Height = 390;
                tabControl1.Left = 456;
                label2.Left = 110;
                label3.Left = 338;
                label4.Left = 240;
                f17button_Move2.Left = 218;
            }
        }

        /// <summary>
        /// Runs the RegionCat routine that matches the selected tab of tabControl6, index 0 to 5.
        /// Any other index does nothing.
        /// </summary>
        private void F19button_RegionCat_Click(object sender, EventArgs e)
        {
            if (tabControl6.SelectedIndex == 0)
            {
                RegionCat_FACE();
            }
            else if (tabControl6.SelectedIndex == 1)
            {
                RegionCat_GURUGURU();
            }
            else if (tabControl6.SelectedIndex == 2)
            {
                RegionCat_C_pocket();
            }
            else if (tabControl6.SelectedIndex == 3)
            {
                RegionCat_S_pocket();
            }
            else if (tabControl6.SelectedIndex == 4)
            {
                RegionCat_C_Contour();
            }
            else if (tabControl6.SelectedIndex == 5)
            {
                RegionCat_S_Contour();
            }
       }
    }
}
