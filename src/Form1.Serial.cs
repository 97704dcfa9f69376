using System;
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
        private int Timer1_processing_number;       //タイマーの処理番号（1:NC 2:CAMM3）
        private string stNextStepOut = "";          //CAMM3 の次の送信データ
        private int iNextStepOutCnt;
        private int PNC_OUTmozi_cnt;
        private int ZStepCount;
        private bool bF17button_FarstStep;

        private void SerialPort_initialize() { throw new NotImplementedException(); }
        private void SendString() { throw new NotImplementedException(); }
        private void f17button_send_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void f17button_receive_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void f17button_Move_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void f17button_SendReceive_cancele_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void f17button_SendReceive_cancele_MouseEnter(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void f17button_SendReceive_cancele_MouseLeave(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void f13button_Send_cancele_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void f13button_Send_cancele_MouseEnter(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void f13button_Send_cancele_MouseLeave(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void button_TsuushinR_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void button_TsuushinCAMM3_R_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
    }
}
