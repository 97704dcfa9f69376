/*
 * Drives the converter form's pane captions, file loading and saving in code page 932, a two-way
 * text mirror between richTextBox2 and TextBox2, a find-and-replace, and two
 * character-by-character NC rewrites. Loaded text sits in richTextBox1 and each transformation
 * writes its result to richTextBox2. When checkBox1 is checked, the transformations read
 * richTextBox2 instead, so they can be chained. button1_Click sets countGyou, which both
 * conversions pass through Line_check and use to size their per-line output array. button7_Click
 * doubles Z values and rotates the axis letters, arc-centre letters and plane codes. button8_Click
 * rewrites chosen axes from absolute to incremental values and turns G90 into G91.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using Microsoft.VisualBasic;
using System.Text.RegularExpressions;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        private void Form1_Activated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Refreshes the pane captions for the new page. Then, while tabControl5 shows its second
        /// page, it inspects the loaded text for cutter-compensation or arc words to decide whether
        /// the offset group is usable.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {   //読込ファイルをdxfファイルに直して表示
            tabControl1_set();

            //ここからtabControl5の方
            if (tabControl5.SelectedIndex == 1)
            {
                // Each test is a substring search over the whole text, so matches inside comments
                // or longer words also count. G2 and G3 cover arcs written without the leading
                // zero.
                if (richTextBox1.Text.IndexOf("G41") >= 0 || richTextBox1.Text.IndexOf("G42") >= 0 || richTextBox1.Text.IndexOf("G02") >= 0 || richTextBox1.Text.IndexOf("G03") >= 0 || richTextBox1.Text.IndexOf("G2") >= 0 || richTextBox1.Text.IndexOf("G3") >= 0)
                {
                    groupBox_textBoxOffset2.Enabled = true;
                    // Only the arc words decide the checkbox. Text with G41 or G42 but no arc word
                    // leaves the group enabled and clears the G02/G03-to-G01 box.
                    if (richTextBox1.Text.IndexOf("G02") >= 0 || richTextBox1.Text.IndexOf("G03") >= 0 || richTextBox1.Text.IndexOf("G2") >= 0 || richTextBox1.Text.IndexOf("G3") >= 0)
                    {
                        F17checkBoxPSG0203toG01.Checked = true;
                    }
                    else
                        F17checkBoxPSG0203toG01.Checked = false;
                }
                else
                {
                    // With none of the words present the group is disabled, and the checkbox keeps
                    // whatever state it had.
                    groupBox_textBoxOffset2.Enabled = false;
                }
            }//プログラム確認画面
        }

        /// <summary>
        /// tabControl5_set does not look at tabControl1's page, so its send/receive captions are
        /// applied whichever outer page is showing.
        /// </summary>
        private void tabControl5_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabControl5_set();
        }

        /// <summary>
        /// Maps tabControl1's page index to the captions of the two text panes. Pages 0 and 8 are
        /// NC to NC, 1 is DXF to NC, 2 is G字 to NC, 3 is NC to DXF, 4 to 6 are creation pages, and
        /// 7 defers to tabControl5's page. An index above 8 leaves the captions as they were.
        /// </summary>
        private void tabControl1_set()
        {
            if (tabControl1.SelectedIndex == 0 || tabControl1.SelectedIndex == 8)
            {//NC->NC
                label2.Text = "Before 変換前(NC)";
                label2.ForeColor = Color.FromArgb(0, 0, 0);
                label3.Text = "After 変換後(NC)";
                label3.ForeColor = Color.FromArgb(0, 0, 0);
            }
            else if (tabControl1.SelectedIndex == 1)
            {//DXF->NC
                label2.Text = "Before 変換前(DXF)";
                label2.ForeColor = Color.FromArgb(0, 0, 0);
                label3.Text = "After 変換後(NC)";
                label3.ForeColor = Color.FromArgb(0, 0, 0);
            }
            else if (tabControl1.SelectedIndex == 2)
            {//G字->NC
                label2.Text = "Before 変換前(G字)";
                label2.ForeColor = Color.FromArgb(0, 0, 0);
                label3.Text = "After 変換後(NC)";
                label3.ForeColor = Color.FromArgb(0, 0, 0);
            }
            else if (tabControl1.SelectedIndex == 3)
            {//NC->DXF
                label2.Text = "Before 変換前(NC)";
                label2.ForeColor = Color.FromArgb(0, 0, 0);
                label3.Text = "After 変換後(DXF)";
                label3.ForeColor = Color.FromArgb(0, 0, 0);

            }
            else if (tabControl1.SelectedIndex <= 6)
            {
                // Reached for pages 4 to 6, and also for -1, the value SelectedIndex has with no
                // page selected, because the earlier branches only take 0 to 3 and 8.
                label2.Text = "";
                label3.Text = "Develop 作成側(NC)";
                label3.ForeColor = Color.FromArgb(0, 0, 255);

                if (tabControl1.SelectedIndex == 4)                             //helical,ellipseツールの時
                    tabControl6_set();
            }
            else if (tabControl1.SelectedIndex == 7)
            {
                // Duplicates the two branches of tabControl5_set. A change to one must be copied
                // to the other, or the captions will differ depending on which tab control was
                // switched.
                if (tabControl5.SelectedIndex == 0)
                {
                    label2.Text = "Send 送信側(NC)";
                    label2.ForeColor = Color.FromArgb(255, 0, 0);
                    label3.Text = "Receive 受信側(NC)";
                    label3.ForeColor = Color.FromArgb(0, 0, 255);
                    // The caption names which pane's data goes into the send pane: the receive
                    // pane on page 0, the pre-send pane on page 1.
                    f17button_Move.Text = "← 送信側へ受信側データを移動";
                }
                else if (tabControl5.SelectedIndex == 1)
                {
                    label2.Text = "Send 送信側(NC)";
                    label2.ForeColor = Color.FromArgb(255, 0, 0);
                    label3.Text = "Before 送信前(NC)";
                    label3.ForeColor = Color.FromArgb(0, 0, 0);
                    f17button_Move.Text = "← 送信側へ送信前データを移動";
                }

            }

        }
        /// <summary>
        /// Sets the send/receive captions for tabControl5's page. Any page other than 0 or 1 leaves
        /// them unchanged.
        /// </summary>
        private void tabControl5_set()
        {
            if (tabControl5.SelectedIndex == 0)
            {
                label2.Text = "Send 送信側(NC)";
                label2.ForeColor = Color.FromArgb(255, 0, 0);
                label3.Text = "Receive 受信側(NC)";
                label3.ForeColor = Color.FromArgb(0, 0, 255);
                f17button_Move.Text = "← 送信側へ受信側データを移動";
            }
            else if (tabControl5.SelectedIndex == 1)
            {
                label2.Text = "Send 送信側(NC)";
                label2.ForeColor = Color.FromArgb(255, 0, 0);
                label3.Text = "Before 送信前(NC)";
                label3.ForeColor = Color.FromArgb(0, 0, 0);
                f17button_Move.Text = "← 送信側へ送信前データを移動";
            }
        }


        /// <summary>
        /// Shows the move buttons and line count only while richTextBox2 holds text, then mirrors
        /// the text into TextBox2. The visibility and count update run before the sync guard, so
        /// they also happen when the change came from TextBox2.
        /// </summary>
        private void richTextBox2_TextChanged(object sender, EventArgs e)
        {
            if (richTextBox2.Text == "")
            {
                f17button_Move.Visible = false;
                f17button_Move2.Visible = false;
                label4.Text = "";
            }
            else
            {
                f17button_Move.Visible = true;
                f17button_Move2.Visible = true;
                label4.Text = String.Format("{0:0}　行", richTextBox2.Lines.Length);
            }

            // 同期処理中の再帰呼び出しを防ぐ
            if (isSyncing2) return;

            // isSyncing2 is raised before assigning TextBox2.Text, so TextBox2's TextChanged
            // handler returns at once instead of writing back. finally lowers the flag even if the
            // assignment throws.
            try
            {
                isSyncing2 = true;
                // RichTextBox keeps line breaks as a bare \n while TextBox works with \r\n, so
                // breaks are widened on the way across.
                TextBox2.Text = richTextBox2.Text.Replace("\n", "\r\n");
            }
            finally
            {
                isSyncing2 = false;
            }

        }



        /// <summary>
        /// Reverse direction of the mirror: edits in TextBox2 reach richTextBox2 with \r\n narrowed
        /// to \n. The richTextBox2 handler triggered by this assignment still updates its buttons
        /// and count, but stops at the guard, so nothing is copied back.
        /// </summary>
        private void TextBox2_TextChanged(object sender, EventArgs e)
        {
            // 同期処理中の再帰呼び出しを防く
            if (isSyncing2) return;

            try
            {
                isSyncing2 = true;
                richTextBox2.Text = TextBox2.Text.Replace("\r\n", "\n");
            }
            finally
            {
                isSyncing2 = false;
            }
        }

        /// <summary>
        /// Loads the chosen file into richTextBox1 in two passes. The first only counts lines to
        /// set countGyou and move the progress bar; the second reads the text in code page 932.
        /// Cancelling the dialog changes nothing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            String iName;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                iName = openFileDialog1.FileName;
            }
            else
            {
                return;
            }

            // The counting pass also serves as the access check. If the file cannot be opened or
            // read, the message is shown and nothing on the form changes.
            try
            {
                using (System.IO.StreamReader read = new System.IO.StreamReader(iName))       //行数取得
                {
                    // i starts at 1 and rises once per line read, so countGyou ends one above the
                    // line count: a 3-line file gives 4 and an empty file gives 1. The conversions
                    // size their output arrays from this value after passing it through
                    // Line_check.
                    int i = 1;
                    // The bar is scaled to 5000 whatever the file size. It steps every 100 lines
                    // and is pinned at 5000 once i reaches that, so i = 250 leaves it at 200.
                    progressBar1.Maximum = 5000;            //行数目標

                    while (read.ReadLine() != null)         //ストリームリーダーが読み取った行数が5000になったら終了
                    {
                        i++;
                        if (i < 5000)
                        {
                            if (i % 100 == 0)
                            {
                                progressBar1.Value = i;
                            }
                        }
                        else
                        {
                            progressBar1.Value = 5000;
                        }
                    }

                    countGyou = i;                         //まだ開き中だが行数を取得
                }


            }
            catch
            {
                MessageBox.Show("ファイルにアクセスできません。他のソフトで使用中？");
                return;
            }



            richTextBox1.Clear();
            // Code page 932 is Shift-JIS, the same encoding button2_Click writes with.
            StreamReader sr = new StreamReader(iName, Encoding.GetEncoding(932));


            textBoxFile.Text = iName;               //ファイル名
            richTextBox1.Text = sr.ReadToEnd();     //ファイル読み

            sr.Close();

            // Emptying richTextBox2 also hides the move buttons through its TextChanged handler.
            // Unchecking checkBox1 makes the next conversion read the freshly loaded text rather
            // than an old result.
            progressBar1.Value = 1;                 //プログレスバーリセット
            richTextBox2.Text = "";                  //変換後リセット
            label4.Text = "";
            checkBox1.Checked = false;              //変換後表示

        }

        /// <summary>
        /// Saves the converted text if there is any, otherwise the loaded text, overwriting the
        /// chosen file in code page 932. Nothing happens when both panes are empty or the dialog is
        /// cancelled.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (richTextBox2.Text == "" && richTextBox1.Text == "") return;
            String oName;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                oName = saveFileDialog1.FileName;
            }
            else
            {
                return;
            }
            string writeStr;

            StreamWriter sw = new StreamWriter(oName, false, Encoding.GetEncoding(932));
            if (richTextBox2.Text != "")
                writeStr = richTextBox2.Text;
            else
                writeStr = richTextBox1.Text;
            // RichTextBox text holds bare \n breaks, which are written to the file as \r\n.
            writeStr = writeStr.Replace("\n", "\r\n");
            sw.Write(writeStr);
            sw.Close();
        }

        /// <summary>
        /// Takes iLength characters from the 1-based position iStart, like Visual Basic's Mid. A
        /// start past the end gives an empty string, and a length running past the end is cut at
        /// the end. For example, Mid("X12.5", 2, 3) is "12." and Mid("X1", 2, 5) is "1". The
        /// scanners read the character at 0-based index ii as Mid(s, ii + 1, 1) and treat the empty
        /// result as the end of the text.
        /// </summary>
        private string Mid(string stTarget, int iStart, int iLength)
        {
            //Microsoft.VisualBasic.Strings.Mid(文字列, iStart, Length); と等価
            if (iStart > stTarget.Length)
            {
                return string.Empty;

            }
            else
                if ((iStart + iLength - 1) > stTarget.Length)     //オーバーしちゃう場合
                return stTarget.Substring(iStart - 1);


            return stTarget.Substring(iStart - 1, iLength);
        }
        /// <summary>
        /// Replaces every occurrence of textBoxCh1's text with textBoxCh2's and puts the result in
        /// richTextBox2; an empty replacement deletes the matches. The source is the previous
        /// result when checkBox1 is checked, so replacements can be stacked, otherwise the loaded
        /// text. It returns early while richTextBox1 is empty, even with checkBox1 checked.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            //文字列置換
            if (richTextBox1.Text == "") return;
            else
                if (textBoxCh1.Text == "")
            {
                // An empty search string is refused here because String.Replace throws on an empty
                // old value.
                MessageBox.Show("　変換前の文字列　を入力してください");
                textBoxCh1.Text = "";
                return;
            }

            String ch1 = textBoxCh1.Text;
            String ch2 = textBoxCh2.Text;
            String rrtext = "";

            if (checkBox1.Checked)
            {       //もしも変換前なら上書きしちゃうよ
                rrtext = richTextBox2.Text;
            }
            else
            {
                rrtext = richTextBox1.Text;
            }


            // Replace is case-sensitive and works left to right without overlaps. For example,
            // replacing "G0" with "G00" in "G01" gives "G001".
            rrtext = rrtext.Replace(ch1, ch2);

            richTextBox2.Text = rrtext;
        }

        /// <summary>
        /// Doubles every Z value, then rotates the letters so old Z becomes X, old X becomes Y and
        /// old Y becomes Z. The arc-centre letters and G17/G18/G19 plane codes move the same way.
        /// Input is richTextBox2 when checkBox1 is checked, otherwise richTextBox1, which is
        /// rejected if it looks like DXF.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {

            // Stops when there is nothing to convert: no loaded text when reading the loaded pane,
            // or no previous result when checkBox1 asks to reuse it.
            if (richTextBox1.Text == "" && checkBox1.Checked == false) return;//読み込みもしてなければ何もしない
            if (richTextBox2.Text == "" && checkBox1.Checked == true) return;
            // outArrey gets one slot per line, sized from countGyou as adjusted by Line_check; the
            // scan writes line k of the text into outArrey[k].
            countGyou = Line_check(countGyou);

            int strLength_c1 = countGyou;
            int i = 0;
            int isPoint = 0;

            string[] outArrey = new string[strLength_c1];//nc2nc用配列



            String itext;
            int bb;
            int zz;
            int ii = 0;
            int exe = 0;
            string usetxt1;
            string usetxt2;
            int zz1, zz2;
            string ch3;
            // Only data[1, 3] is used in this method; it holds the current Z value.
            float[,] data = new float[4, 4];

            data[1, 3] = 0;
            if (checkBox1.Checked == true)
            {
                usetxt1 = richTextBox2.Text;
            }
            else
            {
                usetxt1 = richTextBox1.Text;

                // SECTION, HEADER or ENTITIES anywhere in the text, even inside a comment, stops
                // the conversion as DXF. Text taken from a previous result in richTextBox2 skips
                // this check.
                Regex regex = new Regex(@"(SECTION|HEADER|ENTITIES)");  //dxf判定

                if (regex.Match(usetxt1).Success)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }
            zz = usetxt1.Length;

            progressBar1.Maximum = strLength_c1;

            // The inner loop walks the whole text with ii in one pass, moving the line index i
            // whenever it crosses a newline. After the first outer pass ii is already at the end,
            // so the remaining outer passes only step i past the last slot.
            for (; i <= strLength_c1;)
            {//read a line

                for (; zz - 1 >= ii;)
                {//read a command
                    // Each case below consumes its word and leaves ii on the first character it
                    // did not use.
                    usetxt2 = Mid(usetxt1, ii + 1, 1);                 //1もじ読み
                    exe = 0;
                    switch (usetxt2)
                    {
                        // Copies a parenthesised comment so its letters are not parsed as words;
                        // ii stops on the closing parenthesis, which the default case then
                        // appends. For "(AB)" at ii = 0, "AB" is appended after "(" and ii ends at
                        // 3. Without a closing parenthesis the scan runs to the end and the rest
                        // of the text goes into the current slot.
                        case "(": zz2 = ii; ii++; usetxt2 = Mid(usetxt1, ii + 1, 1);//もしもコメントなら飛ばす
                            while (usetxt2 != ")" && usetxt2 != "")
                            {
                                ii++; usetxt2 = Mid(usetxt1, ii + 1, 1);
                            }

                            ch3 = Mid(usetxt1, zz2 + 2, ii - zz2 - 1);
                            outArrey[i] = outArrey[i] + "(" + ch3;
                            exe = 1;
                            break;
                        // The run of digits, '.' and '-' after Z is taken as the value, wherever
                        // '-' or '.' sits in it. isPoint records whether the source wrote a
                        // decimal point and is passed to numerical_check with the result.
                        case "Z": zz1 = ii; ii++; usetxt2 = Mid(usetxt1, ii + 1, 1);//Z

                            for (; usetxt2 == "0" | usetxt2 == "1" | usetxt2 == "2" | usetxt2 == "3" | usetxt2 == "4" | usetxt2 == "5" | usetxt2 == "6" | usetxt2 == "7" | usetxt2 == "8" | usetxt2 == "9" | usetxt2 == "." | usetxt2 == "-";)
                            {//read num
                                if (usetxt2 == ".")
                                {
                                    isPoint = 1;
                                }
                                ii++;
                                usetxt2 = Mid(usetxt1, ii + 1, 1);
                            }
                            try
                            {
                                // The doubled number is what ends up under X after the letter
                                // rotation below. For example, Z-1.5 gives -3, passed to
                                // numerical_check with isPoint 1. A run that float.Parse rejects,
                                // including the empty one after a bare Z, lands in the catch.
                                data[1, 3] = float.Parse(Mid(usetxt1, zz1 + 2, ii - zz1 - 1));

                                data[1, 3] = data[1, 3] * 2;


                                // A zero result is written directly as its plain ToString text,
                                // without going through numerical_check.
                                if (data[1, 3] == 0)
                                {
                                    outArrey[i] = outArrey[i] + "Z" + data[1, 3].ToString();
                                }
                                else
                                {
                                    outArrey[i] = outArrey[i] + "Z" + numerical_check(isPoint, data[1, 3].ToString());
                                }
                            }
                            catch  //数値がなかったらとりあえずZを挿入
                            {
                                // i + 1 turns the 0-based slot into the 1-based line number shown.
                                // The letter is still written so the word is kept without a value.
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　Z　に数値がありません");

                                outArrey[i] = outArrey[i] + "Z";
                            }
                            isPoint = 0;
                            exe = 1;
                            break;
                        // exe is cleared before every switch, so this branch handles every newline
                        // the switch itself reads. These are only newlines not already consumed by
                        // the check after the switch, meaning blank lines and a newline at the
                        // very start. Each gives an empty slot and advances i, and a run of them
                        // is consumed together.
                        case "\n":
                            if (exe == 0)
                            { //改行だったら（空行だったら）
                                outArrey[i] = "";//改行で初期化
                                ii++; i++;
                                progressBar1.Value = i;
                                usetxt2 = Mid(usetxt1, ii + 1, 1);

                                for (; usetxt2 == "\n";)
                                {//nothing read
                                    i++;
                                    progressBar1.Value = i;
                                    outArrey[i] = "";//改行で初期化
                                    ii++;
                                    usetxt2 = Mid(usetxt1, ii + 1, 1);

                                }

                                exe = 0;
                            }
                            break;
                        default:
                            // Any other character, including other word letters, digits and ')',
                            // is copied unchanged.
                            outArrey[i] = outArrey[i] + Mid(usetxt1, ii + 1, 1);      //もしくはそのまま文字列代入し次の行への移動
                            ii = ii + 1;
                            exe = 1;
                            break;
                    }

                    // A newline directly after the consumed word is skipped here and i moves to
                    // the next slot, so such a newline never reaches the newline case. For "A\nB",
                    // 'A' goes to slot 0, this step skips the \n, and 'B' goes to slot 1.
                    bb = usetxt1.IndexOf('\n', ii);                        //dxfファイル用改行コード
                    if (bb == ii)//改行のところだったら次行へ移動
                    {
                        i++;
                        ii++;
                    }


                    progressBar1.Value = i;
                }//ここまで一文字の読み書き
                i++;

            }//ここまで一行の読み書き


            // Join writes null slots as empty strings, so every slot of outArrey becomes a line of
            // the result, including slots never filled.
            itext = string.Join("\n", outArrey);



            //指令値の変換////////////////////////////////////////////////////////////////////////////////////////////////////////////////


            usetxt1 = itext;

            // Three-way rotation through '@' as a temporary letter, because chaining direct
            // replacements would change the first replacement's output again. X goes to Y, Z to X
            // and Y to Z, so X10Z5 becomes Y10X5. The replacements cover the whole text and are
            // case-sensitive.
            usetxt1 = usetxt1.Replace("X", "@");
            usetxt1 = usetxt1.Replace("Z", "X");
            usetxt1 = usetxt1.Replace("Y", "Z");
            usetxt1 = usetxt1.Replace("@", "Y");

            usetxt1 = usetxt1.Replace("I", "@");
            usetxt1 = usetxt1.Replace("K", "I");
            usetxt1 = usetxt1.Replace("J", "K");
            usetxt1 = usetxt1.Replace("@", "J");

            // Plane codes follow the same rotation: G17 becomes G19, G18 becomes G17 and G19
            // becomes G18. The letter swaps above leave G and digits alone, so these codes arrive
            // intact.
            usetxt1 = usetxt1.Replace("G17", "@");
            usetxt1 = usetxt1.Replace("G18", "G17");
            usetxt1 = usetxt1.Replace("G19", "G18");
            usetxt1 = usetxt1.Replace("@", "G19");

            richTextBox2.Text = usetxt1;
            progressBar1.Value = 0;

        }


        /// <summary>
        /// Rewrites the values of the axes named in comboBoxINC as increments from the previous
        /// position and normalises G numbers. Other axes and words are copied as written. Finally
        /// G90 becomes G91 and the original G91 words are wrapped in parentheses. The scan is the
        /// same one-pass walk as in button7_Click.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (richTextBox1.Text == "" && checkBox1.Checked == false) return;//読み込みもしてなければ何もしない
            if (richTextBox2.Text == "" && checkBox1.Checked == true) return;//nc2nc変換してなければ何もしない
            countGyou = Line_check(countGyou);

            int strLength_c1 = countGyou;
            int i = 0;
            int isPoint = 0;

            string[] outArrey = new string[strLength_c1];//nc2nc用配列

            String itext; 
            int bb;
            int zz;
            int ii = 0;//dxfファイル読込用行内一文字ポインタ
            int exe = 0;//dxfファイル読込用forループ制御値
            string usetxt1;
            string usetxt2;
            // Each axis case below tests this text against the eight combinations that contain its
            // letter, so any other text leaves every axis in absolute form.
            string inch = comboBoxINC.Text;
            int mm, nn, oo1, pp, qq;
            // dxfabs follows the modal state as words are read: 0 for absolute and 1 after G91.
            // dxfabs3, dxfabs4, dxfabs5 and dxfabs2 belong to X, Y, Z and C, and are 1 while that
            // axis has had incremental words since its last absolute one.
            byte dxfabs = 0;
            byte dxfabs2 = 0;
            byte dxfabs3 = 0;
            byte dxfabs4 = 0;
            byte dxfabs5 = 0;
            byte gao;
            int zz1;
            string ch3;
            // data[row, axis] uses axis 1 to 4 for X, Y, Z and C. Row 0 is the absolute position
            // before the current word, row 1 the value just read, row 2 the increment written out,
            // and row 3 the sum of incremental moves since the last absolute word. Rows 2 and 3
            // start at zero from array initialisation.
            float[,] data = new float[4, 5];

            data[0, 1] = 0;
            data[0, 2] = 0;
            data[0, 3] = 0;
            data[0, 4] = 0;
            data[1, 1] = 0;
            data[1, 2] = 0;
            data[1, 3] = 0;
            data[1, 4] = 0;
            if (checkBox1.Checked == true)                                      //nc2nc変換してたらこちらへ
            {
                usetxt1 = richTextBox2.Text;
                // Undoes the wrapping applied at the end of this method, so G91 words in a
                // previous result are read as mode changes again.
                usetxt1 = usetxt1.Replace("(G91)", "G91");										//nc2nc用一応
            }
            else
            {
                usetxt1 = richTextBox1.Text;

                Regex regex = new Regex(@"(SECTION|HEADER|ENTITIES)");                  //dxf判定

                if (regex.Match(usetxt1).Success)
                {

                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;

                }
            }
            zz = usetxt1.Length;

            progressBar1.Maximum = strLength_c1;

            for (; i <= strLength_c1;)
            {//1行ごとに切り出す

                for (; zz - 1 >= ii;)
                {//1文字分切り出す
                    usetxt2 = Mid(usetxt1, ii + 1, 1);                 //1もじ読み
                    exe = 0;
                    switch (usetxt2)
                    {
                        // Comment copied unchanged, as in button7_Click.
                        case "(":
                            zz1 = ii;//先に()文つまりコメントを切り出す
                            ii++;
                            usetxt2 = Mid(usetxt1, ii + 1, 1);
                            while (usetxt2 != ")" && usetxt2 != "")
                            {
                                ii++;
                                usetxt2 = Mid(usetxt1, ii + 1, 1);
                            }

                            ch3 = Mid(usetxt1, zz1 + 2, ii - zz1 - 1);
                            outArrey[i] = outArrey[i] + "(" + ch3;
                            exe = 1;
                            break;
                        // Only the digits are taken. They are rewritten without leading zeros and
                        // padded to two digits below 10, so G1 and G001 both become G01 and G090
                        // becomes G90.
                        case "G":
                            mm = ii; ii++; usetxt2 = Mid(usetxt1, ii + 1, 1);//G
                            for (; usetxt2 == "0" | usetxt2 == "1" | usetxt2 == "2" | usetxt2 == "3" | usetxt2 == "4" | usetxt2 == "5" | usetxt2 == "6" | usetxt2 == "7" | usetxt2 == "8" | usetxt2 == "9";)
                            {//G読み始める
                                ii++;
                                usetxt2 = Mid(usetxt1, ii + 1, 1);//Gを1ずつ読む
                            }
                            // A bare "G" or a number above 255 does not fit in a byte. Such a word
                            // is copied through as written.
                            if (!byte.TryParse(Mid(usetxt1, mm + 2, ii - mm - 1), out gao))//Gの後の数字だけ取り出す
                            {
                                outArrey[i] = outArrey[i] + Mid(usetxt1, mm + 1, ii - mm);
                                exe = 1;
                                break;
                            }

                            // Only G90 and G91 change the mode; every other G number is written
                            // out without affecting the conversion.
                            if (gao == 90)
                            {
                                dxfabs = 0;
                            }
                            if (gao == 91)
                            {
                                dxfabs = 1;
                            }
                            if (gao < 10)
                            {
                                outArrey[i] = outArrey[i] + "G0" + gao.ToString();
                            }
                            else
                            {
                                outArrey[i] = outArrey[i] + "G" + gao.ToString();
                            }

                            exe = 1;
                            break;
                        case "X":
                            nn = ii; ii++; usetxt2 = Mid(usetxt1, ii + 1, 1);//X
                            for (; usetxt2 == "0" | usetxt2 == "1" | usetxt2 == "2" | usetxt2 == "3" | usetxt2 == "4" | usetxt2 == "5" | usetxt2 == "6" | usetxt2 == "7" | usetxt2 == "8" | usetxt2 == "9" | usetxt2 == "." | usetxt2 == "-";)
                            {//X読み始める					//500.5 -500.5
                                if (usetxt2 == ".")
                                {
                                    isPoint = 1;
                                }

                                ii++;
                                usetxt2 = Mid(usetxt1, ii + 1, 1);//Xを1ずつ読む
                            }
                            try
                            {//数値を文字からfloatにキャストしてみる
                                // The increment conversion of X applies only in G90. Worked case:
                                // G90 X10 writes 10. G91 X5 moves 10 into row 0, writes 5 as given
                                // and adds it to row 3. G91 X3 adds 3, making row 3 equal 8. Back
                                // in G90, X30 writes 30 - 10 - 8 = 12, the move from the actual
                                // position 18, and clears row 3.
                                if (inch == "X" | inch == "XY" | inch == "XZ" | inch == "XC" | inch == "XYZ" | inch == "XYC" | inch == "XZC" | inch == "XYZC")
                                {//INCだったらここへ飛んできて

                                    if (dxfabs == 0)//指令値の時
                                    {
                                        // Row 0 is shifted only when no incremental words came
                                        // before. After them it still holds the last absolute
                                        // value, and row 3 supplies the correction.
                                        if (dxfabs3 == 0)//
                                        {
                                            data[0, 1] = data[1, 1];    //１つ後ろにシフト
                                        }
                                        // The text between the letter and the end of the run, such
                                        // as "-12.5" for X-12.5, is parsed with the current
                                        // culture's float rules.
                                        data[1, 1] = float.Parse(Mid(usetxt1, nn + 2, ii - nn - 1));
                                        data[2, 1] = data[1, 1] - data[0, 1] - data[3, 1];    //指令値の対応
                                        if (data[2, 1] == 0)
                                        {
                                            outArrey[i] = outArrey[i] + "X" + data[2, 1].ToString();
                                        }
                                        else
                                        {
                                            outArrey[i] = outArrey[i] + "X" + numerical_check(isPoint, data[2, 1].ToString());
                                        }
                                        isPoint = 0;
                                        data[3, 1] = 0;
                                        dxfabs3 = 0;
                                    }
                                    else
                                    {//位置の時
                                        // In G91 the value is written as given. The first
                                        // incremental word after an absolute one moves that
                                        // absolute value into row 0, and each incremental value is
                                        // added to row 3.
                                        if (dxfabs3 == 0)
                                        {
                                            data[0, 1] = data[1, 1];
                                        }
                                        data[1, 1] = float.Parse(Mid(usetxt1, nn + 2, ii - nn - 1));
                                        if (data[1, 1] == 0)
                                        {
                                            outArrey[i] = outArrey[i] + "X" + data[1, 1].ToString();
                                        }
                                        else
                                        {
                                            outArrey[i] = outArrey[i] + "X" + numerical_check(isPoint,data[1, 1].ToString());
                                        }
                                        isPoint = 0;
                                        data[3, 1] = data[3, 1] + data[1, 1];//補正分の足しこみ
                                        dxfabs3 = 1;//１度位置が呼ばれた後は指令値を呼んでも、0の補正不要の印
                                    }
                                }
                                else
                                {//絶対値
                                    // Axes not named in comboBoxINC keep their value; a nonzero
                                    // value still goes through numerical_check.
                                    data[1, 1] = float.Parse(Mid(usetxt1, nn + 2, ii - nn - 1));//nnからiiの文字を取り出す
                                    if (data[1, 1] == 0)
                                    {
                                        outArrey[i] = outArrey[i] + "X" + data[1, 1].ToString();
                                    }
                                    else
                                    {
                                        outArrey[i] = outArrey[i] + "X" + numerical_check(isPoint, data[1, 1].ToString());
                                    }
                                    isPoint = 0;
                                }
                            }
                            catch  //数値がなかったらとりあえずXを挿入
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　X　に数値がありません");

                                outArrey[i] = outArrey[i] + "X";
                            }

                            exe = 1;
                            break;

                        //アドレス別独立までは上と同じ流れだが、見やすさのため変数名を変えて記載
                        case "Y":
                            // Y, Z and C repeat the X logic with their own column and flag: Y uses
                            // column 2 and dxfabs4, Z column 3 and dxfabs5, C column 4 and
                            // dxfabs2.
                            oo1 = ii; ii++; usetxt2 = Mid(usetxt1, ii + 1, 1);//Y
                            for (; usetxt2 == "0" | usetxt2 == "1" | usetxt2 == "2" | usetxt2 == "3" | usetxt2 == "4" | usetxt2 == "5" | usetxt2 == "6" | usetxt2 == "7" | usetxt2 == "8" | usetxt2 == "9" | usetxt2 == "." | usetxt2 == "-";)
                            {//Y読み始める
                                if (usetxt2 == ".")
                                {
                                    isPoint = 1;
                                }
                                ii++;
                                usetxt2 = Mid(usetxt1, ii + 1, 1);//Yを1ずつ読む
                            }
                            try
                            {//数値を文字からfloatにキャストしてみる
                                if (inch == "Y" | inch == "XY" | inch == "YZ" | inch == "YC" | inch == "XYZ" | inch == "XYC" | inch == "YZC" | inch == "XYZC")
                                {

                                    if (dxfabs == 0)
                                    {
                                        if (dxfabs4 == 0)
                                        {
                                            data[0, 2] = data[1, 2];
                                        }
                                        data[1, 2] = float.Parse(Mid(usetxt1, oo1 + 2, ii - oo1 - 1));//oo1からiiの文字を取り出す
                                        // Y example in G90: Y-2 then Y4 writes -2 and then 6,
                                        // since the second word gives 4 - (-2) - 0.
                                        data[2, 2] = data[1, 2] - data[0, 2] - data[3, 2];
                                        if (data[2, 2] == 0)
                                        {
                                            outArrey[i] = outArrey[i] + "Y" + data[2, 2].ToString();
                                        }
                                        else
                                        {
                                            outArrey[i] = outArrey[i] + "Y" + numerical_check(isPoint, data[2, 2].ToString());
                                        }
                                        isPoint = 0;
                                        data[3, 2] = 0;
                                        dxfabs4 = 0;
                                    }
                                    else
                                    {

                                        if (dxfabs4 == 0)
                                        {
                                            data[0, 2] = data[1, 2];
                                        }
                                        data[1, 2] = float.Parse(Mid(usetxt1, oo1 + 2, ii - oo1 - 1));//oo1からiiの文字を取り出す
                                        if (data[1, 2] == 0)
                                        {
                                            outArrey[i] = outArrey[i] + "Y" + data[1, 2].ToString();
                                        }
                                        else
                                        {
                                            outArrey[i] = outArrey[i] + "Y" + numerical_check(isPoint, data[1, 2].ToString());
                                        }
                                        isPoint = 0;
                                        data[3, 2] = data[3, 2] + data[1, 2];
                                        dxfabs4 = 1;
                                    }
                                }
                                else
                                {//絶対値
                                    data[1, 2] = float.Parse(Mid(usetxt1, oo1 + 2, ii - oo1 - 1));//oo1からiiの文字を取り出す
                                    if (data[1, 2] == 0)
                                    {
                                        outArrey[i] = outArrey[i] + "Y" + data[1, 2].ToString();
                                    }
                                    else
                                    {                                
                                        
                                        outArrey[i] = outArrey[i] + "Y" + numerical_check(isPoint,data[1, 2].ToString());
                                    }
                                    isPoint = 0;
                                }

                            }
                            catch  //数値がなかったらとりあえずYを挿入
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　Y　に数値がありません");

                                outArrey[i] = outArrey[i] + "Y";
                            }

                            exe = 1;
                            break;

                        //アドレス別独立までは上と同じ流れだが、見やすさのため変数名を変えて記載
                        case "Z":
                            pp = ii; ii++; usetxt2 = Mid(usetxt1, ii + 1, 1);//Z
                            for (; usetxt2 == "0" | usetxt2 == "1" | usetxt2 == "2" | usetxt2 == "3" | usetxt2 == "4" | usetxt2 == "5" | usetxt2 == "6" | usetxt2 == "7" | usetxt2 == "8" | usetxt2 == "9" | usetxt2 == "." | usetxt2 == "-";)
                            {//Z読み始める
                                if (usetxt2 == ".")
                                {
                                    isPoint = 1;
                                }
                                ii++;
                                usetxt2 = Mid(usetxt1, ii + 1, 1);//Zを1ずつ読む
                            }
                            try
                            {//数値を文字からfloatにキャストしてみる

                                if (inch == "Z" | inch == "XZ" | inch == "YZ" | inch == "ZC" | inch == "XYZ" | inch == "XZC" | inch == "YZC" | inch == "XYZC")
                                {

                                    if (dxfabs == 0)
                                    {
                                        if (dxfabs5 == 0)
                                        {
                                            data[0, 3] = data[1, 3];
                                        }
                                        data[1, 3] = float.Parse(Mid(usetxt1, pp + 2, ii - pp - 1));//pp以下は前文字列で使用済み
                                        // Z example in G90: Z5 then Z2 writes 5 and then -3.
                                        data[2, 3] = data[1, 3] - data[0, 3] - data[3, 3];
                                        if (data[2, 3] == 0)
                                        {
                                            outArrey[i] = outArrey[i] + "Z" + data[2, 3].ToString();
                                        }
                                        else
                                        {
                                            outArrey[i] = outArrey[i] + "Z" + numerical_check(isPoint, data[2, 3].ToString());
                                        }
                                        isPoint = 0;
                                        data[3, 3] = 0;
                                        dxfabs5 = 0;
                                    }
                                    else
                                    {
                                        if (dxfabs5 == 0)
                                        {
                                            data[0, 3] = data[1, 3];
                                        }
                                        data[1, 3] = float.Parse(Mid(usetxt1, pp + 2, ii - pp - 1));//pp以下は前文字列で使用済み
                                        if (data[1, 3] == 0)
                                        {
                                            outArrey[i] = outArrey[i] + "Z" + data[1, 3].ToString();
                                        }
                                        else
                                        {
                                            outArrey[i] = outArrey[i] + "Z" + numerical_check(isPoint, data[1, 3].ToString());
                                        }
                                        isPoint = 0;
                                        data[3, 3] = data[3, 3] + data[1, 3];
                                        dxfabs5 = 1;
                                    }
                                }
                                else
                                {//絶対値
                                    data[1, 3] = float.Parse(Mid(usetxt1, pp + 2, ii - pp - 1));//pp以下は前文字列で使用済み
                                    if (data[1, 3] == 0)
                                    {
                                        outArrey[i] = outArrey[i] + "Z" + data[1, 3].ToString();
                                    }
                                    else
                                    {
                                        outArrey[i] = outArrey[i] + "Z" + numerical_check(isPoint, data[1, 3].ToString());
                                    }
                                    isPoint = 0;
                                }
                            }
                            catch  //数値がなかったらとりあえずZを挿入
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　Z　に数値がありません");

                                outArrey[i] = outArrey[i] + "Z";
                            }

                            exe = 1;
                            break;

                        //アドレス別独立までは上と同じ流れだが、見やすさのため変数名を変えて記載
                        case "C":
                            qq = ii; ii++; usetxt2 = Mid(usetxt1, ii + 1, 1);//C
                            for (; usetxt2 == "0" | usetxt2 == "1" | usetxt2 == "2" | usetxt2 == "3" | usetxt2 == "4" | usetxt2 == "5" | usetxt2 == "6" | usetxt2 == "7" | usetxt2 == "8" | usetxt2 == "9" | usetxt2 == "." | usetxt2 == "-";)
                            {//C読み始める
                                if (usetxt2 == ".")
                                {
                                    isPoint = 1;
                                }
                                ii++;
                                usetxt2 = Mid(usetxt1, ii + 1, 1);//Cを1ずつ読む
                            }
                            try
                            {//数値を文字からfloatにキャストしてみる
                                // "XYZC" appears in this list and in the X, Y and Z lists, so that
                                // choice converts all four axes.
                                if (inch == "C" | inch == "XC" | inch == "YC" | inch == "ZC" | inch == "XYC" | inch == "XZC" | inch == "YZC" | inch == "XYZC")
                                {

                                    if (dxfabs == 0)
                                    {
                                        if (dxfabs2 == 0)
                                        {
                                            data[0, 4] = data[1, 4];
                                        }
                                        data[1, 4] = float.Parse(Mid(usetxt1, qq + 2, ii - qq - 1));//qq以下は前文字列で使用済み
                                        data[2, 4] = data[1, 4] - data[0, 4] - data[3, 4];
                                        if (data[2, 4] == 0)
                                        {
                                            outArrey[i] = outArrey[i] + "C" + data[2, 4].ToString();
                                        }
                                        else
                                        {
                                            outArrey[i] = outArrey[i] + "C" + numerical_check(isPoint, data[2, 4].ToString());
                                        }
                                        isPoint = 0;
                                        data[3, 4] = 0;
                                        dxfabs2 = 0;
                                    }
                                    else
                                    {
                                        if (dxfabs2 == 0)
                                        {
                                            data[0, 4] = data[1, 4];

                                        }
                                        data[1, 4] = float.Parse(Mid(usetxt1, qq + 2, ii - qq - 1));//qq以下は前文字列で使用済み
                                        if (data[1, 4] == 0)
                                        {
                                            outArrey[i] = outArrey[i] + "C" + data[1, 4].ToString();
                                        }
                                        else
                                        {
                                            outArrey[i] = outArrey[i] + "C" + numerical_check(isPoint, data[1, 4].ToString());
                                        }
                                        isPoint = 0;
                                        data[3, 4] = data[3, 4] + data[1, 4];
                                        dxfabs2 = 1;
                                    }
                                }
                                else
                                {//絶対値
                                    data[1, 4] = float.Parse(Mid(usetxt1, qq + 2, ii - qq - 1));//qq以下は前文字列で使用済み
                                    if (data[1, 4] == 0)
                                    {
                                        outArrey[i] = outArrey[i] + "C" + data[1, 4].ToString();
                                    }
                                    else
                                    {
                                        outArrey[i] = outArrey[i] + "C" + numerical_check(isPoint, data[1, 4].ToString());
                                    }
                                    isPoint = 0;
                                }
                            }
                            catch  //数値がなかったらとりあえずCを挿入
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　C　に数値がありません");

                                outArrey[i] = outArrey[i] + "C";
                            }

                            exe = 1;
                            break;
                        case "\n":
                            if (exe == 0)
                            { //改行だったら（空行だったら）
                                outArrey[i] = "";//改行で初期化
                                ii++; i++;
                                progressBar1.Value = i;
                                usetxt2 = Mid(usetxt1, ii + 1, 1);

                                for (; usetxt2 == "\n";)
                                {//1. 改行文字の処理→もしくは重複改行文字の処理
                                    i++;
                                    progressBar1.Value = i;
                                    outArrey[i] = "";//改行で初期化
                                    ii++;
                                    usetxt2 = Mid(usetxt1, ii + 1, 1);

                                }

                                exe = 0;
                            }
                            break;
                        default:
                            outArrey[i] = outArrey[i] + Mid(usetxt1, ii + 1, 1);      //もしくはそのまま文字列代入し次の行への移動
                            ii = ii + 1;
                            exe = 1;
                            break;
                    }

                    // A newline right after a word is consumed here and advances the line, as in
                    // button7_Click.
                    bb = usetxt1.IndexOf('\n', ii);                        //dxfファイル用改行コード
                    if (bb == ii)//改行のところだったら次行へ移動
                    {
                        i++;
                        ii++;
                    }
                    progressBar1.Value = i;
                }//ここまで一文字の読み書き
                i++;

            }//ここまで一行の読み書き


            itext = string.Join("\n", outArrey);



            usetxt1 = itext;
            // Order matters: existing G91 words are wrapped first, then G90 becomes G91. The other
            // way round, the new G91 words would be wrapped as well. A leading G90 thus ends as
            // G91 and a later G91 as (G91).
            usetxt1 = usetxt1.Replace("G91", "(G91)");											//nc2nc用一応
            usetxt1 = usetxt1.Replace("G90", "G91");											//nc2nc用一応
            richTextBox2.Text = usetxt1;

            //////////////////////////ここからDXF保存後始末///////////////////////////////////


            checkBoxDOTP.Checked = true;
            // These option settings are applied before realnumber_Changed(1) runs on the new
            // result.
            checkBoxDOTP.Text = "小数点( . )を付ける";
            checkBoxDOT1000.Text = "そのまま . を付ける";
            labelDOT.Text = "例　10　→　10.　 ( 10. →　10. )";
            checkBoxDOT1000.Checked = true;

            // checkBox1 is checked only for the duration of realnumber_Changed(1) and cleared
            // right after, so the next conversion reads richTextBox1 again.
            checkBox1.Checked = true;
            realnumber_Changed(1);
            checkBox1.Checked = false;

            //////////////////////////ここまでDXF保存後始末///////////////////////////////////
            progressBar1.Value = 0;

        }
    }
}
