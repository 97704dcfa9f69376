/*
 * Lets the user edit a copy of the text held in Form4.Form4Instance.F4richTextBox1 and, on
 * request, write it back. The constructor fills the editable box and three read-only reference
 * boxes, placing their carets at the start, middle and end of the text. Click and KeyUp handlers
 * refresh the line labels through getLine1–getLine4. The search and replace buttons share the
 * findStartIndex cursor, which getLine1 moves to the caret. Closing by double-click sets
 * CloseCheck so FormClosing does not ask again; any other close asks in FormClosing.
 */
using System;
using System.Windows.Forms;

namespace NCx2
{
	public partial class Form6 : Form
	{
		/// <summary>
		/// Set just before Close() on the double-click path, once the user has already answered the
		/// write-back question, so Form6_FormClosing skips a second prompt.
		/// </summary>
		private bool CloseCheck = false;

		public Form6()
		{
			InitializeComponent();

			F6textBox1.Text = Form4.Form4Instance.F4richTextBox1;
			// Bare \n is turned into \r\n so the multiline TextBox shows the line breaks; 409 and
			// 433 strip the \r again before writing back.
			F6textBox1.Text = F6textBox1.Text.Replace("\n", "\r\n");

			if (F6textBox1.Lines.Length == 0)
				F6label_LINE1.Text = (F6textBox1.Text.Substring(0, F6textBox1.SelectionStart).Split(new char[] { '\n' }).Length).ToString() + " 行目 / " + (F6textBox1.Lines.Length + 1).ToString() + " 行";
			else
				F6label_LINE1.Text = (F6textBox1.Text.Substring(0, F6textBox1.SelectionStart).Split(new char[] { '\n' }).Length).ToString() + " 行目 / " + (F6textBox1.Lines.Length).ToString() + " 行";

			// The reference boxes are filled only here, so they keep the text as it was loaded
			// while the left box is edited.
			F6richTextBox1.Text = F6textBox1.Text;
			F6richTextBox2.Text = F6textBox1.Text;
			F6richTextBox3.Text = F6textBox1.Text;

			// Used to place the reference carets. For example, with 1000 characters box 2 gets
			// caret 500 and box 3 gets caret 1000, the end of the text.
			int NC_text_length = F6textBox1.Text.Length;	// 最大文字数

			F6richTextBox2.SelectionStart = NC_text_length / 2;
			F6richTextBox2.Focus();
			F6richTextBox2.ScrollToCaret();

			if (F6richTextBox2.Lines.Length == 0)
				F6label_LINE3.Text = (F6richTextBox2.Text.Substring(0, F6richTextBox2.SelectionStart).Split(new char[] { '\n' }).Length).ToString() + " 行目";
			else
				F6label_LINE3.Text = (F6richTextBox2.Text.Substring(0, F6richTextBox2.SelectionStart).Split(new char[] { '\n' }).Length).ToString() + " 行目";

			F6richTextBox3.SelectionStart = NC_text_length;
			F6richTextBox3.Focus();
			F6richTextBox3.ScrollToCaret();

			// The caret is reset to the top, and focus goes back to the edit box after the
			// reference boxes took it to scroll.
			F6textBox1.SelectionStart = 0;
			F6textBox1.SelectionLength = 0;
			F6textBox1.Focus();

			if (F6richTextBox3.Lines.Length == 0)
				F6label_LINE4.Text = (F6richTextBox3.Text.Substring(0, F6richTextBox3.SelectionStart).Split(new char[] { '\n' }).Length).ToString() + " 行目";
			else
				F6label_LINE4.Text = (F6richTextBox3.Text.Substring(0, F6richTextBox3.SelectionStart).Split(new char[] { '\n' }).Length).ToString() + " 行目";

		}

		private void Form6_Load(System.Object sender, System.EventArgs e)
		{
			// Restores the last search and replace strings from application settings;
			// Form6_FormClosed writes them back.
			F6textBoxSea.Text = NCx2.Properties.Settings.Default.D_F6textBoxSea;
			F6textBoxRep.Text = NCx2.Properties.Settings.Default.D_F6textBoxRep;
		}

