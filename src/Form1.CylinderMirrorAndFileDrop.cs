using System;
using System.Drawing;
using System.Windows.Forms;
using NCx2;

namespace WindowsFormsApplication1
{
   
#pragma warning disable CA2213
#pragma warning disable IDE1006
#pragma warning disable CS0169
#pragma warning disable CS8600
#pragma warning disable IDE0060
#pragma warning disable CS8618
#pragma warning disable CS8622
#pragma warning disable IDE0044
#pragma warning disable IDE0051
#pragma warning disable CS8625
#pragma warning disable CA2211
#pragma warning disable CS8602
#pragma warning disable CS8073
#pragma warning disable CS0219
#pragma warning disable CS8063
#pragma warning disable SA1005
#pragma warning disable CA1707
#pragma warning disable CA1822
#pragma warning disable SA1305
#pragma warning disable SA1649
#pragma warning disable CA1806
#pragma warning disable CA1416

    public partial class Form1 : Form{

        private void button12_Click(object sender, EventArgs e)
        {

            // Stops when the box that would be read is empty: richTextBox1 normally, richTextBox2
            // when checkBox1 is ticked.
            if (richTextBox1.Text == "" && !checkBox1.Checked) return;
            if (richTextBox2.Text == "" && checkBox1.Checked) return;
            try
            {
                // Parsed only to test the entry; the value is read again below. On failure the box
                // is set to 30 after the message, and the conversion carries on with a diameter of
                // 30.
                float dou = float.Parse(textBoxDiameter.Text);
            }
            catch
            {
                MessageBox.Show("直径を入力してください");
                textBoxDiameter.Text = "30";

            }
            // countGyou, set when a file is dropped, passes through Line_check and then fixes both
            // the size of text1 and the progress bar maximum.
            countGyou = Line_check(countGyou);

            int max = countGyou;

            // i is the index of the output line being built; it moves on each time a newline is
            // consumed.
            int i = 0;
            // p becomes 1 when the number being scanned contains a decimal point; it is passed to
            // numerical_check and cleared after every address word.
            int p = 0;

            // Entries start as null; a line that receives nothing stays null, which string.Join
            // later writes as an empty string.
            string[] text1 = new string[max] ;

            string a = "", b = "", str1 = "";
            string output;
            float f;
            int count;
            // x is the zero-based index of the next character of a still to be handled.
            int x = 0;
            int iFlag = 0;
            // A diameter of 0 raises no exception here: float division in the X case gives
            // infinity, or NaN for X0.
            float diameter = float.Parse(textBoxDiameter.Text);
            // Only row 1 is used: column 1 holds the last X, column 2 the last Y and column 3 the
            // last Z.
            float[,] numBuf = new float[4, 4] ;
            numBuf[1, 1] = 0;
            numBuf[1, 2] = 0;
            numBuf[1, 3] = 0;

            float numWork = 0;
            float numWorkI = 0;
            float numWorkJ = 0;
            string koumoku;



            // With checkBox1 ticked the previous output is converted again; only the plain input
            // goes through the DXF test below.
            if (checkBox1.Checked)
            {
                a = richTextBox2.Text;

            }
            else
            {
                a = richTextBox1.Text;

               



                // A match of SECTION, HEADER or ENTITIES anywhere in the text, even inside a
                // comment, stops the conversion with a message.
                if (System.Text.RegularExpressions.Regex.Match(a, "(SECTION|HEADER|ENTITIES)").Success ){
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }

 

            }



            // count is the last valid index, so the inner loop runs while x still points inside a.
            count = a.Length - 1;
            progressBar1.Maximum = max;

            // The inner loop consumes the whole text on the first pass; later passes of this loop
            // only advance i until it passes max.
            while (i <= max)
            {
                while (count >= x)
                {

                    // Mid is given x + 1 for the zero-based x. Each case below leaves x on the
                    // first character it has not handled, so the next pass starts there.
                    output = Mid(a, (x + 1), 1);
                    iFlag = 0;
                    switch (output)
                    {
                        // A comment is copied with its opening bracket, but x stops on the closing
                        // one, so the next pass copies ')' through the default case. For '(AB)' at
                        // T = 0 the scan ends at x = 3 and Mid(a, 2, 2) gives 'AB'.
                        case "(":  //一行BlockReadChar
                            {
                                int T = x;
                                x++;                //次の文字を読むYO
                                output = Mid(a, (x + 1), 1);
                                // This scan stops at ")", or at the end of the text when a comment
                                // is never closed.
                                while (output != ")" && output != "")
                                {
                                    x++;                
                                    output = Mid(a, (x + 1), 1);
                                }
                                koumoku = Mid(a, T + 2, x - T - 1);
                                text1[i] = text1[i] + "(" + koumoku;

                                iFlag = 1;
                                break;
                            }
                        // Each address case scans the run of digits, '.' and '-' after the letter;
                        // T + 2 is the position Mid needs for the character after the letter and x
                        // - T - 1 the run's length. For 'X10.5' at T = 0 the scan stops at x = 5
                        // and Mid(a, 2, 4) gives '10.5'.
                        case "X":    //X
                            {
                                int T = x;
                                x++;                //次の文字を読むYO
                                output = Mid(a, (x + 1), 1);
                                while (output == "0" | output == "1" | output == "2" | output == "3" | output == "4" | output == "5" | output == "6" | output == "7" | output == "8" | output == "9" | output == "." | output == "-")
                                {
                                    if (output == ".") p = 1;
                                    x++;                //次の文字を読むYO
                                    output = Mid(a, (x + 1), 1);
                                }

                                try
                                {
                                    numBuf[1, 1] = float.Parse(Mid(a, T + 2, x - T - 1));
                                    // Turns the X length into degrees of the circumference π ×
                                    // diameter and flips the sign: with diameter 30, X10 gives 10
                                    // × 360 / 94.2478 ≈ 38.197, kept as -38.197 and later written
                                    // under C.
                                    numBuf[1, 1] = numBuf[1, 1] * 360 / (3.1415926f * diameter) * -1;


                                    // A value of exactly zero is written with a plain ToString and
                                    // does not go through numerical_check.
                                    if (numBuf[1, 1] == 0)
                                    {
                                        text1[i] = text1[i] + "X" + numBuf[1, 1].ToString();
                                    }
                                    else
                                    {
                                        text1[i] = text1[i] + "X" + numerical_check(p, numBuf[1, 1].ToString());
                                    }
                                }
                                catch
                                {
                                    // Reached when no digits follow the letter or the scanned run
                                    // is not one number, such as '1-2'; the message gives line i +
                                    // 1, only the letter is written, and scanning goes on.
                                    MessageBox.Show(Convert.ToString(i + 1) + "行目の　X　に数値がありません");
                                    text1[i] = text1[i] + "X";
                                }
                                p = 0;


                              
                                iFlag = 1;
                                break;
                            }
                        // The Y value only changes sign; Y5 becomes Y-5, which the rename step
                        // later writes under Z.
                        case "Y":    //Y
                            {
                                int T = x;
                                x++;                //次の文字を読むYO
                                output = Mid(a, (x + 1), 1);
                                while (output == "0" | output == "1" | output == "2" | output == "3" | output == "4" | output == "5" | output == "6" | output == "7" | output == "8" | output == "9" | output == "." | output == "-")
                                {
                                    if (output == ".")
                                    {
                                        p = 1;
                                    }

                                    x++;                //次の文字を読むYO
                                    output = Mid(a, (x + 1), 1);
                                }

                                try
                                {
                                    numBuf[1, 2] = float.Parse(Mid(a, T + 2, x - T - 1));
                                    numBuf[1, 2] = numBuf[1, 2] * (-1);

                                    if (numBuf[1, 2] == 0)
                                    {
                                        text1[i] = text1[i] + "Y" + numBuf[1, 2].ToString();
                                    }
                                    else
                                    {
                                        text1[i] = text1[i] + "Y" + numerical_check(p, numBuf[1, 2].ToString());
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show(Convert.ToString(i + 1) + "行目の　Y　に数値がありません");
                                    text1[i] = text1[i] + "Y";
                                }
                                p = 0;



                                iFlag = 1;
                                break;
                            }
                        // Lowercase address letters do not match these cases and are copied
                        // unchanged by the default case.
                        case "Z":     //Z
                            {
                                int T = x;
                                x++;                //次の文字を読むYO
                                output = Mid(a, (x + 1), 1);

                                while (output == "0" | output == "1" | output == "2" | output == "3" | output == "4" | output == "5" | output == "6" | output == "7" | output == "8" | output == "9" | output == "." | output == "-")
                                {
                                    if (output == ".")
                                    {
                                        p = 1;
                                    }

                                    x++;                //次の文字を読むYO
                                    output = Mid(a, (x + 1), 1);
                                }
                                
                                try
                                {
                                    numBuf[1, 3] = float.Parse(Mid(a, T + 2, x - T - 1));

                                    // Turns Z into a diameter, 2 × (diameter / 2 + Z): with
                                    // diameter 30, Z-2 gives 26 and Z0 gives 30. The rename step
                                    // later writes this value under X.
                                    numBuf[1, 3] = 2 * (diameter / 2 + numBuf[1, 3]);


                                    if (numBuf[1, 3] == 0)
                                    {
                                        text1[i] = text1[i] + "Z" + numBuf[1, 3].ToString();
                                    }
                                    else
                                    {
                                        text1[i] = text1[i] + "Z" + numerical_check(p, numBuf[1, 3].ToString());
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show(Convert.ToString(i + 1) + "行目の　Z　に数値がありません");
                                    text1[i] = text1[i] + "Z";
                                }
                                p = 0;



                                iFlag = 1;
                                break;
                            }
                        case "I":     //I
                            {
                                int T = x;
                                x++;                //次の文字を読むYO
                                output = Mid(a, (x + 1), 1);
                                while (output == "0" | output == "1" | output == "2" | output == "3" | output == "4" | output == "5" | output == "6" | output == "7" | output == "8" | output == "9" | output == "." | output == "-")
                                {

                                    if (output == ".")
                                    {
                                        p = 1;
                                    }

                                    x++;                //次の文字を読むYO
                                    output = Mid(a, (x + 1), 1);
                                }
                                try
                                {
                                    numWorkI = float.Parse(Mid(a, T + 2, x - T - 1));
                                    numWorkI = numWorkI * (-1);


                                    if (numWorkI == 0)
                                    {
                                        text1[i] = text1[i] + "I" + numWorkI.ToString();
                                    }
                                    else
                                    {
                                        text1[i] = text1[i] + "I" + numerical_check(p, numWorkI.ToString());
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show(Convert.ToString(i + 1) + "行目の　I　に数値がありません");
                                    text1[i] = text1[i] + "I";
                                }
                                p = 0;



                                iFlag = 1;
                                break;
                            }
                        case "J":     //J
                            {
                                int T = x;
                                x++;                //次の文字を読むYO
                                output = Mid(a, (x + 1), 1);
                                while (output == "0" | output == "1" | output == "2" | output == "3" | output == "4" | output == "5" | output == "6" | output == "7" | output == "8" | output == "9" | output == "." | output == "-")
                                {
                                    if (output == ".")
                                    {
                                        p = 1;
                                    }


                                    x++;                //次の文字を読むYO
                                    output = Mid(a, (x + 1), 1);
                                }

                                try
                                {
                                    numWorkJ = float.Parse(Mid(a, T + 2, x - T - 1));
                                    numWorkJ = numWorkJ * (-1);


                                    if (numWorkJ == 0)
                                    {
                                        text1[i] = text1[i] + "J" + numWorkJ.ToString();
                                    }
                                    else
                                    {

                                        text1[i] = text1[i] + "J" + numerical_check(p, numWorkJ.ToString());
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show(Convert.ToString(i + 1) + "行目の　J　に数値がありません");
                                    text1[i] = text1[i] + "J";
                                }
                                p = 0;

                                iFlag = 1;
                                break;
                            }
                        // Reached only when the check after the previous character did not take
                        // this newline: at the very start of the text, or on the second and later
                        // of consecutive newlines. The current entry holds nothing yet, and each
                        // further newline advances i and leaves an empty entry for a blank line.
                        case "\n":
                            {
                                text1[i] = "";
                                x++;                //次の文字を読むYO
                                i++;
                                progressBar1.Value = i;
                                output = Mid(a, (x + 1), 1);
                                while (output == "\n")
                                {
                                    i++;
                                    progressBar1.Value = i;

                                    text1[i] = "";

                                    x++;                //次の文字を読むYO
                                    output = Mid(a, (x + 1), 1);
                                }
                                iFlag = 0;
                                break;
                            }
                        // Every other character is copied unchanged, including spaces, ')',
                        // lowercase letters and the '\r' of a CRLF line end; that kept '\r' ends
                        // its line, so the later join with '\n' gives CRLF line ends again.
                        default:      //それ以外の文字列の場合はそのまま表示
                            {
                                text1[i] = text1[i] + Mid(a, (x + 1), 1);
                                x++;                //次の文字を読むYO
                                iFlag = 1;
                                break;
                            }
                    }

                    // If the next character is a newline it is taken here: i moves to the next
                    // line and x steps past it, so most newlines never reach the '\n' case.
                    // IndexOf returns -1 when no newline remains, which never equals x.
                    f = a.IndexOf('\n', x);

                    if (f == x)
                    {
                        i++;
                        x++;
                    }

                    //処理中

                    progressBar1.Value = i;
                }
                i++;
            }


            // Rebuilds the program with '\n' between entries; null entries become empty strings.
            str1 = string.Join("\n", text1);
            a = str1;







            a = a.Replace("X", "C");
            a = a.Replace("Z", "X");
            a = a.Replace("Y", "Z");
            a = a.Replace("I", "@");
            a = a.Replace("K", "I");
            a = a.Replace("J", "K");
            a = a.Replace("@", "J");
            // Every G00 becomes G01; the renames above leave G codes untouched, so this can run
            // last.
            a = a.Replace("G00", "G01");
            richTextBox2.Text = a;

            progressBar1.Value = 0;
        }

        //		''''''''ファイルドロップ時''''''''
        private void textBoxFile_DragEnter(object sender, DragEventArgs e)
        {
            // Offers a copy only when the dragged data carries a file list; anything else gets
            // DragDropEffects.None, so the DragDrop handler is not raised for it.
            e.Effect = e.Data.GetData(DataFormats.FileDrop) != null ? DragDropEffects.Copy : DragDropEffects.None;
        }


        /// <summary>
        /// Same file-list test for drops onto textBoxPOSTr.
        /// </summary>
        private void textBoxPOSTr_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetData(DataFormats.FileDrop) != null ? DragDropEffects.Copy : DragDropEffects.None;
        }

        //		''''''''ファイルドロップ時''''''''
        private void textBoxFile_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first of several dropped files is used.
            string file = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];




            // First pass over the file: it only counts lines for countGyou, which later sizes the
            // conversion's line array.
            using (System.IO.StreamReader speedCheck = new System.IO.StreamReader(file))
            {
                // sum starts at 1, so countGyou ends as the line count plus one: a 3-line file
                // gives 4.
                int sum = 1;
                progressBar1.Maximum = 5000;

                while (speedCheck.ReadLine() != null)
                {

                    sum++;

                    // The bar runs to 5000: below that it is updated every 100 lines, and from
                    // 5000 lines on it stays full.
                    if (sum < 5000)
                    {
                        if (sum % 100 == 0)
                        {
                            progressBar1.Value = sum;
                        }
                    }
                    else
                    {
                        progressBar1.Value = 5000;
                    }



                }
                countGyou = sum;
            }









            richTextBox1.Clear();




            // Second pass: the whole file is read with code page 932 (Shift_JIS), while the count
            // above used StreamReader's default decoding.
            System.IO.StreamReader sr = new System.IO.StreamReader(file, System.Text.Encoding.GetEncoding(932));




            //			''''''''内容を返す''''''''
            textBoxFile.Text = file;
            richTextBox1.Text = sr.ReadToEnd(); ;

            sr.Close();
            progressBar1.Value = 1;
            // Clearing the output and unticking checkBox1 makes the next conversion read this file
            // rather than an earlier result.
            richTextBox2.Text = "";
            checkBox1.Checked = false;
        }






        /// <summary>
        /// Loads a file of marked sections into ten text boxes and a table of find/replace pairs.
        /// All boxes and dataSet11 are cleared first, then each line is read once: a start marker
        /// chooses the active section, lines inside it are collected into a string, and the boxes
        /// are filled only if reading ended without an exception.
        /// </summary>
        private void textBoxPOSTr_DragDrop(object sender, DragEventArgs e)
        {
            var args = (string[])e.Data.GetData(DataFormats.FileDrop);
            var file = args[0];

            string strFilePath = file;
            string strSeparator = ",";

            // c holds the single split character ','.
            char[] c = strSeparator.ToCharArray();
            string[] strAry;
            string strReadLine;


            // strBuf holds the previous line of the open section. A line is written out only when
            // the next line or the end marker arrives, so each section is joined with CRLF and has
            // no line break after its last line.
            string strBuf = "";
            string strHA = "";
            string strHB = "";
            string strFA = "";
            string strFB = "";



            string strOth1A = "";
            string strOth2A = "";
            string strOth3A = "";
            string strOth1B = "";
            string strOth2B = "";
            string strOth3B = "";





            // One flag per section. A start marker sets its own flag and clears the other nine, so
            // only one section collects lines at a time.
            bool flgHeadA = false;
            bool flgFootA = false;

            bool flgHeadB = false;
            bool flgFootB = false;

            bool flgOthers1A = false;
            bool flgOthers2A = false;
            bool flgOthers3A = false;
            bool flgOthers1B = false;
            bool flgOthers2B = false;
            bool flgOthers3B = false;

            // flgReplace is never cleared once '<Words start>' is seen, but the section branches
            // come first in the else-if chain. flgEach marks a line already used as a marker so it
            // is not stored as content; it is reset at the end of every line.
            bool flgReplace = false;
            bool flgEach = false;




            dataSet11.Clear();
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





            // Any exception while opening or reading shows a message and returns before the boxes
            // are filled, so they stay empty, while table rows already added remain.
            try
            {
                // A path that does not exist skips reading without a message; the empty strings
                // are then still written to the boxes.
                if (System.IO.File.Exists(strFilePath))
                {
                    //テキストファイルを開く; 文字コードはデフォルトを指定
                    System.IO.StreamReader cReader = new System.IO.StreamReader(strFilePath, System.Text.Encoding.Default);

                    while (cReader.Peek() >= 0)
                    {

                        //一行読み込む
                        strReadLine = cReader.ReadLine();

                        // Markers must match the whole line exactly, spelling 'strat' included,
                        // with no leading or trailing spaces.
                        if (strReadLine == "<HeaderA strat>")
                        {
                            flgHeadA = true;
                            flgFootA = false;
                            flgHeadB = false;
                            flgFootB = false;

                            flgOthers1A = false;
                            flgOthers1B = false;
                            flgOthers2A = false;
                            flgOthers2B = false;
                            flgOthers3A = false;
                            flgOthers3B = false;

                            flgEach = true;



                        }

                        if (strReadLine == "<HeaderB strat>")
                        {

                            flgHeadB = true;
                            flgHeadA = false;
                            flgFootA = false;
                            flgFootB = false;

                            flgOthers1A = false;
                            flgOthers1B = false;
                            flgOthers2A = false;
                            flgOthers2B = false;
                            flgOthers3A = false;
                            flgOthers3B = false;

                            flgEach = true;


                        }

                        if (strReadLine == "<FooterA strat>")
                        {
                            flgFootA = true;
                            flgHeadA = false;
                            flgHeadB = false;
                            flgFootB = false;

                            flgOthers1A = false;
                            flgOthers1B = false;
                            flgOthers2A = false;
                            flgOthers2B = false;
                            flgOthers3A = false;
                            flgOthers3B = false;

                            flgEach = true;


                        }

                        if (strReadLine == "<FooterB strat>")
                        {

                            flgFootB = true;
                            flgHeadA = false;
                            flgHeadB = false;
                            flgFootA = false;

                            flgOthers1A = false;
                            flgOthers1B = false;
                            flgOthers2A = false;
                            flgOthers2B = false;
                            flgOthers3A = false;
                            flgOthers3B = false;

                            flgEach = true;


                        }

                        if (strReadLine == "<Others1A strat>")
                        {
                            flgHeadA = false;
                            flgHeadB = false;
                            flgFootA = false;
                            flgFootB = false;
                            flgOthers1A = true;
                            flgOthers2A = false;
                            flgOthers3A = false;
                            flgOthers1B = false;
                            flgOthers2B = false;
                            flgOthers3B = false;

                            flgEach = true;

                        }

                        if (strReadLine == "<Others1B strat>")
                        {
                            flgHeadA = false;
                            flgHeadB = false;
                            flgFootA = false;
                            flgFootB = false;
                            flgOthers1A = false;
                            flgOthers2A = false;
                            flgOthers3A = false;
                            flgOthers1B = true;
                            flgOthers2B = false;
                            flgOthers3B = false;

                            flgEach = true;


                        }

                        if (strReadLine == "<Others2A strat>")
                        {
                            flgHeadA = false;
                            flgHeadB = false;
                            flgFootA = false;
                            flgFootB = false;
                            flgOthers1A = false;
                            flgOthers2A = true;
                            flgOthers3A = false;
                            flgOthers1B = false;
                            flgOthers2B = false;
                            flgOthers3B = false;

                            flgEach = true;


                        }

                        if (strReadLine == "<Others2B strat>")
                        {
                            flgHeadA = false;
                            flgHeadB = false;
                            flgFootA = false;
                            flgFootB = false;
                            flgOthers1A = false;
                            flgOthers2A = false;
                            flgOthers3A = false;
                            flgOthers1B = false;
                            flgOthers2B = true;
                            flgOthers3B = false;

                            flgEach = true;


                        }

                        if (strReadLine == "<Others3A strat>")
                        {
                            flgHeadA = false;
                            flgHeadB = false;
                            flgFootA = false;
                            flgFootB = false;
                            flgOthers1A = false;
                            flgOthers2A = false;
                            flgOthers3A = true;
                            flgOthers1B = false;
                            flgOthers2B = false;
                            flgOthers3B = false;

                            flgEach = true;


                        }

                        if (strReadLine == "<Others3B strat>")
                        {
                            flgHeadA = false;
                            flgHeadB = false;
                            flgFootA = false;
                            flgFootB = false;
                            flgOthers1A = false;
                            flgOthers2A = false;
                            flgOthers3A = false;
                            flgOthers1B = false;
                            flgOthers2B = false;
                            flgOthers3B = true;

                            flgEach = true;

                        }



                        // Clears every section flag and turns on pair reading for the lines that
                        // follow.
                        if (strReadLine == "<Words start>")
                        {
                            flgReplace = true;
                            flgHeadA = false;
                            flgFootA = false;
                            flgHeadB = false;
                            flgFootB = false;
                            flgOthers1A = false;
                            flgOthers1B = false;
                            flgOthers2A = false;
                            flgOthers2B = false;
                            flgOthers3A = false;
                            flgOthers3B = false;

                            flgEach = true;


                        }


                        // '<Words end>' ends reading; lines after it are ignored, and the reader
                        // is still closed below the loop.
                        if (strReadLine == "<Words end>") break;


                        // Example for '<HeaderA strat>', 'G90', 'G54', '<HeaderA end>': the marker
                        // is skipped through flgEach; G90 only fills strBuf; G54 writes 'G90\r\n'
                        // and buffers itself; the end marker adds 'G54', closes the section and
                        // empties strBuf, giving 'G90\r\nG54'.
                        if (flgHeadA && !flgEach)
                        {
                            // A blank line leaves strBuf empty, and an empty strBuf is never
                            // written, so blank lines inside a section are dropped.
                            if (strBuf != "" && strReadLine != "<HeaderA end>")
                            {
                                strHA = strHA + strBuf + "\r\n";
                            }
                            else if (strReadLine == "<HeaderA end>")
                            {
                                strHA = strHA + strBuf;
                                flgEach = true;
                                flgHeadA = false;
                            }

                            // flgEach set by the end marker above is what tells this step to empty
                            // strBuf instead of buffering the marker.
                            if (!flgEach)
                            {
                                strBuf = strReadLine;
                            }
                            else
                            {
                                strBuf = "";

                            }

                        }
                        else if (flgHeadB && !flgEach)
                        {
                            // Same buffering as HeaderA, into strHB, closed by '<HeaderB end>'.
                            if (strBuf != "" && strReadLine != "<HeaderB end>")
                            {
                                strHB = strHB + strBuf + "\r\n";
                            }
                            else if (strReadLine == "<HeaderB end>")
                            {
                                strHB = strHB + strBuf;
                                flgEach = true;
                                flgHeadB = false;
                            }

                            if (!flgEach)
                            {
                                strBuf = strReadLine;
                            }
                            else
                            {
                                strBuf = "";
                            }


                        }
                        else if (flgFootA && !flgEach)
                        {
                            // Same buffering into strFA, closed by '<FooterA end>'; FooterB below
                            // works the same way into strFB.
                            if (strBuf != "" && strReadLine != "<FooterA end>")
                            {
                                strFA = strFA + strBuf + "\r\n";
                            }
                            else if (strReadLine == "<FooterA end>")
                            {
                                strFA = strFA + strBuf;
                                flgEach = true;
                                flgFootA = false;
                            }

                            if (!flgEach)
                            {
                                strBuf = strReadLine;
                            }
                            else
                            {
                                strBuf = "";

                            }
                        }
                        else if (flgFootB && !flgEach)
                        {
                            if (strBuf != "" && strReadLine != "<FooterB end>")
                            {
                                strFB = strFB + strBuf + "\r\n";
                            }
                            else if (strReadLine == "<FooterB end>")
                            {
                                strFB = strFB + strBuf;
                                flgEach = true;
                                flgFootB = false;
                            }

                            if (!flgEach)
                            {
                                strBuf = strReadLine;
                            }
                            else
                            {
                                strBuf = "";
                            }



                        }
                        else if (flgOthers1A && !flgEach)
                        {
                            // The six Others sections repeat the same buffering, each with its own
                            // end marker and result string.
                            if (strBuf != "" && strReadLine != "<Others1A end>")
                            {
                                strOth1A = strOth1A + strBuf + "\r\n";

                            }
                            else if (strReadLine == "<Others1A end>")
                            {
                                strOth1A = strOth1A + strBuf;
                                flgEach = true;
                                flgOthers1A = false;
                            }

                            if (!flgEach)
                            {
                                strBuf = strReadLine;
                            }
                            else
                            {
                                strBuf = "";

                            }
                        }

                        else if (flgOthers1B && !flgEach)
                        {
                            if (strBuf != "" && strReadLine != "<Others1B end>")
                            {
                                strOth1B = strOth1B + strBuf + "\r\n";
                            }
                            else if (strReadLine == "<Others1B end>")
                            {
                                strOth1B = strOth1B + strBuf;
                                flgEach = true;
                                flgOthers1B = false;
                            }
                            if (!flgEach)
                            {
                                strBuf = strReadLine;
                            }
                            else
                            {
                                strBuf = "";

                            }

                        }

                        else if (flgOthers2A && !flgEach)
                        {
                            if (strBuf != "" && strReadLine != "<Others2A end>")
                            {
                                strOth2A = strOth2A + strBuf + "\r\n";
                            }
                            else if (strReadLine == "<Others2A end>")
                            {
                                strOth2A = strOth2A + strBuf;
                                flgEach = true;
                                flgOthers2A = false;
                            }
                            if (!flgEach)
                            {
                                strBuf = strReadLine;
                            }
                            else
                            {
                                strBuf = "";

                            }

                        }

                        else if (flgOthers2B && !flgEach)
                        {
                            if (strBuf != "" && strReadLine != "<Others2B end>")
                            {
                                strOth2B = strOth2B + strBuf + "\r\n";
                            }
                            else if (strReadLine == "<Others2B end>")
                            {
                                strOth2B = strOth2B + strBuf;
                                flgEach = true;
                                flgOthers2B = false;
                            }
                            if (!flgEach)
                            {
                                strBuf = strReadLine;
                            }
                            else
                            {
                                strBuf = "";

                            }

                        }

                        else if (flgOthers3A && !flgEach)
                        {
                            if (strBuf != "" && strReadLine != "<Others3A end>")
                            {
                                strOth3A = strOth3A + strBuf + "\r\n";
                            }
                            else if (strReadLine == "<Others3A end>")
                            {
                                strOth3A = strOth3A + strBuf;
                                flgEach = true;
                                flgOthers3A = false;
                            }
                            if (!flgEach)
                            {
                                strBuf = strReadLine;
                            }
                            else
                            {
                                strBuf = "";

                            }


                        }
                        else if (flgOthers3B && !flgEach)
                        {
                            if (strBuf != "" && strReadLine != "<Others3B end>")
                            {
                                strOth3B = strOth3B + strBuf + "\r\n";
                            }
                            else if (strReadLine == "<Others3B end>")
                            {
                                strOth3B = strOth3B + strBuf;
                                flgEach = true;
                                flgOthers3B = false;
                            }
                            if (!flgEach)
                            {
                                strBuf = strReadLine;
                            }
                            else
                            {
                                strBuf = "";

                            }


                        }


                        else if (flgReplace && !flgEach)
                        {
                            // strAry[0] is the text to find and strAry[1] is its replacement. A
                            // line without a comma, such as a blank one, is skipped.
                            strAry = strReadLine.Split(c);


                            // Only the first two fields are used; text after a second comma is
                            // ignored.
                            if (strAry.Length > 1) dataSet11.DataTable1.AddDataTable1Row(strAry[0], strAry[1]);


                            

                        }
                        // A line outside every section matches no branch and is discarded;
                        // clearing flgEach lets the next line be stored again.
                        flgEach = false;

                    }
                    //閉じる
                    cReader.Close();
                }
            }
            catch
            {
                // The same message is shown whatever the exception was.
                MessageBox.Show("ファイルにアクセスできません。他のソフトで使用中？");

                return;
            }



            // Results reach the boxes only here, after the whole file was read.
            textBoxPHA.Text = strHA;
            textBoxPHB.Text = strHB;
            textBoxPFA.Text = strFA;
            textBoxPFB.Text = strFB;


            textBoxOth1A.Text = strOth1A;
            textBoxOth2A.Text = strOth2A;
            textBoxOth3A.Text = strOth3A;
            textBoxOth1B.Text = strOth1B;
            textBoxOth2B.Text = strOth2B;
            textBoxOth3B.Text = strOth3B;








            // checkBoxPostAB is ticked and the path shown after every load that raised no
            // exception.
            checkBoxPostAB.Checked = true;

            textBoxPOSTr.Text = file;
        }

        /// <summary>
        /// Shows Form4 with the saved D_F4tabControl1 setting at 1. An open window is reused when
        /// the setting is already 1; otherwise it is closed first. Close disposes a modeless form,
        /// so the IsDisposed check below builds a new Form4 after the setting has been changed.
        /// </summary>
        private void buttonAnalysis_Click(object sender, EventArgs e)
        {

            if (form4 != null)
            {
                if (NCx2.Properties.Settings.Default.D_F4tabControl1 != 1)
                {
                    form4.Close();
                }
            }
            // The setting is written before any new Form4 is constructed.
            NCx2.Properties.Settings.Default.D_F4tabControl1 = 1;
            // Publishes this form through the static Form1Instance property before Form4 is
            // created or activated.
            Form1Instance = this;


            if (form4 == null || form4.IsDisposed)
            {
                form4 = new Form4(); form4.Show();
            }

            form4.Activate();

            // Window state follows the saved D_Form4_SizeMaximum setting every time, including for
            // a reused window.
            if (NCx2.Properties.Settings.Default.D_Form4_SizeMaximum)
            {
                form4.WindowState = FormWindowState.Maximized;
            }
            else
            {
                form4.WindowState = FormWindowState.Normal;
            }


        }

        /// <summary>
        /// Static accessor over _form1Instance; in this code it is set in buttonAnalysis_Click to
        /// the form that opens Form4.
        /// </summary>
        public static Form1 Form1Instance { 
            get => _form1Instance;
            set => _form1Instance = value; 
        }

        /// <summary>
        /// F1richTextBox1 and F1richTextBox2 read and replace the input and output program texts.
        /// </summary>
        public string F1richTextBox1
        {
            get => richTextBox1.Text;
            set => richTextBox1.Text = value;
        }

        public string F1richTextBox2
        {
            get => richTextBox2.Text;
            set => richTextBox2.Text = value;
        }

        /// <summary>
        /// Setting the text also turns button5's caption OrangeRed; nothing here sets the color
        /// back.
        /// </summary>
        public string F1button5
        {
            get => button5.Text;
            set
            {
                button5.Text = value;
                button5.ForeColor = Color.OrangeRed;
            }
        }


        /// <summary>
        /// Write-only: sets the path shown in textBoxFile without loading the file.
        /// </summary>
        public string F1textBoxFile { 
            set =>textBoxFile.Text = value;
        
        }


        /// <summary>
        /// Mirrors the selected program: comboBox1 set to 'Y' flips the sign of X and I, set to 'X'
        /// flips Y and J, and any other text flips nothing. The scan and line handling match
        /// button12_Click, Z and other letters are copied unchanged, and afterwards G02 and G03
        /// trade places, since a mirror about one axis reverses arc direction.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {

            if (richTextBox1.Text == "" && !checkBox1.Checked) return;
            if (richTextBox2.Text == "" && checkBox1.Checked) return;

            countGyou = Line_check(countGyou);
            int max = countGyou;
            int i = 0;
            int p = 0;
            string[] text1 = new string[max];
            string a = "", b = "", str1 = "";
            string output;
            float f;
            int count;
            int x = 0;
            int iFlag = 0;
            // Read once, so one axis choice holds for the whole text.
            string yz = comboBox1.Text;
            float[,] numBuf = new float[4, 4];
            numBuf[0, 1] = 0;
            numBuf[0, 2] = 0;
            numBuf[0, 3] = 0;
            numBuf[1, 1] = 0;
            numBuf[1, 2] = 0;
            numBuf[1, 3] = 0;
            float numWork = 0;
            float numWorkI = 0;
            float numWorkJ = 0;
            string koumoku;

            if (checkBox1.Checked)
            {
                a = richTextBox2.Text;

            }
            else
            {
                a = richTextBox1.Text;

               




                if (System.Text.RegularExpressions.Regex.Match(a, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }




            }

            // count and max play the same roles as in button12_Click: last index of a and size of
            // text1.
            count = a.Length - 1;
            progressBar1.Maximum = max;
            while (i <= max)
            {
                while (count >= x)
                {
                    output = Mid(a, (x + 1), 1);
                    iFlag = 0;
                    switch (output)
                    {
                        case "(":  //一行BlockReadChar
                            {
                                int T = x;
                                x++;                //次の文字を読むYO
                                output = Mid(a, (x + 1), 1);
                                while (output != ")" && output != "")
                                {
                                    x++;                
                                    output = Mid(a, (x + 1), 1);
                                }
                                koumoku = Mid(a, T + 2, x - T - 1);
                                text1[i] = text1[i] + "(" + koumoku;

                                iFlag = 1;
                                break;
                            }
                        // X keeps its value but changes sign for a mirror about Y: X-5.5 becomes
                        // X5.5. Numbers still pass through numerical_check when no sign changes.
                        case "X":    //X
                            {
                                int T = x;
                                x++;                //次の文字を読むYO
                                output = Mid(a, (x + 1), 1);
                                while (output == "0" | output == "1" | output == "2" | output == "3" | output == "4" | output == "5" | output == "6" | output == "7" | output == "8" | output == "9" | output == "." | output == "-")
                                {
                                    if (output == ".") p = 1;
                                    x++;                //次の文字を読むYO
                                    output = Mid(a, (x + 1), 1);
                                }

                                try
                                {
                                    numBuf[1, 1] = float.Parse(Mid(a, T + 2, x - T - 1));
                                    if (yz == "Y")
                                    {
                                        numBuf[1, 1] = numBuf[1, 1] * (-1);
                                    }

                                    if (numBuf[1, 1] == 0)
                                    {
                                        text1[i] = text1[i] + "X" + numBuf[1, 1].ToString();
                                    }
                                    else
                                    {
                                        text1[i] = text1[i] + "X" + numerical_check(p, numBuf[1, 1].ToString());
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show(Convert.ToString(i + 1) + "行目の　X　に数値がありません");
                                    text1[i] = text1[i] + "X";
                                }
                                p = 0;



                                iFlag = 1;
                                break;
                            }
                        // Y changes sign only for a mirror about X.
                        case "Y":    //Y
                            {
                                int T = x;
                                x++;                //次の文字を読むYO
                                output = Mid(a, (x + 1), 1);
                                while (output == "0" | output == "1" | output == "2" | output == "3" | output == "4" | output == "5" | output == "6" | output == "7" | output == "8" | output == "9" | output == "." | output == "-")
                                {
                                    if (output == ".")
                                    {
                                        p = 1;
                                    }

                                    x++;                //次の文字を読むYO
                                    output = Mid(a, (x + 1), 1);
                                }

                                try
                                {
                                    numBuf[1, 2] = float.Parse(Mid(a, T + 2, x - T - 1));
                                    if (yz == "X")
                                    {
                                        numBuf[1, 2] = numBuf[1, 2] * (-1);
                                    }
                                    if (numBuf[1, 2] == 0)
                                    {
                                        text1[i] = text1[i] + "Y" + numBuf[1, 2].ToString();
                                    }
                                    else
                                    {
                                        text1[i] = text1[i] + "Y" + numerical_check(p, numBuf[1, 2].ToString());
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show(Convert.ToString(i + 1) + "行目の　Y　に数値がありません");
                                    text1[i] = text1[i] + "Y";
                                }
                                p = 0;


                                iFlag = 1;
                                break;
                            }

                        case "I":     //I
                            {
                                int T = x;
                                x++;                //次の文字を読むYO
                                output = Mid(a, (x + 1), 1);
                                while (output == "0" | output == "1" | output == "2" | output == "3" | output == "4" | output == "5" | output == "6" | output == "7" | output == "8" | output == "9" | output == "." | output == "-")
                                {

                                    if (output == ".")
                                    {
                                        p = 1;
                                    }

                                    x++;                //次の文字を読むYO
                                    output = Mid(a, (x + 1), 1);
                                }
                                try
                                {
                                    numWorkI = float.Parse(Mid(a, T + 2, x - T - 1));
                                    if (yz == "Y")
                                    {
                                        numWorkI = numWorkI * (-1);
                                    }

                                    if (numWorkI == 0)
                                    {
                                        text1[i] = text1[i] + "I" + numWorkI.ToString();
                                    }
                                    else
                                    {
                                        text1[i] = text1[i] + "I" + numerical_check(p, numWorkI.ToString());
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show(Convert.ToString(i + 1) + "行目の　I　に数値がありません");
                                    text1[i] = text1[i] + "I";
                                }
                                p = 0;

                                iFlag = 1;
                                break;
                            }
                        case "J":     //J
                            {
                                int T = x;
                                x++;                //次の文字を読むYO
                                output = Mid(a, (x + 1), 1);
                                while (output == "0" | output == "1" | output == "2" | output == "3" | output == "4" | output == "5" | output == "6" | output == "7" | output == "8" | output == "9" | output == "." | output == "-")
                                {
                                    if (output == ".")
                                    {
                                        p = 1;
                                    }

                                    x++;                //次の文字を読むYO
                                    output = Mid(a, (x + 1), 1);
                                }

                                try
                                {
                                    numWorkJ = float.Parse(Mid(a, T + 2, x - T - 1));

                                    if (yz == "X") numWorkJ = numWorkJ * (-1);

                                    if (numWorkJ == 0)
                                    {
                                        text1[i] = text1[i] + "J" + numWorkJ.ToString();
                                    }
                                    else
                                    {
                                        text1[i] = text1[i] + "J" + numerical_check(p, numWorkJ.ToString());
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show(Convert.ToString(i + 1) + "行目の　J　に数値がありません");
                                    text1[i] = text1[i] + "J";
                                }
                                p = 0;

                                iFlag = 1;
                                break;
                            }
                        // Same newline handling as in button12_Click: only newlines not taken by
                        // the check after the previous character arrive here.
                        case "\n":
                            {
                                text1[i] = "";
                                x++;                //次の文字を読むYO
                                i++;
                                progressBar1.Value = i;
                                output = Mid(a, (x + 1), 1);
                                while (output == "\n")
                                {
                                    i++;
                                    progressBar1.Value = i;
                                    text1[i] = "";
                                    x++;                //次の文字を読むYO
                                    output = Mid(a, (x + 1), 1);
                                }
                                iFlag = 0;
                                break;
                            }
                        default:      //それ以外の文字列の場合はそのまま表示
                            {
                                text1[i] = text1[i] + Mid(a, (x + 1), 1);
                                x++;                //次の文字を読むYO
                                iFlag = 1;
                                break;
                            }
                    }

                    // A newline right after the handled word is consumed here and starts the next
                    // line.
                    f = a.IndexOf('\n', x);
                    if (f == x)
                    {
                       
                        i++;
                        x++;
                       
                    }

                    //処理中

                    progressBar1.Value = i;
                }
                i++;
            }

           

            // Rebuilds the program with '\n' between entries, null entries becoming empty.
            str1 = string.Join("\n", text1);
            a = str1;

            // G03 is parked as G002 so the next step cannot turn it back; G002 then becomes G02. A
            // block with G02 ends as G03, and one with G03 as G02.
            a = a.Replace("G03", "G002");
            a = a.Replace("G02", "G03");
            a = a.Replace("G002", "G02");

            // The short forms G2 and G3 are swapped the same way, with G003 as the parking text;
            // a G2 or G3 followed by a digit (G20, G21, G28, G30 ...) is another code and stays.
            a = System.Text.RegularExpressions.Regex.Replace(a, "G2(?![0-9])", "G003");
            a = System.Text.RegularExpressions.Regex.Replace(a, "G3(?![0-9])", "G2");
            a = a.Replace("G003", "G3");

            // The mirrored text replaces richTextBox2 and can be fed to another conversion with
            // checkBox1 ticked.
            richTextBox2.Text = a;

            progressBar1.Value = 0;
        }

    }

}
