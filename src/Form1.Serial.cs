/*
 * Sends NC program text to a machine tool over serialPort1 and receives it back, one byte per
 * character. SerialPort_initialize copies the f17comboBox_* settings onto the port. The send
 * handler validates and wraps the left-hand text, then SendString writes it out, translating each
 * character through NcCode. The receive handler reads bytes through NcText into the right-hand box
 * until the second '%' arrives. Send_flag and Receive_flag are the shared stop signals: the stop
 * buttons clear them through LoopStop, and both loops call Application.DoEvents so those clicks
 * can be handled mid-transfer.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        private string Send_Receive_Text = "";      //送受信するテキスト
        private string SRData01 = "";               //送受信中の1文字
        private byte[] buf;                         //送信バッファ
        private int iSend_Receive_Loop;             //送受信中の文字位置
        private bool Send_flag, Receive_flag;       //送信中、受信中
        private int Timer1_processing_number;       //タイマーの処理番号（1:PNC2500 2:PNC3000）
        private string stNextStepOut = "";          //CAMM3 の次の送信データ
        private int iNextStepOutCnt;
        private int PNC_OUTmozi_cnt;
        private int ZStepCount;
        private bool bF17button_FarstStep;

        // EIA コード（RS-244、第5チャネルが奇数パリティ）：文字と符号
        private const string EiaChars = "0123456789abcdefghijklmnopqrstuvwxyz.,-+/ \n%()";
        /// <summary>
        /// Parallel to EiaChars: index i in one matches index i in the other, and both hold 46
        /// entries. NcCode and NcText each look up one array by the other's index, so order and
        /// length must stay in step.
        /// </summary>
        private static readonly byte[] EiaCodes = {
            0x20, 0x01, 0x02, 0x13, 0x04, 0x15, 0x16, 0x07, 0x08, 0x19,
            0x61, 0x62, 0x73, 0x64, 0x75, 0x76, 0x67, 0x68, 0x79, 0x51, 0x52, 0x43, 0x54,
            0x45, 0x46, 0x57, 0x58, 0x49, 0x32, 0x23, 0x34, 0x25, 0x26, 0x37, 0x38, 0x29,
            0x6B, 0x3B, 0x40, 0x70, 0x31, 0x10, 0x80, 0x0B, 0x1A, 0x4A };

        // NC工作機械との通信設定（f17comboBox_*）
        private void SerialPort_initialize()
        {
            // SerialPort does not allow PortName to be changed while the port is open, so any open
            // session is closed before new settings are applied.
            if (serialPort1.IsOpen) serialPort1.Close();
            serialPort1.PortName = f17comboBox_Port.Text;
            // int.Parse throws on non-numeric text. Both callers run this inside try/catch and
            // show the message.
            serialPort1.BaudRate = int.Parse(f17comboBox_Speed.Text);

            // A parity text matching none of the three choices leaves the port's previous Parity
            // unchanged. The stop-bit choice below works the same way.
            if (f17comboBox_Pality.Text == "なし") serialPort1.Parity = System.IO.Ports.Parity.None;
            else if (f17comboBox_Pality.Text == "奇数") serialPort1.Parity = System.IO.Ports.Parity.Odd;
            else if (f17comboBox_Pality.Text == "偶数") serialPort1.Parity = System.IO.Ports.Parity.Even;

            serialPort1.DataBits = int.Parse(f17comboBox_DataBit.Text);
            if (f17comboBox_StopBit.Text == "2") serialPort1.StopBits = System.IO.Ports.StopBits.Two;
            else if (f17comboBox_StopBit.Text == "1") serialPort1.StopBits = System.IO.Ports.StopBits.One;
            // RTS/CTS hardware flow control is always set, whatever the combo boxes say.
            serialPort1.Handshake = System.IO.Ports.Handshake.RequestToSend;
        }

        /// <summary>
        /// Send_Receive_Text を f17comboBox_Panch のコード（ISO または EIA）で1文字ずつ送る。停止ボタンと Esc は
        /// Send_flag を下ろして途中で終わらせる。送り終えたら LoopStop で閉じる。
        /// </summary>
        private void SendString()
        {
            Send_flag = true;
            f17button_send.Text = "送信中";
            f13button_send.Text = "送信中";
            // Kept at least 1 so Maximum stays valid. Value then runs from 1 to Length as each
            // character goes out.
            progressBar1.Maximum = Math.Max(Send_Receive_Text.Length, 1);
            // Local copy, so the loop's bounds and characters stay fixed even if Send_Receive_Text
            // is reassigned during DoEvents.
            string text = Send_Receive_Text;
            for (iSend_Receive_Loop = 0; iSend_Receive_Loop < text.Length; iSend_Receive_Loop++)
            {
                // Checked before every character. When the stop path clears Send_flag, or the port
                // is closed, the loop returns at once and leaves cleanup to the stop path.
                if (!Send_flag || !serialPort1.IsOpen) return;
                SRData01 = text.Substring(iSend_Receive_Loop, 1);
                // Exactly one byte per character. For example, in ISO mode 'G' is written as 0x47.
                buf = new[] { NcCode(SRData01[0]) };
                serialPort1.Write(buf, 0, 1);
                progressBar1.Value = iSend_Receive_Loop + 1;
                // Lets the stop button and Esc be processed between bytes.
                Application.DoEvents();
            }
            while (Send_flag && serialPort1.IsOpen && serialPort1.BytesToWrite > 0) Application.DoEvents();
            progressBar1.Value = 0;
            // Skipped after a stop, because the stop path has already called LoopStop.
            if (Send_flag) LoopStop();
        }

        // 1文字を通信コードへ（ISO は ASCII のまま）
        private byte NcCode(char c)
        {
            // In ISO mode the character is cast straight to a byte. In EIA mode it is lowercased
            // and looked up by position: 'X' becomes 'x', found at index 33, so EiaCodes[33] is
            // sent. A character missing from the table is sent as the fixed byte 0x10.
            if (f17comboBox_Panch.Text != "EIA") return (byte)c;
            int i = EiaChars.IndexOf(char.ToLower(c));
            return i < 0 ? (byte)0x10 : EiaCodes[i];
        }

        // 受信した1バイトを文字へ（ISO はパリティのビットを除く）。改行以外の制御文字は捨てる
        private string NcText(byte b)
        {
            if (f17comboBox_Panch.Text == "EIA")
            {
                // Reverse lookup; Array.IndexOf returns the first matching code. An unknown byte
                // becomes "" and is dropped. Letters come back uppercase because the table holds
                // lowercase.
                int i = Array.IndexOf(EiaCodes, b);
                return i < 0 ? "" : EiaChars[i].ToString().ToUpper();
            }
            // Clears the top bit so a parity bit in bit 7 does not change the character, e.g. 0xC7
            // & 0x7F = 0x47 'G'. Control characters other than '\n' are dropped, which removes
            // '\r'.
            char c = (char)(b & 0x7F);
            return c == '\n' || c >= ' ' ? c.ToString() : "";
        }

        // 送信：送信側（左）のテキストを送る
        private void f17button_send_Click(object sender, EventArgs e)
        {
            if (richTextBox1.Text == "") return;
            // Refuses to send DXF text, detected when any of these three words appears anywhere in
            // it.
            if (System.Text.RegularExpressions.Regex.Match(richTextBox1.Text, "(SECTION|HEADER|ENTITIES)").Success)
            {
                MessageBox.Show("送信側のデータがdxfファイル？");
                return;
            }
            try
            {
                // Both parse errors and open errors land in the catch below.
                SerialPort_initialize();
                serialPort1.Open();
                // Leading and trailing newlines and '%' are stripped so the markers can be added
                // fresh, e.g. "%\nG00X0\n%\n" becomes "G00X0".
                Send_Receive_Text = richTextBox1.Text.Trim('\n', '%');
                if (Send_Receive_Text == "")
                {
                    MessageBox.Show("送信できるデータはありません。");
                    LoopStop();
                    return;
                }
                // With "付ける" the text is wrapped, so "G00X0" becomes "%\nG00X0\n%\n" after the
                // newline below is appended.
                if (f17comboBox_Parsent.Text == "付ける") Send_Receive_Text = "%\n" + Send_Receive_Text + "\n%";
                Send_Receive_Text += "\n";
                f17button_send.Enabled = false;
                f17button_receive.Enabled = false;
                f17button_Move.Enabled = false;
                button_TsuushinR.Visible = false;
                f17button_SendReceive_cancele.Visible = true;
                SendString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Cleared so any loop still checking Send_flag stops.
                Send_flag = false;
                LoopStop();
            }
        }

        // 受信：プログラムの終わり（2つ目の %）か停止まで、受信側（右）へ
        private void f17button_receive_Click(object sender, EventArgs e)
        {
            try
            {
                SerialPort_initialize();
                serialPort1.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The open failed before Receive_flag was set.
                LoopStop();
                return;
            }
            Receive_flag = true;
            richTextBox2.Text = "";
            f17button_receive.Text = "受信中";
            f17button_send.Enabled = false;
            f17button_receive.Enabled = false;
            f17button_Move.Enabled = false;
            button_TsuushinR.Visible = false;
            f17button_SendReceive_cancele.Visible = true;
            var received = new StringBuilder();
            // Counts '%' characters. Bytes before the first '%' are discarded, collection starts
            // with it, and the loop ends after the second. For example, "xx%\nG01\n%" yields
            // "%\nG01\n%".
            int percent = 0;
            try
            {
                while (Receive_flag && serialPort1.IsOpen && percent < 2)
                {
                    // Drains every byte that has arrived. Because it checks percent < 2, bytes
                    // after the second '%' are left unread.
                    while (serialPort1.IsOpen && serialPort1.BytesToRead > 0 && percent < 2)
                    {
                        string c = NcText((byte)serialPort1.ReadByte());
                        if (c == "%") percent++;
                        if (percent > 0) received.Append(c);
                    }
                    // The box is rewritten only when the length has changed, not on every 10 ms
                    // pass.
                    if (received.Length != richTextBox2.TextLength) richTextBox2.Text = received.ToString();
                    Application.DoEvents();
                    // Short sleep so the wait loop does not spin at full CPU.
                    System.Threading.Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Skipped after a stop, because the stop path has already called LoopStop.
            if (Receive_flag) LoopStop();
        }

        // 受信側（右）のデータを送信側（左）へ
        private void f17button_Move_Click(object sender, EventArgs e)
        {
            f17button_Move2_Click(sender, e);
        }

        // 停止
        private void f17button_SendReceive_cancele_Click(object sender, EventArgs e)
        {
            LoopStop();
        }

        private void f17button_SendReceive_cancele_MouseEnter(object sender, EventArgs e)
        {
            f17button_SendReceive_cancele.BackColor = Color.Pink;
        }

        private void f17button_SendReceive_cancele_MouseLeave(object sender, EventArgs e)
        {
            f17button_SendReceive_cancele.BackColor = Color.Transparent;
        }

        private void f13button_Send_cancele_Click(object sender, EventArgs e)
        {
            LoopStop();
        }

        private void f13button_Send_cancele_MouseEnter(object sender, EventArgs e)
        {
            f13button_Send_cancele.BackColor = Color.Pink;
        }

        private void f13button_Send_cancele_MouseLeave(object sender, EventArgs e)
        {
            f13button_Send_cancele.BackColor = Color.Transparent;
        }

        // 通信設定の初期化（ポート1、4800、ISO、なし、8、2、前後に % 付ける）
        private void button_TsuushinR_Click(object sender, EventArgs e)
        {
            f17comboBox_Port.Text = "COM1";
            f17comboBox_Speed.Text = "4800";
            f17comboBox_Panch.Text = "ISO";
            f17comboBox_Pality.Text = "なし";
            f17comboBox_DataBit.Text = "8";
            f17comboBox_StopBit.Text = "2";
            f17comboBox_Parsent.Text = "付ける";
        }

        // CAMM3との通信設定の初期化（ポート1、9600、なし、7、2）
        private void button_TsuushinCAMM3_R_Click(object sender, EventArgs e)
        {
            F17comboBox_Port_PNC25_30.Text = "COM1";
            F17comboBox_Speed_PNC25_30.Text = "9600";
            F17comboBox_Pality_PNC25_30.Text = "なし";
            F17comboBox_DataBit_PNC25_30.Text = "7";
            F17comboBox_StopBit_PNC25_30.Text = "2";
        }
    }
}