		private void Form6_FormClosed(System.Object sender, FormClosedEventArgs e)
		{
			NCx2.Properties.Settings.Default.D_F6textBoxSea = F6textBoxSea.Text;
			NCx2.Properties.Settings.Default.D_F6textBoxRep = F6textBoxRep.Text;
		}

		private void F6textBox1_DoubleClick(object sender, System.EventArgs e)
		{
			// Button2 (No) is the default, so pressing Enter does not write the text back.
			DialogResult result = MessageBox.Show("編集されたデータを元のデータに反映させますか？", "テキストの反映の有無", MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);

			if (result == DialogResult.Yes)
			{
				// CloseCheck must be set before Close(), because Close() raises FormClosing, which
				// checks it.
				CloseCheck = true;
				// Reverses the constructor's conversion, e.g. "A\r\nB" becomes "A\nB", before the
				// text goes back to Form4.
				F6textBox1.Text = F6textBox1.Text.Replace("\r", "");
				Form4.Form4Instance.F4richTextBox1 = F6textBox1.Text;
				Close();
			}
			else if (result == DialogResult.No)
			{
				CloseCheck = true;
				Close();
			}
			else if (result == DialogResult.Cancel)
			{
				// 何もしない
			}

		}

		private void Form6_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only closes that did not come through the double-click prompt reach this question.
			// Cancel sets e.Cancel and keeps the form open.
			if (!CloseCheck)
			{
				DialogResult result = MessageBox.Show("編集されたデータを元のデータに反映させますか？", "テキストの反映の有無", MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);

				if (result == DialogResult.Yes)
				{
					F6textBox1.Text = F6textBox1.Text.Replace("\r", "");
					Form4.Form4Instance.F4richTextBox1 = F6textBox1.Text;
				}
				else if (result == DialogResult.No)
				{
					// 何もしない
				}
				else if (result == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Extra height beyond 490 is split in thirds among the three reference boxes. For example,
		/// Height 610 gives 40 each: heights 155, box 2 top 239, box 3 top 409. Integer division
		/// truncates the share.
		/// </summary>
		private void Form6_SizeChanged(Object sender, System.EventArgs e)
		{
			// 表示枠領域変更
			F6richTextBox1.Height = 115 + (this.Height - 490) / 3;
			F6richTextBox2.Height = F6richTextBox1.Height;
			F6richTextBox3.Height = F6richTextBox1.Height;

			// 行数ラベル文字位置（Top）
			F6richTextBox2.Top = 199 + (this.Height - 490) / 3;
			F6richTextBox3.Top = 329 + (this.Height - 490) / 3 * 2;
			F6label_LINE3.Top = 186 + (this.Height - 490) / 3;
			F6label_LINE4.Top = 316 + (this.Height - 490) / 3 * 2;

			// チェック状態隠
			if (F6checkBoxHide2.Checked)
			{
				// With the right-hand panel hidden, the edit box fills the width less 20. For
				// example, Width 700 gives 680.
				F6textBox1.Width = 508 + (this.Width - 528);
			}
			else
			{
				// 表示枠領域変更
				if (this.Width >= 528 && this.Width <= 865)
				{
					F6textBox1.Width = 508;
					F6richTextBox1.Left = 515;
					F6richTextBox2.Left = F6richTextBox1.Left;
					F6richTextBox3.Left = F6richTextBox1.Left;
					F6label_LINE2.Left = 530;
					F6label_LINE3.Left = F6label_LINE2.Left;
					F6label_LINE4.Left = F6label_LINE2.Left;
					label3.Left = 520;
					label4.Left = label3.Left;
					F6textBoxSea.Left = 559;
					F6textBoxRep.Left = F6textBoxSea.Left;
					button1.Left = 693;
					button2.Left = button1.Left;
					button3.Left = 780;
					label2.Left = 776;
				}
				else if (this.Width < 528)
				{
					F6textBox1.Width = 508 + (this.Width - 528);
				}
				else
				{
					F6textBox1.Width = 508 + (this.Width - 865);
					F6richTextBox1.Left = 515 + (this.Width - 865);
					F6richTextBox2.Left = F6richTextBox1.Left;
					F6richTextBox3.Left = F6richTextBox1.Left;
					F6label_LINE2.Left = 530 + (this.Width - 865);
					F6label_LINE3.Left = F6label_LINE2.Left;
					F6label_LINE4.Left = F6label_LINE2.Left;
					label3.Left = 520 + (this.Width - 865);
					label4.Left = label3.Left;
					F6textBoxSea.Left = 559 + (this.Width - 865);
					F6textBoxRep.Left = F6textBoxSea.Left;
					button1.Left = 693 + (this.Width - 865);
					button2.Left = button1.Left;
					button3.Left = 780 + (this.Width - 865);
					label2.Left = 776 + (this.Width - 865);
				}
			}

			// 最大化の状態で本来の表示にチェックを入れると解除せずに閉じてしまうので非表示にする。
			if (this.WindowState == FormWindowState.Maximized)
				F6checkBoxHide2.Visible = false;
			else
				F6checkBoxHide2.Visible = true;
		}

		private void getLine1()
		{
			if (F6textBox1.Lines.Length == 0)
				F6label_LINE1.Text = (F6textBox1.Text.Substring(0, F6textBox1.SelectionStart).Split(new char[] { '\n' }).Length).ToString() + " 行目 / " + (F6textBox1.Lines.Length + 1).ToString() + " 行";
			else
				F6label_LINE1.Text = (F6textBox1.Text.Substring(0, F6textBox1.SelectionStart).Split(new char[] { '\n' }).Length).ToString() + " 行目 / " + (F6textBox1.Lines.Length).ToString() + " 行";

			// A search starts from wherever the user last clicked or typed, not from the previous
			// match.
			findStartIndex = F6textBox1.SelectionStart;
		}

		private void getLine2()
		{
			// RichTextBox text uses \n line breaks, so the count of '\n' before the caret plus one
			// gives the line number.
			if (F6richTextBox1.Lines.Length == 0)
				F6label_LINE2.Text = (F6richTextBox1.Text.Substring(0, F6richTextBox1.SelectionStart).Split(new char[] { '\n' }).Length).ToString() + " 行目";
			else
				F6label_LINE2.Text = (F6richTextBox1.Text.Substring(0, F6richTextBox1.SelectionStart).Split(new char[] { '\n' }).Length).ToString() + " 行目";
		}

		private void getLine3()
		{
			if (F6richTextBox2.Lines.Length == 0)
				F6label_LINE3.Text = (F6richTextBox2.Text.Substring(0, F6richTextBox2.SelectionStart).Split(new char[] { '\n' }).Length).ToString() + " 行目";
			else
				F6label_LINE3.Text = (F6richTextBox2.Text.Substring(0, F6richTextBox2.SelectionStart).Split(new char[] { '\n' }).Length).ToString() + " 行目";
		}

		private void getLine4()
		{
			if (F6richTextBox3.Lines.Length == 0)
				F6label_LINE4.Text = (F6richTextBox3.Text.Substring(0, F6richTextBox3.SelectionStart).Split(new char[] { '\n' }).Length).ToString() + " 行目";
			else
				F6label_LINE4.Text = (F6richTextBox3.Text.Substring(0, F6richTextBox3.SelectionStart).Split(new char[] { '\n' }).Length).ToString() + " 行目";
		}

		private void F6richTextBox1_KeyUp(object sender, KeyEventArgs e)
		{
			// Click and KeyUp both refresh the label, so it follows caret moves by mouse and by
			// keyboard.
			getLine2();
		}

		private void F6richTextBox1_Click(object sender, EventArgs e)
		{
			getLine2();
		}

		private void F6richTextBox2_KeyUp(object sender, KeyEventArgs e)
		{
			getLine3();
		}

		private void F6richTextBox2_Click(object sender, EventArgs e)
		{
			getLine3();
		}

		private void F6richTextBox3_KeyUp(object sender, KeyEventArgs e)
		{
			getLine4();
		}

		private void F6richTextBox3_Click(object sender, EventArgs e)
		{
			getLine4();
		}

		private void F6textBox1_KeyUp(object sender, KeyEventArgs e)
		{
			getLine1();
		}

		private void F6textBox1_Click(object sender, EventArgs e)
		{
			getLine1();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// An empty search string is rejected here. NC_ReplaceAll divides by its length, and
			// IndexOf would match at every position.
			if (F6textBox1.Text == "" || F6textBoxSea.Text == "")
				return;

			NC_Search(F6textBox1.Text, F6textBoxSea.Text);
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			if (F6textBox1.Text == "" || F6textBoxSea.Text == "")
				return;

			NC_Replace(F6textBox1.Text, F6textBoxSea.Text, F6textBoxRep.Text);
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			if (F6textBox1.Text == "" || F6textBoxSea.Text == "")
				return;

			NC_ReplaceAll(F6textBox1.Text, F6textBoxSea.Text, F6textBoxRep.Text);
		}

		/// <summary>
		/// findStartIndex is the position the next search starts from; findPoint holds the position
		/// of the last match or replacement.
		/// </summary>
		int findStartIndex = 0;
		int findPoint = 0;

		private void NC_Search(string NC_text, string T_Search)
		{
			int Search_Length = T_Search.Length;

			// Resets when the text has shrunk below the cursor, since IndexOf throws for a start
			// index past the end.
			if (findStartIndex > NC_text.Length)
				findStartIndex = 0;

			findPoint = NC_text.IndexOf(T_Search, findStartIndex);  // findStartIndexの位置から検索開始          
			
			if (findPoint == -1)
			{
				// If removing the term changes the length, it exists somewhere in the text. When
				// the search began after 0, the miss means the end was reached, not that the term
				// is absent. Either way the reset to 0 makes the next click start from the top.
				if (NC_text.Length != NC_text.Replace(T_Search, "").Length && findStartIndex != 0)
					MessageBox.Show(T_Search + " を最後まで検索しました。\n（最初に戻ります。）");
				else
					MessageBox.Show(T_Search + " は見つかりませんでした。");

				findStartIndex = 0;
			}
			else
			{
				F6textBox1.Select(findPoint, Search_Length);
				F6textBox1.ScrollToCaret();
				// The next search begins after this match. For example, a match at 10 of length 3
				// continues from 13, and the line label counts up to 13.
				findStartIndex = findPoint + Search_Length;
				F6textBox1.Focus();
				F6label_LINE1.Text = (F6textBox1.Text.Substring(0, findStartIndex).Split(new char[] { '\n' }).Length).ToString() + " 行目 / " + (F6textBox1.Lines.Length).ToString() + " 行";
			}
		}

		private void NC_Replace(string NC_text, string T_Search, string T_Replace)
		{
			// Replace only acts on a selection that matches the search term, and works at the
			// position of that selection.
			if (F6textBox1.SelectedText != T_Search)
				return;

			// Rebuilds the text around the selection. For example, "G01 X1" with "X1" selected at
			// 4 and replaced by "Y2" removes 2 characters at 4, inserts "Y2", selects it, and
			// moves the cursor to 6 so the next search continues after it.
			findPoint = F6textBox1.SelectionStart;

			NC_text = NC_text.Remove(findPoint, T_Search.Length);
			F6textBox1.Text = NC_text.Insert(findPoint, T_Replace);
			F6textBox1.Select(findPoint, T_Replace.Length);
			findStartIndex = findPoint + T_Replace.Length;
			F6textBox1.ScrollToCaret();
			F6textBox1.Focus();
		}

		private void NC_ReplaceAll(string NC_text, string T_Search, string T_Replace)
		{
			// The count is the characters removed divided by the term length. For example, "ABAB"
			// searched for "AB" gives (4−0)/2 = 2. This equals the number of non-overlapping
			// matches that Replace substitutes.
			int Replace_Count = (NC_text.Length - NC_text.Replace(T_Search, "").Length) / T_Search.Length;

			if (Replace_Count <= 0)
				MessageBox.Show(T_Search + "\nは見つかりませんでした。");
			else
			{
				F6textBox1.Text = NC_text.Replace(T_Search, T_Replace);
				MessageBox.Show(T_Search + " を合計 " + Replace_Count + " 個\n" + T_Replace + " に置換しました。");
			}
		}

		private void F6checkBoxHide_CheckedChanged(object sender, EventArgs e)
		{

			// Translucent mode sets the form to 80% opacity with a dark scheme and bold text.
			// Unchecking restores the designer colors and the regular style.
			if (F6checkBoxHide.Checked)
			{
				F6textBox1.Font = new System.Drawing.Font(F6textBox1.Font, System.Drawing.FontStyle.Bold);
				this.Opacity = 0.8d;
				F6checkBoxHide.ForeColor = System.Drawing.Color.OrangeRed;
				F6textBox1.ForeColor = System.Drawing.Color.OrangeRed;
				this.BackColor = System.Drawing.Color.Black;
				F6richTextBox1.BackColor = System.Drawing.Color.Black;
				F6richTextBox1.ForeColor = System.Drawing.Color.Gainsboro;
				F6richTextBox2.BackColor = System.Drawing.Color.Black;
				F6richTextBox2.ForeColor = System.Drawing.Color.Gainsboro;
				F6richTextBox3.BackColor = System.Drawing.Color.Black;
				F6richTextBox3.ForeColor = System.Drawing.Color.Gainsboro;
			}
			else
			{
				F6textBox1.Font = new System.Drawing.Font(F6textBox1.Font, System.Drawing.FontStyle.Regular);
				this.Opacity = 1.0d;
				F6checkBoxHide.ForeColor = System.Drawing.Color.Gray;
				F6textBox1.ForeColor = System.Drawing.Color.White;
				this.BackColor = System.Drawing.SystemColors.Control;
				F6richTextBox1.BackColor = System.Drawing.SystemColors.ControlLight;
				F6richTextBox1.ForeColor = System.Drawing.SystemColors.WindowText;
				F6richTextBox2.BackColor = System.Drawing.SystemColors.ControlLight;
				F6richTextBox2.ForeColor = System.Drawing.SystemColors.WindowText;
				F6richTextBox3.BackColor = System.Drawing.SystemColors.ControlLight;
				F6richTextBox3.ForeColor = System.Drawing.SystemColors.WindowText;
			}

		}

		private void F6checkBoxHide2_CheckedChanged(object sender, EventArgs e)
		{

			// Checked is already true when Width is set, so the SizeChanged event this raises
			// takes the edit-box-only branch. Unchecking sets width 865, which falls in the branch
			// that puts the right-hand controls back at their designer positions.
			if (F6checkBoxHide2.Checked)
			{
				F6checkBoxHide2.ForeColor = System.Drawing.Color.OrangeRed;
				this.Width = 528;
				F6richTextBox1.Visible = false;
				F6richTextBox2.Visible = false;
				F6richTextBox3.Visible = false;
				F6label_LINE2.Visible = false;
				F6label_LINE3.Visible = false;
				F6label_LINE4.Visible = false;
				label3.Visible = false;
				label4.Visible = false;
				F6textBoxSea.Visible = false;
				F6textBoxRep.Visible = false;
				button1.Visible = false;
				button2.Visible = false;
				button3.Visible = false;
				label2.Visible = false;
			}
			else
			{
				F6checkBoxHide2.ForeColor = System.Drawing.Color.Gray;
				this.Width = 865;
				F6richTextBox1.Visible = true;
				F6richTextBox2.Visible = true;
				F6richTextBox3.Visible = true;
				F6label_LINE2.Visible = true;
				F6label_LINE3.Visible = true;
				F6label_LINE4.Visible = true;
				label3.Visible = true;
				label4.Visible = true;
				F6textBoxSea.Visible = true;
				F6textBoxRep.Visible = true;
				button1.Visible = true;
				button2.Visible = true;
				button3.Visible = true;
				label2.Visible = true;
			}
		}
	}
}
