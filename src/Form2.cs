/*
 * Copies the main form's text into an editable multiline box and three read-only reference boxes,
 * converting LF line breaks to CRLF so the TextBox shows separate lines. Click and KeyUp handlers
 * refresh each box's line label, and the editable box's handler also stores the caret in
 * findStartIndex, the shared start point for search and single replace. Search and replace strings
 * are read from settings on Load and assigned back on FormClosed. Closing by double-click or by
 * the window asks whether to write the text back to the main form, with CR removed. Resizing and
 * the hide checkbox place controls by fixed pixel offsets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    // 左テキストボックスの編集を行うフォーム
    public partial class Form2 : Form
    {
        // コンストラクタ
        public Form2()
        {
            InitializeComponent();

            // 左テキストボックスのテキストを編集用データ領域・左側参照データ・中側参照データ・右側参照データにも適用
            F2textBox1.Text = Form1.Form1Instance.F1richTextBox1;
            // A multiline TextBox needs CRLF to break lines, so each LF gains a CR here; the
            // write-back on close removes every CR again, restoring LF-only text.
            F2textBox1.Text = F2textBox1.Text.Replace("\n", "\r\n");

            // The current line is the number of pieces when the text before the caret is split on
            // LF, e.g. "G00\r\nX1" gives 2 pieces, so "2 行目". Empty text has zero Lines, so the
            // total is shown as 1 instead of 0.
            if (F2textBox1.Lines.Length == 0)
            {
                F2label_LINE1.Text = F2textBox1.Text.Substring(0, F2textBox1.SelectionStart).Split('\n').Length.ToString() + " 行目 / " + (F2textBox1.Lines.Length + 1).ToString() + " 行";
            }
            else
            {
                F2label_LINE1.Text = F2textBox1.Text.Substring(0, F2textBox1.SelectionStart).Split('\n').Length.ToString() + " 行目 / " + F2textBox1.Lines.Length.ToString() + " 行";
            }

            // All three reference panes get the same CRLF text as the editable box, so their
            // offsets match it.
            F2richTextBox1.Text = F2textBox1.Text;
            F2richTextBox2.Text = F2textBox1.Text;
            F2richTextBox3.Text = F2textBox1.Text;

            // Last is used to park the middle pane's caret at half the length (integer division,
            // e.g. 101 gives 50) and the bottom pane's caret at the end. The top pane is left at
            // the start, so the three panes show the start, middle and end of the data.
            int Last = F2textBox1.Text.Length;


            F2richTextBox2.SelectionStart = Last / 2;
            F2richTextBox2.Focus();
            F2richTextBox2.ScrollToCaret();
            if (F2richTextBox2.Lines.Length == 0)
            {
                // The middle pane's label counts the line breaks before the caret at Last / 2.
                F2label_LINE3.Text = F2richTextBox2.Text.Substring(0, F2richTextBox2.SelectionStart).Split('\n').Length.ToString() + " 行目";
            }
            else
            {
                F2label_LINE3.Text = F2richTextBox2.Text.Substring(0, F2richTextBox2.SelectionStart).Split('\n').Length.ToString() + " 行目";
            }


            F2richTextBox3.SelectionStart = Last;
            F2richTextBox3.Focus();
            F2richTextBox3.ScrollToCaret();

            // The caret is reset to the start and focus is given to the editable box last, after
            // the reference panes have been scrolled, so typing lands in the editable box.
            F2textBox1.SelectionStart = 0;
            F2textBox1.SelectionLength = 0;
            F2textBox1.Focus();
            if (F2richTextBox3.Lines.Length == 0)
            {
                // With the caret at the end, this counts every line of the text, including an
                // empty last line after a trailing break.
                F2label_LINE4.Text = F2richTextBox3.Text.Substring(0, F2richTextBox3.SelectionStart).Split('\n').Length.ToString() + " 行目";
            }
            else
            {
                F2label_LINE4.Text = F2richTextBox3.Text.Substring(0, F2richTextBox3.SelectionStart).Split('\n').Length.ToString() + " 行目";
            }


        }


        // ロード時（ウィンドウ表示されるまえ）の処理
        private void Form2_Load(object sender, EventArgs e)
        {
            // 設定から検索・置換文字列を読み込む
            F2textBoxSea.Text = NCx2.Properties.Settings.Default.D_F2textBoxSea;
            // These are the strings saved on the last close, so the search and replace fields keep
            // their values between openings.
            F2textBoxRep.Text = NCx2.Properties.Settings.Default.D_F2textBoxRep;
        }


        // フォームが閉じたときの処理
        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 設定に検索・置換文字列を保存
            NCx2.Properties.Settings.Default.D_F2textBoxSea = F2textBoxSea.Text;
            // FormClosed fires only once a close goes ahead, so choosing Cancel in FormClosing
            // leaves these settings unchanged.
            NCx2.Properties.Settings.Default.D_F2textBoxRep = F2textBoxRep.Text;
        }

        // ロード時の処理
        void Load_Processing()
        {
        }

        // VBのMid関数を真似てみたもの-------------
        private string Mid_A(string stTarget, int iStart, int iLength)
        {
            // Clamps to the string's end, e.g. "ABCDE" with start 3 and length 5 returns "DE". A
            // start at or past the end returns an empty string.
            if (iStart < stTarget.Length)
            {
                if (iStart + iLength < stTarget.Length)
                {
                    return stTarget.Substring(iStart, iLength);
                }
                else
                {
                    return stTarget.Substring(iStart);
                }
            }
            else
            {
                return string.Empty;
            }
        }
        // -------------------------------------


        bool CloseCheck = false;


        // テキストボックスをダブルクリックで編集結果を反映してフォームを閉じる
        private void textBox1_DoubleClick(object sender, EventArgs e)
        {
            // Button2, which is No, is the default, so pressing Enter closes the form without
            // writing the text back.
            DialogResult ret = MessageBox.Show("編集されたデータを元のデータ（左）に反映させますか？", "テキストの反映の有無", MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);

            if (ret == DialogResult.Yes)
            {
                // CloseCheck is set before Close so that Form2_FormClosing skips its own prompt.
                // On Cancel it stays false and the form stays open.
                CloseCheck = true;
                // Removing CR undoes the CRLF conversion from the constructor before the text is
                // handed to the main form.
                F2textBox1.Text = F2textBox1.Text.Replace("\r", "");
                Form1.Form1Instance.F1richTextBox1 = F2textBox1.Text;
                Close();
            }
            else if (ret == DialogResult.No)
            {
                CloseCheck = true;
                Close();
            }
        }


        // フォームを閉じようとした場合、編集結果を反映して閉じるか、厳選して閉じるか、閉じるのをやめるか、聞かれます。
        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This path covers closes that do not come from the double-click, such as the
            // title-bar button. No closes without writing the text back, and Cancel stops the
            // close.
            if (CloseCheck == false)
            {
                DialogResult ret = MessageBox.Show("編集されたデータを元のデータ（左）に反映させますか？", "テキストの反映の有無", MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);

                if (ret == DialogResult.Yes)
                {
                    F2textBox1.Text = F2textBox1.Text.Replace("\r", "");
                    Form1.Form1Instance.F1richTextBox1 = F2textBox1.Text;
                }
                else if (ret == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }


        // Formサイズが変更されたときの処理
        private void Form2_SizeChanged(object sender, EventArgs e)
        {
            // Height beyond 490 is split equally among the three panes. For example, a height of
            // 790 gives 300 / 3 = 100, so each pane is 215 high, the middle pane's top is 299 and
            // the bottom pane's top is 529. A smaller height makes the offset negative.
            F2richTextBox1.Height = 115 + (Height - 490) / 3;
            F2richTextBox2.Height = F2richTextBox1.Height;
            F2richTextBox3.Height = F2richTextBox1.Height;

            F2richTextBox2.Top = 199 + (Height - 490) / 3;
            F2richTextBox3.Top = 329 + ((Height - 490) / 3) * 2;

            F2label_LINE3.Top = 186 + (Height - 490) / 3;
            F2label_LINE4.Top = 316 + ((Height - 490) / 3) * 2;

            // In hidden mode the editable box fills the width minus 20 pixels, because 508 +
            // (Width - 528) equals Width - 20.
            if (F2checkBoxHide2.Checked == true)
            {
                F2textBox1.Width = 508 + (Width - 528);
            }
            else
            {
                // From 528 to 865 the right-side controls keep their designer positions. Below 528
                // only the editable box shrinks. Above 865 the editable box widens and every
                // right-side control shifts by Width - 865; for example, a width of 1000 gives a
                // 643-wide box and panes at x 650. At exactly 865 both formulas give the same
                // result.
                if (Width >= 528 && Width <= 865)
                {
                    F2textBox1.Width = 508;

                    F2richTextBox1.Left = 515;
                    F2richTextBox2.Left = F2richTextBox1.Left;
                    F2richTextBox3.Left = F2richTextBox1.Left;

                    F2label_LINE2.Left = 530;
                    F2label_LINE3.Left = F2label_LINE2.Left;
                    F2label_LINE4.Left = F2label_LINE2.Left;

                    label3.Left = 520;
                    label4.Left = label3.Left;

                    F2textBoxSea.Left = 559;
                    F2textBoxRep.Left = F2textBoxSea.Left;

                    button1.Left = 693;
                    button2.Left = button1.Left;

                    button3.Left = 780;

                    label2.Left = 776;
                }
                else if (Width < 528)
                {
                    F2textBox1.Width = 508 + (Width - 528);
                }
                else
                {
                    F2textBox1.Width = 508 + (Width - 865);

                    F2richTextBox1.Left = 515 + (Width - 865);
                    F2richTextBox2.Left = F2richTextBox1.Left;
                    F2richTextBox3.Left = F2richTextBox1.Left;

                    F2label_LINE2.Left = 530 + (Width - 865);
                    F2label_LINE3.Left = F2label_LINE2.Left;
                    F2label_LINE4.Left = F2label_LINE2.Left;

                    label3.Left = 520 + (Width - 865);
                    label4.Left = label3.Left;

                    F2textBoxSea.Left = 559 + (Width - 865);
                    F2textBoxRep.Left = F2textBoxSea.Left;

                    button1.Left = 693 + (Width - 865);
                    button2.Left = button1.Left;

                    button3.Left = 780 + (Width - 865);

                    label2.Left = 776 + (Width - 865);
                }
            }

            // The hide checkbox is only offered when the form is not maximized.
            if (WindowState == FormWindowState.Maximized) F2checkBoxHide2.Visible = false; else F2checkBoxHide2.Visible = true;
        }



        void getLine1()
        {
            if (F2textBox1.Lines.Length == 0)
            {
                F2label_LINE1.Text = F2textBox1.Text.Substring(0, F2textBox1.SelectionStart).Split('\n').Length.ToString() + " 行目 / " + (F2textBox1.Lines.Length + 1).ToString() + " 行";
            }
            else
            {
                F2label_LINE1.Text = F2textBox1.Text.Substring(0, F2textBox1.SelectionStart).Split('\n').Length.ToString() + " 行目 / " + F2textBox1.Lines.Length.ToString() + " 行";
            }

            // Storing the caret here makes the next search start where the user last clicked or
            // typed, not after the previous match.
            findStartIndex = F2textBox1.SelectionStart;
        }

        /// <summary>
        /// Same line calculation as getLine1, applied to the top pane's caret, with no total shown.
        /// </summary>
        void getLine2()
        {
            if (F2richTextBox1.Lines.Length == 0)
            {
                F2label_LINE2.Text = F2richTextBox1.Text.Substring(0, F2richTextBox1.SelectionStart).Split('\n').Length.ToString() + " 行目";
            }
            else
            {
                F2label_LINE2.Text = F2richTextBox1.Text.Substring(0, F2richTextBox1.SelectionStart).Split('\n').Length.ToString() + " 行目";
            }
        }

        void getLine3()
        {
            if (F2richTextBox2.Lines.Length == 0)
            {
                F2label_LINE3.Text = F2richTextBox2.Text.Substring(0, F2richTextBox2.SelectionStart).Split('\n').Length.ToString() + " 行目";
            }
            else
            {
                F2label_LINE3.Text = F2richTextBox2.Text.Substring(0, F2richTextBox2.SelectionStart).Split('\n').Length.ToString() + " 行目";
            }
        }

        void getLine4()
        {
            if (F2richTextBox3.Lines.Length == 0)
            {
                F2label_LINE4.Text = F2richTextBox3.Text.Substring(0, F2richTextBox3.SelectionStart).Split('\n').Length.ToString() + " 行目";
            }
            else
            {
                F2label_LINE4.Text = F2richTextBox3.Text.Substring(0, F2richTextBox3.SelectionStart).Split('\n').Length.ToString() + " 行目";
            }
        }

        private void F2textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            // Handling both KeyUp and Click covers caret moves made with the keyboard and with the
            // mouse.
            getLine1();
        }

        private void F2textBox1_Click(object sender, EventArgs e)
        {
            getLine1();
        }

        private void F2richTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            getLine2();
        }

        private void F2richTextBox1_Click(object sender, EventArgs e)
        {
            getLine2();
        }

        private void F2richTextBox2_KeyUp(object sender, KeyEventArgs e)
        {
            getLine3();
        }

        private void F2richTextBox2_Click(object sender, EventArgs e)
        {
            getLine3();
        }

        private void F2richTextBox3_KeyUp(object sender, KeyEventArgs e)
        {
            getLine4();
        }

        private void F2richTextBox3_Click(object sender, EventArgs e)
        {
            getLine4();
        }




        // 検索のぶぼん------------------------

        // クラス変数
        int findStartIndex = 0;
        /// <summary>
        /// findPoint holds the offset of the last match, or of the last replaced selection.
        /// </summary>
        int findPoint = 0;


        // 検索（カーソルから下へ検索）
        private void button1_Click(object sender, EventArgs e)
        {
            // An empty search term is refused here, before NC_Search or NC_ReplaceAll use its
            // length.
            if (F2textBox1.Text == "" || F2textBoxSea.Text == "") return;

            NC_Search(F2textBox1.Text, F2textBoxSea.Text);
        }


        // 置換（検索対象が選択されている場合）
        private void button2_Click(object sender, EventArgs e)
        {
            if (F2textBox1.Text == "" || F2textBoxSea.Text == "") return;

            NC_Replace(F2textBox1.Text, F2textBoxSea.Text, F2textBoxRep.Text);
        }


        // 全て置換
        private void button3_Click(object sender, EventArgs e)
        {
            if (F2textBox1.Text == "" || F2textBoxSea.Text == "") return;

            NC_ReplaceAll(F2textBox1.Text, F2textBoxSea.Text, F2textBoxRep.Text);
        }


        // NCデーター検索
        void NC_Search(string NC_text, string T_Search)
        {
            int S_Length = T_Search.Length;   // 検索対象文字列長さ

            // 置換でテキストが短くなった場合は最初から検索する
            if (findStartIndex > NC_text.Length) findStartIndex = 0;

            // 現在の位置を起点に指定した文字列を検索
            findPoint = NC_text.IndexOf(T_Search, findStartIndex);

            // 次の検索で現在見つかった文字列を再び見つけないように
            //   検索開始位置をずらす
            if (findPoint == -1)
            {
                // When the term occurs somewhere in the text, its removal shortens the text. In
                // that case, if the search did not start at 0, the search has passed the last
                // match. For example, with "G01 G01", term "G01" and start 7, the wrap message is
                // shown. Either way, the next search restarts from the top.
                if ((NC_text.Length != NC_text.Replace(T_Search, "").Length) && findStartIndex != 0)
                {
                    MessageBox.Show(T_Search + " を最後まで検索しました。\n（最初に戻ります。）");
                }
                else
                {
                    MessageBox.Show(T_Search + " は見つかりませんでした。");
                }
                findStartIndex = 0;
            }
            else
            {
                F2textBox1.Select(findPoint, S_Length);
                F2textBox1.ScrollToCaret();
                // The next search resumes after this match; for example, a match at 10 of length 3
                // gives 13.
                findStartIndex = findPoint + S_Length;
                F2textBox1.Focus();
                // The line label is computed from the end of the match rather than from the caret.
                F2label_LINE1.Text = F2textBox1.Text.Substring(0, findStartIndex).Split('\n').Length.ToString() + " 行目 / " + F2textBox1.Lines.Length.ToString() + " 行";
            }
        }


        // Ncデータ置換（検索対象文字列が選択されている場合）
        void NC_Replace(string NC_text, string T_Search, string T_Replace)
        {
            // Replacing is only done when the selection equals the search term, whether a search
            // or the mouse made it; the replacement goes where the selection starts.
            if (F2textBox1.SelectedText != T_Search) return;
            findPoint = F2textBox1.SelectionStart;

            // 選択位置の文字列を削除
            NC_text = NC_text.Remove(findPoint, T_Search.Length);

            // 文字を出力する（置換する）
            F2textBox1.Text = NC_text.Insert(findPoint, T_Replace);

            // テキストボックス内の選択を復活させる
            F2textBox1.Select(findPoint, T_Replace.Length);
            // Resuming after the inserted text means a replacement that contains the search term
            // is not found again at once.
            findStartIndex = findPoint + T_Replace.Length;
            F2textBox1.ScrollToCaret();
            F2textBox1.Focus();

        }


        // NCデータ 文字列まるごと置換
        void NC_ReplaceAll(string NC_text, string T_Search, string T_Replace)
        {
            // The count is the length removed divided by the term's length. For example, 20
            // characters with three non-overlapping "X1" leave 14, and (20 - 14) / 2 = 3. This
            // matches how Replace below counts its matches.
            int Rec = (NC_text.Length - NC_text.Replace(T_Search, "").Length) / T_Search.Length; // 検索文字列見つかった数

            if (Rec <= 0)
            {
                MessageBox.Show(T_Search + "\nは見つかりませんでした。");
            }
            else
            {
                // findStartIndex is left unchanged; if the text got shorter, NC_Search resets it
                // to 0.
                F2textBox1.Text = NC_text.Replace(T_Search, T_Replace);
                MessageBox.Show(T_Search + " を合計 " + Rec.ToString() + " 個\n" + T_Replace + " に置換しました。");
            }
        }



        // フォームサイズの変更UIを簡素化したりしなかったりする
        private void F2checkBoxHide2_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Width raises SizeChanged, which reads Checked to choose between the
            // full-width layout and the split layout.
            if (F2checkBoxHide2.Checked == true)
            {
                F2checkBoxHide2.ForeColor = System.Drawing.Color.OrangeRed;
                Width = 528;


                F2richTextBox1.Visible = false;
                F2richTextBox2.Visible = false;
                F2richTextBox3.Visible = false;

                F2label_LINE2.Visible = false;
                F2label_LINE3.Visible = false;
                F2label_LINE4.Visible = false;

                label3.Visible = false;
                label4.Visible = false;

                F2textBoxSea.Visible = false;
                F2textBoxRep.Visible = false;

                button1.Visible = false;
                button2.Visible = false;
                button3.Visible = false;

                label2.Visible = false;
            }
            else
            {
                F2checkBoxHide2.ForeColor = System.Drawing.Color.Gray;
                Width = 865;

                F2richTextBox1.Visible = true;
                F2richTextBox2.Visible = true;
                F2richTextBox3.Visible = true;

                F2label_LINE2.Visible = true;
                F2label_LINE3.Visible = true;
                F2label_LINE4.Visible = true;

                label3.Visible = true;
                label4.Visible = true;

                F2textBoxSea.Visible = true;
                F2textBoxRep.Visible = true;

                button1.Visible = true;
                button2.Visible = true;
                button3.Visible = true;

                label2.Visible = true;
            }
        }
    }
}
