/*
 * Sets the layout, captions, tooltips and event handlers for the form's conversion controls.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            カットtoolStripMenuItem2.Click += new System.EventHandler(this.カットtoolStripMenuItem2_Click);
            // 
            // ペーストtoolStripMenuItem2
            // 
            this.ペーストtoolStripMenuItem2.Name = "ペーストtoolStripMenuItem2";
            this.ペーストtoolStripMenuItem2.Size = new System.Drawing.Size(159, 22);
            this.ペーストtoolStripMenuItem2.Text = "ペースト　Ctrl+V";
            this.ペーストtoolStripMenuItem2.Click += new System.EventHandler(this.ペーストtoolStripMenuItem2_Click);
            // 
            // アンドゥtoolStripMenuItem2
            // 
            this.アンドゥtoolStripMenuItem2.Name = "アンドゥtoolStripMenuItem2";
            this.アンドゥtoolStripMenuItem2.Size = new System.Drawing.Size(159, 22);
            this.アンドゥtoolStripMenuItem2.Text = "戻る　　Ctrl+Z";
            this.アンドゥtoolStripMenuItem2.Click += new System.EventHandler(this.アンドゥtoolStripMenuItem2_Click);
            // 
            // 編集ウインドウToolStripMenuItem2
            // 
            this.編集ウインドウToolStripMenuItem2.Name = "編集ウインドウToolStripMenuItem2";
            this.編集ウインドウToolStripMenuItem2.Size = new System.Drawing.Size(159, 22);
            this.編集ウインドウToolStripMenuItem2.Text = "右_編集ウインドウ";
            this.編集ウインドウToolStripMenuItem2.Click += new System.EventHandler(this.編集ウインドウToolStripMenuItem1_Click);
            // 
            // 描画toolStripMenuItem2
            // 
            this.描画toolStripMenuItem2.Name = "描画toolStripMenuItem2";
            this.描画toolStripMenuItem2.Size = new System.Drawing.Size(159, 22);
            this.描画toolStripMenuItem2.Text = "描画";
            this.描画toolStripMenuItem2.Click += new System.EventHandler(this.描画toolStripMenuItem2_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.richTextBox1.Location = new System.Drawing.Point(6, 45);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.richTextBox1.Size = new System.Drawing.Size(80, 32);
            this.richTextBox1.TabIndex = 11;
            this.richTextBox1.Text = "";
            this.toolTip1.SetToolTip(this.richTextBox1, "変換前のNCプログラム、ＤＸＦデータを表示します。");
            this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            this.richTextBox1.DoubleClick += new System.EventHandler(this.richTextBox1_DoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(101, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 15);
            this.label2.TabIndex = 17;
            this.label2.Text = "Before 変換前";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(338, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 15);
            this.label3.TabIndex = 18;
            this.label3.Text = "After 変換後";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(248, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 12);
            this.label4.TabIndex = 4;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(410, 6);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(48, 16);
            this.checkBox1.TabIndex = 20;
            this.checkBox1.Text = "繰返";
            this.toolTip1.SetToolTip(this.checkBox1, "チェックを入れることで複合的な変換が可能になります。");
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxCh2);
            this.groupBox2.Controls.Add(this.textBoxCh1);
            this.groupBox2.Controls.Add(this.button4);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(195, 211);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(178, 54);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "文字置換";
            // 
            // textBoxCh2
            // 
            this.textBoxCh2.Location = new System.Drawing.Point(66, 29);
            this.textBoxCh2.Name = "textBoxCh2";
            this.textBoxCh2.Size = new System.Drawing.Size(55, 19);
            this.textBoxCh2.TabIndex = 22;
            this.textBoxCh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxCh2, "置き換える文字列を入力して下さい。");
            // 
            // textBoxCh1
            // 
            this.textBoxCh1.Location = new System.Drawing.Point(6, 29);
            this.textBoxCh1.Name = "textBoxCh1";
            this.textBoxCh1.Size = new System.Drawing.Size(55, 19);
            this.textBoxCh1.TabIndex = 22;
            this.textBoxCh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxCh1, "置き換えられる文字列を入力して下さい。");
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(127, 28);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(40, 20);
            this.button4.TabIndex = 23;
            this.button4.Text = "変換";
            this.toolTip1.SetToolTip(this.button4, "置換前の文字列を置換後の文字列に置き換えます。");
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(66, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 22;
            this.label8.Text = "置換後";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 22;
            this.label7.Text = "置換前";
            // 
            // buttonAnalysis
            // 
            this.buttonAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAnalysis.ForeColor = System.Drawing.Color.Green;
            this.buttonAnalysis.Location = new System.Drawing.Point(6, 441);
            this.buttonAnalysis.Name = "buttonAnalysis";
            this.buttonAnalysis.Size = new System.Drawing.Size(47, 20);
            this.buttonAnalysis.TabIndex = 23;
            this.buttonAnalysis.Text = "メモ帳";
            this.toolTip1.SetToolTip(this.buttonAnalysis, "NCプログラミング用のテキスト入力の表示をします。");
            this.buttonAnalysis.UseVisualStyleBackColor = true;
            this.buttonAnalysis.Click += new System.EventHandler(this.buttonAnalysis_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(132, 27);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(40, 20);
            this.button7.TabIndex = 24;
            this.button7.Text = "変換";
            this.toolTip1.SetToolTip(this.button7, "マシニングセンタ（G17）をターニング（G19）に変換します。\r\n（X Y Z  →  Y Z 2X）");
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button7);
            this.groupBox3.Controls.Add(this.label61);
            this.groupBox3.Controls.Add(this.label60);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Location = new System.Drawing.Point(192, 93);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(178, 50);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "MC（G17) → TC（G19)";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(6, 34);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(83, 12);
            this.label61.TabIndex = 20;
            this.label61.Text = "Z（K） →  2X（I）";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(87, 15);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(81, 12);
            this.label60.TabIndex = 20;
            this.label60.Text = "Y（J） →  Z（K）";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(83, 12);
            this.label13.TabIndex = 20;
            this.label13.Text = "X（I） →  Y（J） ,";
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.Transparent;
            this.button8.Location = new System.Drawing.Point(132, 11);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(40, 20);
            this.button8.TabIndex = 26;
            this.button8.Text = "変換";
            this.toolTip1.SetToolTip(this.button8, "指定された変換軸のみ増分値命令に変換します。\r\n\r\n※座標値を増分値に変換しているだけなので、注意が必要です。\r\n（原点復帰、固定サイクルなど）");
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.button8);
            this.groupBox4.Controls.Add(this.comboBoxINC);
            this.groupBox4.Location = new System.Drawing.Point(3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(178, 36);
            this.groupBox4.TabIndex = 27;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "INC変換　G90→G91";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(58, 12);
            this.label9.TabIndex = 28;
            this.label9.Text = "軸 (XYZC)";
            // 
            // comboBoxINC
            // 
            this.comboBoxINC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxINC.FormattingEnabled = true;
            this.comboBoxINC.Items.AddRange(new object[] {
            "X", "Y", "Z", "C", "XY", "XZ", "XC", "YZ", "YC", "ZC", "XYZ", "XYC", "XZC", "YZC", "XYZC"});
            this.comboBoxINC.Location = new System.Drawing.Point(70, 12);
            this.comboBoxINC.MaxDropDownItems = 15;
            this.comboBoxINC.Name = "comboBoxINC";
            this.comboBoxINC.Size = new System.Drawing.Size(52, 20);
            this.comboBoxINC.TabIndex = 44;
            this.toolTip1.SetToolTip(this.comboBoxINC, "XYZC軸を指定して下さい。");
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.comboBoxUVWH);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.button9);
            this.groupBox5.Location = new System.Drawing.Point(4, 5);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(145, 40);
            this.groupBox5.TabIndex = 28;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "G91 → UVWH変換";
            // 
            // comboBoxUVWH
            // 
            this.comboBoxUVWH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUVWH.FormattingEnabled = true;
            this.comboBoxUVWH.Location = new System.Drawing.Point(27, 14);
            this.comboBoxUVWH.MaxDropDownItems = 15;
            this.comboBoxUVWH.Items.AddRange(new object[] {
            "U", "V", "W", "H", "UV", "UW", "UH", "VW", "VH", "WH", "UVW", "UVH", "UWH", "VWH", "UVWH"});
            this.comboBoxUVWH.Name = "comboBoxUVWH";
            this.comboBoxUVWH.Size = new System.Drawing.Size(63, 20);
            this.comboBoxUVWH.TabIndex = 46;
            this.toolTip1.SetToolTip(this.comboBoxUVWH, "UVWH軸を指定して下さい。");
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 20;
            this.label12.Text = "軸";
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(99, 15);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(40, 20);
            this.button9.TabIndex = 29;
            this.button9.Text = "変換";
            this.toolTip1.SetToolTip(this.button9, "G91XYZ（C）をUVWHに置き換えます。");
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(133, 35);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(40, 20);
            this.button10.TabIndex = 29;
            this.button10.Text = "変換";
            this.toolTip1.SetToolTip(this.button10, "指定された変換軸のみ増減変換します。");
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // textBoxPlus2
            // 
            this.textBoxPlus2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxPlus2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxPlus2.Location = new System.Drawing.Point(70, 35);
            this.textBoxPlus2.Name = "textBoxPlus2";
            this.textBoxPlus2.Size = new System.Drawing.Size(52, 19);
            this.textBoxPlus2.TabIndex = 30;
            this.textBoxPlus2.Text = "-10";
            this.textBoxPlus2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxPlus2, "増分値を指定して下さい。");
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 12);
            this.label10.TabIndex = 28;
            this.label10.Text = "軸 (XYZC)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 38);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 28;
            this.label11.Text = "増分値";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.comboBoxPlus1);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.button10);
            this.groupBox6.Controls.Add(this.textBoxPlus2);
            this.groupBox6.Location = new System.Drawing.Point(2, 40);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(179, 58);
            this.groupBox6.TabIndex = 31;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "指定増減変換";
            this.toolTip1.SetToolTip(this.groupBox6, "※C以外は、アフィン変換でも可能");
            // 
            // comboBoxPlus1
            // 
            this.comboBoxPlus1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPlus1.FormattingEnabled = true;
            this.comboBoxPlus1.Location = new System.Drawing.Point(70, 13);
            this.comboBoxPlus1.MaxDropDownItems = 16;
            this.comboBoxPlus1.Items.AddRange(new object[] {
            "X", "Y", "Z", "C", "XY", "XZ", "XC", "YZ", "YC", "ZC", "XYZ", "XYC", "XZC", "YZC", "XYZC", "R"});
            this.comboBoxPlus1.Name = "comboBoxPlus1";
            this.comboBoxPlus1.Size = new System.Drawing.Size(52, 20);
            this.comboBoxPlus1.TabIndex = 45;
            this.toolTip1.SetToolTip(this.comboBoxPlus1, "XYZCR軸を指定して下さい。");
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(133, 13);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(40, 20);
            this.button11.TabIndex = 32;
            this.button11.Text = "変換";
            this.toolTip1.SetToolTip(this.button11, "FANUC系の極座標変換します。（G17平面）\r\n\r\n森精機（日立精機）ターニングセンタは「G120，G121」\r\n池貝ターニングセンタは「G112，G113」\r\nFANUC16i-MAターニングセンタは「G12.1G13.1」");
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.button11);
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Location = new System.Drawing.Point(4, 93);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(179, 36);
            this.groupBox7.TabIndex = 33;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "極座標補間G120 G121（G17）";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 18);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 12);
            this.label14.TabIndex = 20;
            this.label14.Text = "X(I)Y(J)→ -C(-J)2X(I)";
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(133, 52);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(40, 20);
            this.button12.TabIndex = 34;
            this.button12.Text = "変換";
            this.toolTip1.SetToolTip(this.button12, "FANUC系の円筒補間の変換をします。\r\nターニングセンタ（日立精機ハイセル）の使用上については、\r\n円（全周）の加工には　I,J,K　が使えましたが、\r\n円弧の加工（始点≠終点）には使えません。\r\n円弧の加工には　R　のみ使えるようです。\r\n\r\n森精機（日立精機）ターニングは「G271」\r\n池貝ターニングは「G107」");
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.textBoxDiameter);
            this.groupBox8.Controls.Add(this.label16);
            this.groupBox8.Controls.Add(this.button12);
            this.groupBox8.Controls.Add(this.label18);
            this.groupBox8.Controls.Add(this.label15);
            this.groupBox8.Controls.Add(this.label17);
            this.groupBox8.Location = new System.Drawing.Point(3, 192);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(179, 75);
            this.groupBox8.TabIndex = 35;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "円筒補間 G271";
            // 
            // textBoxDiameter
            // 
            this.textBoxDiameter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxDiameter.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxDiameter.Location = new System.Drawing.Point(70, 53);
            this.textBoxDiameter.Name = "textBoxDiameter";
            this.textBoxDiameter.Size = new System.Drawing.Size(50, 19);
            this.textBoxDiameter.TabIndex = 36;
            this.textBoxDiameter.Text = "30";
            this.textBoxDiameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxDiameter, "円筒補間の基準となる円（円筒）の大きさを指定して下さい。");
            this.textBoxDiameter.TextChanged += new System.EventHandler(this.textBoxDiameter_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(19, 57);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(45, 12);
            this.label16.TabIndex = 28;
            this.label16.Text = "直径(D)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(4, 26);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(139, 12);
            this.label18.TabIndex = 20;
            this.label18.Text = "(I)Y(J)(K) → (-J)-Z(-K)(I)";
            this.toolTip1.SetToolTip(this.label18, "Yの＋は　Zの－方向へ変換します。");
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 12);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(104, 12);
            this.label15.TabIndex = 20;
            this.label15.Text = "X → C-360/(D*π)";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 39);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(85, 12);
            this.label17.TabIndex = 20;
            this.label17.Text = "Z → 2*(D/2+X)";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            // 
            // F111textBoxGEN
            // 
            this.F111textBoxGEN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.F111textBoxGEN.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F111textBoxGEN.Location = new System.Drawing.Point(91, 17);
            this.F111textBoxGEN.Name = "F111textBoxGEN";
            this.F111textBoxGEN.Size = new System.Drawing.Size(40, 19);
            this.F111textBoxGEN.TabIndex = 38;
            this.F111textBoxGEN.Text = "0.5";
            this.F111textBoxGEN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.F111textBoxGEN, "分割する弦の長さを指定して下さい。");
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(39, 37);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(40, 20);
            this.button6.TabIndex = 0;
            this.button6.Text = "変換";
            this.toolTip1.SetToolTip(this.button6, "プログラム全体を軸対称変換します。");
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(27, 15);
            this.comboBox1.MaxDropDownItems = 2;
            this.comboBox1.Items.AddRange(new object[] {
            "X", "Y"});
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(52, 20);
            this.comboBox1.TabIndex = 3;
            this.toolTip1.SetToolTip(this.comboBox1, "X軸またはY軸を指定して下さい。");
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(36, 15);
            this.comboBox2.MaxDropDownItems = 3;
            this.comboBox2.Items.AddRange(new object[] {
            "90°", "180°", "270°"});
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(52, 20);
            this.comboBox2.TabIndex = 37;
            this.toolTip1.SetToolTip(this.comboBox2, "回転角度を指定して下さい。");
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(48, 37);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(40, 20);
            this.button13.TabIndex = 1;
            this.button13.Text = "変換";
            this.toolTip1.SetToolTip(this.button13, "プログラム全体を回転変換します。\r\n（原点中心　XY平面上のみ）");
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(41, 14);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(40, 20);
            this.button14.TabIndex = 40;
            this.button14.Text = "変換";
            this.toolTip1.SetToolTip(this.button14, "シーケンス番号を削除します。");
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // checkBoxSF
            // 
            this.checkBoxSF.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxSF.AutoSize = true;
            this.checkBoxSF.Checked = true;
            this.checkBoxSF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSF.Location = new System.Drawing.Point(130, 12);
            this.checkBoxSF.Name = "checkBoxSF";
            this.checkBoxSF.Size = new System.Drawing.Size(41, 22);
            this.checkBoxSF.TabIndex = 3;
            this.checkBoxSF.Text = "%　up";
            this.toolTip1.SetToolTip(this.checkBoxSF, "%　、　+　入力の切り替えです。");
            this.checkBoxSF.UseVisualStyleBackColor = true;
            this.checkBoxSF.CheckedChanged += new System.EventHandler(this.checkBoxSF_CheckedChanged);
            // 
            // textBoxPlusALL
            // 
            this.textBoxPlusALL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxPlusALL.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxPlusALL.Location = new System.Drawing.Point(75, 15);
            this.textBoxPlusALL.Name = "textBoxPlusALL";
            this.textBoxPlusALL.Size = new System.Drawing.Size(52, 19);
            this.textBoxPlusALL.TabIndex = 2;
            this.textBoxPlusALL.Text = "110";
            this.textBoxPlusALL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxPlusALL, "オーバーライドの数値を入力して下さい。\r\n%　入力は　　　　　　　　　+入力は\r\n100%　は　増減なし   　　 0　　は　増減なし\r\n110%　で　1割増　　  　　110　は　+110増\r\n　10%　は　9割減   　 　   10　は　+10増");
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(75, 36);
            this.comboBox3.MaxDropDownItems = 3;
            this.comboBox3.Items.AddRange(new object[] {
            "F", "S"});
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBox3.Size = new System.Drawing.Size(52, 20);
            this.comboBox3.TabIndex = 1;
            this.toolTip1.SetToolTip(this.comboBox3, "F　か　S　を選択して下さい。");
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(130, 36);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(40, 20);
            this.button15.TabIndex = 0;
            this.button15.Text = "変換";
            this.toolTip1.SetToolTip(this.button15, "S、Fをオーバーライド変換します。");
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // button16
            // 
            this.button16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button16.ForeColor = System.Drawing.Color.Blue;
            this.button16.Location = new System.Drawing.Point(189, 441);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(67, 20);
            this.button16.TabIndex = 43;
            this.button16.Text = "加工条件";
            this.toolTip1.SetToolTip(this.button16, "加工条件の計算の表示をします。");
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // checkYn
            // 
            this.checkYn.AutoSize = true;
            this.checkYn.Checked = true;
            this.checkYn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkYn.Location = new System.Drawing.Point(7, 16);
            this.checkYn.Name = "checkYn";
            this.checkYn.Size = new System.Drawing.Size(110, 16);
            this.checkYn.TabIndex = 44;
            this.checkYn.Text = "1行の空欄は許可";
            this.toolTip1.SetToolTip(this.checkYn, "空欄の削除条件を選択します。");
            this.checkYn.UseVisualStyleBackColor = true;
            this.checkYn.CheckedChanged += new System.EventHandler(this.checkYn_CheckedChanged);
            // 
            // buttonYn
            // 
            this.buttonYn.Location = new System.Drawing.Point(127, 13);
            this.buttonYn.Name = "buttonYn";
            this.buttonYn.Size = new System.Drawing.Size(40, 20);
            this.buttonYn.TabIndex = 43;
            this.buttonYn.Text = "変換";
            this.toolTip1.SetToolTip(this.buttonYn, "プログラム上の無駄な改行と無駄な半角スペースを削除します。\r\nコメント（　）ないのスペースは削除しません。\r\n（連続した改行のうち1つだけ残すことも可能）\r\n");
            this.buttonYn.UseVisualStyleBackColor = true;
            this.buttonYn.Click += new System.EventHandler(this.buttonYn_Click);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.checkBoxKeta);
            this.groupBox15.Controls.Add(this.checkBox_firstG00);
            this.groupBox15.Controls.Add(this.checkBoxSeqNum);
            this.groupBox15.Controls.Add(this.checkBoxModaliy);
            this.groupBox15.Controls.Add(this.label37);
            this.groupBox15.Controls.Add(this.checkBoxArcIJ);
            this.groupBox15.Controls.Add(this.label36);
            this.groupBox15.Controls.Add(this.textBoxAccuracy);
            this.groupBox15.Controls.Add(this.groupBox17);
            this.groupBox15.Controls.Add(this.checkBoxRL);
            this.groupBox15.Controls.Add(this.groupBox16);
            this.groupBox15.Location = new System.Drawing.Point(3, 6);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(372, 111);
            this.groupBox15.TabIndex = 51;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "データ作成条件　(DXF→NC)";
            this.toolTip1.SetToolTip(this.groupBox15, "NCデータを作成するための初期条件を設定して下さい。");
            // 
            // checkBoxKeta
            // 
            this.checkBoxKeta.AutoSize = true;
            this.checkBoxKeta.Location = new System.Drawing.Point(304, 46);
            this.checkBoxKeta.Name = "checkBoxKeta";
            this.checkBoxKeta.Size = new System.Drawing.Size(54, 16);
            this.checkBoxKeta.TabIndex = 57;
            this.checkBoxKeta.Text = "下4桁";
            this.checkBoxKeta.UseVisualStyleBackColor = true;
            // 
            // checkBox_firstG00
            // 
            this.checkBox_firstG00.AutoSize = true;
            this.checkBox_firstG00.Checked = true;
            this.checkBox_firstG00.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_firstG00.Location = new System.Drawing.Point(204, 12);
            this.checkBox_firstG00.Name = "checkBox_firstG00";
            this.checkBox_firstG00.Size = new System.Drawing.Size(124, 16);
            this.checkBox_firstG00.TabIndex = 62;
            this.checkBox_firstG00.Text = "原点アプローチ（G00)";
            this.toolTip1.SetToolTip(this.checkBox_firstG00, "指定された加工開始点からの最初の動きを\r\n　G00のアプローチ動作（非加工）とします。\r\n※彫刻加工の場合：チェックの有無にかかわらず、\r\n　加工開始点と同じ要素の点が無い場合は、\r\n　G00アプローチ動作のプログラムになります。");
            this.checkBox_firstG00.UseVisualStyleBackColor = true;
            // 
            // checkBoxSeqNum
            // 
            this.checkBoxSeqNum.AutoSize = true;
            this.checkBoxSeqNum.Location = new System.Drawing.Point(292, 65);
            this.checkBoxSeqNum.Name = "checkBoxSeqNum";
            this.checkBoxSeqNum.Size = new System.Drawing.Size(72, 16);
            this.checkBoxSeqNum.TabIndex = 61;
            this.checkBoxSeqNum.Text = "N番号 無";
            this.toolTip1.SetToolTip(this.checkBoxSeqNum, "シーケンス番号をつけます。");
            this.checkBoxSeqNum.UseVisualStyleBackColor = true;
            this.checkBoxSeqNum.CheckedChanged += new System.EventHandler(this.checkBoxSeqNum_CheckedChanged);
            // 
            // checkBoxModaliy
            // 
            this.checkBoxModaliy.AutoSize = true;
            this.checkBoxModaliy.Checked = true;
            this.checkBoxModaliy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxModaliy.Location = new System.Drawing.Point(204, 65);
            this.checkBoxModaliy.Name = "checkBoxModaliy";
            this.checkBoxModaliy.Size = new System.Drawing.Size(80, 16);
            this.checkBoxModaliy.TabIndex = 60;
            this.checkBoxModaliy.Text = "ﾓｰﾀﾞﾙ省略";
            this.toolTip1.SetToolTip(this.checkBoxModaliy, "モーダル情報を省略します。");
            this.checkBoxModaliy.UseVisualStyleBackColor = true;
            this.checkBoxModaliy.CheckedChanged += new System.EventHandler(this.checkBoxModaliy_CheckedChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(335, 90);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(29, 12);
            this.label37.TabIndex = 59;
            this.label37.Text = "以下";
            // 
            // checkBoxArcIJ
            // 
            this.checkBoxArcIJ.AutoSize = true;
            this.checkBoxArcIJ.Checked = true;
            this.checkBoxArcIJ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxArcIJ.Location = new System.Drawing.Point(204, 46);
            this.checkBoxArcIJ.Name = "checkBoxArcIJ";
            this.checkBoxArcIJ.Size = new System.Drawing.Size(94, 16);
            this.checkBoxArcIJ.TabIndex = 58;
            this.checkBoxArcIJ.Text = "円弧 I J 排出";
            this.toolTip1.SetToolTip(this.checkBoxArcIJ, "円弧の表記を IJ ←→ R に切り替えます。");
            this.checkBoxArcIJ.UseVisualStyleBackColor = true;
            this.checkBoxArcIJ.CheckedChanged += new System.EventHandler(this.checkBoxArcIJ_CheckedChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(203, 90);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(75, 12);
            this.label36.TabIndex = 57;
            this.label36.Text = "同一点の精度";
            // 
            // textBoxAccuracy
            // 
            this.textBoxAccuracy.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxAccuracy.Location = new System.Drawing.Point(279, 87);
            this.textBoxAccuracy.Name = "textBoxAccuracy";
            this.textBoxAccuracy.Size = new System.Drawing.Size(55, 19);
            this.textBoxAccuracy.TabIndex = 56;
            this.textBoxAccuracy.Text = "0.001";
            this.textBoxAccuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxAccuracy, "CAD要素のつながりを判別する場合の精度指定です。\r\n※値を小さくするとつながりづらくなります。");
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.label27);
            this.groupBox17.Controls.Add(this.label25);
            this.groupBox17.Controls.Add(this.textBoxOrigin);
            this.groupBox17.Controls.Add(this.label26);
            this.groupBox17.Location = new System.Drawing.Point(7, 15);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(178, 54);
            this.groupBox17.TabIndex = 55;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "加工原点座標";
            this.toolTip1.SetToolTip(this.groupBox17, "加工原点の設定をして下さい。");
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(5, 17);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(93, 12);
            this.label27.TabIndex = 47;
            this.label27.Text = "加工原点レイヤ名";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(5, 37);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(65, 12);
            this.label25.TabIndex = 46;
            this.label25.Text = "原点指定点";
            // 
            // textBoxOrigin
            // 
            this.textBoxOrigin.Location = new System.Drawing.Point(100, 14);
            this.textBoxOrigin.Name = "textBoxOrigin";
            this.textBoxOrigin.Size = new System.Drawing.Size(73, 19);
            this.textBoxOrigin.TabIndex = 48;
            this.textBoxOrigin.Text = "ORIGIN";
            this.textBoxOrigin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxOrigin, resources.GetString("textBoxOrigin.ToolTip"));
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(72, 38);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(59, 12);
            this.label26.TabIndex = 46;
            this.label26.Text = "X 0.0 Y 0.0";
            // 
            // checkBoxRL
            // 
            this.checkBoxRL.AutoSize = true;
            this.checkBoxRL.Checked = true;
            this.checkBoxRL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRL.Location = new System.Drawing.Point(204, 28);
            this.checkBoxRL.Name = "checkBoxRL";
            this.checkBoxRL.Size = new System.Drawing.Size(134, 16);
            this.checkBoxRL.TabIndex = 49;
            this.checkBoxRL.Text = "分岐点では右回り(cw)";
            this.toolTip1.SetToolTip(this.checkBoxRL, "NCデータが右回りか左回りかを指定して下さい。\r\n\r\n線分や円弧の要素が同じ点から分岐する場合、\r\n右回り（G02）か左回り（G03）を少し考慮します。\r\n（ポリラインは1つながりの要素として扱ってます。）\r\n※ただし、分岐点から2個先のデータまでしか先読みしてないので、\r\n　　　　　　　　　　　結果的に反対になることもあります。<(_ _)>");
            this.checkBoxRL.UseVisualStyleBackColor = true;
            this.checkBoxRL.CheckedChanged += new System.EventHandler(this.checkBoxRL_CheckedChanged);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.textBoxSPy);
            this.groupBox16.Controls.Add(this.textBoxSPx);
            this.groupBox16.Controls.Add(this.label29);
            this.groupBox16.Controls.Add(this.label28);
            this.groupBox16.Location = new System.Drawing.Point(7, 70);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(130, 38);
            this.groupBox16.TabIndex = 54;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "加工開始点";
            this.toolTip1.SetToolTip(this.groupBox16, "加工開始点を設定して下さい。");
            // 
            // textBoxSPy
            // 
            this.textBoxSPy.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxSPy.Location = new System.Drawing.Point(81, 14);
            this.textBoxSPy.Name = "textBoxSPy";
            this.textBoxSPy.Size = new System.Drawing.Size(45, 19);
            this.textBoxSPy.TabIndex = 53;
            this.textBoxSPy.Text = "0.0";
            this.textBoxSPy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxSPy, "加工開始のYの点を入力してください。\r\n彫刻加工の場合：\r\n彫刻加工の場合：\r\n　ワーク座標系指定がG92場合：指定された加工開始点が、ワーク原点の意味となります。\r\n　ワーク座標系指定がG54などの場合：指定された加工開始点が、加工開始点の意味となります。\r\nワイヤ加工の場合：その点に近い図形要素をワーク原点とします。\r\n穴位置サブプロ用の場合：その点に近い順に並べます。");
            // 
            // textBoxSPx
            // 
            this.textBoxSPx.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxSPx.Location = new System.Drawing.Point(18, 14);
            this.textBoxSPx.Name = "textBoxSPx";
            this.textBoxSPx.Size = new System.Drawing.Size(45, 19);
            this.textBoxSPx.TabIndex = 52;
            this.textBoxSPx.Text = "0.0";
            this.textBoxSPx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxSPx, "加工開始のXの点を入力してください。\r\n彫刻加工の場合：\r\n　ワーク座標系指定がG92場合：指定された加工開始点が、ワーク原点の意味となります。\r\n　ワーク座標系指定がG54などの場合：指定された加工開始点が、加工開始点の意味となります。\r\nワイヤ加工の場合：その点に近い図形要素をワーク原点とします。\r\n穴位置サブプロ用の場合：その点に近い順に並べます。");
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(4, 17);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(12, 12);
            this.label29.TabIndex = 51;
            this.label29.Text = "X";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(67, 17);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(12, 12);
            this.label28.TabIndex = 50;
            this.label28.Text = "Y";
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.F12checkBoxDrillCAM_FO);
            this.groupBox21.Controls.Add(this.textBox_D_memo);
            this.groupBox21.Controls.Add(this.label168);
            this.groupBox21.Controls.Add(this.textBoxDNumber);
            this.groupBox21.Controls.Add(this.buttonDrillCAM);
            this.groupBox21.Controls.Add(this.label42);
            this.groupBox21.Location = new System.Drawing.Point(5, 2);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(185, 144);
            this.groupBox21.TabIndex = 48;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "穴座標";
            this.toolTip1.SetToolTip(this.groupBox21, "ドリル加工用のNCデータ作成（サブプロ用）");
            // 
            // F12checkBoxDrillCAM_FO
            // 
            this.F12checkBoxDrillCAM_FO.AutoSize = true;
            this.F12checkBoxDrillCAM_FO.Checked = true;
            this.F12checkBoxDrillCAM_FO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F12checkBoxDrillCAM_FO.Location = new System.Drawing.Point(13, 39);
            this.F12checkBoxDrillCAM_FO.Name = "F12checkBoxDrillCAM_FO";
            this.F12checkBoxDrillCAM_FO.Size = new System.Drawing.Size(63, 16);
            this.F12checkBoxDrillCAM_FO.TabIndex = 52;
            this.F12checkBoxDrillCAM_FO.Text = "FANUC";
            this.F12checkBoxDrillCAM_FO.UseVisualStyleBackColor = true;
            this.F12checkBoxDrillCAM_FO.CheckedChanged += new System.EventHandler(this.F12checkBoxDrillCAM_FO_CheckedChanged);
            // 
            // textBox_D_memo
            // 
            this.textBox_D_memo.Location = new System.Drawing.Point(3, 61);
            this.textBox_D_memo.Multiline = true;
            this.textBox_D_memo.Name = "textBox_D_memo";
            this.textBox_D_memo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_D_memo.Size = new System.Drawing.Size(179, 79);
            this.textBox_D_memo.TabIndex = 51;
            this.textBox_D_memo.Text = "G73 XYZR Q F(高速深穴)\r\nG74 XYZR P F(逆タップ)\r\nG76 XYZR QP F(ボーリング)\r\nG81 XYZR F(スポット)\r\nG82 XYZR P F(ボーリング)\r\nG83 XYZR Q F(深穴)\r\nG84 XYZR P F(タップ)\r\nG85 XYZR F(ボーリング)\r\nG86 XYZR F(ボーリング)\r\nG87 XYZR Q P F(ボーリング)";
            this.toolTip1.SetToolTip(this.textBox_D_memo, "固定サイクルのメモ\r\n\r\n");
            // 
            // label168
            // 
            this.label168.AutoSize = true;
            this.label168.Location = new System.Drawing.Point(91, 46);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(91, 12);
            this.label168.TabIndex = 49;
            this.label168.Text = "固定サイクル　メモ";
            // 
            // textBoxDNumber
            // 
            this.textBoxDNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxDNumber.Location = new System.Drawing.Point(79, 14);
            this.textBoxDNumber.Name = "textBoxDNumber";
            this.textBoxDNumber.Size = new System.Drawing.Size(49, 19);
            this.textBoxDNumber.TabIndex = 50;
            this.textBoxDNumber.Text = "3001";
            this.textBoxDNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxDNumber, "サブプロの最初の番号");
            // 
            // buttonDrillCAM
            // 
            this.buttonDrillCAM.Location = new System.Drawing.Point(134, 13);
            this.buttonDrillCAM.Name = "buttonDrillCAM";
            this.buttonDrillCAM.Size = new System.Drawing.Size(40, 20);
            this.buttonDrillCAM.TabIndex = 49;
            this.buttonDrillCAM.Text = "変換";
            this.toolTip1.SetToolTip(this.buttonDrillCAM, resources.GetString("buttonDrillCAM.ToolTip"));
            this.buttonDrillCAM.UseVisualStyleBackColor = true;
            this.buttonDrillCAM.Click += new System.EventHandler(this.buttonDrillCAM_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(11, 17);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(64, 12);
            this.label42.TabIndex = 47;
            this.label42.Text = "SUB O番号";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.F12radioButtonG15);
            this.groupBox19.Controls.Add(this.F12radioButtonG54);
            this.groupBox19.Controls.Add(this.F12radioButtonG92);
            this.groupBox19.Controls.Add(this.label6);
            this.groupBox19.Controls.Add(this.label5);
            this.groupBox19.Controls.Add(this.F121_textBoxToolNum);
            this.groupBox19.Controls.Add(this.F121_checkBoxOffsetG412);
            this.groupBox19.Controls.Add(this.F121_textBox_startCircle);
            this.groupBox19.Controls.Add(this.F121checkBoxMany);
            this.groupBox19.Controls.Add(this.textBoxSpinV);
            this.groupBox19.Controls.Add(this.label40);
            this.groupBox19.Controls.Add(this.label34);
            this.groupBox19.Controls.Add(this.label33);
            this.groupBox19.Controls.Add(this.label32);
            this.groupBox19.Controls.Add(this.label39);
            this.groupBox19.Controls.Add(this.label38);
            this.groupBox19.Controls.Add(this.label43);
            this.groupBox19.Controls.Add(this.label35);
            this.groupBox19.Controls.Add(this.label31);
            this.groupBox19.Controls.Add(this.label30);
            this.groupBox19.Controls.Add(this.textBoxUnderV);
            this.groupBox19.Controls.Add(this.textBoxSideV);
            this.groupBox19.Controls.Add(this.textBoxProcessingP);
            this.groupBox19.Controls.Add(this.textBoxBeginningP);
            this.groupBox19.Controls.Add(this.textReturnP);
            this.groupBox19.Location = new System.Drawing.Point(5, 2);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(360, 76);
            this.groupBox19.TabIndex = 47;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "ミル加工（G17平面)";
            this.toolTip1.SetToolTip(this.groupBox19, "ミーリング加工用のNCデータ作成");
            // 
            // F12radioButtonG15
            // 
            this.F12radioButtonG15.AutoSize = true;
            this.F12radioButtonG15.ForeColor = System.Drawing.Color.Gray;
            this.F12radioButtonG15.Location = new System.Drawing.Point(317, 37);
            this.F12radioButtonG15.Name = "F12radioButtonG15";
            this.F12radioButtonG15.Size = new System.Drawing.Size(43, 16);
            this.F12radioButtonG15.TabIndex = 10;
            this.F12radioButtonG15.Text = "G15";
            this.toolTip1.SetToolTip(this.F12radioButtonG15, "座標系設定をG15にする\r\nOSP系");
            this.F12radioButtonG15.UseVisualStyleBackColor = true;
            this.F12radioButtonG15.CheckedChanged += new System.EventHandler(this.F12radioButtonG92_CheckedChanged);
            // 
            // F12radioButtonG54
            // 
            this.F12radioButtonG54.AutoSize = true;
            this.F12radioButtonG54.ForeColor = System.Drawing.Color.Gray;
            this.F12radioButtonG54.Location = new System.Drawing.Point(317, 23);
            this.F12radioButtonG54.Name = "F12radioButtonG54";
            this.F12radioButtonG54.Size = new System.Drawing.Size(43, 16);
            this.F12radioButtonG54.TabIndex = 9;
            this.F12radioButtonG54.Text = "G54";
            this.toolTip1.SetToolTip(this.F12radioButtonG54, "座標系設定をG54にする\r\nFANUC系");
            this.F12radioButtonG54.UseVisualStyleBackColor = true;
            this.F12radioButtonG54.CheckedChanged += new System.EventHandler(this.F12radioButtonG92_CheckedChanged);
            // 
            // F12radioButtonG92
            // 
            this.F12radioButtonG92.AutoSize = true;
            this.F12radioButtonG92.Checked = true;
            this.F12radioButtonG92.Location = new System.Drawing.Point(317, 9);
            this.F12radioButtonG92.Name = "F12radioButtonG92";
            this.F12radioButtonG92.Size = new System.Drawing.Size(43, 16);
            this.F12radioButtonG92.TabIndex = 8;
            this.F12radioButtonG92.TabStop = true;
            this.F12radioButtonG92.Text = "G92";
            this.toolTip1.SetToolTip(this.F12radioButtonG92, "座標系設定をG92にする");
            this.F12radioButtonG92.UseVisualStyleBackColor = true;
            this.F12radioButtonG92.CheckedChanged += new System.EventHandler(this.F12radioButtonG92_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.OrangeRed;
            this.label6.Location = new System.Drawing.Point(197, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "スタート点の円直径 :Φ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.OrangeRed;
            this.label5.Location = new System.Drawing.Point(70, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "補正番号(D) :";
            // 
            // F121_textBoxToolNum
            // 
            this.F121_textBoxToolNum.ForeColor = System.Drawing.Color.OrangeRed;
            this.F121_textBoxToolNum.Location = new System.Drawing.Point(145, 80);
            this.F121_textBoxToolNum.Name = "F121_textBoxToolNum";
            this.F121_textBoxToolNum.Size = new System.Drawing.Size(31, 19);
            this.F121_textBoxToolNum.TabIndex = 6;
            this.F121_textBoxToolNum.Text = "1";
            this.F121_textBoxToolNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.F121_textBoxToolNum, "工具補正の番号を\r\n設定して下さい\r\n（補正値は、工作機械へ入力してください）");
            // 
            // F121_checkBoxOffsetG412
            // 
            this.F121_checkBoxOffsetG412.AutoSize = true;
            this.F121_checkBoxOffsetG412.Checked = true;
            this.F121_checkBoxOffsetG412.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F121_checkBoxOffsetG412.ForeColor = System.Drawing.Color.OrangeRed;
            this.F121_checkBoxOffsetG412.Location = new System.Drawing.Point(21, 82);
            this.F121_checkBoxOffsetG412.Name = "F121_checkBoxOffsetG412";
            this.F121_checkBoxOffsetG412.Size = new System.Drawing.Size(44, 16);
            this.F121_checkBoxOffsetG412.TabIndex = 5;
            this.F121_checkBoxOffsetG412.Text = "G41";
            this.toolTip1.SetToolTip(this.F121_checkBoxOffsetG412, "G41/G42 を選択\r\n（左補正／右補正）");
            this.F121_checkBoxOffsetG412.UseVisualStyleBackColor = true;
            this.F121_checkBoxOffsetG412.CheckedChanged += new System.EventHandler(this.F121_checkBoxOffsetG412_CheckedChanged);
            // 
            // F121_textBox_startCircle
            // 
            this.F121_textBox_startCircle.ForeColor = System.Drawing.Color.OrangeRed;
            this.F121_textBox_startCircle.Location = new System.Drawing.Point(313, 80);
            this.F121_textBox_startCircle.Name = "F121_textBox_startCircle";
            this.F121_textBox_startCircle.Size = new System.Drawing.Size(31, 19);
            this.F121_textBox_startCircle.TabIndex = 4;
            this.F121_textBox_startCircle.Text = "3.";
            this.F121_textBox_startCircle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.F121_textBox_startCircle, "輪郭加工のスタート点として\r\n読取る円の直径を指定して下さい");
            // 
            // F121checkBoxMany
            // 
            this.F121checkBoxMany.AutoSize = true;
            this.F121checkBoxMany.ForeColor = System.Drawing.Color.Gray;
            this.F121checkBoxMany.Location = new System.Drawing.Point(272, 57);
            this.F121checkBoxMany.Name = "F121checkBoxMany";
            this.F121checkBoxMany.Size = new System.Drawing.Size(84, 16);
            this.F121checkBoxMany.TabIndex = 3;
            this.F121checkBoxMany.Text = "輪郭加工用";
            this.toolTip1.SetToolTip(this.F121checkBoxMany, "始点指定の輪郭用機能に拡張します");
            this.F121checkBoxMany.UseVisualStyleBackColor = true;
            this.F121checkBoxMany.CheckedChanged += new System.EventHandler(this.F121checkBoxMany_CheckedChanged);
            // 
            // textBoxSpinV
            // 
            this.textBoxSpinV.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxSpinV.Location = new System.Drawing.Point(188, 54);
            this.textBoxSpinV.Name = "textBoxSpinV";
            this.textBoxSpinV.Size = new System.Drawing.Size(40, 19);
            this.textBoxSpinV.TabIndex = 2;
            this.textBoxSpinV.Text = "3000";
            this.textBoxSpinV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxSpinV, "主軸の回転数");
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(129, 60);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(58, 12);
            this.label40.TabIndex = 1;
            this.label40.Text = "回転数（S)";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(129, 37);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(77, 12);
            this.label34.TabIndex = 1;
            this.label34.Text = "下送り（Fz） ↓";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(129, 16);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(96, 12);
            this.label33.TabIndex = 1;
            this.label33.Text = "横送り（Fxy） ←→";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(2, 57);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(84, 12);
            this.label32.TabIndex = 1;
            this.label32.Text = "加工点(Z)    ↓";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label39.Location = new System.Drawing.Point(267, 22);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(49, 11);
            this.label39.TabIndex = 1;
            this.label39.Text = "(mm/min)";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(196, 16);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(29, 12);
            this.label38.TabIndex = 1;
            this.label38.Text = "←→";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label43.Location = new System.Drawing.Point(228, 60);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(39, 11);
            this.label43.TabIndex = 1;
            this.label43.Text = "(min-1)";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label35.Location = new System.Drawing.Point(267, 41);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(49, 11);
            this.label35.TabIndex = 1;
            this.label35.Text = "(mm/min)";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(2, 37);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(85, 12);
            this.label31.TabIndex = 1;
            this.label31.Text = "開始点(R) ↑↓";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(2, 16);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(68, 12);
            this.label30.TabIndex = 1;
            this.label30.Text = "復帰点(I) ↑";
            // 
            // textBoxUnderV
            // 
            this.textBoxUnderV.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxUnderV.Location = new System.Drawing.Point(226, 34);
            this.textBoxUnderV.Name = "textBoxUnderV";
            this.textBoxUnderV.Size = new System.Drawing.Size(40, 19);
            this.textBoxUnderV.TabIndex = 0;
            this.textBoxUnderV.Text = "100";
            this.textBoxUnderV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxUnderV, "Z方向の送りの速さ");
            // 
            // textBoxSideV
            // 
            this.textBoxSideV.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxSideV.Location = new System.Drawing.Point(226, 13);
            this.textBoxSideV.Name = "textBoxSideV";
            this.textBoxSideV.Size = new System.Drawing.Size(40, 19);
            this.textBoxSideV.TabIndex = 0;
            this.textBoxSideV.Text = "300";
            this.textBoxSideV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxSideV, "XY方向の送りの速さ");
            // 
            // textBoxProcessingP
            // 
            this.textBoxProcessingP.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxProcessingP.Location = new System.Drawing.Point(87, 54);
            this.textBoxProcessingP.Name = "textBoxProcessingP";
            this.textBoxProcessingP.Size = new System.Drawing.Size(40, 19);
            this.textBoxProcessingP.TabIndex = 0;
            this.textBoxProcessingP.Text = "-0.3";
            this.textBoxProcessingP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxProcessingP, "加工の深さ");
            // 
            // textBoxBeginningP
            // 
            this.textBoxBeginningP.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxBeginningP.Location = new System.Drawing.Point(87, 33);
            this.textBoxBeginningP.Name = "textBoxBeginningP";
            this.textBoxBeginningP.Size = new System.Drawing.Size(40, 19);
            this.textBoxBeginningP.TabIndex = 0;
            this.textBoxBeginningP.Text = "2.0";
            this.textBoxBeginningP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxBeginningP, "加工点から加工点に移る際にZを上げる位置");
            // 
            // textReturnP
            // 
            this.textReturnP.AcceptsTab = true;
            this.textReturnP.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textReturnP.Location = new System.Drawing.Point(87, 13);
            this.textReturnP.Name = "textReturnP";
            this.textReturnP.Size = new System.Drawing.Size(40, 19);
            this.textReturnP.TabIndex = 0;
            this.textReturnP.Text = "50.0";
            this.textReturnP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textReturnP, "初めと終りのZ高さ");
            // 
            // buttonMillCAM
            // 
            this.buttonMillCAM.Location = new System.Drawing.Point(325, 77);
            this.buttonMillCAM.Name = "buttonMillCAM";
            this.buttonMillCAM.Size = new System.Drawing.Size(40, 20);
            this.buttonMillCAM.TabIndex = 3;
            this.buttonMillCAM.Text = "変換";
            this.toolTip1.SetToolTip(this.buttonMillCAM, "ミーリング加工用のNCデータ作成をします。\r\nDXFファイルのみ対応\r\n線、円弧、円（始点終点はＸ軸正の位置）、ポリライン(POLYLINE、LWPOLYLINE )に対応。\r\n※スプライン、楕円などには非対応です。");
            this.buttonMillCAM.UseVisualStyleBackColor = true;
            this.buttonMillCAM.Click += new System.EventHandler(this.buttonMillCAM_Click);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.F12_checkBox_WEDM_AutoConnection);
            this.groupBox18.Controls.Add(this.F12_checkBox_MorS);
            this.groupBox18.Controls.Add(this.F12_textBoxFeed2);
            this.groupBox18.Controls.Add(this.F12_textBoxFeed1);
            this.groupBox18.Controls.Add(this.F12_checkBox_FeedON);
            this.groupBox18.Controls.Add(this.label199);
            this.groupBox18.Controls.Add(this.F12_checkBoxWireOffset);
            this.groupBox18.Controls.Add(this.groupBox_WEDM_Many);
            this.groupBox18.Controls.Add(this.textBoxWireOffset);
            this.groupBox18.Controls.Add(this.F12_checkBox_WEDM_Many);
            this.groupBox18.Controls.Add(this.textBoxEPack02);
            this.groupBox18.Controls.Add(this.textBoxEPack01);
            this.groupBox18.Controls.Add(this.label167);
            this.groupBox18.Controls.Add(this.label196);
            this.groupBox18.Controls.Add(this.label159);
            this.groupBox18.Controls.Add(this.label41);
            this.groupBox18.Location = new System.Drawing.Point(5, 2);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(360, 76);
            this.groupBox18.TabIndex = 46;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "ワイヤ加工（一筆書き）";
            this.toolTip1.SetToolTip(this.groupBox18, "ワイヤ加工用のNCデータ作成");
            // 
            // F12_checkBox_WEDM_AutoConnection
            // 
            this.F12_checkBox_WEDM_AutoConnection.AutoSize = true;
            this.F12_checkBox_WEDM_AutoConnection.Enabled = false;
            this.F12_checkBox_WEDM_AutoConnection.ForeColor = System.Drawing.Color.Gray;
            this.F12_checkBox_WEDM_AutoConnection.Location = new System.Drawing.Point(291, 10);
            this.F12_checkBox_WEDM_AutoConnection.Name = "F12_checkBox_WEDM_AutoConnection";
            this.F12_checkBox_WEDM_AutoConnection.Size = new System.Drawing.Size(72, 16);
            this.F12_checkBox_WEDM_AutoConnection.TabIndex = 56;
            this.F12_checkBox_WEDM_AutoConnection.Text = "自動結線";
            this.toolTip1.SetToolTip(this.F12_checkBox_WEDM_AutoConnection, "自動切断+G00移動+自動結線\r\n　　　　形式のプログラムに変換\r\n（※部品落下によるノズル損傷に注意が必要です）");
            this.F12_checkBox_WEDM_AutoConnection.UseVisualStyleBackColor = true;
            this.F12_checkBox_WEDM_AutoConnection.CheckedChanged += new System.EventHandler(this.F12_checkBox_WEDM_AutoConnection_CheckedChanged);
            // 
            // F12_checkBox_MorS
            // 
            this.F12_checkBox_MorS.AutoSize = true;
            this.F12_checkBox_MorS.Checked = true;
            this.F12_checkBox_MorS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F12_checkBox_MorS.Location = new System.Drawing.Point(124, 16);
            this.F12_checkBox_MorS.Name = "F12_checkBox_MorS";
            this.F12_checkBox_MorS.Size = new System.Drawing.Size(60, 16);
            this.F12_checkBox_MorS.TabIndex = 55;
            this.F12_checkBox_MorS.Text = "三菱系";
            this.toolTip1.SetToolTip(this.F12_checkBox_MorS, "NCプログラムが 三菱系 か Sodick系 を選択します。");
            this.F12_checkBox_MorS.UseVisualStyleBackColor = true;
            this.F12_checkBox_MorS.CheckedChanged += new System.EventHandler(this.F12_checkBox_MorS_CheckedChanged);
            // 
            // F12_textBoxFeed2
            // 
            this.F12_textBoxFeed2.Location = new System.Drawing.Point(78, 54);
            this.F12_textBoxFeed2.Name = "F12_textBoxFeed2";
            this.F12_textBoxFeed2.Size = new System.Drawing.Size(40, 19);
            this.F12_textBoxFeed2.TabIndex = 54;
            this.F12_textBoxFeed2.Text = "5";
            this.F12_textBoxFeed2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.F12_textBoxFeed2, "加工条件の速度(F)を設定して下さい。\r\nmm/min");
            // 
            // F12_textBoxFeed1
            // 
            this.F12_textBoxFeed1.Location = new System.Drawing.Point(78, 30);
            this.F12_textBoxFeed1.Name = "F12_textBoxFeed1";
            this.F12_textBoxFeed1.Size = new System.Drawing.Size(40, 19);
            this.F12_textBoxFeed1.TabIndex = 53;
            this.F12_textBoxFeed1.Text = "3";
            this.F12_textBoxFeed1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        }
    }
}
