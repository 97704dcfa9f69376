/*
 * Renumbers the NC program text held in the CAM_text field. SequenceNum_A walks that text one
 * character at a time, keeps comments, O program words and other words, drops existing N words,
 * and puts new N sequence numbers in front of lines at a set interval. Each line's result goes
 * into an array sized by the caller, and the array is then joined and its runs of empty lines
 * shortened. TextInsert separately puts a string at the start of a line counted from a keyword.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindowsFormsApplication1;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;
using static System.Console;
using System.Linq;
using static WindowsFormsApplication1.Form1;
using static OpenTK.Graphics.OpenGL.ErrorCode;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Finds KeyWord, then skips Nextcount newlines and inserts after the last one found. For
        /// example, Text "AB\nCD\n", KeyWord "AB" and Nextcount 1 give index 0, then 2, so
        /// InsertWord goes at 3, before "CD".
        /// </summary>
        string TextInsert(string Text, string KeyWord, int Nextcount, string InsertWord)
        {
            int index = 0;
            int i;

            index = Text.IndexOf(KeyWord, 0);

            for (i = 0; i < Nextcount; i++)
            {
                index = Text.IndexOf("\n", index + 1);
            }

            return Text.Insert(index + 1, InsertWord);  // index の次の文字の前に挿入
        }



        /// <summary>
        /// NPlusbox is the line interval for N numbers, or "Auto". CB_Space is placed after each N
        /// number. Arraycount must be at least the number of lines, because linebox indexes
        /// CAM_text_array directly.
        /// </summary>
        string SequenceNum_A(string NPlusbox, string CB_Space, int Arraycount)
        {
            int ss;
            int s = 0;
            string CAM_textkeeper;
            int graphbox=0;


            int linebox = 0;
            int DaihyouNumber = Arraycount;
            string[] CAM_text_array = new string[DaihyouNumber];
            string strbox;

            int kaigyo_zenkaigyo_sa;
            int textlength;
            string Add2 = "";   //追加文字列
            string Add3 = "";   //追加文字列
            string Add4 = "";   //追加文字列
            bool onebox = false;
            bool Nbox = false;
            int Nnumber = 2;

            // Auto picks the interval from the line count: 25000 / 9999 = 2, plus 1 gives 3, so
            // about 8334 lines are numbered, under the 9999 wrap.
            if (NPlusbox == "Auto")
            {
                int hugainukotae;
                hugainukotae = Arraycount / 9999;
                hugainukotae++;
                NPlusbox = hugainukotae.ToString();

            }

            // A final newline lets the last line reach the end-of-line step below.
            if (!CAM_text.EndsWith("\n")) CAM_text = CAM_text + "\n";
            textlength = CAM_text.Length;
            while (textlength - 1 >= s)
            {
                strbox = Mid_A(CAM_text, s, 1);
                kaigyo_zenkaigyo_sa = 0;

                // The comment is held in Add2 and written at the end of the output line, wherever
                // it appeared in the line.
                if (strbox == "(") //コメント、スペース入力
                {

                    ss = s;
                    if ((CAM_text.IndexOf(")", s) >= 0))
                    {
                        // When the closing ")" lies on a later line, the comment is cut at this
                        // line's end and a ")" is added to close it.
                        if ((CAM_text.IndexOf(")", s) > CAM_text.IndexOf("\n", s)))
                        {
                            s = CAM_text.IndexOf("\n", s);
                            Add2 = "(" + Mid_A(CAM_text, ss + 1, s - ss - 1) + ")";
                        }
                        else
                        {
                            s = CAM_text.IndexOf(")", s);
                            Add2 = "(" + Mid_A(CAM_text, ss + 1, s - ss);
                            s++;
                        }
                    }
                    else
                    {
                        s = CAM_text.IndexOf("\n", s);
                        Add2 = "(" + Mid_A(CAM_text, ss + 1, s - ss - 1) + ")";
                    }

                    kaigyo_zenkaigyo_sa = 1;
                }

                else if (strbox == "O")  //プログラム番号判別
                {

                    // The O word goes to Add3, and onebox makes sure this line gets no N number.
                    ss = s;
                    s = moziNumberEnd(s);
                    string CAM_O;
                    CAM_O = Mid_A(CAM_text, ss + 1, s - ss);
                    s++;
                    try
                    {
                        Add3 = Add3 + "O" + CAM_O;
                        onebox = true;
                    }
                    catch
                    {
                        MessageBox.Show(Convert.ToString(linebox + 1) + "行目の　O　に数値がありません");
                        Add3 = "O";//こうすると、次の行もOで判定されOがついてしまう。
                    }
                    kaigyo_zenkaigyo_sa = 1;
                }
                else if (strbox == "N")  // Nコード判別
                {
                    // An existing N word is read past and never copied, so old sequence numbers
                    // are removed.
                    ss = s;
                    s = moziNumberEnd(s);
                    string CAM_N;
                    CAM_N = Mid_A(CAM_text, ss + 1, s - ss);
                    s++;

                    kaigyo_zenkaigyo_sa = 1;
                }


                else if (strbox == "\n")  // 先頭が改行の場合の制御
                {

                    // A newline at the top of the loop means an empty line. It and any empty lines
                    // right after it are stored as "" so that line indexes stay aligned.
                    if (kaigyo_zenkaigyo_sa == 0)
                    {
                        CAM_text_array[linebox] = "";
                        s++;
                        linebox++;
                        strbox = Mid_A(CAM_text, s, 1);
                        while (strbox == "\n")
                        {
                            linebox++;
                            progressBar1.Value = linebox;
                            CAM_text_array[linebox] = "";
                            s++;
                            strbox = Mid_A(CAM_text, s, 1);
                        }
                    }
                    kaigyo_zenkaigyo_sa = 0;
                }
                else //コメント、スペース入力以外
                {

                    // Any other character is copied unchanged into the line body.
                    Add4 = Add4 + Mid_A(CAM_text, s, 1);
                    s++;
                    kaigyo_zenkaigyo_sa = 1;
                }


                graphbox = CAM_text.IndexOf("\n", s);
                // The line is finished only when the next newline sits at the current position.
                if (graphbox == s)  // 改行コードのindex番号とs値が同一か判別する
                {
                    // Lines holding an O word, lines that are only "%", and lines with no body are
                    // written without an N number.
                    if ((onebox == false) && (Add4 != "%") && (Add4 != ""))
                    {
                        if (Nbox)
                        {
                            if (((linebox) % int.Parse(NPlusbox)) == 0)
                            {
                                CAM_text_array[linebox] = "N" + Nnumber + CB_Space + Add3 + Add4 + Add2;
                                Nnumber++;
                                // After N9999 the numbering starts again at N1.
                                if (Nnumber == 10000) { Nnumber = 1; }
                            }
                            else { CAM_text_array[linebox] = Add3 + Add4 + Add2; }
                        }
                        else
                        {
                            // The first eligible line always gets N1, whatever its index. Later
                            // numbers start from 2.
                            CAM_text_array[linebox] = "N" + 1 + CB_Space + Add3 + Add4 + Add2;
                            Nbox = true; ;
                        }
                    }
                    else { CAM_text_array[linebox] = Add3 + Add4 + Add2; }

                    // The buffers are cleared so the next line starts empty, and s moves past the
                    // newline.
                    onebox = false;
                    Add3 = "";
                    Add4 = "";
                    Add2 = "";
                    s++;
                    linebox++;
                }
            }

            // Null slots left in the array join as empty text, which adds extra newlines.
            CAM_textkeeper = string.Join("\n", CAM_text_array);
            // Longer runs are replaced first to shorten runs of empty lines. A run of three
            // newlines still ends up as two.
            CAM_textkeeper = CAM_textkeeper.Replace("\n\n\n\n\n\n", "\n");
            CAM_textkeeper = CAM_textkeeper.Replace("\n\n\n\n\n", "\n");
            CAM_textkeeper = CAM_textkeeper.Replace("\n\n\n\n", "\n");
            CAM_textkeeper = CAM_textkeeper.Replace("\n\n\n", "\n");
            CAM_textkeeper = CAM_textkeeper.Replace("\n\n", "\n");

            return CAM_textkeeper;
        }
    }
}
