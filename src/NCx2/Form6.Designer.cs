using System.Drawing;
using System.Windows.Forms;

namespace NCx2
{
	partial class Form6 : Form
	{
					private RichTextBox F6richTextBox1;
		private RichTextBox F6richTextBox2;
		private RichTextBox F6richTextBox3;
		private Label label1;
		private TextBox F6textBox1;
		private Label label2;
		private Label F6label_LINE4;
		private Label F6label_LINE3;
		private Label F6label_LINE2;
		private Label F6label_LINE1;
		private Button button3;
		private Button button2;
		private Button button1;
		private TextBox F6textBoxRep;
		private TextBox F6textBoxSea;
		private Label label4;
		private Label label3;
		private ToolTip toolTip1;
		private CheckBox F6checkBoxHide;
		private CheckBox F6checkBoxHide2;

		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form6));
			this.F6richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.F6richTextBox2 = new System.Windows.Forms.RichTextBox();
			this.F6richTextBox3 = new System.Windows.Forms.RichTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.F6textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.F6label_LINE4 = new System.Windows.Forms.Label();
			this.F6label_LINE3 = new System.Windows.Forms.Label();
			this.F6label_LINE2 = new System.Windows.Forms.Label();
			this.F6label_LINE1 = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.F6textBoxRep = new System.Windows.Forms.TextBox();
			this.F6textBoxSea = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.F6checkBoxHide = new System.Windows.Forms.CheckBox();
			this.F6checkBoxHide2 = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// F6richTextBox1
			// 
			this.F6richTextBox1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.F6richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.F6richTextBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.F6richTextBox1.Location = new System.Drawing.Point(515, 70);
			this.F6richTextBox1.Name = "F6richTextBox1";
			this.F6richTextBox1.ReadOnly = true;
			this.F6richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.F6richTextBox1.Size = new System.Drawing.Size(330, 115);
			this.F6richTextBox1.TabIndex = 16;
			this.F6richTextBox1.Text = "";
			this.F6richTextBox1.Click += new System.EventHandler(this.F6richTextBox1_Click);
			this.F6richTextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F6richTextBox1_KeyUp);
			// 
			// F6richTextBox2
			// 
			this.F6richTextBox2.BackColor = System.Drawing.SystemColors.ControlLight;
			this.F6richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.F6richTextBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.F6richTextBox2.Location = new System.Drawing.Point(515, 199);
			this.F6richTextBox2.Name = "F6richTextBox2";
			this.F6richTextBox2.ReadOnly = true;
			this.F6richTextBox2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.F6richTextBox2.Size = new System.Drawing.Size(330, 115);
			this.F6richTextBox2.TabIndex = 15;
			this.F6richTextBox2.Text = "";
			this.F6richTextBox2.Click += new System.EventHandler(this.F6richTextBox2_Click);
			this.F6richTextBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F6richTextBox2_KeyUp);
			// 
			// F6richTextBox3
			// 
			this.F6richTextBox3.BackColor = System.Drawing.SystemColors.ControlLight;
			this.F6richTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.F6richTextBox3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.F6richTextBox3.Location = new System.Drawing.Point(515, 329);
			this.F6richTextBox3.Name = "F6richTextBox3";
			this.F6richTextBox3.ReadOnly = true;
			this.F6richTextBox3.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.F6richTextBox3.Size = new System.Drawing.Size(330, 115);
			this.F6richTextBox3.TabIndex = 14;
			this.F6richTextBox3.Text = "";
			this.F6richTextBox3.Click += new System.EventHandler(this.F6richTextBox3_Click);
			this.F6richTextBox3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F6richTextBox3_KeyUp);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(286, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(105, 12);
			this.label1.TabIndex = 13;
			this.label1.Text = "↓編集用データ領域";
			// 
			// F6textBox1
			// 
			this.F6textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.F6textBox1.BackColor = System.Drawing.Color.Black;
			this.F6textBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.F6textBox1.ForeColor = System.Drawing.Color.White;
			this.F6textBox1.Location = new System.Drawing.Point(3, 22);
			this.F6textBox1.MaxLength = 0;
			this.F6textBox1.Multiline = true;
			this.F6textBox1.Name = "F6textBox1";
			this.F6textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.F6textBox1.Size = new System.Drawing.Size(508, 422);
			this.F6textBox1.TabIndex = 12;
			this.F6textBox1.Click += new System.EventHandler(this.F6textBox1_Click);
			this.F6textBox1.DoubleClick += new System.EventHandler(this.F6textBox1_DoubleClick);
			this.F6textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F6textBox1_KeyUp);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.Fuchsia;
			this.label2.Location = new System.Drawing.Point(776, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(69, 12);
			this.label2.TabIndex = 17;
			this.label2.Text = "↓参照データ";
			// 
			// F6label_LINE4
			// 
			this.F6label_LINE4.AutoSize = true;
			this.F6label_LINE4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.F6label_LINE4.Location = new System.Drawing.Point(530, 316);
			this.F6label_LINE4.Name = "F6label_LINE4";
			this.F6label_LINE4.Size = new System.Drawing.Size(39, 12);
			this.F6label_LINE4.TabIndex = 21;
			this.F6label_LINE4.Text = "1 行目";
			// 
			// F6label_LINE3
			// 
			this.F6label_LINE3.AutoSize = true;
			this.F6label_LINE3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.F6label_LINE3.Location = new System.Drawing.Point(530, 186);
			this.F6label_LINE3.Name = "F6label_LINE3";
			this.F6label_LINE3.Size = new System.Drawing.Size(39, 12);
			this.F6label_LINE3.TabIndex = 20;
			this.F6label_LINE3.Text = "1 行目";
			// 
			// F6label_LINE2
			// 
			this.F6label_LINE2.AutoSize = true;
			this.F6label_LINE2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.F6label_LINE2.Location = new System.Drawing.Point(530, 56);
			this.F6label_LINE2.Name = "F6label_LINE2";
			this.F6label_LINE2.Size = new System.Drawing.Size(39, 12);
			this.F6label_LINE2.TabIndex = 18;
			this.F6label_LINE2.Text = "1 行目";
			// 
			// F6label_LINE1
			// 
			this.F6label_LINE1.AutoSize = true;
			this.F6label_LINE1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.F6label_LINE1.Location = new System.Drawing.Point(12, 7);
			this.F6label_LINE1.Name = "F6label_LINE1";
			this.F6label_LINE1.Size = new System.Drawing.Size(39, 12);
			this.F6label_LINE1.TabIndex = 19;
			this.F6label_LINE1.Text = "1 行目";
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(780, 27);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(62, 19);
			this.button3.TabIndex = 28;
			this.button3.Text = "全て置換";
			this.toolTip1.SetToolTip(this.button3, "検索の文字列を\r\n置換後の文字列に\r\n全て置換します");
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(693, 27);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(70, 19);
			this.button2.TabIndex = 26;
			this.button2.Text = "に置換";
			this.toolTip1.SetToolTip(this.button2, "検索する文字列が選択されている場合\r\n置換後の文字列に置換します。");
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(693, 5);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(149, 19);
			this.button1.TabIndex = 27;
			this.button1.Text = "をカーソル位置から検索";
			this.toolTip1.SetToolTip(this.button1, "カーソルの位置から下へ\r\n文字列を検索します。");
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// F6textBoxRep
			// 
			this.F6textBoxRep.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.F6textBoxRep.Location = new System.Drawing.Point(559, 27);
			this.F6textBoxRep.Name = "F6textBoxRep";
			this.F6textBoxRep.Size = new System.Drawing.Size(130, 19);
			this.F6textBoxRep.TabIndex = 25;
			this.F6textBoxRep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.F6textBoxRep, "置換後の文字列を入力して下さい");
			// 
			// F6textBoxSea
			// 
			this.F6textBoxSea.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.F6textBoxSea.Location = new System.Drawing.Point(559, 5);
			this.F6textBoxSea.Name = "F6textBoxSea";
			this.F6textBoxSea.Size = new System.Drawing.Size(130, 19);
			this.F6textBoxSea.TabIndex = 24;
			this.F6textBoxSea.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.F6textBoxSea, "検索する文字列を入力して下さい");
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(520, 30);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(39, 12);
			this.label4.TabIndex = 23;
			this.label4.Text = "置換 ：";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(520, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(39, 12);
			this.label3.TabIndex = 22;
			this.label3.Text = "検索 ：";
			// 
			// F6checkBoxHide
			// 
			this.F6checkBoxHide.AutoSize = true;
			this.F6checkBoxHide.ForeColor = System.Drawing.Color.Gray;
			this.F6checkBoxHide.Location = new System.Drawing.Point(397, 6);
			this.F6checkBoxHide.Name = "F6checkBoxHide";
			this.F6checkBoxHide.Size = new System.Drawing.Size(60, 16);
			this.F6checkBoxHide.TabIndex = 29;
			this.F6checkBoxHide.Text = "半透明";
			this.F6checkBoxHide.UseVisualStyleBackColor = true;
			this.F6checkBoxHide.CheckedChanged += new System.EventHandler(this.F6checkBoxHide_CheckedChanged);
			// 
			// F6checkBoxHide2
			// 
			this.F6checkBoxHide2.AutoSize = true;
			this.F6checkBoxHide2.ForeColor = System.Drawing.Color.Gray;
			this.F6checkBoxHide2.Location = new System.Drawing.Point(463, 6);
			this.F6checkBoxHide2.Name = "F6checkBoxHide2";
			this.F6checkBoxHide2.Size = new System.Drawing.Size(48, 16);
			this.F6checkBoxHide2.TabIndex = 30;
			this.F6checkBoxHide2.Text = "隠→";
			this.F6checkBoxHide2.UseVisualStyleBackColor = true;
			this.F6checkBoxHide2.CheckedChanged += new System.EventHandler(this.F6checkBoxHide2_CheckedChanged);
			// 
			// Form6
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(849, 451);
			this.Controls.Add(this.F6checkBoxHide2);
			this.Controls.Add(this.F6checkBoxHide);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.F6textBoxRep);
			this.Controls.Add(this.F6textBoxSea);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.F6label_LINE4);
			this.Controls.Add(this.F6label_LINE3);
			this.Controls.Add(this.F6label_LINE2);
			this.Controls.Add(this.F6label_LINE1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.F6richTextBox1);
			this.Controls.Add(this.F6richTextBox2);
			this.Controls.Add(this.F6richTextBox3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.F6textBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "Form6";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "描画テキスト編集　(編集用データ領域をダブルクリックしてもダイアログが閉じます。)";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form6_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form6_FormClosed);
			this.Load += new System.EventHandler(this.Form6_Load);
			this.SizeChanged += new System.EventHandler(this.Form6_SizeChanged);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
