namespace NCx2
{
    partial class Form8
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form8));
            this.F8buttonOtoF = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.F8textBoxMEMO = new System.Windows.Forms.TextBox();
            this.F8TextBoxBefore = new System.Windows.Forms.TextBox();
            this.F8TextBoxAfter = new System.Windows.Forms.TextBox();
            this.F8textBoxMEMO2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.F8textBoxD1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.F8toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.F8textBoxD2 = new System.Windows.Forms.TextBox();
            this.F8textBoxD3 = new System.Windows.Forms.TextBox();
            this.F8textBoxD4 = new System.Windows.Forms.TextBox();
            this.F8buttonSend = new System.Windows.Forms.Button();
            this.F8buttonReRead = new System.Windows.Forms.Button();
            this.F8checkBoxComment = new System.Windows.Forms.CheckBox();
            this.F8buttonReference = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // F8buttonOtoF
            // 
            this.F8buttonOtoF.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F8buttonOtoF.Location = new System.Drawing.Point(645, 5);
            this.F8buttonOtoF.Name = "F8buttonOtoF";
            this.F8buttonOtoF.Size = new System.Drawing.Size(123, 40);
            this.F8buttonOtoF.TabIndex = 0;
            this.F8buttonOtoF.Text = "変換";
            this.F8toolTip1.SetToolTip(this.F8buttonOtoF, "OPSプログラムのニーモニックやマクロ情報を\r\nNCプログラムのXYZの座標値に置き換えます。\r\n(OSPのプログラム表示 や OSP → FANUC用変換)");
            this.F8buttonOtoF.UseVisualStyleBackColor = true;
            this.F8buttonOtoF.Click += new System.EventHandler(this.F8buttonOtoF_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(203, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "変換前　　　　→　　　　変換後";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(685, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "読込1  読込2  読込3  読込4";
            this.F8toolTip1.SetToolTip(this.label2, "ミーリングサイクル（領域加工）の工具径情報として扱います\r\n");
            // 
            // F8textBoxMEMO
            // 
            this.F8textBoxMEMO.AllowDrop = true;
            this.F8textBoxMEMO.BackColor = System.Drawing.SystemColors.Control;
            this.F8textBoxMEMO.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F8textBoxMEMO.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F8textBoxMEMO.Location = new System.Drawing.Point(565, 98);
            this.F8textBoxMEMO.Multiline = true;
            this.F8textBoxMEMO.Name = "F8textBoxMEMO";
            this.F8textBoxMEMO.ReadOnly = true;
            this.F8textBoxMEMO.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.F8textBoxMEMO.Size = new System.Drawing.Size(282, 124);
            this.F8textBoxMEMO.TabIndex = 4;
            this.F8textBoxMEMO.Text = resources.GetString("F8textBoxMEMO.Text");
            this.F8textBoxMEMO.WordWrap = false;
            this.F8textBoxMEMO.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form8_DragDrop);
            this.F8textBoxMEMO.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form8_DragEnter);
            // 
            // F8TextBoxBefore
            // 
            this.F8TextBoxBefore.AllowDrop = true;
            this.F8TextBoxBefore.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F8TextBoxBefore.Location = new System.Drawing.Point(1, 16);
            this.F8TextBoxBefore.MaxLength = 0;
            this.F8TextBoxBefore.Multiline = true;
            this.F8TextBoxBefore.Name = "F8TextBoxBefore";
            this.F8TextBoxBefore.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.F8TextBoxBefore.Size = new System.Drawing.Size(280, 437);
            this.F8TextBoxBefore.TabIndex = 5;
            this.F8TextBoxBefore.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form8_DragDrop);
            this.F8TextBoxBefore.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form8_DragEnter);
            this.F8TextBoxBefore.DoubleClick += new System.EventHandler(this.F8TextBoxBefore_DoubleClick);
            // 
            // F8TextBoxAfter
            // 
            this.F8TextBoxAfter.AllowDrop = true;
            this.F8TextBoxAfter.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F8TextBoxAfter.Location = new System.Drawing.Point(283, 16);
            this.F8TextBoxAfter.MaxLength = 0;
            this.F8TextBoxAfter.Multiline = true;
            this.F8TextBoxAfter.Name = "F8TextBoxAfter";
            this.F8TextBoxAfter.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.F8TextBoxAfter.Size = new System.Drawing.Size(280, 437);
            this.F8TextBoxAfter.TabIndex = 5;
            this.F8TextBoxAfter.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form8_DragDrop);
            this.F8TextBoxAfter.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form8_DragEnter);
            this.F8TextBoxAfter.DoubleClick += new System.EventHandler(this.F8TextBoxAfter_DoubleClick_1);
            // 
            // F8textBoxMEMO2
            // 
            this.F8textBoxMEMO2.AllowDrop = true;
            this.F8textBoxMEMO2.BackColor = System.Drawing.SystemColors.Control;
            this.F8textBoxMEMO2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F8textBoxMEMO2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F8textBoxMEMO2.Location = new System.Drawing.Point(565, 228);
            this.F8textBoxMEMO2.Multiline = true;
            this.F8textBoxMEMO2.Name = "F8textBoxMEMO2";
            this.F8textBoxMEMO2.ReadOnly = true;
            this.F8textBoxMEMO2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.F8textBoxMEMO2.Size = new System.Drawing.Size(282, 202);
            this.F8textBoxMEMO2.TabIndex = 6;
            this.F8textBoxMEMO2.Text = resources.GetString("F8textBoxMEMO2.Text");
            this.F8textBoxMEMO2.WordWrap = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(576, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "工具径量(半径値)：";
            this.F8toolTip1.SetToolTip(this.label3, "ミーリングサイクル（領域加工）のDで指定した番号として\r\nDが呼ばれた順番に「読込1」、「読込2」、「読込3」、「読込4」と\r\n値を割り振っていく仕組みしにました。\r\n※4つ目以降はすべて「読込4」です。");
            // 
            // F8textBoxD1
            // 
            this.F8textBoxD1.ForeColor = System.Drawing.Color.OrangeRed;
            this.F8textBoxD1.Location = new System.Drawing.Point(682, 62);
            this.F8textBoxD1.Name = "F8textBoxD1";
            this.F8textBoxD1.Size = new System.Drawing.Size(35, 19);
            this.F8textBoxD1.TabIndex = 8;
            this.F8textBoxD1.Text = "5.0";
            this.F8textBoxD1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F8toolTip1.SetToolTip(this.F8textBoxD1, "読込1＝READ 1\r\nミーリングサイクル（領域加工）の\r\n工具径情報として扱います");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.OrangeRed;
            this.label4.Location = new System.Drawing.Point(613, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(227, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "※NC機械設定 ： D番号に入力する径補正量";
            this.F8toolTip1.SetToolTip(this.label4, "ミーリングサイクル（領域加工）のDで指定した番号として\r\nDが呼ばれた順番に「読込1」、「読込2」、「読込3」、「読込4」と\r\n値を割り振っていく仕組みにしました。\r\n※4つ目以降はすべて「読込4」です。");
            // 
            // F8textBoxD2
            // 
            this.F8textBoxD2.ForeColor = System.Drawing.Color.OrangeRed;
            this.F8textBoxD2.Location = new System.Drawing.Point(721, 62);
            this.F8textBoxD2.Name = "F8textBoxD2";
            this.F8textBoxD2.Size = new System.Drawing.Size(35, 19);
            this.F8textBoxD2.TabIndex = 9;
            this.F8textBoxD2.Text = "5.0";
            this.F8textBoxD2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F8toolTip1.SetToolTip(this.F8textBoxD2, "読込2＝READ 2\r\nミーリングサイクル（領域加工）の\r\n工具径情報として扱います");
            // 
            // F8textBoxD3
            // 
            this.F8textBoxD3.ForeColor = System.Drawing.Color.OrangeRed;
            this.F8textBoxD3.Location = new System.Drawing.Point(760, 62);
            this.F8textBoxD3.Name = "F8textBoxD3";
            this.F8textBoxD3.Size = new System.Drawing.Size(35, 19);
            this.F8textBoxD3.TabIndex = 10;
            this.F8textBoxD3.Text = "5.0";
            this.F8textBoxD3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F8toolTip1.SetToolTip(this.F8textBoxD3, "読込3＝READ 3\r\nミーリングサイクル（領域加工）の\r\n工具径情報として扱います");
            // 
            // F8textBoxD4
            // 
            this.F8textBoxD4.ForeColor = System.Drawing.Color.OrangeRed;
            this.F8textBoxD4.Location = new System.Drawing.Point(799, 62);
            this.F8textBoxD4.Name = "F8textBoxD4";
            this.F8textBoxD4.Size = new System.Drawing.Size(35, 19);
            this.F8textBoxD4.TabIndex = 11;
            this.F8textBoxD4.Text = "5.0";
            this.F8textBoxD4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F8toolTip1.SetToolTip(this.F8textBoxD4, "読込4＝READ 4\r\nミーリングサイクル（領域加工）の\r\n工具径情報として扱います");
            // 
            // F8buttonSend
            // 
            this.F8buttonSend.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F8buttonSend.ForeColor = System.Drawing.Color.Fuchsia;
            this.F8buttonSend.Location = new System.Drawing.Point(777, 5);
            this.F8buttonSend.Name = "F8buttonSend";
            this.F8buttonSend.Size = new System.Drawing.Size(67, 40);
            this.F8buttonSend.TabIndex = 12;
            this.F8buttonSend.Text = "転送描画";
            this.F8toolTip1.SetToolTip(this.F8buttonSend, "NCx2本体へデータを転送し、\r\n「描画」を起動させます。");
            this.F8buttonSend.UseVisualStyleBackColor = true;
            this.F8buttonSend.Click += new System.EventHandler(this.F8buttonSend_Click);
            // 
            // F8buttonReRead
            // 
            this.F8buttonReRead.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F8buttonReRead.Location = new System.Drawing.Point(571, 13);
            this.F8buttonReRead.Name = "F8buttonReRead";
            this.F8buttonReRead.Size = new System.Drawing.Size(58, 22);
            this.F8buttonReRead.TabIndex = 13;
            this.F8buttonReRead.Text = "再読込";
            this.F8toolTip1.SetToolTip(this.F8buttonReRead, "NCx2本体よりデータを\r\n再読込みします。");
            this.F8buttonReRead.UseVisualStyleBackColor = true;
            this.F8buttonReRead.Click += new System.EventHandler(this.F8buttonReRead_Click);
            // 
            // F8checkBoxComment
            // 
            this.F8checkBoxComment.AutoSize = true;
            this.F8checkBoxComment.Checked = true;
            this.F8checkBoxComment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F8checkBoxComment.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F8checkBoxComment.Location = new System.Drawing.Point(571, 41);
            this.F8checkBoxComment.Name = "F8checkBoxComment";
            this.F8checkBoxComment.Size = new System.Drawing.Size(71, 19);
            this.F8checkBoxComment.TabIndex = 14;
            this.F8checkBoxComment.Text = "コメント有";
            this.F8toolTip1.SetToolTip(this.F8checkBoxComment, "変換結果として\r\nコメントの有無を変更する");
            this.F8checkBoxComment.UseVisualStyleBackColor = true;
            this.F8checkBoxComment.CheckedChanged += new System.EventHandler(this.F8checkBoxComment_CheckedChanged);
            // 
            // F8buttonReference
            // 
            this.F8buttonReference.Location = new System.Drawing.Point(578, 433);
            this.F8buttonReference.Name = "F8buttonReference";
            this.F8buttonReference.Size = new System.Drawing.Size(256, 20);
            this.F8buttonReference.TabIndex = 15;
            this.F8buttonReference.Text = "「OSPの機能とNCx2の対応について.txt 」  表示";
            this.F8toolTip1.SetToolTip(this.F8buttonReference, "「OSPの機能とNCx2の対応について」\r\n　　のテキストをメモ帳で表示します");
            this.F8buttonReference.UseVisualStyleBackColor = true;
            this.F8buttonReference.Click += new System.EventHandler(this.F8buttonReference_Click);
            // 
            // Form8
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 454);
            this.Controls.Add(this.F8buttonReference);
            this.Controls.Add(this.F8checkBoxComment);
            this.Controls.Add(this.F8buttonReRead);
            this.Controls.Add(this.F8buttonSend);
            this.Controls.Add(this.F8textBoxD4);
            this.Controls.Add(this.F8textBoxD3);
            this.Controls.Add(this.F8textBoxD2);
            this.Controls.Add(this.F8textBoxD1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.F8textBoxMEMO2);
            this.Controls.Add(this.F8TextBoxAfter);
            this.Controls.Add(this.F8TextBoxBefore);
            this.Controls.Add(this.F8textBoxMEMO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.F8buttonOtoF);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form8";
            this.Text = "OSPプログラム → 座標値 変換";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form8_FormClosing);
            this.Load += new System.EventHandler(this.Form8_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form8_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form8_DragEnter);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button F8buttonOtoF;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox F8textBoxMEMO;
        private System.Windows.Forms.TextBox F8TextBoxBefore;
        private System.Windows.Forms.TextBox F8TextBoxAfter;
        private System.Windows.Forms.TextBox F8textBoxMEMO2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox F8textBoxD1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolTip F8toolTip1;
        private System.Windows.Forms.TextBox F8textBoxD2;
        private System.Windows.Forms.TextBox F8textBoxD3;
        private System.Windows.Forms.TextBox F8textBoxD4;
        private System.Windows.Forms.Button F8buttonSend;
        private System.Windows.Forms.Button F8buttonReRead;
        private System.Windows.Forms.CheckBox F8checkBoxComment;
        private System.Windows.Forms.Button F8buttonReference;
    }
}
