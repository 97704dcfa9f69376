/*
 * Splits a section-marked text file into ten post text boxes and a two-column word table, and runs
 * three conversions on an NC program. The G00Z_Division path reads each program line one character
 * at a time, tracks absolute X, Y and Z across lines, and rebuilds each line's motion code against
 * the reference height in textBoxZapp, so rapid moves below that height become feed moves.
 * button23_Click renames axis and arc letters and doubles Y values for a lathe layout. Both
 * conversion handlers read richTextBox1, or richTextBox2 when checkBox1 is checked, so the last
 * result can be converted again. Both write their result to richTextBox2, and both use
 * progressBar1 to show how many lines are done.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        #region GCODE
        /// <summary>
        /// Loads a file chosen in a dialog. In that file, each section starts with an exact marker
        /// line such as "&lt;HeaderA strat&gt;" and ends with "&lt;HeaderA end&gt;". The lines
        /// between are joined with "\r\n" into one of ten buffers. "&lt;Words start&gt;" begins
        /// comma-separated pairs that go into dataSet11, and "&lt;Words end&gt;" stops reading. The
        /// buffers are copied into the text boxes only after the whole file has been read without
        /// an error.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            //データセットをクリア
            dataSet11.Clear();

            // The boxes and the dataset are emptied before the dialog opens, so cancelling the
            // dialog or failing to read the file leaves them empty, not holding the previous
            // content.
            textBoxPHA.Clear();
            textBoxPHB.Clear();
            textBoxPFA.Clear();
            textBoxPFB.Clear();
            textBoxOth1A.Clear();
            textBoxOth2A.Clear();
            textBoxOth3A.Clear();
            textBoxOth1B.Clear();
            textBoxOth2B.Clear();
            textBoxOth3B.Clear();
            string NCfilePass;//NC-filePass格納

            //---------------------↓CSVファイル読込↓-------------------------
            var currentPath = Application.ExecutablePath; //実行ファイルのディレクトリをパスの代わりに

            //OpenFileDialogクラスのインスタンスを作成
            OpenFileDialog ofd = new OpenFileDialog();

            // The path stored in textBoxPOSTr by the last successful load is offered as the
            // default name. At the end of a load it is replaced by the new path.
            ofd.FileName = textBoxPOSTr.Text;
            ofd.InitialDirectory = currentPath;

            //はじめのファイル名を指定する
            //はじめに「ファイル名」で表示される文字列を指定する

            //[ファイルの種類]に表示される選択肢を指定する
            //指定しないとすべてのファイルが表示される
            ofd.Filter = "CSVファイル(*.csv;*.CSV)|*.csv;*.CSV|" + "すべてのファイル(*.*)|*.*";

            //タイトルを設定する
            ofd.Title = "開くファイルを選択してください";

            //ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
            ofd.RestoreDirectory = true;

            //ダイアログを表示する
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                NCfilePass = ofd.FileName;
            }
            else
            {
                // A cancelled dialog returns here, after the boxes and the dataset have already
                // been cleared.
                return;
            }

            string inpath;
            inpath = NCfilePass;

            // Holds the comma-split fields of one line inside the Words block.
            string[] values;  // ","で分割された配列格納

            // line_Mae holds the previous content line of the open section. A line is appended
            // only when the line after it is read, so the last line before an end marker is added
            // without a trailing "\r\n".
            string str_buf, line_Mae = "";
            // One buffer for each section. Each buffer is shown in the text box of the same name
            // once reading is done.
            string textPHA = "", textPHB = "", textPFA = "", textPFB = "", textO1A = "", textO2A = "", textO3A = "", textO1B = "", textO2B = "", textO3B = "";

            // Each start marker sets its own section flag and clears the other nine, so at most
            // one section flag is set at a time. flgWords is never cleared once set. flgRow marks
            // the current line as a marker, so the section blocks below skip it. It is reset at
            // the end of every loop pass.
            bool flgHA, flgHB, flgFA, flgFB, flgOth1A, flgOth1B, flgOth2A, flgOth2B, flgOth3A, flgOth3B, flgWords, flgRow;
            flgHA = false; flgHB = false; flgFA = false; flgFB = false;flgOth1A = false;flgOth1B = false;flgOth2A = false;flgOth2B = false;flgOth3A = false;flgOth3B = false; flgWords = false; flgRow = false;
            // Any exception while reading shows a message and returns before the text boxes are
            // written.
            try
            {
                // If the file is missing here, nothing is read. The code after the try still runs:
                // it writes empty boxes, checks checkBoxPostAB and stores the path.
                if (System.IO.File.Exists(inpath) == true)
                {
                    //StreamReaderクラスのインスタンスを作成
                    //文字コードUTF8で読み込むアドバイスが散見される（OpenCAM対策か）
                    StreamReader file = new StreamReader(inpath, Encoding.Default);

                    //末尾まで繰り返す
                    while (file.Peek() >= 0)   //Peekメソッドは、次に読み取られる文字のint値を取得することでデータが終了したかを確認する
                    {
                        //ファイルを1行ずつ読み込む
                        str_buf = file.ReadLine();

                        #region 切り出し開始行
                        //------------------------------------ヘッダーA----------------------------------------------
                        if (str_buf == "<HeaderA strat>")
                        {
                            // Markers are compared as whole lines, case and spaces included. A
                            // marker with a trailing space is therefore read as content of the
                            // open section.
                            flgHA = true;
                            flgHB = false;
                            flgFA = false;
                            flgFB = false;
                            flgOth1A = false;
                            flgOth1B = false;
                            flgOth2A = false;
                            flgOth2B = false;
                            flgOth3A = false;
                            flgOth3B = false;
                            // Setting flgRow keeps the marker line itself out of the section
                            // buffer on this pass.
                            flgRow = true;
                        }

                        //------------------------------------ヘッダーB----------------------------------------------
                        if (str_buf == "<HeaderB strat>")
                        {
                            // Same switch as for HeaderA, with HeaderB as the open section.
                            flgHB = true;
                            flgHA = false;
                            flgFA = false;
                            flgFB = false;
                            flgOth1A = false;
                            flgOth1B = false;
                            flgOth2A = false;
                            flgOth2B = false;
                            flgOth3A = false;
                            flgOth3B = false;
                            flgRow = true;

                        }
                        //------------------------------------フッターA----------------------------------------------
                        if (str_buf == "<FooterA strat>")
                        {
                            // The footer markers work like the header markers. Only the flag that
                            // becomes true differs.
                            flgFA = true;
                            flgHA = false;
                            flgHB = false;
                            flgFB = false;
                            flgOth1A = false;
                            flgOth1B = false;
                            flgOth2A = false;
                            flgOth2B = false;
                            flgOth3A = false;
                            flgOth3B = false;
                            flgRow = true;

                        }
                        //------------------------------------フッターB----------------------------------------------
                        if (str_buf == "<FooterB strat>")
                        {
                            flgFB = true;
                            flgHA = false;
                            flgHB = false;
                            flgFA = false;
                            flgOth1A = false;
                            flgOth1B = false;
                            flgOth2A = false;
                            flgOth2B = false;
                            flgOth3A = false;
                            flgOth3B = false;
                            flgRow = true;
                        }

                        //------------------------------------その他１A----------------------------------------------
                        if (str_buf == "<Others1A strat>")
                        {
                            // The six Others markers follow the same pattern, each opening its own
                            // buffer.
                            flgFB = false;
                            flgHA = false;
                            flgHB = false;
                            flgFA = false;
                            flgOth1A = true;
                            flgOth1B = false;
                            flgOth2A = false;
                            flgOth2B = false;
                            flgOth3A = false;
                            flgOth3B = false;
                            flgRow = true;
                        }

                        //------------------------------------その他１B----------------------------------------------
                        if (str_buf == "<Others1B strat>")
                        {
                            flgFB = false;
                            flgHA = false;
                            flgHB = false;
                            flgFA = false;
                            flgOth1A = false;
                            flgOth1B = true;
                            flgOth2A = false;
                            flgOth2B = false;
                            flgOth3A = false;
                            flgOth3B = false;
                            flgRow = true;
                        }

                        //------------------------------------その他２A----------------------------------------------
                        if (str_buf == "<Others2A strat>")
                        {
                            flgFB = false;
                            flgHA = false;
                            flgHB = false;
                            flgFA = false;
                            flgOth1A = false;
                            flgOth1B = false;
                            flgOth2A = true;
                            flgOth2B = false;
                            flgOth3A = false;
                            flgOth3B = false;
                            flgRow = true;
                        }

                        //------------------------------------その他２B----------------------------------------------
                        if (str_buf == "<Others2B strat>")
                        {
                            flgFB = false;
                            flgHA = false;
                            flgHB = false;
                            flgFA = false;
                            flgOth1A = false;
                            flgOth1B = false;
                            flgOth2A = false;
                            flgOth2B = true;
                            flgOth3A = false;
                            flgOth3B = false;
                            flgRow = true;
                        }

                        //------------------------------------その他３A----------------------------------------------
                        if (str_buf == "<Others3A strat>")
                        {
                            flgFB = false;
                            flgHA = false;
                            flgHB = false;
                            flgFA = false;
                            flgOth1A = false;
                            flgOth1B = false;
                            flgOth2A = false;
                            flgOth2B = false;
                            flgOth3A = true;
                            flgOth3B = false;
                            flgRow = true;
                        }

                        //------------------------------------その他３B----------------------------------------------
                        if (str_buf == "<Others3B strat>")
                        {
                            flgFB = false;
                            flgHA = false;
                            flgHB = false;
                            flgFA = false;
                            flgOth1A = false;
                            flgOth1B = false;
                            flgOth2A = false;
                            flgOth2B = false;
                            flgOth3A = false;
                            flgOth3B = true;
                            flgRow = true;
                        }
                        //-----------------------------------------------
                        if (str_buf == "<Words start>")
                        {
                            // Clearing every section flag lets the else-if chain below reach the
                            // Words block. Only the first two comma fields of each following line
                            // are stored. Extra fields are ignored, and quoting is not handled.
                            flgWords = true;
                            flgFB = false;
                            flgHA = false;
                            flgHB = false;
                            flgFA = false;
                            flgOth1A = false;
                            flgOth1B = false;
                            flgOth2A = false;
                            flgOth2B = false;
                            flgOth3A = false;
                            flgOth3B = false;
                            flgRow = true;
                        }

                        //-------------------
                        if (str_buf == "<Words end>")
                        {
                            // break only leaves the loop, so file.Close below still runs. Lines
                            // after this marker are never read, so sections placed after it stay
                            // empty.
                            break;
                        }
                        #endregion

                        //------------------------------------ <HeaderA>---------------------------------
                        if (flgHA == true && flgRow != true)
                        {
                            // Example: the lines "<HeaderA strat>", "G90", "G54", "<HeaderA end>".
                            // "G90" finds line_Mae empty and is only kept. "G54" appends
                            // "G90\r\n". The end marker appends "G54", giving "G90\r\nG54".
                            if (line_Mae != "" && str_buf != "<HeaderA end>")
                            {
                                // A multi-line Windows text box breaks lines at "\r\n", so that
                                // pair is written between kept lines.
                                textPHA = textPHA + line_Mae + "\r\n";
                            }
                            else if (str_buf == "<HeaderA end>")
                            {
                                // The last kept line goes in without a line break. For a section
                                // with no content lines, line_Mae is "" and nothing is added.
                                textPHA = textPHA + line_Mae;
                                // flgRow now makes the code below clear line_Mae, so no content
                                // carries over into the next section.
                                flgRow = true;
                                flgHA = false;
                            }

                            // A blank content line sets line_Mae to "". The next line then finds
                            // line_Mae empty and appends nothing, so blank lines inside a section
                            // are dropped.
                            if (!flgRow)
                                line_Mae = str_buf;
                            else
                                line_Mae = "";
                        }

                        //------------------------------------ <HeaderB>---------------------------------
                        else if (flgHB == true && flgRow != true)
                        {
                            // Same delayed-append pattern as HeaderA, into textPHB. An end marker
                            // that belongs to another section counts as content here.
                            if (line_Mae != "" && str_buf != "<HeaderB end>")
                            {
                                textPHB = textPHB + line_Mae + "\r\n";
                            }
                            else if (str_buf == "<HeaderB end>")
                            {
                                textPHB = textPHB + line_Mae;
                                flgRow = true;
                                flgHB = false;
                            }

                            if (!flgRow)
                                line_Mae = str_buf;
                            else
                                line_Mae = "";
                        }

                        //------------------------------------ <FooterA>---------------------------------
                        else if (flgFA == true && flgRow != true)
                        {
                            // Same pattern, into textPFA.
                            if (line_Mae != "" && str_buf != "<FooterA end>")
                            {
                                textPFA = textPFA + line_Mae + "\r\n";
                            }
                            else if (str_buf == "<FooterA end>")
                            {
                                textPFA = textPFA + line_Mae;
                                flgRow = true;
                                flgFA = false;
                            }

                            if (!flgRow)
                                line_Mae = str_buf;
                            else
                                line_Mae = "";
                        }

                        //------------------------------------ <FooterB>---------------------------------
                        else if (flgFB == true && flgRow != true)
                        {
                            // Same pattern, into textPFB.
                            if (line_Mae != "" && str_buf != "<FooterB end>")
                            {
                                textPFB = textPFB + line_Mae + "\r\n";
                            }
                            else if (str_buf == "<FooterB end>")
                            {
                                textPFB = textPFB + line_Mae;
                                flgRow = true;
                                flgFB = false;
                            }

                            if (!flgRow)
                                line_Mae = str_buf;
                            else
                                line_Mae = "";
                        }

                        //------------------------------------ <Others1A>---------------------------------
                        else if (flgOth1A == true && flgRow != true)
                        {
                            // Same pattern, into textO1A.
                            if (line_Mae != "" && str_buf != "<Others1A end>")
                            {
                                textO1A = textO1A + line_Mae + "\r\n";
                            }
                            else if (str_buf == "<Others1A end>")
                            {
                                textO1A = textO1A + line_Mae;
                                flgRow = true;
                                flgOth1A = false;
                            }

                            if (!flgRow)
                                line_Mae = str_buf;
                            else
                                line_Mae = "";
                        }

                        //------------------------------------ <Others1B>---------------------------------
                        else if (flgOth1B == true && flgRow != true)
                        {
                            // Same pattern, into textO1B.
                            if (line_Mae != "" && str_buf != "<Others1B end>")
                            {
                                textO1B = textO1B + line_Mae + "\r\n";
                            }
                            else if (str_buf == "<Others1B end>")
                            {
                                textO1B = textO1B + line_Mae;
                                flgRow = true;
                                flgOth1B = false;
                            }

                            if (!flgRow)
                                line_Mae = str_buf;
                            else
                                line_Mae = "";
                        }

                        //------------------------------------ <Others2A>---------------------------------
                        else if (flgOth2A == true && flgRow != true)
                        {
                            // Same pattern, into textO2A.
                            if (line_Mae != "" && str_buf != "<Others2A end>")
                            {
                                textO2A = textO2A + line_Mae + "\r\n";
                            }
                            else if (str_buf == "<Others2A end>")
                            {
                                textO2A = textO2A + line_Mae;
                                flgRow = true;
                                flgOth2A = false;
                            }

                            if (!flgRow)
                                line_Mae = str_buf;
                            else
                                line_Mae = "";
                        }

                        //------------------------------------ <Others2B>---------------------------------
                        else if (flgOth2B == true && flgRow != true)
                        {
                            // Same pattern, into textO2B.
                            if (line_Mae != "" && str_buf != "<Others2B end>")
                            {
                                textO2B = textO2B + line_Mae + "\r\n";
                            }
                            else if (str_buf == "<Others2B end>")
                            {
                                textO2B = textO2B + line_Mae;
                                flgRow = true;
                                flgOth2B = false;
                            }

                            if (!flgRow)
                                line_Mae = str_buf;
                            else
                                line_Mae = "";
                        }

                        //------------------------------------ <Others3A>---------------------------------
                        else if (flgOth3A == true && flgRow != true)
                        {
                            // Same pattern, into textO3A.
                            if (line_Mae != "" && str_buf != "<Others3A end>")
                            {
                                textO3A = textO3A + line_Mae + "\r\n";
                            }
                            else if (str_buf == "<Others3A end>")
                            {
                                textO3A = textO3A + line_Mae;
                                flgRow = true;
                                flgOth3A = false;
                            }

                            if (!flgRow)
                                line_Mae = str_buf;
                            else
                                line_Mae = "";
                        }

                        //------------------------------------ <Others3B>---------------------------------
                        else if (flgOth3B == true && flgRow != true)
                        {
                            // Same pattern, into textO3B.
                            if (line_Mae != "" && str_buf != "<Others3B end>")
                            {
                                textO3B = textO3B + line_Mae + "\r\n";
                            }
                            else if (str_buf == "<Others3B end>")
                            {
                                textO3B = textO3B + line_Mae;
                                flgRow = true;
                                flgOth3B = false;
                            }

                            if (!flgRow)
                                line_Mae = str_buf;
                            else
                                line_Mae = "";
                        }

                        //------------------------------------ <Words>---------------------------------
                        else if (flgWords == true && flgRow != true)
                        {
                            //"," で分割して配列に格納する
                            values = str_buf.Split(',');

                            //-----<datasetに格納>----- (a line without a comma is skipped)
                            if (values.Length > 1) dataSet11.DataTable1.AddDataTable1Row(values[0], values[1]);
                        }
                        // Cleared on every pass, so only a start or end marker line keeps the
                        // section blocks from treating the next line as content.
                        flgRow = false;
                    }

                    //ファイルを閉じる
                    file.Close();
                }
            }
            catch
            {
                // Any exception inside the read loop ends up here.
                MessageBox.Show("ファイルにアクセスできません。他のソフトで使用中？");
                // The boxes stay cleared here, while dataSet11 keeps any word rows added before
                // the error.
                return;
            }

            //-----<テキストボックスに格納>-----
            textBoxPHA.Text = textPHA;
            // The boxes are filled only after reading succeeds. A section with no end marker
            // leaves its last line out of its buffer.
            textBoxPHB.Text = textPHB;
            textBoxPFA.Text = textPFA;
            textBoxPFB.Text = textPFB;
            textBoxOth1A.Text = textO1A;
            textBoxOth2A.Text = textO2A;
            textBoxOth3A.Text = textO3A;
            textBoxOth1B.Text = textO1B;
            textBoxOth2B.Text = textO2B;
            textBoxOth3B.Text = textO3B;

            //-----<チェックボックスに反映>-----
            checkBoxPostAB.Checked = true;

            //-----<ファイルアドレスを更新する>-----
            textBoxPOSTr.Text = NCfilePass;
        }
        #endregion

        /// <summary>
        /// Runs the Z-height conversion. It picks the input text, checks the three number boxes and
        /// writes any replacement value back into them, then passes the text with an extra "\n" to
        /// G00Z_Division and shows the result in richTextBox2.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            //-----<未入力対応>-----
            if (richTextBox1.Text == "" && !checkBox1.Checked)
                return;
            // With checkBox1 checked, the earlier result in richTextBox2 becomes the input. This
            // allows chained conversions, and the DXF check below is skipped in that case.
            if (richTextBox2.Text == "" && checkBox1.Checked)
                return;

            // Line_check gets and returns the current countGyou, and the result is stored back
            // into that field.
            countGyou = Line_check(countGyou);
            int gyousu = countGyou;
            string[] textR=new string[gyousu];
            string NCtext ="";

            if (checkBox1.Checked)
            {
                NCtext = richTextBox2.Text;
            }
            else
            {
                NCtext = richTextBox1.Text;
                //DXFファイルでないことの確認
                #region DXFチェック
                if (System.Text.RegularExpressions.Regex.Match(NCtext, "(SECTION|HEADER|ENTITIES)").Success == true)
                {
                    // The regex finds these words anywhere in the text, including inside NC
                    // comments. A program whose comment contains "HEADER" is refused as well.
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");

                    return;
                }
                #endregion
            }
            
            //テキストボックス数値確認
            #region テキストボックス確認

            if (float.TryParse(textBoxZapp.Text, out float hantei))
            {
                // A valid height is rewritten through numerical_check with flag 1. G00Z_Division
                // parses this box again, so it works with the rewritten text.
                textBoxZapp.Text = numerical_check(1, float.Parse(textBoxZapp.Text).ToString());
            }
            else
            {
                MessageBox.Show("Z方向の基準高さに\n数値を入力して下さい");
                
                // There is no return after the message, so the conversion goes on with the default
                // height "2.".
                textBoxZapp.Text = "2.";

            }
            
            // int.TryParse rejects decimals such as "25.5". A negative value is replaced by 25,
            // and zero passes this check.
            if (int.TryParse(textBoxZfeed.Text, out int hantei1))
            {
                if (int.Parse(textBoxZfeed.Text) < 0)
                {
                    MessageBox.Show("Z方向の加工送りに\n0を超える整数を入力して下さい");

                    textBoxZfeed.Text = "25";
                }
                
            }
            else
            {
                MessageBox.Show("Z方向の加工送りに\n0を超える整数を入力して下さい");
                
                textBoxZfeed.Text = "25";
            }

            // Same check for the XY feed, with 100 as the default.
            if (int.TryParse(textBoxXYfeed.Text, out int hantei2))
            {
                if (int.Parse(textBoxXYfeed.Text) < 0)
                {
                    MessageBox.Show("XY方向の加工送りに\n0を超える整数を入力して下さい");

                    textBoxXYfeed.Text = "100";
                }
                
            }
            else
            {
                MessageBox.Show("XY方向の加工送りに\n0を超える整数を入力して下さい");
                // After these checks every box holds parsable text, so the int.Parse and
                // float.Parse calls in G00Z_Division succeed when called from here.
                textBoxXYfeed.Text = "100";
            }
            
            #endregion

            //メソッド呼び出し
            richTextBox2.Text = G00Z_Division(NCtext + "\n");
        }
       

        /// <summary>
        /// G00⇒G01Z-変換メソッド
        /// </summary>
        private string G00Z_Division(string NCtext)
        {
            //nullの置換え
            NCtext = NCtext.Replace("G28", "鰐");
            // G28 has already been replaced by one marker character, so the main loop sees a G28
            // line in a single case instead of reading it as G code 28. The replacements below
            // shorten runs of newlines; for example, "\n\n\n" becomes one "\n" at the
            // three-newline step.
            NCtext = NCtext.Replace("\n\n\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n", "\n");

            // The number of '\n' characters gives the number of lines.
            int gyousu = NCtext.Length - NCtext.Replace("\n", "").Length;
            int lineCount = 0;
            // decFlg is reset for each character. It tells the "\n" case whether this pass already
            // handled a character.
            int decFlg = 0;
            string[] textR = new string[gyousu];
            string charChange, shibai;



            // pos is the index of the character being read. Each case moves it past what it
            // consumed.
            int pos = 0, pos1;
            int len = NCtext.Length;
            // flgmizuL becomes 1 when a number has a decimal point or is exactly "0", and the
            // value is then taken as written. With 0, the integer is read in thousandths.
            int flgmizuL = 0;
            int startP;
            // Xfor, Yfor and Zfor hold the absolute position after the words read so far. Xpos,
            // Ypos and Zpos keep the value from before the latest word on the line, so a change
            // can be detected.
            float Xfor = 0f, Yfor = 0f, Zfor = 0f, Gnum = 0f, Xpos = 0f, Ypos = 0f, Zpos = 0f;
            // Per-line output parts: modSTR2 holds G codes, modSTR21 and modSTR22 hold X and Y,
            // modSTR3 holds Z or the Z move text, modSTR1 holds the other words plus the motion
            // code, and modSTR4 holds comments and the G28 line. They are joined in that order.
            string modSTR1 = "", modSTR2 = "", modSTR3 = "", modSTR4 = "", modSTR21 = "", modSTR22 = "";
            // Set by G92, G54 to G59 and G15, and cleared only by G0 to G3. It stays set on later
            // lines, which then get plain coordinates with no motion code added.
            bool flgXYadd = false;
            bool flgAbs = true;
            // Passed by ref to G90_Again on every line, so its value carries from line to line.
            bool G90_again = false;
            bool flgX = false, flgY = false, flgZ = false;
            // Each flag stays true until its axis has been written once. This forces the first X,
            // Y or Z to appear even when its value equals the starting 0.
            bool X_first = true, Y_first = true, Z_first = true;
            // The modal motion code, 0 to 3. It starts at 0, so lines before any G0 to G3 are
            // treated as rapid moves.
            int mod_G = 0;

            float heightZ = float.Parse(textBoxZapp.Text);
            int SpeedZ = int.Parse(textBoxZfeed.Text);
            int SpeedXy = int.Parse(textBoxXYfeed.Text);
            // progressBar1 counts finished lines up to the number of newlines.
            this.progressBar1.Maximum = gyousu;

            #region 本体ブロック
            // The caller appends "\n", so the last line also ends in a newline. That lets the
            // line-end step run for it and lets the IndexOf('\n') calls find a newline.
            while (len - 1 >= pos)
            {
                // Mid_A with pos and length 1 takes the current character, which chooses the case.
                charChange = Mid_A(NCtext, pos, 1);
                decFlg = 0;

                switch (charChange)
                {

                    //--------
                    case "(":
                        startP = pos;
                        // The comment closes at a ')' only when that ')' is on the same line. A
                        // ')' on a later line, or none at all, makes the comment run to the end of
                        // the line.
                        if (NCtext.IndexOf(')', pos) < 0 || NCtext.IndexOf(')', pos) > NCtext.IndexOf('\n', pos))
                        {
                            pos = NCtext.IndexOf('\n', pos);
                            // Example: "(abc\n" with startP 0 stops pos at the newline at 4, and
                            // "(abc)" is collected, with the ')' added here.
                            modSTR4 = modSTR4 + "(" + Mid_A(NCtext, startP + 1, pos - startP - 1) + ")";
                        }
                        else
                        {
                            pos = NCtext.IndexOf(')', pos);
                            // Example: "(abc)X5" finds ')' at 4, so the four characters from 1
                            // give "(abc)". pos then moves to the X.
                            modSTR4 = modSTR4 + "(" + Mid_A(NCtext, startP + 1, pos - startP);
                            pos = pos + 1;
                        }
                        decFlg = 1;
                        break;

                    case "鰐":
                        // The G28 marker stands for "G28" itself, so its text is written back in
                        // front of the rest of the line.
                        startP = pos;
                        pos = NCtext.IndexOf('\n', pos);
                        // A G28 line is copied whole and replaces anything collected earlier in
                        // modSTR4 for that line. Read under G91 it keeps its G91, as its words are
                        // copied unchanged.
                        modSTR4 = "G28" + Mid_A(NCtext, startP + 1, pos - startP - 1);
                        // Example: "G91G28Z0". The G91 word has already put "G90" into modSTR2, so
                        // that "G90" is removed and "G91" is appended, giving "G91G28Z0".
                        if (!flgAbs) modSTR2 = modSTR2.Replace("G90", "") + "G91";
                        decFlg = 1;
                        break;


                    //-------------
                    case "X":
                        startP = pos;
                        // The substring taken next runs from after the letter through pos, so
                        // moziNumberEnd_B returns the index of the number's last character, and
                        // pos + 1 is the next word.
                        pos = moziNumberEnd_B(pos, NCtext);
                        shibai = Mid_A(NCtext, startP + 1, pos - startP);
                        // Examples: "X1500" becomes 1.5, "X1.5" stays 1.5, and "X0" is 0 either
                        // way.
                        if (shibai.IndexOf('.', 0) >= 0 || shibai == "0")
                            flgmizuL = 1;
                        pos = pos + 1;
                        //--------
                        Xpos = Xfor;
                        try
                        {
                            if (flgAbs)
                            {
                                if (flgmizuL == 0)
                                {
                                    Xfor = float.Parse(shibai) * 0.001f;
                                }
                                else
                                {
                                    Xfor = float.Parse(shibai);
                                }

                            }
                            else
                            {
                                // Under G91 the value is added to the running position, so Xfor
                                // always holds an absolute X. Example: Xfor 10 and "X-2500" give
                                // 7.5.
                                if (flgmizuL == 0)
                                {
                                    Xfor = Xfor + float.Parse(shibai) * 0.001f;
                                }
                                else
                                {
                                    Xfor = Xfor + float.Parse(shibai);
                                }
                            }
                        }
                        catch
                        {
                            // On a parse failure Xfor keeps its old value, but flgX is still set
                            // below, so the line still counts as naming X.
                            MessageBox.Show(Convert.ToString(lineCount + 1) + "行目の　X　に数値がありません");
                        }

                        // Reset so that the next number word starts in thousandths again.
                        flgmizuL = 0;
                        decFlg = 1;
                        flgX = true;
                        break;



                    //-----
                    case "Y":
                        // Same reading as X, into Yfor and Ypos.
                        startP = pos;
                        pos = moziNumberEnd_B(pos, NCtext);
                        shibai = Mid_A(NCtext, startP + 1, pos - startP);
                        if (shibai.IndexOf('.', 0) >= 0 || shibai == "0")
                            flgmizuL = 1;
                        pos = pos + 1;
                        //---------
                        Ypos = Yfor;
                        try
                        {
                            if (flgAbs)
                            {
                                if (flgmizuL == 0)
                                {
                                    Yfor = float.Parse(shibai) * 0.001f;
                                }
                                else
                                {
                                    Yfor = float.Parse(shibai);
                                }

                            }
                            else
                            {
                                if (flgmizuL == 0)
                                {
                                    Yfor = Yfor + float.Parse(shibai) * 0.001f;
                                }
                                else
                                {
                                    Yfor = Yfor + float.Parse(shibai);
                                }
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(lineCount + 1) + "行目の　Y　に数値がありません");
                        }

                        flgmizuL = 0;
                        decFlg = 1;
                        flgY = true;
                        break;

                    //--------
                    case "Z":
                        // Same reading as X. At the line end, Zfor is compared with heightZ to
                        // choose the motion code.
                        startP = pos;
                        pos = moziNumberEnd_B(pos, NCtext);
                        shibai = Mid_A(NCtext, startP + 1, pos - startP);
                        if (shibai.IndexOf('.', 0) >= 0 || shibai == "0")
                            flgmizuL = 1;
                        pos = pos + 1;
                        //-------
                        Zpos = Zfor;
                        try
                        {
                            if (flgAbs)
                            {
                                if (flgmizuL == 0)
                                {
                                    Zfor = float.Parse(shibai) * 0.001f;
                                }
                                else
                                {
                                    Zfor = float.Parse(shibai);
                                }

                            }
                            else
                            {
                                if (flgmizuL == 0)
                                {
                                    Zfor = Zfor + float.Parse(shibai) * 0.001f;
                                }
                                else
                                {
                                    Zfor = Zfor + float.Parse(shibai);
                                }
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(lineCount + 1) + "行目の　Z　に数値がありません");
                        }

                        flgmizuL = 0;
                        decFlg = 1;
                        flgZ = true;
                        break;



                    //------------
                    case "F":
                        startP = pos;
                        pos = moziNumberEnd_B(pos, NCtext);
                        shibai = Mid_A(NCtext, startP + 1, pos - startP);
                        if (shibai.IndexOf('.', 0) >= 0 || shibai == "0")
                            flgmizuL = 1;

                        pos = pos + 1;
                        try
                        {
                            // Uses Zfor as it stands when the F is read, so a Z that comes after F
                            // on the same line does not count yet. Below heightZ, the F is kept
                            // only as a comment, e.g. "(F300)", because the line gets SpeedXy or
                            // SpeedZ instead.
                            if (heightZ > Zfor)
                                modSTR4 = modSTR4 + "(F" + int.Parse(shibai).ToString() + ")";
                            else
                                modSTR1 = modSTR1 + "F" + int.Parse(shibai).ToString();
                        }
                        catch
                        {
                            // A non-integer feed such as "F100.5" fails int.Parse and leaves
                            // "(F---)".
                            modSTR4 = modSTR4 + "(F---)";
                        }

                        flgmizuL = 0;
                        decFlg = 1;
                        break;



                    //------------
                    case "G":
                        startP = pos;
                        pos = moziNumberEnd_B(pos, NCtext);
                        shibai = Mid_A(NCtext, startP + 1, pos - startP);

                        // A decimal point in the G number chooses the flag that numerical_check
                        // gets when the code is written below.
                        if (shibai.IndexOf('.', 0) >= 0)
                            flgmizuL = 1;

                        pos = pos + 1;

                        try
                        {
                            Gnum = (float)float.Parse(shibai);


                            // G0 to G3 are not copied. The line-end step rebuilds the motion code
                            // from mod_G and the Z height.
                            if (Gnum == 0f)
                            {
                                mod_G = 0;
                                flgXYadd = false;
                            }
                            else if (Gnum == 1f)
                            {
                                mod_G = 1;
                                flgXYadd = false;
                            }
                            else if (Gnum == 2f)
                            {
                                mod_G = 2;
                                flgXYadd = false;
                            }
                            else if (Gnum == 3f)
                            {
                                mod_G = 3;
                                flgXYadd = false;
                            }
                            else if (Gnum == 92)
                            {
                                modSTR2 = modSTR2 + "G92";
                                flgXYadd = true;
                            }
                            else if (Gnum >= 54 && Gnum <= 59)
                            {
                                // The range check lets fractions through, so "G54.1" is written
                                // back as "G54.1".
                                modSTR2 = modSTR2 + "G" + Gnum;
                                flgXYadd = true;
                            }
                            else if (Gnum == 15)
                            {
                                modSTR2 = modSTR2 + "G15";
                                flgXYadd = true;
                            }
                            else
                            {
                                if (Gnum == 90)
                                {
                                    // G90 turns absolute reading back on. Positions already built
                                    // up stay as they are.
                                    flgAbs = true;
                                }
                                else if (Gnum == 91)
                                {
                                    flgAbs = false;
                                    // G91 is written as G90 because all coordinates are now turned
                                    // into absolute values. Example: X at 5, then "G91X1000",
                                    // gives a written G90 and an X of 6.
                                    Gnum = 90f;
                                }

                                // Other codes such as G17 or G40 are copied, formatted through
                                // numerical_check with the decimal flag.
                                modSTR2 = modSTR2 + "G" + numerical_check(flgmizuL, Gnum.ToString());
                            }

                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(lineCount + 1) + "行目の　G　に数値がありません");

                            // modSTR2 is replaced, not appended to, so G codes already collected
                            // on this line are lost.
                            modSTR2 = "G";
                        }

                        flgmizuL = 0;
                        decFlg = 1;
                        break;



                    //------------------------------------------
                    case "\n":
                        // This case is reached only at the very start of a line, since the
                        // line-end step below consumes the newline after every line with content.
                        // decFlg is always 0 here because it was reset above.
                        if (decFlg == 0)
                        {
                            // An empty line gives an empty entry, and each further newline in a
                            // row gives another empty entry.
                            textR[lineCount] = "";

                            pos = pos + 1;
                            lineCount = lineCount + 1;
                            this.progressBar1.Value = lineCount;
                            charChange = Mid_A(NCtext, pos, 1);
                            while (charChange == "\n")
                            {
                                lineCount = lineCount + 1;
                                this.progressBar1.Value = lineCount;
                                textR[lineCount] = "";
                                pos = pos + 1;
                                charChange = Mid_A(NCtext, pos, 1);
                            }
                            decFlg = 0;
                        }
                        break;


                    //--------
                    default:
                        //------
                        modSTR1 = modSTR1 + Mid_A(NCtext, pos, 1);
                        // Any other character, such as the letters and digits of N, M, S or T
                        // words or a space, is copied one at a time into modSTR1.
                        pos = pos + 1;
                        decFlg = 1;
                        break;
                }
                // The current line is finished when the character at pos is a newline.
                if (!(NCtext.IndexOf('\n', pos) == pos))
                {
                    pos1 = NCtext.IndexOf('\n', pos);
                }
                else
                {
                    // Only lines that name an axis get coordinates and a motion code. Other lines
                    // keep their collected words, with G0 to G3 dropped, so a line holding only
                    // "G00" comes out empty.
                    if (flgX || flgY || flgZ)
                    {
                        // Under G92, G54 to G59 or G15, every named axis is written with its
                        // absolute value and no motion code, whether or not it changed.
                        if (flgXYadd)
                        {
                            if (flgX)
                                modSTR21 = "X" + numerical_check(1, Xfor.ToString());
                            if (flgY)
                                modSTR22 = "Y" + numerical_check(1, Yfor.ToString());
                            if (flgZ)
                                modSTR3 = "Z" + numerical_check(1, Zfor.ToString());
                        }
                        else
                        {
                            // With no X or Y, flgZ must be set, so this branch handles Z-only
                            // moves.
                            if (!(flgX || flgY))
                            {
                                if (mod_G == 0 && flgZ)
                                {
                                    if (heightZ < Zpos)
                                    {
                                        // Example: heightZ 2, previous Z 10, "G00Z-1". The move
                                        // gives "Z" at 2 with the approach comment, then a second
                                        // line "G01Z" at -1 with SpeedZ, such as F25. The embedded
                                        // "\n" turns this entry into two output lines.
                                        if (heightZ > Zfor)
                                        {
                                            modSTR3 = "Z" + numerical_check(1, heightZ.ToString()) + "(-Z APPROACH -)" + "\n" + "G01Z" + numerical_check(1, Zfor.ToString()) + "F" + SpeedZ.ToString();
                                        }
                                        else
                                        {
                                            // A rapid from above the height that ends at or above
                                            // it stays G00.
                                            modSTR3 = "G00Z" + numerical_check(1, Zfor.ToString());
                                        }
                                    }
                                    else
                                    {
                                        // Starting at or below the height, a rapid that ends below
                                        // the height becomes G01 with SpeedZ, and one that ends at
                                        // or above the height stays G00.
                                        if (heightZ > Zfor)
                                        {
                                            modSTR3 = "G01Z" + numerical_check(1, Zfor.ToString()) + "F" + SpeedZ.ToString();
                                        }
                                        else
                                        {
                                            modSTR3 = "G00Z" + numerical_check(1, Zfor.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    // With mod_G 1 to 3 and only Z, the move is written as G01.
                                    // SpeedZ is added only when the target is below heightZ.
                                    if (heightZ > Zfor)
                                    {
                                        modSTR3 = "G01Z" + numerical_check(1, Zfor.ToString()) + "F" + SpeedZ.ToString();
                                    }
                                    else
                                    {
                                        modSTR3 = "G01Z" + numerical_check(1, Zfor.ToString());
                                    }                                   
                                }

                            }
                            else
                            {
                                // An axis is written only when its value changed, or when the line
                                // names it before it has been written once.
                                if (flgX && (Xfor != Xpos || X_first))
                                    modSTR21 = "X" + numerical_check(1, Xfor.ToString());
                                if (flgY && (Yfor != Ypos || Y_first))
                                    modSTR22 = "Y" + numerical_check(1, Yfor.ToString());
                                if (flgZ && (Zfor != Zpos || Z_first))
                                    modSTR3 = "Z" + numerical_check(1, Zfor.ToString());
                                // Zfor after this line decides the motion code. Example: heightZ
                                // 2, Z at -1, "G00X10". X is written, then "G01F" with SpeedXy,
                                // such as "G01F100". G02 and G03 keep their number and also get
                                // SpeedXy.
                                if (Zfor < heightZ)
                                {
                                    if (mod_G == 0)
                                        modSTR1 = modSTR1 + "G01F" + SpeedXy.ToString();
                                    else
                                        modSTR1 = modSTR1 + "G0" + mod_G.ToString() + "F" + SpeedXy.ToString();
                                }
                                else
                                {
                                    // At or above the height no feed is added, and G00 stays a
                                    // rapid.
                                    if (mod_G == 0)
                                        modSTR1 = modSTR1 + "G00";
                                    else
                                        modSTR1 = modSTR1 + "G0" + mod_G.ToString();
                                }
                                    
                            }

                        }
                    }

                    if (len != pos)
                    {
                        // G90_Again gets the shared flag and whether the line named an axis, and
                        // returns the G-code part to use.
                        modSTR2 = G90_Again(ref G90_again, flgX || flgY || flgZ, modSTR2);
                        // Order: G codes, X, Y, Z, other words with the motion code, then
                        // comments.
                        textR[lineCount] = modSTR2 + modSTR21 + modSTR22 + modSTR3 + modSTR1 + modSTR4;
                        modSTR21 = "";
                        modSTR22 = "";
                        modSTR3 = "";
                        modSTR1 = "";
                        modSTR4 = "";
                        modSTR2 = "";

                        // Skips the newline that ended the line.
                        pos = pos + 1;
                        lineCount = lineCount + 1;

                        this.progressBar1.Value = lineCount;
                        // Each first flag goes false once its axis has appeared on a line.
                        X_first &= !flgX;
                        Y_first &= !flgY;
                        Z_first &= !flgZ;
                        // Only the per-line axis flags are reset. flgXYadd, mod_G, flgAbs and the
                        // positions carry over to the next line.
                        flgX = false;
                        flgY = false;
                        flgZ = false;
                    }
                }

                
            }
            #endregion

            //改行で区切られたテキスト配列を改行記号で結合
            shibai = string.Join("\n",textR);
            //コメントの（）の間の半角空きを作る
            shibai = shibai.Replace(")(", " - ");
            //プログレスバーを初期化する
            this.progressBar1.Value = 0;
            // Before this, adjacent comments such as "(A)(B)" were merged into "(A - B)". The
            // joined text, with a newline added, goes through Modality_B, and one more newline is
            // appended to its result.
            return Modality_B(shibai+"\n")+"\n";
        }


        private void button23_Click(object sender, EventArgs e)
        {

            //-----<未入力対応>-----
            if (richTextBox1.Text == "" && !checkBox1.Checked)
                return;
            if (richTextBox2.Text == "" && checkBox1.Checked)
                return;

            // Line_check gets and returns countGyou, which sets the size of textR.
            countGyou = Line_check(countGyou);
            int gyousu = countGyou;
            // Set to 1 when the Y number has a decimal point. It is the flag passed to
            // numerical_check.
            int Ycnt = 0;
            int lineCount = 0;
            int decFlg = 0;
            // Entries start as null. String concatenation treats null as empty, and string.Join
            // writes an empty string for null.
            string[] textR = new string[gyousu];
            string charChange;
            float pos1;
            int pos = 0;//改行箇所検出
            int len;
            string shibai = "";
            string NCtext = "";

            //入力テキスト取得
            if (checkBox1.Checked)
            {
                NCtext = richTextBox2.Text;
            }
            else
            {
                NCtext = richTextBox1.Text;
                //DXFファイルでないことの確認
                #region DXFチェック
                if (System.Text.RegularExpressions.Regex.Match(NCtext, "(SECTION|HEADER|ENTITIES)").Success == true)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");

                    return;
                }
                #endregion
            }
            
            len = NCtext.Length;
            this.progressBar1.Maximum = gyousu;

            //---------------------------------------------------
            #region 本体ブロック
            while (lineCount <= gyousu)
            {

                while (len - 1 >= pos)
                {
                    //中身を分解して計算しんにょる
                    //-----
                    charChange = Mid(NCtext, pos + 1, 1);
                    decFlg = 0;

                    switch (charChange)
                    {
                        //--------
                        case "(":
                            // startP marks the '(' so that the comment text can be cut out once
                            // pos reaches the ')'.
                            int startP = pos;
                            pos = pos + 1;
                            charChange = Mid(NCtext, pos + 1, 1);

                            // The scan continues until a ')' is found, even across line ends, or to
                            // the end of the text, and the ')' itself is written by the default case
                            // on the next pass.
                            while (charChange != ")" && charChange != "")
                            {
                                pos = pos + 1;
                                charChange = Mid(NCtext, pos + 1, 1);
                            }
                            // Example: "(AB)" with startP 0 stops at ')' at 3, and Mid from
                            // position 2 with length 2 gives "AB".
                            string bikoTxt = Mid(NCtext, startP + 2, pos - startP - 1);

                            // Newlines inside the comment stay inside this one entry, and
                            // lineCount does not advance for them.
                            textR[lineCount] = textR[lineCount] + "(" + bikoTxt;
                            decFlg = 1;
                            break;

                        case "I":
                            pos = pos + 1;
                            // Only the letter is replaced. Its digits are copied by the default
                            // case on the next passes.
                            textR[lineCount] = textR[lineCount] + "K";
                            Ycnt = 0;
                            decFlg = 1;
                            break;

                        case "J":
                            pos = pos + 1;
                            textR[lineCount] = textR[lineCount] + "I";
                            Ycnt = 0;
                            decFlg = 1;
                            break;

                        case "K":
                            pos = pos + 1;
                            textR[lineCount] = textR[lineCount] + "J";
                            Ycnt = 0;
                            decFlg = 1;
                            break;

                        case "X":
                            pos = pos + 1;
                            // The X letter becomes Z, and its value is not changed.
                            textR[lineCount] = textR[lineCount] + "Z";
                            Ycnt = 0;
                            decFlg = 1;
                            break;

                        case "Y":

                            // start marks the Y so that the number after it can be cut out.
                            int start = pos;
                            pos = pos + 1;
                            charChange = Mid(NCtext, pos + 1, 1);

                            // The scan accepts digits, '.' and '-' in any order, and stops at the
                            // first other character.
                            while (charChange == "0" | charChange == "1" | charChange == "2" | charChange ==
                            "3" | charChange == "4" | charChange == "5" | charChange == "6" | charChange ==
                            "7" | charChange == "8" | charChange == "9" | charChange == "." | charChange == "-")
                            {
                                if (charChange == ".")
                                {
                                    Ycnt = 1;
                                }
                                pos = pos + 1;
                                charChange = Mid(NCtext, pos + 1, 1);
                            }
                            try
                            {
                                float Normalnum = float.Parse(Mid(NCtext, start + 2, pos - start - 1));

                                // Example: "Y12.5" gives 25, which is written as "X" with
                                // numerical_check and flag 1.
                                Normalnum = Normalnum * 2;
                                if (Normalnum == 0f)
                                {
                                    // A zero is written directly as "X0", without numerical_check.
                                    textR[lineCount] = textR[lineCount] + "X" + Normalnum.ToString();
                                }

                                else
                                {
                                    textR[lineCount] = textR[lineCount] + "X" + numerical_check(Ycnt, Normalnum.ToString());
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(lineCount + 1) + "行目の　Y　に数値がありません");
                                // The scanned characters are not written, so "Y-" leaves only "Y".
                                textR[lineCount] = textR[lineCount] + "Y";
                            }
                            

                            Ycnt = 0;
                            decFlg = 1;
                            break;

                        case "Z":
                            pos = pos + 1;
                            // The Z letter becomes Y, and its value is not changed.
                            textR[lineCount] = textR[lineCount] + "Y";
                            Ycnt = 0;
                            decFlg = 1;
                            break;


                        case "\n":
                            // Reached for an empty line. Each newline in a row gives an empty
                            // entry.
                            if (decFlg == 0)
                            {
                                textR[lineCount] = "";

                                lineCount = lineCount + 1;
                                this.progressBar1.Value = lineCount;
                                pos = pos + 1;
                                charChange = Mid(NCtext, pos + 1, 1);
                                while (charChange == "\n")
                                {
                                    lineCount = lineCount + 1;
                                    this.progressBar1.Value = lineCount;
                                    textR[lineCount] = "";
                                    pos = pos + 1;
                                    charChange = Mid(NCtext, pos + 1, 1);
                                }
                                decFlg = 0;
                            }
                            break;

                        default:
                            // Any other character, including the ')' of a comment, is copied as it
                            // is.
                            textR[lineCount] = textR[lineCount] + Mid(NCtext, pos + 1, 1);
                            pos = pos + 1;
                            decFlg = 1;
                            break;

                    }


                    //-----
                    pos1 = NCtext.IndexOf('\n', pos);
                    // A newline right after the current word ends the line. It is skipped, not
                    // copied, because string.Join adds the line breaks later.
                    if (pos1 == pos)
                    {
                        lineCount = lineCount + 1;
                        pos = pos + 1;
                    }

                    this.progressBar1.Value = lineCount;
                }

                // Runs only after the text is used up, and ends the outer loop once lineCount
                // passes gyousu.
                lineCount = lineCount + 1;
            }
            #endregion
            //改行で区切られたテキスト配列を結合
            shibai = string.Join("\n", textR);

            //返し
            NCtext = shibai;
            // The result replaces richTextBox2. With checkBox1 checked, it can be converted again.
            richTextBox2.Text = NCtext;

            //プログレスバーを初期化する
            this.progressBar1.Value = 0;
        }



        /// <summary>
        /// Unlike button21_Click and button23_Click, this handler does not check the input box or
        /// checkBox1 before calling realnumber_Changed with 1.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            //関数の呼出
            realnumber_Changed(1);
        }

    }
}
