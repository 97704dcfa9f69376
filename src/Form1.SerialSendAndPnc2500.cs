/*
 * Sends NC text from the main form over serialPort1 and rewrites NC programs for the PNC/CAMM3
 * send path. The plain send handler works out which text box holds non-DXF data by matching the
 * DXF keywords SECTION, HEADER or ENTITIES. It converts or swaps the boxes as needed, trims the
 * text, optionally wraps it in % lines and hands it to SendString. It then puts the boxes back.
 * The CAMM3 handler configures the port from the PNC combo boxes and runs a pipeline that starts
 * with Arrangement_PNC2500 or Arrangement_PNC3000. Send_Receive_Text carries the text between
 * these steps. Send_flag and Receive_flag mark a transfer in progress, which blocks tab changes
 * and enables Esc. LoopStop is the shared teardown that closes the port and resets every transfer
 * button.
 */
using System;
using System.Windows;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Input;
using static System.Net.Mime.MediaTypeNames;
using System.Drawing;
using System.Numerics;
using System.CodeDom.Compiler;
using System.Security.Cryptography;
using Microsoft.VisualBasic;
using System.Drawing.Text;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /*************************************************************/
        /***********************************************　送信関連　*/
        private void f13button_send_Click(object sender, EventArgs e)
        {
            // Before_Change keeps what richTextBox1 showed before sending so it can be restored
            // afterwards; bChangePP records that the boxes were swapped and must be swapped back.
            string Before_Change = "";
            bool bChangePP = false;

            if (richTextBox1.Text == "" && richTextBox2.Text == "")
            {
                //何もしない。
            }
            else
            {
                // With an empty After box and DXF in the Before box, the DXF is converted first
                // and the result is moved into richTextBox1, because richTextBox1 is the box whose
                // text gets sent.
                if (richTextBox2.Text == "" && System.Text.RegularExpressions.Regex.Match(richTextBox1.Text, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    MessageBox.Show("「変換前」がDXFデータなので、NCプログラムに変換した後に送信します。");
                    getglyph_NCchenge();
                    Before_Change = richTextBox1.Text;
                    richTextBox1.Text = richTextBox2.Text;
                    richTextBox2.Text = "";
                    bChangePP = true;
                }
                else if (System.Text.RegularExpressions.Regex.Match(richTextBox1.Text, "(SECTION|HEADER|ENTITIES)").Success && !System.Text.RegularExpressions.Regex.Match(richTextBox2.Text, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    // Here Before holds DXF and After holds non-DXF text, which cannot be empty
                    // because that case was caught above, so the After text is sent without
                    // converting again.
                    Before_Change = richTextBox1.Text;
                    richTextBox1.Text = richTextBox2.Text;
                    richTextBox2.Text = "";
                    bChangePP = true;
                }

                else if (!System.Text.RegularExpressions.Regex.Match(richTextBox1.Text, "(SECTION|HEADER|ENTITIES)").Success && !System.Text.RegularExpressions.Regex.Match(richTextBox2.Text, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    // When neither box holds DXF and both are filled, the After text is sent. When
                    // only After is filled, it is sent and an empty Before is restored later. When
                    // only Before is filled, it is sent in place with no swap.
                    if (richTextBox1.Text != "" && richTextBox2.Text != "")
                    {
                        MessageBox.Show("「変換後」側のデータを送信します。");
                        Before_Change = richTextBox1.Text;
                        richTextBox1.Text = richTextBox2.Text;
                        richTextBox2.Text = "";
                        bChangePP = true;
                    }
                    else if (richTextBox1.Text == "" && richTextBox2.Text != "")
                    {
                        MessageBox.Show("「変換後」側のデータを送信します。");
                        richTextBox1.Text = richTextBox2.Text;
                        richTextBox2.Text = "";
                        bChangePP = true;
                    }
                    else if (richTextBox1.Text != "")
                    {
                        MessageBox.Show("「変換前」側のデータを送信します。");
                    }
                }
                else
                {
                    // The only case left is that the After box matches the DXF keywords, so
                    // nothing is sent.
                    MessageBox.Show("「変換後」側がDXFデータ？");
                    return;
                }


                try
                {
                    // Any port left open is closed first so SerialPort_initialize can apply fresh
                    // settings before Open.
                    if (serialPort1.IsOpen) serialPort1.Close();
                    SerialPort_initialize();
                    serialPort1.Open();
                    if (serialPort1.IsOpen)
                    {
                        label2.Text = "Send　送信側(NC)"; label2.ForeColor = Color.FromArgb(255, 0, 0);//送信中
                        label3.Text = "";
                        getglyph_button.Enabled = false;
                        f13button_send.Enabled = false;
                        f13button_Send_cancele.Visible = true;
                        f13button_Send_cancele.Text = "送信停止( &Esc ) ";
                        f13button_send.Text = "送信待ち";
                        // Send_Receive_Text is the buffer used for sending. richTextBox1 is
                        // rewritten at each trimming step, so richTextBox1.Text.Length stays equal
                        // to the buffer length used in the index arithmetic below.
                        Send_Receive_Text = richTextBox1.Text;
                        try
                        {
                            // Leading newline and % characters are removed one at a time, then
                            // trailing ones, so "%\nG01X1\n%\n" is reduced to "G01X1". Any
                            // exception during trimming is reported as having no data to send.
                            while (Mid_A(Send_Receive_Text, 0, 1) == "\n" || Mid_A(Send_Receive_Text, 0, 1) == "%")
                            {
                                Send_Receive_Text = Mid_A(Send_Receive_Text, 1, richTextBox1.Text.Length - 1);
                                richTextBox1.Text = Send_Receive_Text;
                            }
                            while (Mid_A(Send_Receive_Text, (richTextBox1.Text.Length - 1), 1) == "\n" || Mid_A(Send_Receive_Text, (richTextBox1.Text.Length - 1), 1) == "%")
                            {
                                Send_Receive_Text = Mid_A(Send_Receive_Text, 0, richTextBox1.Text.Length - 1);
                                richTextBox1.Text = Send_Receive_Text;
                            }
                            //付ける（初期）
                            if (f17comboBox_Parsent.Text == "付ける") Send_Receive_Text = "%\n" + Send_Receive_Text + "\n%";

                            richTextBox1.Text = Send_Receive_Text + "\n";//gcode末尾は\n
                        }
                        catch
                        {
                            // The boxes are put back and LoopStop closes the port and resets the
                            // buttons before returning.
                            MessageBox.Show("送信できるデータはありません。");

                            richTextBox2.Text = richTextBox1.Text;//gcodeを表示するためのデータなので、変えておく
                            richTextBox1.Text = Before_Change;

                            getglyph_button.Enabled = true;
                            f13button_send.Enabled = true;
                            LoopStop();
                            return;
                        }
                        // After SendString the buttons are re-enabled and the labels returned to
                        // their idle text.
                        SendString();
                        getglyph_button.Enabled = true;
                        f13button_send.Enabled = true;

                        label2.Text = "Before　変換前(DXF)"; label2.ForeColor = Color.FromArgb(0, 0, 0);//送信終了
                        label3.Text = "After　変換後(NC)"; label2.ForeColor = Color.FromArgb(0, 0, 0);
                        // After a swap, the sent NC text goes back to the After box and the saved
                        // text to the Before box, so the layout matches what the user had before
                        // pressing send.
                        if (bChangePP)
                        {
                            richTextBox2.Text = richTextBox1.Text;//gcodeをおいておく
                            richTextBox1.Text = Before_Change;//元の表示に戻しておく
                        }

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // On a port or send error the same swap-back runs, so the displayed data is
                    // not lost.
                    if (bChangePP)
                    {
                        richTextBox2.Text = richTextBox1.Text;//gcodeを表示するためのデータなので、変えておく
                        richTextBox1.Text = Before_Change;
                    }
                }
            }
        }
        /// <summary>
        /// Esc acts only while a send or receive is flagged. Send_flag is cleared before LoopStop
        /// runs, so LoopStop shows its ended message only for a receive.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (Send_flag || Receive_flag)
            {
                if (e.KeyData == Keys.Escape)
                {
                    f17button_SendReceive_cancele.BackColor = Color.Pink;
                    Send_flag = false;
                    Timer1.Enabled = false;
                    LoopStop();
                    f17button_SendReceive_cancele.BackColor = Color.Transparent;
                }
            }
        }
        /// <summary>
        /// Cancelling the Selecting event keeps the current tab for as long as either transfer flag
        /// is set.
        /// </summary>
        private void TabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (Send_flag || Receive_flag) e.Cancel = true;
        }
        /// <summary>
        /// Shared teardown for the transfer paths in this class. It stops Timer1 and shows a
        /// message only when exactly one of the two flags is set. It then clears the buffer and
        /// flags, releases the port, and restores the send, receive and cancel buttons on both
        /// pages.
        /// </summary>
        private void LoopStop()
        {
            Timer1.Enabled = false;
            if (Send_flag && (!Receive_flag)) MessageBox.Show("送信を終了させました。");
            else if ((!Send_flag) && Receive_flag) MessageBox.Show("受信を終了させました。");

            Send_Receive_Text = "";
            Send_flag = false;
            Receive_flag = false;
            // DiscardInBuffer throws on a closed port, hence the IsOpen guard. Unread input is
            // dropped before Close so the next transfer starts empty.
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.Close();
            }
            f17button_send.Text = "送信";
            f17button_receive.Text = "受信";
            f13button_send.Text = "送信";
            f17button_send.Enabled = true;
            f17button_receive.Enabled = true;
            f17button_Move.Enabled = true;
            button_TsuushinR.Visible = true;
            f17button_SendReceive_cancele.Visible = false;
            f13button_Send_cancele.Visible = false;
            f17button_SendReceive_cancele.BackColor = Color.Transparent;
            f13button_Send_cancele.BackColor = Color.Transparent;

            F17button_CAMM3_send.Text = "CAMM3 送信";
            F17button_CAMM3_send.Enabled = true;

            // Selecting everything, setting the background white and then selecting nothing
            // removes any line highlighting and leaves the caret at the start.
            richTextBox1.Select(0, richTextBox1.TextLength);//全選択
            richTextBox1.SelectionBackColor = Color.White;//選択したテキストの背景を白に戻す
            richTextBox1.Select(0, 0);//解除

            F17button_CAMM3Send_cancel.Visible = false;
        }
        /// <summary>
        /// Port settings come from the PNC combo boxes. int.Parse throws on non-numeric speed or
        /// data-bit text, and the caller's catch shows that error. Parity or stop-bit text other
        /// than the listed values leaves the port's previous setting in place.
        /// </summary>
        private void SerialPort_initialize_CAMM3()
        {
            // パラメータの設定
            if (serialPort1.IsOpen) serialPort1.Close();
            serialPort1.PortName = F17comboBox_Port_PNC25_30.Text;
            serialPort1.BaudRate = int.Parse(F17comboBox_Speed_PNC25_30.Text);

            // The parity choices are "なし" for none, "奇数" for odd and "偶数" for even.
            if (F17comboBox_Pality_PNC25_30.Text == "なし") serialPort1.Parity = System.IO.Ports.Parity.None;
            else if (F17comboBox_Pality_PNC25_30.Text == "奇数") serialPort1.Parity = System.IO.Ports.Parity.Odd;
            else if (F17comboBox_Pality_PNC25_30.Text == "偶数") serialPort1.Parity = System.IO.Ports.Parity.Even;

            serialPort1.DataBits = int.Parse(F17comboBox_DataBit_PNC25_30.Text);
            if (F17comboBox_StopBit_PNC25_30.Text == "2") serialPort1.StopBits = System.IO.Ports.StopBits.Two;
            else if (F17comboBox_StopBit_PNC25_30.Text == "1") serialPort1.StopBits = System.IO.Ports.StopBits.One;
            // RequestToSend is RTS/CTS hardware flow control, so output waits on the machine's CTS
            // line.
            serialPort1.Handshake = System.IO.Ports.Handshake.RequestToSend;
        }
        private void F17button_CAMM3_send_Click(object sender, EventArgs e)
        {
            // Empty text does nothing, and text with DXF keywords only shows a warning.
            if (richTextBox1.Text == "")
            {
                //何もしない。
            }
            else if (System.Text.RegularExpressions.Regex.Match(richTextBox1.Text, "(SECTION|HEADER|ENTITIES)").Success)
            {
                MessageBox.Show("送信側のデータがdxfファイル？");
            }
            else
            {
                //改行調整

                Send_Receive_Text = richTextBox1.Text + "\n";
                // Longer runs are replaced first, so blank lines are squeezed out. A run of seven
                // newlines becomes two after the first Replace and one after the last.
                Send_Receive_Text = Send_Receive_Text.Replace("\n\n\n\n\n\n", "\n");
                Send_Receive_Text = Send_Receive_Text.Replace("\n\n\n\n\n", "\n");
                Send_Receive_Text = Send_Receive_Text.Replace("\n\n\n\n", "\n");
                Send_Receive_Text = Send_Receive_Text.Replace("\n\n\n", "\n");
                Send_Receive_Text = Send_Receive_Text.Replace("\n\n", "\n");
                richTextBox1.Text = Send_Receive_Text;

                bool bErr = false;
                try
                {
                    SerialPort_initialize_CAMM3();
                    serialPort1.Open();
                    if (serialPort1.IsOpen)
                    {
                        // This is the same trimming as the plain send, but no % wrapper is added.
                        Send_Receive_Text = richTextBox1.Text;
                        try
                        {
                            while (Mid_A(Send_Receive_Text, 0, 1) == "\n" || Mid_A(Send_Receive_Text, 0, 1) == "%")
                            {
                                Send_Receive_Text = Mid_A(Send_Receive_Text, 1, richTextBox1.Text.Length - 1);
                                richTextBox1.Text = Send_Receive_Text;
                            }
                            while (Mid_A(Send_Receive_Text, (richTextBox1.Text.Length - 1), 1) == "\n" || Mid_A(Send_Receive_Text, (richTextBox1.Text.Length - 1), 1) == "%")
                            {
                                Send_Receive_Text = Mid_A(Send_Receive_Text, 0, richTextBox1.Text.Length - 1);
                                richTextBox1.Text = Send_Receive_Text;
                            }
                            richTextBox1.Text = Send_Receive_Text + "\n";
                        }
                        catch
                        {
                            // If preparation fails, the box is cleared and LoopStop closes the
                            // port that was just opened.
                            MessageBox.Show("送信データの準備エラー");
                            richTextBox1.Text = "";
                            LoopStop();
                            return;
                        }
                        // Setting Send_flag here enables the Esc key and the tab lock, and lets
                        // LoopStop report the send as stopped.
                        Send_flag = true;
                        F17button_CAMM3_send.Text = "送信中";
                        F17button_CAMM3_send.Enabled = false;
                        Send_Receive_Text = richTextBox1.Text;
                        // PNC_OUTmozi_cnt and iNextStepOutCnt are reset to zero for every new
                        // send.
                        PNC_OUTmozi_cnt = 0;
                        iNextStepOutCnt = 0;
                        // The checkbox chooses the machine pipeline. Arrangement_PNC2500 leaves
                        // its result in Send_Receive_Text and richTextBox1 before the two calls
                        // that follow it run.
                        if (F17checkBoxPNC25_30.Checked)
                        {
                            Arrangement_PNC2500();
                            NcData_PNC2500out_Chenge();
                            SendCAMM3_PNC2500();
                        }
                        else
                        {
                            ZStepCount = 0;
                            // A scrollbar value of 0 is shown as "0.5" in the next-feed label
                            // instead of 0.
                            if (F17hScrollBar_Fmax.Value == 0) label_NextToGo_F.Text = "0.5";
                            else label_NextToGo_F.Text = F17hScrollBar_Fmax.Value.ToString();

                            Arrangement_PNC3000();
                            NcData_CammGL1_Chenge();
                            SendCAMM3_PNC3000();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // bErr decides below whether the cancel and single-step buttons are shown.
                    bErr = true;
                    MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                if (!bErr)
                {
                    // The single-step button appears only when single-block mode is checked.
                    if (F17checkBoxPNC_singleblock.Checked)
                    {
                        F17button_CAMM3Send_singlestep.Visible = true;
                    }
                    else
                    {
                        F17button_CAMM3Send_singlestep.Visible = false;
                    }
                    F17button_CAMM3Send_cancel.Visible = true;
                }
                else
                {
                    F17button_CAMM3Send_singlestep.Visible = false;
                    F17button_CAMM3Send_cancel.Visible = false;
                }
            }
        }

        //PNC25_30修正転送

        //f次の速度　例：「F0.1」ミリ/秒 
        //s次の機能　主軸の回転速度
        //m次の機能　ドリルを回すなど

        private void Arrangement_PNC2500()
        {
            // CAM_text keeps the unconverted input, while Send_Receive_Text is replaced at the end
            // of this method.
            CAM_text = Send_Receive_Text;

            // r sizes cnt3 with one output slot per line. It counts richTextBox1's lines normally
            // and the first-step text box's lines in first-step mode.
            int r;
            if (!bF17button_FarstStep)
            {
                r = richTextBox1.Lines.Length;
            }
            else
            {
                r = F17textBox_FarstStep.Lines.Length;
            }

            int cnt = 0;
            int n = 0;
            string[] cnt3 = new string[r];
            string mozi;
            string nmozi = "";
            int end = 0;
            int i = 0;
            // The scan reads one character at index i. A letter branch consumes its whole word and
            // its number, and the end-of-line check after the branches closes each block.
            int nEnd = Send_Receive_Text.Length; //Send_Receive_Textの文字数
            int g;
            string CAM_text2 = "";

            //[1, 1～3]:座標XYZ　[2, 1～3]:I・J・R
            float[,] l = new float[4, 4];
            // l[1,1..3] is the current X/Y/Z value, starting at zero. l[2,1..3] holds the I, J and
            // R values.
            l[1, 1] = 0;
            l[1, 2] = 0;
            l[1, 3] = 0;

            float q = float.Parse(F17hScrollBar_Fmax.Value.ToString());
            float fu = 0;
            string out_X = "";
            string out_Y = "";
            string out_Z = "";
            string out_I = "";
            string out_J = "";
            string out_R = "";
            string out_G = "";
            string out_F = "";
            string out_S = "";
            string out_M = "";
            // bMachineZeroPoint marks a G92 on the current line. Xzenkai is true in G90 absolute
            // mode, the default, and false after G91. bG15_G54_59 marks a line that is replaced by
            // a comment. Goto_F0x, Goto_F0y and Goto_F0z hold the position captured on the last
            // G92 line.
            bool bMachineZeroPoint = false;
            bool Xzenkai = true;
            bool bG15_G54_59 = false;
            float Goto_F0x = 0;
            float Goto_F0y = 0;
            float Goto_F0z = 0;

            while (nEnd - 1 >= i)
            {
                mozi = Mid_A(Send_Receive_Text, i, 1);
                // A comment "(" or a "/" jumps to the next newline, dropping the rest of the line
                // but keeping words already read. This needs a newline after it, which the CAMM3
                // handler ensures by ending the text with one.
                if (mozi == "(" || mozi == "/")
                {
                    g = i;
                    i = Send_Receive_Text.IndexOf('\n', i); //改行を探索
                }
                else if (mozi == "X")
                {
                    // nmozi is the text after the letter up to the index moziNumberEnd returns,
                    // and i++ steps past it.
                    g = i;
                    i = moziNumberEnd(i);
                    nmozi = Mid_A(Send_Receive_Text, g + 1, i - g);

                    // n marks decimal-point notation, and "0" counts as decimal too. With Input1
                    // checked, a plain integer is in 0.001 units: X1500 becomes 1.5, X1.5 stays
                    // 1.5 and X0 stays 0.
                    if (nmozi.IndexOf('.', 0) >= 0 || nmozi == "0") n = 1;
                    i++;
                    try
                    {
                        if (F17checkBoxPNC_Input1.Checked && n == 0)
                            l[1, 1] = float.Parse(nmozi) * 0.001f;
                        else l[1, 1] = float.Parse(nmozi);

                        // In absolute mode the last G92 position is subtracted. After "G92X10.", a
                        // later "X15." becomes 5, while in G91 the value passes through unchanged.
                        if (Xzenkai && !bMachineZeroPoint) l[1, 1] = l[1, 1] - Goto_F0x;
                        out_X = "X" + numerical_check(1, l[1, 1].ToString());
                    }
                    catch
                    {
                        // The reported line is cnt+1, counted from one. A failed parse leaves the
                        // word out of this block.
                        MessageBox.Show(Convert.ToString(cnt + 1) + "行目の　X　に数値がありません");
                    }
                    n = 0;
                }
                else if (mozi == "Y")
                {
                    g = i;
                    i = moziNumberEnd(i);
                    nmozi = Mid_A(Send_Receive_Text, g + 1, i - g);

                    if (nmozi.IndexOf('.', 0) >= 0 || nmozi == "0") n = 1;
                    i++;
                    try
                    {
                        if (F17checkBoxPNC_Input1.Checked && n == 0)
                            l[1, 2] = float.Parse(nmozi) * 0.001f;
                        else l[1, 2] = float.Parse(nmozi);

                        if (Xzenkai && !bMachineZeroPoint) l[1, 2] = l[1, 2] - Goto_F0y;
                        out_Y = "Y" + numerical_check(1, l[1, 2].ToString());
                    }
                    catch
                    {
                        MessageBox.Show(Convert.ToString(cnt + 1) + "行目の　Y　に数値がありません");
                    }
                    n = 0;
                }

                else if (mozi == "Z")
                {
                    g = i;
                    i = moziNumberEnd(i);
                    nmozi = Mid_A(Send_Receive_Text, g + 1, i - g);

                    if (nmozi.IndexOf('.', 0) >= 0 || nmozi == "0") n = 1;
                    i++;
                    try
                    {
                        if (F17checkBoxPNC_Input1.Checked && n == 0)
                            l[1, 3] = float.Parse(nmozi) * 0.001f;
                        else l[1, 3] = float.Parse(nmozi);

                        if (Xzenkai && !bMachineZeroPoint) l[1, 3] = l[1, 3] - Goto_F0z;
                        out_Z = "Z" + numerical_check(1, l[1, 3].ToString());
                    }
                    catch
                    {
                        MessageBox.Show(Convert.ToString(cnt + 1) + "行目の　Z　に数値がありません");
                    }
                    n = 0;
                }

                else if (mozi == "I")
                {
                    g = i;
                    i = moziNumberEnd(i);
                    nmozi = Mid_A(Send_Receive_Text, g + 1, i - g);

                    if (nmozi.IndexOf('.', 0) >= 0 || nmozi == "0") n = 1;
                    i++;
                    try
                    {
                        // I, J and R are never shifted by the G92 offset. A zero value is written
                        // as "I0" directly, and the Input1 scaling rule is the same as for X.
                        l[2, 1] = float.Parse(nmozi);
                        if (l[2, 1] == 0) out_I = "I0";
                        else if (F17checkBoxPNC_Input1.Checked && n == 1)
                            out_I = "I" + numerical_check(n, l[2, 1].ToString());
                        else if (F17checkBoxPNC_Input1.Checked && n == 0)
                        {
                            l[2, 1] = l[2, 1] * 0.001f;
                            out_I = "I" + numerical_check(1, l[2, 1].ToString());
                        }
                        else out_I = "I" + numerical_check(n, l[2, 1].ToString());
                    }
                    catch
                    {
                        MessageBox.Show(Convert.ToString(cnt + 1) + "行目の　I　に数値がありません");
                    }
                    n = 0;
                }

                else if (mozi == "J")
                {
                    g = i;
                    i = moziNumberEnd(i);
                    nmozi = Mid_A(Send_Receive_Text, g + 1, i - g);
                    if (nmozi.IndexOf('.', 0) >= 0 || nmozi == "0") n = 1;
                    i++;
                    try
                    {
                        l[2, 2] = float.Parse(nmozi);
                        if (l[2, 2] == 0) out_J = "J0";
                        else if (F17checkBoxPNC_Input1.Checked && n == 1)
                            out_J = "J" + numerical_check(n, l[2, 2].ToString());
                        else if (F17checkBoxPNC_Input1.Checked && n == 0)
                        {
                            l[2, 2] = l[2, 2] * 0.001f;
                            out_J = "J" + numerical_check(1, l[2, 2].ToString());
                        }
                        else out_J = "J" + numerical_check(n, l[2, 2].ToString());
                    }
                    catch
                    {
                        MessageBox.Show(Convert.ToString(cnt + 1) + "行目の　J　に数値がありません");
                    }
                    n = 0;
                }
                else if (mozi == "R")
                {
                    g = i;
                    i = moziNumberEnd(i);
                    nmozi = Mid_A(Send_Receive_Text, g + 1, i - g);

                    if (nmozi.IndexOf('.', 0) >= 0 || nmozi == "0") n = 1;
                    i++;
                    try
                    {
                        l[2, 3] = float.Parse(nmozi);

                        if (l[2, 3] == 0) out_R = "R0";
                        else if (F17checkBoxPNC_Input1.Checked && n == 1)
                            out_R = "R" + numerical_check(n, l[2, 3].ToString());
                        else if (F17checkBoxPNC_Input1.Checked && n == 0)
                        {
                            l[2, 3] = l[2, 3] * 0.001f;
                            out_R = "R" + numerical_check(1, l[2, 3].ToString());
                        }
                        else out_R = "R" + numerical_check(n, l[2, 3].ToString());
                    }
                    catch
                    {
                        MessageBox.Show(Convert.ToString(cnt + 1) + "行目の　R　に数値がありません");
                    }
                    n = 0;
                }

                else if (mozi == "G")
                {
                    g = i;
                    i = moziNumberEnd(i);
                    nmozi = Mid_A(Send_Receive_Text, g + 1, i - g);

                    // Unlike axis words, only a '.' sets n for G, so G0 is treated as integer
                    // notation.
                    if (nmozi.IndexOf('.', 0) >= 0) n = 1;
                    i++;
                    try
                    {
                        // Only these G codes are kept: G0 to G3 written with a "G0" prefix, G90
                        // and G91 which also switch Xzenkai for later words, G92, and G28 in
                        // first-step mode. G15 and G54 to G59 turn the line into a comment, and
                        // any other G code is dropped. Several G words on one line accumulate.
                        if (float.Parse(nmozi) >= 0 && float.Parse(nmozi) <= 3)
                            out_G = out_G + "G0" + numerical_check(n, float.Parse(nmozi).ToString());
                        else if (float.Parse(nmozi) == 90 || float.Parse(nmozi) == 91)
                        {
                            out_G = out_G + "G" + numerical_check(n, float.Parse(nmozi).ToString());
                            if (float.Parse(nmozi) == 90) Xzenkai = true;
                            else Xzenkai = false;
                        }
                        else if (float.Parse(nmozi) == 92)
                        {
                            // G92 zeroes the current position, so X/Y/Z words after it on the same
                            // line set the new offset. "G92X10." captures 10, while "X10.G92"
                            // captures 0.
                            out_G = out_G + "G92";
                            bMachineZeroPoint = true;
                            l[1, 1] = 0;
                            l[1, 2] = 0;
                            l[1, 3] = 0;
                        }
                        else if (float.Parse(nmozi) == 15 || (float.Parse(nmozi) >= 54 && float.Parse(nmozi) <= 59)) bG15_G54_59 = true;
                        else if (float.Parse(nmozi) == 28 && bF17button_FarstStep)
                        {
                            out_G = out_G + "G28";
                        }
                    }
                    catch
                    {
                        MessageBox.Show(Convert.ToString(cnt + 1) + "行目の　G　に数値がありません");
                    }
                    n = 0;
                }
                else if (mozi == "M")
                {
                    g = i;
                    i = moziNumberEnd(i);
                    nmozi = Mid_A(Send_Receive_Text, g + 1, i - g);
                    i++;
                    try
                    {
                        // && binds before ||, so M0 to M3 and M5 pass with an "M0" prefix, M99 and
                        // M30 pass as written, and every other M code is dropped.
                        if (float.Parse(nmozi) >= 0 && float.Parse(nmozi) <= 3 || float.Parse(nmozi) == 5) out_M = out_M + "M0" + numerical_check(0, float.Parse(nmozi).ToString());
                        else if (float.Parse(nmozi) == 99) out_M = out_M + "M99";
                        else if (float.Parse(nmozi) == 30) out_M = out_M + "M30";
                    }
                    catch
                    {
                        MessageBox.Show(Convert.ToString(cnt + 1) + "行目の　M　に数値がありません");
                    }
                    n = 0;
                }
                else if (mozi == "F")
                {
                    g = i;
                    i = moziNumberEnd(i);
                    nmozi = Mid_A(Send_Receive_Text, g + 1, i - g);
                    i++;
                    try
                    {
                        // The F value passes through unchanged. out_F is appended to, so two F
                        // words on one line both appear.
                        q = float.Parse(nmozi);
                        out_F = out_F + "F" + numerical_check(0, q.ToString());
                    }
                    catch
                    {
                        MessageBox.Show(Convert.ToString(cnt + 1) + "行目の　F　に数値がありません");
                    }
                    n = 0;
                }
                else if (mozi == "S")
                {
                    g = i;
                    i = moziNumberEnd(i);
                    nmozi = Mid_A(Send_Receive_Text, g + 1, i - g);

                    if (nmozi.IndexOf('.', 0) >= 0) n = 1;
                    i++;
                    try
                    {
                        fu = float.Parse(nmozi);
                        // The leading "\n" puts S on its own line ahead of the block. When the
                        // PNC25_30 box is unchecked, a note asking for a manual change is added.
                        if (F17checkBoxPNC25_30.Checked) out_S = "\nS" + numerical_check(n, fu.ToString());
                        else out_S = "\nS" + numerical_check(n, fu.ToString()) + "(手動で変えてください。)" + "\n";
                    }
                    catch
                    {
                        MessageBox.Show(Convert.ToString(cnt + 1) + "行目の　S　に数値がありません");
                    }
                    n = 0;
                }
                else if (mozi == "\n")
                {
                    //空行は発送データに記入しない
                    cnt3[cnt] = "";
                    // This branch is reached only at the start of an empty line, because ordinary
                    // line ends are consumed by the end-of-line check below. Each extra
                    // consecutive newline gets its own empty slot.
                    i++;
                    cnt++;
                    mozi = Mid_A(Send_Receive_Text, i, 1);
                    while (mozi == "\n")
                    {
                        cnt++;
                        cnt3[cnt] = "";
                        i++;
                        mozi = Mid_A(Send_Receive_Text, i, 1);
                    }
                }
                else
                {
                    // Characters that are not handled, such as spaces, N and the digits after it,
                    // are skipped one at a time.
                    i = i + 1;
                }


                // A block closes only when i sits exactly on a newline. Its words are written in
                // the fixed order S F M G X Y Z R I J, so "X1. G01 F100" comes out with F first,
                // then G, then X.
                end = Send_Receive_Text.IndexOf('\n', i);
                if (end == i) //行の終わり
                {
                    if (bMachineZeroPoint)
                    {
                        // The G92 line's final X/Y/Z becomes the offset for later absolute words,
                        // and the line itself is sent only as a comment.
                        Goto_F0x = l[1, 1];
                        Goto_F0y = l[1, 2];
                        Goto_F0z = l[1, 3];
                        bMachineZeroPoint = false;
                        cnt3[cnt] = "(G92X0Y0Z0)";
                    }
                    else if (bG15_G54_59)
                    {
                        bG15_G54_59 = false;
                        cnt3[cnt] = "(G54～機械座標系指定？)";
                    }
                    else
                        cnt3[cnt] = out_S + out_F + out_M + out_G + out_X + out_Y + out_Z + out_R + out_I + out_J;
                    // All word buffers are cleared so nothing carries into the next block.
                    out_G = "";
                    out_S = "";
                    out_F = "";
                    out_M = "";
                    out_X = "";
                    out_Y = "";
                    out_Z = "";
                    out_I = "";
                    out_J = "";
                    out_R = "";
                    i = i + 1;
                    cnt++;
                }
            }

            // The joined slots leave runs of newlines for dropped lines, and these are collapsed.
            // One leading newline, such as one from an S word on the first block, is then
            // stripped.
            CAM_text2 = string.Join("\n", cnt3);
            CAM_text2 = CAM_text2.Replace("\n\n\n\n\n\n", "\n");
            CAM_text2 = CAM_text2.Replace("\n\n\n\n\n", "\n");
            CAM_text2 = CAM_text2.Replace("\n\n\n\n", "\n");
            CAM_text2 = CAM_text2.Replace("\n\n\n", "\n");
            CAM_text2 = CAM_text2.Replace("\n\n", "\n");
            if (Mid_A(CAM_text2, 0, 1) == "\n")
            {
                CAM_text2 = Mid_A(CAM_text2, 1, CAM_text2.Length - 1);
            }

            // First-step mode leaves both text boxes untouched.
            if (!bF17button_FarstStep)
            {
                richTextBox2.Text = richTextBox1.Text;//gcodeをおいておく
                richTextBox1.Text = CAM_text2;
            }
            // G90 is appended after the last block, so the sent program ends in absolute mode.
            Send_Receive_Text = CAM_text2 + "G90" + "\n";
        }
        /// <summary>
        /// The CAMM3 cancel button turns pink and single-step is disabled while stopping.
        /// Thread.Sleep blocks the UI thread for one second before LoopStop closes the port and
        /// hides this button.
        /// </summary>
        private void 停止_Click_4(object sender, EventArgs e)
        {
            F17button_CAMM3Send_cancel.BackColor = Color.Pink;
            F17button_CAMM3Send_singlestep.Enabled = false;
            Timer1.Enabled = false;
            Thread.Sleep(1000);
            LoopStop();
            F17button_CAMM3Send_cancel.BackColor = Color.Transparent;
            F17button_CAMM3Send_singlestep.Enabled = true;
        }
    }
}
