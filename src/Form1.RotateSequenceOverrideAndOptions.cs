using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using OpenTK.Graphics.OpenGL;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        //--------------------------------------------------------------------------------
        //    NC座標変換　
        //
        private void button13_Click(object sender, EventArgs e)
        {
            //未入力に処理終了
            if (richTextBox1.Text == "" && !checkBox1.Checked) return;
            // Only the box that will actually be read is tested for being empty: with checkBox1
            // set, richTextBox2 is both source and destination, so a result can be transformed
            // again.
            if (richTextBox2.Text == "" && checkBox1.Checked) return;

            //プログレスバーの最大値と現在の値を設定
            countGyou = Line_check(countGyou);    //行数算出
            int row = countGyou;
            int i = 0;
            int flag = 0;
            String[] fileStr = new String[row ];
            String st;
            float begins = 0;
            int ff = 0;
            int a;
            String strSRC = "";
            String outfileStr = "";
            // cbgm is the rotation picked in comboBox2; the word cases compare it with "90°" and
            // "180°", and any other text, including an empty selection, takes their third branch.
            String cbgm = comboBox2.Text;
            int ii;
            float buf = 0;
            // fl turns 1 when the number just scanned contains a point, and is passed to
            // numerical_check as count_i, so a whole value written with a point, such as X10.,
            // keeps its point after rotation.
            int fl = 0;                             /* 小数点をもつ:1 */
            float[,] buf1 = new float[4, 4];
            int num1;
            string px1;

        buf1[0, 1] = 0;
        buf1[0, 2] = 0;
        buf1[0, 3] = 0;
        buf1[1, 1] = 0;
        buf1[1, 2] = 0;
        buf1[1, 3] = 0;
        
             //----- 準備 -----
            if (checkBox1.Checked)
            {//シフトチェック時の操作
                //選択して文字を取り出す
                strSRC = richTextBox2.Text;
            }
            else
            {
                // -------- 通常時の操作 ---------
                strSRC = richTextBox1.Text;
                //ファイルのチェック
                if (Regex.Match(strSRC, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    // Text with one of these DXF section keywords is refused with a message and
                    // nothing is written; the check runs only on richTextBox1 input, not on text
                    // taken from richTextBox2.
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }
            // a is the source length; the inner loop runs while ff is at most a - 1, that is until
            // every character has been consumed.
            a = strSRC.Length;  //予定行文字数

            //プログレスバーの最大値と現在の値を設定
            progressBar1.Maximum = row;

            //-----　該当部分を抜き出して置き換える------

            while (!(i > row))
            {//文字数が最大まで
                // Each pass consumes at least one character: a word case takes the letter and its
                // number, and the comment case stops on ")", which the default case copies on the
                // next pass.
                while (!((a - 1) < ff))
                {//行内
                    st = Mid(strSRC, ff + 1, 1);
                    flag = 0;

                    switch (st)
                    {
                        case "(":
                            num1 = ff;
                            ff += 1;
                            st = Mid(strSRC, ff + 1, 1);

                            // The search runs until a ")" turns up, or to the end of the text when a
                            // comment is never closed.
                            while (st != ")" && st != "")
                            {//コメントスキップ
                                ff += 1;
                                st = Mid(strSRC, ff + 1, 1);
                            }

                            // px1 starts one character after "(" (num1 + 2 in Mid's counting) and
                            // is ff - num1 - 1 characters long: for "(AB)" at num1 = 0 the scan
                            // stops at ff = 3 and px1 is "AB".
                            px1 = Mid(strSRC, num1 + 2, ff - num1 - 1);
                            fileStr[i] = fileStr[i] + "(" + px1;
                            flag = 1;
                            break;

                        // An X word is the letter plus the run of digits, "." and "-" that
                        // follows; it is parsed, turned and written back under the letter the
                        // rotation gives it.
                        case "X":
                            ii = ff;
                            ff += 1;
                            st = Mid(strSRC, ff + 1, 1);

                            // The run accepts "-" and "." anywhere, so a word such as X1-2 is
                            // taken whole and then fails float.Parse, landing in the catch below.
                            while (st == "0" | st == "1" | st == "2" | st == "3" | st == "4" | st == "5" | st == "6" | st == "7" | st == "8" | st == "9" | st == "." | st == "-")
                            {
                                if (st == (".")) fl = 1;
                                ff += 1;
                                st = Mid(strSRC, ff + 1, 1);
                            }

                            try
                            {
                                // ii + 2 in Mid's counting is the first character after the letter
                                // and ff - ii - 1 the run length: for "X12.5" at ii = 0 the scan
                                // stops at ff = 5 and "12.5" is parsed.
                                buf1[1, 1] = float.Parse(Mid(strSRC, ii + 2, ff - ii - 1));
                                if (cbgm == "90°")
                                {
                                    // A zero value is appended as the float itself and skips
                                    // numerical_check; non-zero values are shortened by it.
                                    if (buf1[1, 1] == 0)
                                    {
                                        fileStr[i] = fileStr[i] + "Y" + buf1[1, 1];
                                    }
                                    else
                                    {
                                        fileStr[i] = fileStr[i] + "Y" + numerical_check(fl, buf1[1, 1].ToString());
                                    }
                                    fl = 0;
                                }
                                else if (cbgm == "180°")
                                {
                                    // Under 180° the letter stays X and only the sign changes.
                                    buf1[1, 1] = buf1[1, 1] * -1;
                                    if (buf1[1, 1] == 0)
                                    {
                                        fileStr[i] = fileStr[i] + "X" + buf1[1, 1];
                                    }
                                    else
                                    {
                                        // Example: X10. parses to 10, becomes -10, and
                                        // numerical_check(1, "-10") returns "-10." because fl
                                        // marked the point, so X-10. is written.
                                        fileStr[i] = fileStr[i] + "X" + numerical_check(fl, buf1[1, 1].ToString());
                                    }
                                    fl = 0;
                                }
                                else
                                {
                                    // This branch writes X as Y with the sign flipped: X5 becomes
                                    // Y-5.
                                    buf1[1, 1] = buf1[1, 1] * -1;
                                    if (buf1[1, 1] == 0)
                                    {
                                        fileStr[i] = fileStr[i] + "Y" + buf1[1, 1];
                                    }
                                    else
                                    {
                                        fileStr[i] = fileStr[i] + "Y" + numerical_check(fl, buf1[1, 1].ToString());
                                    }
                                    fl = 0;
                                }
                            }
                            catch
                            {
                                // With no number after the letter, float.Parse throws; the message
                                // counts lines from 1 (i + 1), the bare letter is kept and
                                // scanning goes on from the character that ended the run.
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　X　に数値がありません");
                                fileStr[i] = fileStr[i] + "X";
                            }
                            flag = 1;
                            break;

                        // Y is the counterpart of X: "90°" writes Y v as X -v, "180°" as Y -v, and
                        // the third branch as X v with no sign change.
                        case "Y":
                            ii = ff;
                            ff += 1;
                            st = Mid(strSRC, ff + 1, 1);

                            while (st == "0" | st == "1" | st == "2" | st == "3" | st == "4" | st == "5" | st == "6" | st == "7" | st == "8" | st == "9" | st == "." | st == "-")
                            {
                                if (st == (".")) fl = 1;
                                ff += 1;
                                st = Mid(strSRC, ff + 1, 1);
                            }

                            try
                            {
                                buf1[1, 2] = float.Parse(Mid(strSRC, ii + 2, ff - ii - 1));
                                if (cbgm == "90°")
                                {
                                    buf1[1, 2] = buf1[1, 2] * -1;
                                    if (buf1[1, 2] == 0)
                                    {
                                        fileStr[i] = fileStr[i] + "X" + buf1[1, 2];
                                    }
                                    else
                                    {
                                        fileStr[i] = fileStr[i] + "X" + numerical_check(fl, buf1[1, 2].ToString());
                                    }
                                    fl = 0;
                                }
                                else if (cbgm == "180°")
                                {
                                    buf1[1, 2] = buf1[1, 2] * -1;
                                    if (buf1[1, 2] == 0)
                                    {
                                        fileStr[i] = fileStr[i] + "Y" + buf1[1, 2];
                                    }
                                    else
                                    {
                                        fileStr[i] = fileStr[i] + "Y" + numerical_check(fl, buf1[1, 2].ToString());
                                    }
                                    fl = 0;
                                }
                                else
                                {
                                    if (buf1[1, 2] == 0)
                                    {
                                        fileStr[i] = fileStr[i] + "X" + buf1[1, 2];
                                    }
                                    else
                                    {
                                        fileStr[i] = fileStr[i] + "X" + numerical_check(fl, buf1[1, 2].ToString());
                                    }
                                    fl = 0;
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　Y　に数値がありません");
                                fileStr[i] = fileStr[i] + "Y";
                            }
                            flag = 1;
                            break;

                        case "I":
                            ii = ff;
                            ff += 1;
                            st = Mid(strSRC, ff + 1, 1);

                            while (st == "0" | st == "1" | st == "2" | st == "3" | st == "4" | st == "5" | st == "6" | st == "7" | st == "8" | st == "9" | st == "." | st == "-")
                            {
                                if (st == (".")) fl = 1;
                                ff += 1;
                                st = Mid(strSRC, ff + 1, 1);
                            }

                            try
                            {
                                buf = float.Parse(Mid(strSRC, ii + 2, ff - ii - 1));
                                if (cbgm == "90°")
                                {
                                    if (buf == 0)
                                    {
                                        fileStr[i] = fileStr[i] + "J" + buf;
                                    }
                                    else
                                    {
                                        fileStr[i] = fileStr[i] + "J" + numerical_check(fl, buf.ToString());
                                    }
                                    fl = 0;
                                }
                                else if (cbgm == "180°")
                                {
                                    buf = buf * -1;
                                    if (buf == 0)
                                    {
                                        fileStr[i] = fileStr[i] + "I" + buf;
                                    }
                                    else
                                    {
                                        fileStr[i] = fileStr[i] + "I" + numerical_check(fl, buf.ToString());
                                    }
                                    fl = 0;
                                }
                                else
                                {
                                    buf = buf * -1;
                                    if (buf == 0)
                                    {
                                        fileStr[i] = fileStr[i] + "J" + buf;
                                    }
                                    else
                                    {
                                        fileStr[i] = fileStr[i] + "J" + numerical_check(fl, buf.ToString());
                                    }
                                    fl = 0;
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　I　に数値がありません");
                                fileStr[i] = fileStr[i] + "I";
                            }
                            flag = 1;
                            break;

                        case "J":
                            ii = ff;
                            ff += 1;
                            st = Mid(strSRC, ff + 1, 1);

                            while (st == "0" | st == "1" | st == "2" | st == "3" | st == "4" | st == "5" | st == "6" | st == "7" | st == "8" | st == "9" | st == "." | st == "-")
                            {
                                if (st == (".")) fl = 1;
                                ff += 1;
                                st = Mid(strSRC, ff + 1, 1);
                            }

                            try
                            {
                                buf = float.Parse(Mid(strSRC, ii + 2, ff - ii - 1));

                                if (cbgm == "90°")
                                {
                                    buf = buf * -1;
                                    if (buf == 0)
                                    {
                                        fileStr[i] = fileStr[i] + "I" + buf;
                                    }
                                    else
                                    {
                                        fileStr[i] = fileStr[i] + "I" + numerical_check(fl, buf.ToString());
                                    }
                                    fl = 0;
                                }
                                else if (cbgm == "180°")
                                {
                                    buf = buf * -1;
                                    if (buf == 0)
                                    {
                                        fileStr[i] = fileStr[i] + "J" + buf;
                                    }
                                    else
                                    {
                                        fileStr[i] = fileStr[i] + "J" + numerical_check(fl, buf.ToString());
                                    }
                                    fl = 0;
                                }
                                else
                                {
                                    if (buf == 0)
                                    {
                                        fileStr[i] = fileStr[i] + "I" + buf;
                                    }
                                    else
                                    {
                                        fileStr[i] = fileStr[i] + "I" + numerical_check(fl, buf.ToString());
                                    }
                                    fl = 0;
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　J　に数値がありません");
                                fileStr[i] = fileStr[i] + "J";
                            }
                            flag = 1;
                            break;

                        // A newline reaches this case only at the start of a pass: a newline at
                        // position 0, or a blank line, because the check after the switch already
                        // skipped the newline that ends a line with text. The slot is left empty,
                        // i moves on, and the loop below gives each further consecutive newline
                        // its own empty slot, so blank lines survive.
                        case "\n":
                            if (flag == 0)
                            {
                                fileStr[i] = "";
                                ff += 1;
                                i += 1;
                                progressBar1.Value = i;

	                            st = Mid(strSRC, ff + 1, 1);
	                            while(st == "\n")
	                            {//２つ目からの\nを除く
	                                i++;
	                                progressBar1.Value = i;
	                                fileStr[i] = "";
	                                ff += 1;
	                                st = Mid(strSRC, ff + 1, 1);
	                            }
                            }
                            flag = 0;
                            break;
                        
                        default:
                            fileStr[i] = fileStr[i] + Mid(strSRC, ff + 1, 1);   //コメント以外
                            ff += 1;
                            flag = 1;
                            break;
                    }

                    // After every case, a newline right at ff ends the current output line: i
                    // moves to the next slot and the newline is skipped without being copied. For
                    // "G1\nX2" the default case copies "1" leaving ff = 2, IndexOf finds the
                    // newline at 2, and the X word goes to fileStr[1].
                    begins = strSRC.IndexOf('\n', ff);
                    if (begins == ff)
                    {
                        i += 1;
                        ff += 1;
                    }

                    // progressBar1.Maximum is row, so the bar follows the number of finished
                    // lines.
                    progressBar1.Value = i;
                }

                // Once the inner loop has consumed the text it does nothing on later passes, and
                // the outer loop just steps i until it passes row.
                i = i + 1;
            }

            // Slots never written are null, which String.Join turns into empty strings, so the
            // output has one line per slot of fileStr.
            outfileStr = String.Join("\n", fileStr);
            strSRC = outfileStr;
            // The result always replaces the contents of richTextBox2; with checkBox1 set, that is
            // also the text just read.
            richTextBox2.Text = strSRC;

            progressBar1.Value = 0;
        }


        //-------------------------------------------　NC座標変換End

        //--------------------------------------------------------------------------------
        //    NC番号付け　
        //
        private void button14_Click(object sender, EventArgs e)
        {
            //未入力に処理終了
            if (richTextBox1.Text == "" && !checkBox1.Checked) return;
            if (richTextBox2.Text == "" && checkBox1.Checked) return;

            countGyou = Line_check(countGyou);    //行数算出
            //プログレスバーの最大値と現在の値を設定
            int row = countGyou;
            // Removes sequence numbers with the same scanner as the rotation handler: each N
            // followed by digits is dropped together with its digits, while a bare N, comments and
            // every other character are copied. For example N10G01X5 becomes G01X5.
            int i = 0;
            int flag = 0;
            String[] fileStr = new String[row];
            String st;
            float begins = 0;
            int ff = 0;
            int a;
            String strSRC = "";
            String outfileStr = "";

            //----- 準備 -----

            if (checkBox1.Checked)
            {//シフトチェック時の操作
                //選択して文字を取り出す
                strSRC = richTextBox2.Text;
            }
            else
            {
                // -------- 通常時の操作 ---------
                strSRC = richTextBox1.Text;
                //ファイルのチェック
                if (Regex.Match(strSRC, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }

            a = strSRC.Length;  //予定行文字数

            //プログレスバーの最大値と現在の値を設定
            progressBar1.Maximum = row;

            // kn1 stays true until a digit follows the current N, and is set back to true after
            // each N so that every N is judged on its own.
            bool kn1 = true;
            

            while (!(i > row))
            {
                while (!((a - 1) < ff))
                {
                    st = Mid(strSRC, ff + 1, 1);
                    flag = 0;
                    int num1;
                    switch (st)
                    {
                        case "(":
                            num1 = ff;
                            ff += 1;
                            st = Mid(strSRC, ff + 1, 1);
                            while (st != ")" && st != "")
                            {//コメントスキップ
                                ff += 1;
                                st = Mid(strSRC, ff + 1, 1);
                            }
                            String px1 = Mid(strSRC, num1 + 2, ff - num1 - 1);
                            fileStr[i] = fileStr[i] + "(" + px1;
                            flag = 1;
                            break;

                        // Only digits are taken after N; unlike the coordinate cases, "." or "-"
                        // ends the number.
                        case "N":
                            num1 = ff;
                            ff += 1;
                            st = Mid(strSRC, ff + 1, 1);
                            while(st == "0" | st == "1" | st == "2" | st == "3" | st == "4" | st == "5" | st == "6" | st == "7" | st == "8" | st == "9")
                            {
                              ff += 1;
                              st = Mid(strSRC, ff + 1, 1);
                              kn1 = false;
                            }

                            // Only a bare N is written back. A numbered N leaves nothing, though a
                            // following space is still copied by the default case, so "N10 G01"
                            // becomes " G01".
                            if (kn1)
                            {//番号が入っていない
                              fileStr[i] = fileStr[i] + "N"; 
                            }
                            kn1 = true;
                            flag = 1;
                            break;

                        case "\n":
                            // Blank lines keep their own empty slots here exactly as in the
                            // rotation handler.
                            if (flag == 0)
                            {
                                fileStr[i] = "";
                                ff += 1;

                                i += 1;
                                progressBar1.Value = i;
	                            st = Mid(strSRC, ff + 1, 1);
	                            while(st == "\n")
	                            {//２つ目からの\nを除く
	                                i++;
	                                progressBar1.Value = i;
	                                fileStr[i] = "";
	                                ff += 1;
	                                st = Mid(strSRC, ff + 1, 1);
	                            }
                            
                            }
                            flag = 0;
                            break;
                           
                        default:
                            fileStr[i] = fileStr[i] + Mid(strSRC, ff + 1, 1);   //コメント以外
                            ff += 1;
                            flag = 1;
                            break;
                    }

                    // As in the rotation handler, a newline right at ff closes the output line and
                    // is skipped.
                    begins = strSRC.IndexOf('\n', ff);
                    if (begins == ff)
                    {
                        i += 1;
                        ff += 1;
                    }

                    progressBar1.Value = i;
                }

                i = i + 1;
            }

            // Null slots become empty lines in the join, and the result replaces richTextBox2.
            outfileStr = String.Join("\n", fileStr);
            strSRC = outfileStr;
            richTextBox2.Text = strSRC;

            progressBar1.Value = 0;
        }

        //----------------------  NC桁数　小数点有無削除関数　Start
        private String numerical_check(int count_i, String numerical)
        {

            // Shortens the ToString text of a float for NC output. Values within 0.0001 of zero
            // become "0"; others are rounded to 3 decimals (4 with checkBoxKeta) and trailing
            // zeros are removed. count_i = 1 keeps a trailing point when no decimals are left.
            double buf;

            // The value is parsed as float and held in a double only for the near-zero test.
            buf = float.Parse(numerical);

            // For example 0.00005 returns "0", so a tiny rotated coordinate is written as X0.
            if (Math.Abs(buf) <= 0.0001)
            {
                return numerical = "0";
            }
            else
            {

                //------------------------"."を除く 1回目のみ -----------------------------
                int count = 0;
                // checkBoxKeta chooses 4 decimal places instead of 3.
                if (checkBoxKeta.Checked) numerical = String.Format("{0:f4}", float.Parse(numerical));
                else numerical = String.Format("{0:f3}", float.Parse(numerical));

                // count is the index of the point in the formatted text; the slices below are
                // taken relative to it.
                count = numerical.IndexOf('.',0);
               
                // Mid_A is 0-based, so count + 3 (count + 4 with checkBoxKeta) is the last decimal
                // digit. If that digit is not "0", the string is returned as it stands. For
                // example, "12.345" is kept.
                if (Mid_A(numerical, count + (checkBoxKeta.Checked ? 4 : 3), 1) != "0")
                {
                    return numerical;
                }
                else
                {

                    //------------------------小数点 "." -----------------------------
                    if (Mid_A(numerical, count + 1, 3) == "000")
                    {
                        if (count_i == 1)numerical = String.Format("{0:f0}", float.Parse(numerical)) + ".";
                        else numerical = String.Format("{0:f0}", float.Parse(numerical));
                    }
                    else if (Mid_A(numerical, count + 2, 2) == "00")
                    {
                        return numerical = String.Format("{0:f1}", float.Parse(numerical));
                    }
                    else if (Mid_A(numerical, count + 3, 1) == "0")
                    {
                        return numerical = String.Format("{0:f2}", float.Parse(numerical));
                    }

                    return numerical;

                }
            }
        }

        //----------------------  NC桁数　小数点有無削除関数　End


        //------------  DXF桁数有無　切上げ削除関数　Start
        private String numerical_check_DXF(int count_i, String numerical)
        {

            // Caps the decimals in numerical at five, re-rounding through float and keeping the
            // count it already had. A number with no point gets one appended when count_i is 1,
            // and values within 0.00001 of zero become "0".
            double buf;
            int count = 0;
            int numlength = 0;

            // numlength - count is the number of characters from the point to the end, one more
            // than the decimals: for "1.25" it is 4 - 1 = 3, so f2 gives "1.25" again.
            numlength = numerical.Length;           
            buf = float.Parse(numerical);
            count = numerical.IndexOf('.',0);

            if (Math.Abs(buf) <= 0.00001)
            {
                return numerical = "0";
            }
            else
            {

                    if (count > 0)
                    {//小数点あり
                        // Six or more means five or more decimals, all rounded to five: "1.234567"
                        // becomes "1.23457".
                        if ((numlength - count) >= 6)
                        {
                            numerical = String.Format("{0:f5}", float.Parse(numerical));
                        }
                        else if ((numlength - count) == 5)
                        {
                            numerical = String.Format("{0:f4}", float.Parse(numerical));
                        }
                        else if ((numlength - count) == 4)
                        {
                            numerical = String.Format("{0:f3}", float.Parse(numerical));
                        }
                        else if ((numlength - count) == 3)
                        {
                            numerical = String.Format("{0:f2}", float.Parse(numerical));
                        }
                        else if ((numlength - count) == 2)
                        {
                            numerical = String.Format("{0:f1}", float.Parse(numerical));
                        }
                    }
                    else if(count_i ==1)
                    {//小数点が無い
                        // IndexOf returns -1 when there is no point, so this branch runs and "10"
                        // with count_i 1 becomes "10.".
                        numerical = numerical + ".";
                    }
                

                // A point at the very end, as in "10.", matches none of the lengths above and is
                // returned as it came.
                return numerical;
            }

        }

        private void button15_Click(object sender, EventArgs e)
        {
            // Scales feed or spindle values. The letter picked in comboBox3 (F or S) is multiplied
            // by a percentage or raised by a fixed amount from textBoxPlusALL, as set by
            // checkBoxSF's text, while the other letter, comments and everything else are copied
            // with the same scanner as the rotation handler.
            int row;
            int i = 0;
            int flag = 0;
            String[] fileStr;
            String st;
            float begins = 0;
            int ff = 0;
            int a;
            String strSRC = "";
            String outfileStr = "";
            int ii;
            float buf;
            float ch;

            //未入力に処理終了
            if (richTextBox1.Text == "" && !checkBox1.Checked) return;

            if (richTextBox2.Text == "" && checkBox1.Checked) return;

            // An unparsable amount is reported and replaced by 110 in the text box, so the later
            // float.Parse calls read 110.
            try
            {
                float checkp2 = float.Parse(textBoxPlusALL.Text);
            }
            catch
            {
                MessageBox.Show("数値を入力してください");
                textBoxPlusALL.Text="110";
            }
            // In % mode the amount must be above zero; 0 or less is also replaced by 110, a factor
            // of 1.1.
            if (checkBoxSF.Text == "%　up" & float.Parse(textBoxPlusALL.Text) <= 0)
            {
                MessageBox.Show("% 入力の場合は　0 より大きな数値を入力してください");
                textBoxPlusALL.Text = "110";   
            }

            countGyou = Line_check(countGyou);    //行数算出
            row = countGyou;
            fileStr = new String[row];

            // -------- 準備 ---------

            String cbgmp = comboBox3.Text;      //ＮＣデータ変更方法
            String cbgmp2 = checkBoxSF.Text;
            // nowget is a percentage in % mode (110 means ×1.1) and an amount to add in + mode.
            float nowget = float.Parse(textBoxPlusALL.Text);


            if (checkBox1.Checked)
            {
                //選択して文字を取り出す
                strSRC = richTextBox2.Text;
            }
            else
            {
                // -------- 通常時の操作 ---------
                strSRC = richTextBox1.Text;
                //ファイルのチェック
                if (Regex.Match(strSRC, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }

            a = strSRC.Length;  //予定行文字数

            progressBar1.Maximum = row;     //プログレスバーの最大値を設定

            //------------------- Start 書き換え処理したテキストを作成 ------------------------

            //「F」、「S」で始まる一連の数値を切り出す

            while (!(i > row))
            {//文字数が最大まで

                while (!((a - 1) < ff))
                {//行内
                    st = Mid(strSRC, ff + 1, 1);
                    flag = 0;

                    switch (st)
                    {
                        case "(":
                            int ij = ff;
                            ff += 1;
                            st = Mid(strSRC, ff + 1, 1);

                            while (st != ")" && st != "")
                            {//コメントスキップ
                                ff += 1;
                                st = Mid(strSRC, ff + 1, 1);
                            }

                            String px1 = Mid(strSRC, ij + 2, ff - ij - 1);
                            fileStr[i] = fileStr[i] + "(" + px1;
                            flag = 1;
                            break;


                        case "F":
                            ii = ff;
                            ff += 1;
                            st = Mid(strSRC, ff + 1, 1);

                            // As in the rotation handler, the run takes digits, "." and "-", and a
                            // word without a parsable number goes to the catch.
                            while (st == "0" | st == "1" | st == "2" | st == "3" | st == "4" | st == "5" | st == "6" | st == "7" | st == "8" | st == "9" | st == "." | st == "-")
                            {
                                ff += 1;
                                st = Mid(strSRC, ff + 1, 1);
                            }

                            try
                            {
                                string word = Mid(strSRC, ii + 2, ff - ii - 1);
                                buf = float.Parse(word);

                                // Only the word chosen in comboBox3 is scaled, keeping its
                                // decimals. Every other F or S word is written as it was.
                                if (cbgmp == "F")
                                {
                                    if (cbgmp2 == "%　up")
                                    {
                                        // F200 with 110 gives 200 × 1.1 = 220 and is written F220;
                                        // in + mode the same input gives F310.
                                        buf = buf * (nowget / 100);
                                    }
                                    else if (cbgmp2 == "+　up")
                                    {
                                        buf = buf + nowget;
                                    }
                                    // A scaled value is written with float's ToString, so a point
                                    // in the input is not carried over: F100. at 100 % comes out
                                    // as F100.
                                    word = buf.ToString();
                                }
                                fileStr[i] = fileStr[i] + "F" + word;

                            }
                            catch
                            {
                                // The bare letter is kept and the message counts lines from 1.
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　F　に数値がありません");
                                fileStr[i] = fileStr[i] + "F";
                            }
                            flag = 1;
                            break;

                        // S mirrors F, with ch as the value, and is scaled only when comboBox3
                        // reads S.
                        case "S":
                            ii = ff;
                            ff += 1;
                            st = Mid(strSRC, ff + 1, 1);

                            while (st == "0" | st == "1" | st == "2" | st == "3" | st == "4" | st == "5" | st == "6" | st == "7" | st == "8" | st == "9" | st == "." | st == "-")
                            {
                                ff += 1;
                                st = Mid(strSRC, ff + 1, 1);
                            }

                            try
                            {
                                string word = Mid(strSRC, ii + 2, ff - ii - 1);
                                ch = float.Parse(word);

                                if (cbgmp == "S")
                                {
                                    if (cbgmp2 == "%　up")
                                    {
                                        ch = ch * (nowget / 100);
                                    }
                                    else if (cbgmp2 == "+　up")
                                    {
                                        ch = ch + nowget;
                                    }
                                    word = ch.ToString();
                                }
                                fileStr[i] = fileStr[i] + "S" + word;

                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　S　に数値がありません");
                                fileStr[i] = fileStr[i] + "S";
                            }
                            flag = 1;
                            break;

                        case "\n":

                            // Blank lines keep their own empty slots as in the other scanners.
                            if (flag == 0)
                            {
                                fileStr[i] = "";
                                ff += 1;
                                i += 1;
                                progressBar1.Value = i;

                                st = Mid(strSRC, ff + 1, 1);
                                while (st == "\n")
                                {//２つ目からの\nを除く
                                    i++;
                                    progressBar1.Value = i;
                                    fileStr[i] = "";
                                    ff += 1;
                                    st = Mid(strSRC, ff + 1, 1);
                                }
                            }
                            flag = 0;
                            break;

                        default:
                            fileStr[i] = fileStr[i] + Mid(strSRC, ff + 1, 1);   //コメント以外
                            ff += 1;
                            flag = 1;
                            break;
                    }

                    begins = strSRC.IndexOf('\n', ff);
                    if (begins == ff)
                    {
                        i += 1;
                        ff += 1;
                    }

                    progressBar1.Value = i;
                }

                i = i + 1;
            }
            // Null slots become empty lines in the join, and the result replaces richTextBox2.
            outfileStr = String.Join("\n", fileStr);
            strSRC = outfileStr;
            richTextBox2.Text = strSRC;

            progressBar1.Value = 0;

        }

        /// <summary>
        /// button15_Click compares this label with the same two strings, full-width space included,
        /// to choose between % and + mode, so the texts here and there must stay identical.
        /// </summary>
        private void checkBoxSF_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSF.Text == "%　up")
            {
                checkBoxSF.Text = "+　up";
            }
            else
            {
                checkBoxSF.Text = "%　up";
            }
        }

        /// <summary>
        /// Only the label changes on each toggle, between the cw and ccw wording.
        /// </summary>
        private void checkBoxRL_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxRL.Text == "分岐点では右回り(cw)")
            {
                checkBoxRL.Text = "分岐点では左回り(ccw)";
            }
            else
            {
                checkBoxRL.Text = "分岐点では右回り(cw)";
            }
        }

        /// <summary>
        /// Toggles the label between the I J and R arc wording.
        /// </summary>
        private void checkBoxArcIJ_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxArcIJ.Text == "円弧 I J 排出")
            {
                checkBoxArcIJ.Text = "円弧 R 排出";
            }
            else
            {
                checkBoxArcIJ.Text = "円弧 I J 排出";
            }
        }

        /// <summary>
        /// Toggles the label between the two modal wordings.
        /// </summary>
        private void checkBoxModaliy_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxModaliy.Text == "ﾓｰﾀﾞﾙ省略")
            {
                checkBoxModaliy.Text = "ﾓｰﾀﾞﾙ無視";
            }
            else
            {
                checkBoxModaliy.Text = "ﾓｰﾀﾞﾙ省略";
            }
        }

        /// <summary>
        /// Toggles the label between the with-space and without-space wording.
        /// </summary>
        private void checkBoxSpace_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxSpace.Text == "Ｎ番号の次に空白あり")
            {
                checkBoxSpace.Text = "Ｎ番号の次に空白なし";
            }
            else
            {
                checkBoxSpace.Text = "Ｎ番号の次に空白あり";
            }
        }

        /// <summary>
        /// Switching the point option also rewrites checkBoxDOT1000's text and labelDOT's example,
        /// and forces checkBoxDOT1000 back to checked. That raises its CheckedChanged only when it
        /// was unchecked, and its handler then writes the same texts again.
        /// </summary>
        private void checkBoxDOTP_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxDOTP.Text == "小数点( . )を付ける")
            {
                checkBoxDOTP.Text = "小数点( . )を付けない";
                checkBoxDOT1000.Text = "そのまま . を取る";
                labelDOT.Text = "例　10.　→　10　 ( 10 →　10 )";
                checkBoxDOT1000.Checked = true;
            }
            else
            {
                checkBoxDOTP.Text = "小数点( . )を付ける";
                checkBoxDOT1000.Text = "そのまま . を付ける";
                labelDOT.Text = "例　10　→　10.　 ( 10. →　10. )";
                checkBoxDOT1000.Checked = true;
            }
        }

        /// <summary>
        /// Two states give four label pairs. Checked keeps values as they are and only adds or
        /// removes the point; unchecked scales first, by 1/1000 when adding and by 1000 when
        /// removing, as the labelDOT examples show (10 → 0.01, 10. → 10000).
        /// </summary>
        private void checkBoxDOT1000_CheckedChanged(object sender, EventArgs e)
        {
           if(checkBoxDOT1000.Checked)
            {
                if(checkBoxDOTP.Text == "小数点( . )を付ける")
                {
                    checkBoxDOT1000.Text = "そのまま . を付ける";
                    labelDOT.Text = "例　10　→　10.　 ( 10. →　10. )";
                }
                else
                {
                    checkBoxDOT1000.Text = "そのまま . を取る";
                    labelDOT.Text = "例　10.　→　10　 ( 10 →　10 )";
                }
            }
            else
            {
                if (checkBoxDOTP.Text == "小数点( . )を付ける")
                {
                    checkBoxDOT1000.Text = "1/1000倍してから . を付ける";
                    labelDOT.Text = "例　10　→　0.01　 ( 10. →　10. )";
                }
                else
                {
                    checkBoxDOT1000.Text = "1000倍してから . を取る";
                    labelDOT.Text = "例　10.　→　10000　 ( 10 →　10 )";
                }
            }
        }

        /// <summary>
        /// Toggles the label between the MC and TC wording.
        /// </summary>
        private void checkBoxDotH_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxDotH.Text == "アドレスHを除く（MC用）")
            {
                checkBoxDotH.Text = "アドレスHを除く（TC用）";
            }
            else
            {
                checkBoxDotH.Text = "アドレスHを除く（MC用）";
            }
        }

        /// <summary>
        /// The arrow direction and the group box title switch together between 1-digit and 2-digit
        /// G and M code wording.
        /// </summary>
        private void checkBoxGM_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxGM.Text == "G1 → G01")
            {
                checkBoxGM.Text = "G1 ← G01";
                labelGM2.Text = "M1 ← M01　等";
                groupBoxGM2.Text = "G,Mコード　1桁変換";
            }
            else
            {
                checkBoxGM.Text = "G1 → G01";
                labelGM2.Text = "M1 → M01　等";
                groupBoxGM2.Text = "G,Mコード　2桁変換";
            }
        }

        private void button16_Click(object sender, EventArgs e)
        {
            // Keeps one Form3: a new one is created and shown only when none exists or the last
            // one was closed and disposed, and either way it is brought to the front.
            if (form3 == null || form3.IsDisposed)
            {
                form3 = new Form3();
                form3.Show();

            }
            form3.Activate();
        }

        
        //ライン数算出
        private int Line_check(int count_Line)
        {
            // The incoming count_Line is overwritten. The result is the Lines count of whichever
            // box checkBox1 selects as the source, and label4 is refreshed only when that box is
            // richTextBox2.
            if (checkBox1.Checked)
            {
                count_Line = richTextBox2.Lines.Length;
                label4.Text = String.Format("{0:0}　行", count_Line);

            }
            else
            {
                count_Line = richTextBox1.Lines.Length;
            }

            return count_Line;
        }



        //-------------------------------  ContextMenuStrip   Source Textbox　Start




        private void コピーToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Copy and cut act only on a non-empty selection, and empty the clipboard first.
            if (TextBox1.SelectedText != "")
            {
                Clipboard.Clear();
                TextBox1.Copy();
            }
        }

        private void カットToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (TextBox1.SelectedText != "")
            {
                Clipboard.Clear();
                TextBox1.Cut();
            }
        }

        private void ペーストCtrlVToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Paste runs only when the clipboard holds text.
            if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
            {
                TextBox1.Paste();
            }
        }

        private void アンドゥtoolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // ClearUndo right after Undo empties the undo buffer, so a second click finds CanUndo
            // false instead of reverting the undo.
            if (TextBox1.CanUndo)
            {
                TextBox1.Undo();
                TextBox1.ClearUndo();
            }
        }

        private void コピーtoolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // TextBox2's menu repeats TextBox1's copy, cut, paste and undo rules.
            if (TextBox2.SelectedText != "")
            {
                Clipboard.Clear();
                TextBox2.Copy();
            }
        }

        private void カットtoolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (TextBox2.SelectedText != "")
            {
                Clipboard.Clear();
                TextBox2.Cut();
            }
        }

        private void ペーストtoolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
            {
                TextBox2.Paste();
            }
        }

        private void アンドゥtoolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (TextBox2.CanUndo)
            {
                TextBox2.Undo();
                TextBox2.ClearUndo();
            }
        }
        

        //   改行変換

        private void buttonYn_Click(object sender, EventArgs e)
        {
            //未入力に処理終了
            if (richTextBox1.Text == "" && !checkBox1.Checked) return;
            if (richTextBox2.Text == "" && checkBox1.Checked) return;

            //プログレスバーの最大値と現在の値を設定
            countGyou = Line_check(countGyou);    //行数算出
            // Rebuilds the text line by line from the "\n" positions and drops blank lines; with
            // checkYn checked, a run of blank lines keeps a single blank line. With row = 4,
            // "A\n\n\nB" gives "A\nB\n" unchecked and "A\n\nB\n" checked.
            int row = countGyou;
            int i = 0;
            int j = 0;
            String[] fileStr = new String[row];
            String st;
            int ff = 0;
            int a;
            String strSRC = "";
            String outfileStr = "";
            int ii;
            bool tt = false;
            int tt11 = 0;

            if (checkBox1.Checked)
            {//シフトチェック時の操作
                //選択して文字を取り出す
                strSRC = richTextBox2.Text + "\n";
            }
            else
            {
                // A "\n" is appended so that the last line also ends in a newline and is found by
                // IndexOf.
                strSRC = richTextBox1.Text + "\n";
                if (Regex.Match(strSRC, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }

            // spaceChenge rewrites the text before its length is taken, and only when
            // checkBox_spaceChenge is set.
            if (checkBox_spaceChenge.Checked) strSRC = spaceChenge(strSRC, row+1);

            a = strSRC.Length;  //予定行文字数

            progressBar1.Maximum = row;
            bool c = false;

            while (!(i > row))
            {
                // tt11 is the start of the current line and IndexOf finds its end; when no newline
                // is left, i jumps past row to end the loop.
                ff = strSRC.IndexOf("\n", tt11);
                if (ff > -1)
                {
                    // Mid gets tt11 + 1 and ff - tt11, which covers the characters from tt11 up to
                    // but not including the newline at ff.
                    fileStr[j] = Mid(strSRC, tt11 + 1, ff - tt11);
                    tt11 = ff +1;
                    // i counts source lines, including blank ones, and j counts filled output
                    // slots.
                    i += 1;
                    j += 1;
                    ii = ff;

                    st = Mid(strSRC, tt11 + 1, 1);
                    c = false;
                    
                    // Each newline directly after is a blank line. i advances for every one, but j
                    // at most once per run and only when checkYn is checked; c records that this
                    // run already got its blank.
                    while (st == "\n")
                    {
                        // Once set, tt stays set for the rest of the call; it is set when i and j
                        // differ or when i has reached row - 1.
                        if (!(i == j) || i == row - 1)
                        {
                            tt = true;
                        }
                        if (checkYn.Checked && !c)
                        {
                            if (j < i || !tt)
                            {
                                // j skips one slot, which stays null, and "" is stored in the next
                                // one. The next text line overwrites that "", and the null slot
                                // becomes the blank line when joined.
                                j += 1;                      //空行を入れる
                                fileStr[j] = "";
                            }
                            c = true;
                        }
                        i += 1;
                        tt11 += 1;
                        st = Mid(strSRC, tt11 + 1, 1);
                    }
                }
                else i = row + 1;

                // i can reach row + 1 at the end, so i - 1 keeps the value within
                // progressBar1.Maximum.
                progressBar1.Value = i-1;
            }

            // Only the j filled slots are copied and joined, so unused slots at the end add no
            // lines, and a final "\n" is added.
            String[] fileStr2 = new String[j];
            Array.Copy(fileStr, fileStr2, j);
            outfileStr = String.Join("\n", fileStr2);
            strSRC = outfileStr +"\n";
            richTextBox2.Text = strSRC;
            progressBar1.Value = 0;
        }

        private void checkYn_CheckedChanged(object sender, EventArgs e)
        {
            // The label names the blank line mode; buttonYn_Click reads checkYn.Checked, not this
            // text.
            if (checkYn.Text == "1行の空欄は許可")
            {
                checkYn.Text = "空ブロック削除";
            }
            else
            {
                checkYn.Text = "1行の空欄は許可";
            }
        }


        // -------------------------------- NCコード用dxfに変換用　番号N付きにするチェック

        private void checkBoxSeqNum_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles the label between the with-N and without-N wording.
            if (checkBoxSeqNum.Text == "N番号 付") checkBoxSeqNum.Text = "N番号 無";
            else checkBoxSeqNum.Text = "N番号 付";
        }


        // -------------------------------- 文字列置き換えチェック

        private void checkBoxPostAB_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles the label between the A to B and B to A direction wording.
            if(checkBoxPostAB.Text == "置換方向　A --> B") checkBoxPostAB.Text = "置換方向　A <-- B";
            else checkBoxPostAB.Text = "置換方向　A --> B";
        }

        //文字列の切り出し（範囲外は末尾まで、開始位置が範囲外なら空）
        private String Mid_A(String stTarget, int iStart, int iLength)
        {
            // Start and length are 0-based. Mid_A("12.500", 3, 2) gives "50", Mid_A("12.5", 3, 5)
            // is cut to "5", and Mid_A("12", 5, 1) gives an empty string.
            if (iStart < stTarget.Length)
            {
                if (iStart + iLength < stTarget.Length)
                {
                    return stTarget.Substring(iStart, iLength);
                }
                else return stTarget.Substring(iStart);
            }
            else return String.Empty;
        }
    }
}
