namespace WindowsFormsApplication1
{
    partial class Form2
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.F2textBoxSea = new System.Windows.Forms.TextBox();
            this.F2textBoxRep = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.F2textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.F2richTextBox3 = new System.Windows.Forms.RichTextBox();
            this.F2richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.F2richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.F2label_LINE1 = new System.Windows.Forms.Label();
            this.F2label_LINE2 = new System.Windows.Forms.Label();
            this.F2label_LINE3 = new System.Windows.Forms.Label();
            this.F2label_LINE4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.F2checkBoxHide2 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // toolTip2
            // 
            this.toolTip2.AutoPopDelay = 10000;
            this.toolTip2.InitialDelay = 0;
            this.toolTip2.ReshowDelay = 0;
            this.toolTip2.UseAnimation = false;
            this.toolTip2.UseFading = false;
            // 
            // F2textBoxSea
            // 
            this.F2textBoxSea.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F2textBoxSea.Location = new System.Drawing.Point(559, 5);
            this.F2textBoxSea.Name = "F2textBoxSea";
            this.F2textBoxSea.Size = new System.Drawing.Size(130, 19);
            this.F2textBoxSea.TabIndex = 13;
            this.F2textBoxSea.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip2.SetToolTip(this.F2textBoxSea, "検索する文字列を入力して下さい");
            // 
            // F2textBoxRep
            // 
            this.F2textBoxRep.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F2textBoxRep.Location = new System.Drawing.Point(559, 27);
            this.F2textBoxRep.Name = "F2textBoxRep";
            this.F2textBoxRep.Size = new System.Drawing.Size(130, 19);
            this.F2textBoxRep.TabIndex = 14;
            this.F2textBoxRep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip2.SetToolTip(this.F2textBoxRep, "置換後の文字列を入力して下さい");
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(693, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(149, 19);
            this.button1.TabIndex = 15;
            this.button1.Text = "をカーソル位置から検索";
            this.toolTip2.SetToolTip(this.button1, "カーソルの位置から下へ\r\n文字列を検索します。");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(693, 27);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(70, 19);
            this.button2.TabIndex = 15;
            this.button2.Text = "に置換";
            this.toolTip2.SetToolTip(this.button2, "検索する文字列が選択されている場合\r\n置換後の文字列に置換します。");
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(780, 27);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(62, 19);
            this.button3.TabIndex = 16;
            this.button3.Text = "全て置換";
            this.toolTip2.SetToolTip(this.button3, "検索の文字列を\r\n置換後の文字列に\r\n全て置換します");
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // F2textBox1
            // 
            this.F2textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.F2textBox1.BackColor = System.Drawing.Color.Black;
            this.F2textBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F2textBox1.ForeColor = System.Drawing.Color.White;
            this.F2textBox1.Location = new System.Drawing.Point(3, 22);
            this.F2textBox1.MaxLength = 0;
            this.F2textBox1.Multiline = true;
            this.F2textBox1.Name = "F2textBox1";
            this.F2textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.F2textBox1.Size = new System.Drawing.Size(508, 422);
            this.F2textBox1.TabIndex = 1;
            this.F2textBox1.Click += new System.EventHandler(this.F2textBox1_Click);
            this.F2textBox1.DoubleClick += new System.EventHandler(this.textBox1_DoubleClick);
            this.F2textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F2textBox1_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(346, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "↓編集用データ領域";
            // 
            // F2richTextBox3
            // 
            this.F2richTextBox3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.F2richTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.F2richTextBox3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F2richTextBox3.Location = new System.Drawing.Point(515, 329);
            this.F2richTextBox3.Name = "F2richTextBox3";
            this.F2richTextBox3.ReadOnly = true;
            this.F2richTextBox3.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.F2richTextBox3.Size = new System.Drawing.Size(330, 115);
            this.F2richTextBox3.TabIndex = 4;
            this.F2richTextBox3.Text = "";
            this.F2richTextBox3.Click += new System.EventHandler(this.F2richTextBox3_Click);
            this.F2richTextBox3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F2richTextBox3_KeyUp);
            // 
            // F2richTextBox2
            // 
            this.F2richTextBox2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.F2richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.F2richTextBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F2richTextBox2.Location = new System.Drawing.Point(515, 199);
            this.F2richTextBox2.Name = "F2richTextBox2";
            this.F2richTextBox2.ReadOnly = true;
            this.F2richTextBox2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.F2richTextBox2.Size = new System.Drawing.Size(330, 115);
            this.F2richTextBox2.TabIndex = 5;
            this.F2richTextBox2.Text = "";
            this.F2richTextBox2.Click += new System.EventHandler(this.F2richTextBox2_Click);
            this.F2richTextBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F2richTextBox2_KeyUp);
            // 
            // F2richTextBox1
            // 
            this.F2richTextBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.F2richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.F2richTextBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F2richTextBox1.Location = new System.Drawing.Point(515, 70);
            this.F2richTextBox1.Name = "F2richTextBox1";
            this.F2richTextBox1.ReadOnly = true;
            this.F2richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.F2richTextBox1.Size = new System.Drawing.Size(330, 115);
            this.F2richTextBox1.TabIndex = 6;
            this.F2richTextBox1.Text = "";
            this.F2richTextBox1.Click += new System.EventHandler(this.F2richTextBox1_Click);
            this.F2richTextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F2richTextBox1_KeyUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(776, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "↓参照データ";
            // 
            // F2label_LINE1
            // 
            this.F2label_LINE1.AutoSize = true;
            this.F2label_LINE1.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.F2label_LINE1.Location = new System.Drawing.Point(12, 8);
            this.F2label_LINE1.Name = "F2label_LINE1";
            this.F2label_LINE1.Size = new System.Drawing.Size(39, 12);
            this.F2label_LINE1.TabIndex = 8;
            this.F2label_LINE1.Text = "1 行目";
            // 
            // F2label_LINE2
            // 
            this.F2label_LINE2.AutoSize = true;
            this.F2label_LINE2.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.F2label_LINE2.Location = new System.Drawing.Point(530, 56);
            this.F2label_LINE2.Name = "F2label_LINE2";
            this.F2label_LINE2.Size = new System.Drawing.Size(39, 12);
            this.F2label_LINE2.TabIndex = 8;
            this.F2label_LINE2.Text = "1 行目";
            // 
            // F2label_LINE3
            // 
            this.F2label_LINE3.AutoSize = true;
            this.F2label_LINE3.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.F2label_LINE3.Location = new System.Drawing.Point(530, 186);
            this.F2label_LINE3.Name = "F2label_LINE3";
            this.F2label_LINE3.Size = new System.Drawing.Size(39, 12);
            this.F2label_LINE3.TabIndex = 9;
            this.F2label_LINE3.Text = "1 行目";
            // 
            // F2label_LINE4
            // 
            this.F2label_LINE4.AutoSize = true;
            this.F2label_LINE4.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.F2label_LINE4.Location = new System.Drawing.Point(530, 316);
            this.F2label_LINE4.Name = "F2label_LINE4";
            this.F2label_LINE4.Size = new System.Drawing.Size(39, 12);
            this.F2label_LINE4.TabIndex = 10;
            this.F2label_LINE4.Text = "1 行目";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(520, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "検索 ：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(520, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "置換 ：";
            // 
            // F2checkBoxHide2
            // 
            this.F2checkBoxHide2.AutoSize = true;
            this.F2checkBoxHide2.ForeColor = System.Drawing.Color.Gray;
            this.F2checkBoxHide2.Location = new System.Drawing.Point(463, 6);
            this.F2checkBoxHide2.Name = "F2checkBoxHide2";
            this.F2checkBoxHide2.Size = new System.Drawing.Size(48, 16);
            this.F2checkBoxHide2.TabIndex = 31;
            this.F2checkBoxHide2.Text = "隠→";
            this.F2checkBoxHide2.UseVisualStyleBackColor = true;
            this.F2checkBoxHide2.CheckedChanged += new System.EventHandler(this.F2checkBoxHide2_CheckedChanged);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(849, 451);
            this.Controls.Add(this.F2checkBoxHide2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.F2textBoxRep);
            this.Controls.Add(this.F2textBoxSea);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.F2label_LINE4);
            this.Controls.Add(this.F2label_LINE3);
            this.Controls.Add(this.F2label_LINE2);
            this.Controls.Add(this.F2label_LINE1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.F2richTextBox1);
            this.Controls.Add(this.F2richTextBox2);
            this.Controls.Add(this.F2richTextBox3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.F2textBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "左側テキスト 編集　(編集用データ領域をダブルクリックしてもダイアログが閉じます。)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form2_FormClosed);
            this.Load += new System.EventHandler(this.Form2_Load);
            this.SizeChanged += new System.EventHandler(this.Form2_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.TextBox F2textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox F2richTextBox3;
        private System.Windows.Forms.RichTextBox F2richTextBox2;
        private System.Windows.Forms.RichTextBox F2richTextBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label F2label_LINE1;
        private System.Windows.Forms.Label F2label_LINE2;
        private System.Windows.Forms.Label F2label_LINE3;
        private System.Windows.Forms.Label F2label_LINE4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox F2textBoxSea;
        private System.Windows.Forms.TextBox F2textBoxRep;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.CheckBox F2checkBoxHide2;
    }
}
