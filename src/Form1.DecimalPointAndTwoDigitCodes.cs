/*
 * Rewrites NC program text held in two rich text boxes. realnumber_Changed rescales the number
 * after each of the address letters X, Y, Z, I, J, K, R, U, V, W, C and H, using one of four modes
 * chosen by two check boxes. button25_Click passes the text to GM01Changed, which rewrites the
 * numbers after G, M, T, D and H and can pad values below ten with a leading zero. Both read
 * richTextBox1, or richTextBox2 when checkBox1 is ticked, and refuse text that looks like a DXF
 * file. Each scans the text one character at a time with an index ib, fills a string array with
 * one entry per output line, copies comments and other characters through, and writes the joined
 * result into richTextBox2. realnumber_Changed also sets the shared field countGyou and drives
 * progressBar1, while GM01Changed works only on its argument and a local count.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Chooses a source text, derives a scaling mode from checkBoxDOTP and checkBoxDOT1000,
        /// then rewrites the number after each recognised address letter and puts the result in
        /// richTextBox2. Passing checktextbox == 2 makes richTextBox2 the source even when
        /// checkBox1 is clear. The line count is stored in the field countGyou, which sizes the
        /// output array and sets the progress bar maximum, so it must come from the same box as the
        /// text being scanned.
        /// </summary>
        private void realnumber_Changed(int checktextbox)
        {
            // txtdxf から　実尺用に修正

            if (richTextBox1.Text == "" && !checkBox1.Checked) return;
            // There is nothing to convert when the box that is about to be read is empty, so the
            // method returns before any control is changed.
            if (richTextBox2.Text == "" && checkBox1.Checked) return;

            // Holds the whole source text. Every later step reads from it by position, using the
            // index ib.
            string code;

            if (checkBox1.Checked || checktextbox == 2)
            {
                // コメント変換モード時
                code = richTextBox2.Text;
                // The count is taken from the box that supplies code, because sakai gets one slot
                // per counted line and the progress bar runs up to the same number.
                countGyou = richTextBox2.Lines.Length;
                // The label shows the line count only on this path; the richTextBox1 path below
                // leaves it as it was.
                label4.Text = string.Format("{0:0}　行", countGyou);
            }
            else
            {
                // コメント修正モード時
                code = richTextBox1.Text;
                // The count comes from richTextBox1 because that box supplies the text on this
                // path.
                countGyou = richTextBox1.Lines.Length;
                // ｄｘｆファイルかどうかのチェック
                if (System.Text.RegularExpressions.Regex.Match(code, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    // The user is warned and the method returns, so richTextBox2 keeps its
                    // previous content.
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }
            // Index of the output line being built. It is advanced on every newline that is
            // consumed.
            int i;
            int textlen;
            // Set to 1 while a scanned number contains a decimal point. It is cleared after each
            // address, so it only affects the word just read.
            int dot = 0;
            // One output entry per source line. Entries start as null and are built by
            // concatenation; in C#, null plus a string gives that string.
            string[] sakai = new string[countGyou];

            string kigou;
            float f1;
            // Marks that something was appended on this pass. It is cleared at the top of every
            // pass.
            int Cmark = 0;
            int a;
            // Zero-based index of the next character of code to read. It only moves forward.
            int ib = 0;
            int se;
            int ti;
            string txt = "";

            if (checkBoxDOTP.Checked)
            {
                se = 1; // SE 1mm2mm等
            }
            else
            {
                se = 0;
            }
            if (checkBoxDOT1000.Checked)
            {
                ti = 1; // ti 10mm20mm等
            }
            else
            {
                ti = 0;
            }
            // Maps the two check boxes to a mode: both ticked gives 1, only DOT1000 gives 2, only
            // DOTP gives 3, and neither gives 4.
            int menenti;
            if ((se == 1) && (ti == 1))
            {
                menenti = 1; // 1000倍された場合
            }
            else if ((se == 0) && (ti == 1))
            {
                menenti = 2; // 1000分の1にされた場合
            }
            else if ((se == 1) && (ti == 0))
            {
                menenti = 3; // xから1000引かれた場合
            }
            else
            {
                menenti = 4; // 等倍
            }

            // The inner loop runs while ib is below this length.
            textlen = code.Length;

            // The bar is moved with the line index i as lines are consumed, and it is reset to 0
            // at the end.
            progressBar1.Maximum = countGyou;
            i = 0;

            // The inner loop consumes the whole text in one go. After that, each further outer
            // pass only increments i until it goes past countGyou.
            while (i <= countGyou)
            {
                // Each pass handles one token: a comment, an address with its number, a newline
                // run, or a single other character.
                while ((textlen - 1) >= ib)
                {
                    // Mid is called with ib + 1, so the position passed here is one above the
                    // zero-based index ib. The same offset is used for every Mid call in this
                    // method.
                    string mozi2 = Mid(code, ib + 1, 1);
                    Cmark = 0;
                    switch (mozi2)
                    {
                        // A comment is copied without any number inside it being scaled.
                        case "(":
                            a = ib;
                            ib++;
                            mozi2 = Mid(code, ib + 1, 1);
                            // The scan stops on the closing parenthesis, or at the end of the text
                            // when there is none.
                            while (mozi2 != ")" && ib < textlen)
                            {
                                ib++;
                                mozi2 = Mid(code, ib + 1, 1);
                            }
                            // Takes the text between the parentheses. Position a + 2 is the
                            // character after "(", and ib - a - 1 characters reach up to the ")".
                            // For example, "(AB)" at a = 0 stops with ib = 3 and gives "AB".
                            string xb = Mid(code, a + 2, ib - a - 1);
                            // The ")" is not appended here. ib is left on it, so the next pass
                            // copies it through the default case.
                            sakai[i] = sakai[i] + "(" + xb;
                            Cmark = 1;
                            break;
                        case "X":
                            kigou = "X"; // ******************************** X ********
                            a = ib;
                            ib++;
                            mozi2 = Mid(code, ib + 1, 1);
                            // Accepts digits, "." and "-" in any order. For example, "X-12.5Y3"
                            // stops with ib on "Y", which leaves the Y word for the next pass.
                            while ((mozi2 == "0" || mozi2 == "1" || mozi2 == "2" || mozi2 == "3" || mozi2 == "4" ||
                                   mozi2 == "5" || mozi2 == "6" || mozi2 == "7" || mozi2 == "8" || mozi2 == "9" ||
                                   mozi2 == "." || mozi2 == "-") == true)
                            {
                                if (mozi2 == ".")
                                    dot = 1;
                                ib++;
                                mozi2 = Mid(code, ib + 1, 1);
                            }
                            try
                            {
                                // Takes the characters between the letter and ib. A letter with no
                                // digits after it gives an empty string, and text such as "1-2" is
                                // also rejected; in both cases float.Parse throws and the catch
                                // below handles it.
                                f1 = float.Parse(Mid(code, a + 2, ib - a - 1));
                                // Mode 1 sends the value as text to numerical_check with 1 and
                                // appends the returned text as it is.
                                if (menenti == 1)
                                {
                                    sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                }
                                else if (menenti == 2)
                                {
                                    // Mode 2 parses numerical_check's result back to a float and
                                    // formats it with ToString. If that result cannot be parsed,
                                    // the same catch runs.
                                    f1 = float.Parse(numerical_check(1, f1.ToString()));
                                    sakai[i] = sakai[i] + kigou + f1.ToString();
                                }
                                else if (menenti == 3)
                                {
                                    // Mode 3 treats a number without a point as thousandths. For
                                    // example, X1500 becomes 1500 * 0.001f before numerical_check.
                                    // A number with a point is passed to numerical_check
                                    // unchanged.
                                    if (dot == 0)
                                    {
                                        f1 = f1 * 0.001f;
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                    else
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                }
                                else // 等倍 1倍=menenti
                                {
                                    // In mode 4, a whole number is kept, but it is reformatted
                                    // through float. For example, X1000 stays X1000, while X007
                                    // becomes X7.
                                    if (dot == 0)
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + f1.ToString();
                                    }
                                    else
                                    {
                                        // In mode 4, a number with a point is multiplied by 1000
                                        // and rounded to an integer. For example, X1.25 becomes
                                        // X1250 and X2.5 becomes X2500.
                                        int i2 = (int)Math.Round(f1 * 1000f, 0);
                                        sakai[i] = sakai[i] + kigou + "" + i2.ToString();
                                    }
                                }
                            }
                            catch
                            {
                                // Reports the failing word with a one-based line number (i + 1).
                                // One message box appears per failing word, and the letter is kept
                                // without a number.
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　" + kigou + " 　に数値がありません");
                                sakai[i] = sakai[i] + kigou;
                            }
                            // Clearing the point flag here stops it from carrying over to the next
                            // address on the line.
                            dot = 0;
                            Cmark = 1;
                            break;
                        // Y follows the same rules as X. For example, in mode 4 "Y.5" sets dot,
                        // parses to 0.5 and is written as Y500.
                        case "Y":
                            kigou = "Y";
                            a = ib;
                            ib++;
                            mozi2 = Mid(code, ib + 1, 1);
                            while ((mozi2 == "0" || mozi2 == "1" || mozi2 == "2" || mozi2 == "3" || mozi2 == "4" ||
                                   mozi2 == "5" || mozi2 == "6" || mozi2 == "7" || mozi2 == "8" || mozi2 == "9" ||
                                   mozi2 == "." || mozi2 == "-") == true)
                            {
                                if (mozi2 == ".")
                                    dot = 1;
                                ib++;
                                mozi2 = Mid(code, ib + 1, 1);
                            }
                            try
                            {
                                // The digits start one position after the letter, as in the X
                                // case; a bare "Y" falls into the catch.
                                f1 = float.Parse(Mid(code, a + 2, ib - a - 1));
                                if (menenti == 1)
                                {
                                    sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                }
                                else if (menenti == 2)
                                {
                                    f1 = float.Parse(numerical_check(1, f1.ToString()));
                                    sakai[i] = sakai[i] + kigou + f1.ToString();
                                }
                                else if (menenti == 3)
                                {
                                    if (dot == 0)
                                    {
                                        // For example, in mode 3 "Y250" has no point, so it
                                        // becomes 0.25 before numerical_check.
                                        f1 = f1 * 0.001f;
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                    else
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                }
                                else // 等倍 1倍=menenti
                                {
                                    if (dot == 0)
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + f1.ToString();
                                    }
                                    else
                                    {
                                        int i2 = (int)Math.Round(f1 * 1000f, 0);
                                        sakai[i] = sakai[i] + kigou + "" + i2.ToString();
                                    }
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　" + kigou + " 　に数値がありません");
                                sakai[i] = sakai[i] + kigou;
                            }
                            dot = 0;
                            Cmark = 1;
                            break;
                        // Z is handled like X. For example, in mode 4 "Z-3" has no point and is
                        // written back as Z-3.
                        case "Z":
                            kigou = "Z";
                            a = ib;
                            ib++;
                            mozi2 = Mid(code, ib + 1, 1);
                            while ((mozi2 == "0" || mozi2 == "1" || mozi2 == "2" || mozi2 == "3" || mozi2 == "4" ||
                                   mozi2 == "5" || mozi2 == "6" || mozi2 == "7" || mozi2 == "8" || mozi2 == "9" ||
                                   mozi2 == "." || mozi2 == "-") == true)
                            {
                                if (mozi2 == ".")
                                    dot = 1;
                                ib++;
                                mozi2 = Mid(code, ib + 1, 1);
                            }
                            try
                            {
                                // A leading minus sign is part of the scanned text, so a negative
                                // value is parsed along with its sign.
                                f1 = float.Parse(Mid(code, a + 2, ib - a - 1));
                                if (menenti == 1)
                                {
                                    sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                }
                                else if (menenti == 2)
                                {
                                    f1 = float.Parse(numerical_check(1, f1.ToString()));
                                    sakai[i] = sakai[i] + kigou + f1.ToString();
                                }
                                else if (menenti == 3)
                                {
                                    if (dot == 0)
                                    {
                                        f1 = f1 * 0.001f;
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                    else
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                }
                                else // 等倍 1倍=menenti
                                {
                                    if (dot == 0)
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + f1.ToString();
                                    }
                                    else
                                    {
                                        int i2 = (int)Math.Round(f1 * 1000f, 0);
                                        sakai[i] = sakai[i] + kigou + "" + i2.ToString();
                                    }
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　" + kigou + " 　に数値がありません");
                                sakai[i] = sakai[i] + kigou;
                            }
                            dot = 0;
                            Cmark = 1;
                            break;
                        case "I":
                            kigou = "I";
                            a = ib;
                            ib++;
                            mozi2 = Mid(code, ib + 1, 1);
                            while ((mozi2 == "0" || mozi2 == "1" || mozi2 == "2" || mozi2 == "3" || mozi2 == "4" ||
                                   mozi2 == "5" || mozi2 == "6" || mozi2 == "7" || mozi2 == "8" || mozi2 == "9" ||
                                   mozi2 == "." || mozi2 == "-") == true)
                            {
                                if (mozi2 == ".")
                                    dot = 1;
                                ib++;
                                mozi2 = Mid(code, ib + 1, 1);
                            }
                            try
                            {
                                // As in the other cases, the scanned span runs from just after the
                                // letter up to ib.
                                f1 = float.Parse(Mid(code, a + 2, ib - a - 1));
                                if (menenti == 1)
                                {
                                    sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                }
                                else if (menenti == 2)
                                {
                                    f1 = float.Parse(numerical_check(1, f1.ToString()));
                                    sakai[i] = sakai[i] + kigou + f1.ToString();
                                }
                                else if (menenti == 3)
                                {
                                    if (dot == 0)
                                    {
                                        f1 = f1 * 0.001f;
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                    else
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                }
                                else // 等倍 1倍=menenti
                                {
                                    if (dot == 0)
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + f1.ToString();
                                    }
                                    else
                                    {
                                        int i2 = (int)Math.Round(f1 * 1000f, 0);
                                        sakai[i] = sakai[i] + kigou + "" + i2.ToString();
                                    }
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　" + kigou + " 　に数値がありません");
                                sakai[i] = sakai[i] + kigou;
                            }
                            dot = 0;
                            Cmark = 1;
                            break;
                        // J uses the same scan, parse and mode rules as X.
                        case "J":
                            kigou = "J";
                            a = ib;
                            ib++;
                            mozi2 = Mid(code, ib + 1, 1);
                            while ((mozi2 == "0" || mozi2 == "1" || mozi2 == "2" || mozi2 == "3" || mozi2 == "4" ||
                                   mozi2 == "5" || mozi2 == "6" || mozi2 == "7" || mozi2 == "8" || mozi2 == "9" ||
                                   mozi2 == "." || mozi2 == "-") == true)
                            {
                                if (mozi2 == ".")
                                    dot = 1;
                                ib++;
                                mozi2 = Mid(code, ib + 1, 1);
                            }
                            try
                            {
                                // The value is parsed from the characters between the letter and
                                // the first character that is not a digit, "." or "-".
                                f1 = float.Parse(Mid(code, a + 2, ib - a - 1));
                                if (menenti == 1)
                                {
                                    sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                }
                                else if (menenti == 2)
                                {
                                    f1 = float.Parse(numerical_check(1, f1.ToString()));
                                    sakai[i] = sakai[i] + kigou + f1.ToString();
                                }
                                else if (menenti == 3)
                                {
                                    if (dot == 0)
                                    {
                                        f1 = f1 * 0.001f;
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                    else
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                }
                                else // 等倍 1倍=menenti
                                {
                                    if (dot == 0)
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + f1.ToString();
                                    }
                                    else
                                    {
                                        int i2 = (int)Math.Round(f1 * 1000f, 0);
                                        sakai[i] = sakai[i] + kigou + "" + i2.ToString();
                                    }
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　" + kigou + " 　に数値がありません");
                                sakai[i] = sakai[i] + kigou;
                            }
                            dot = 0;
                            Cmark = 1;
                            break;
                        // K uses the same scan, parse and mode rules as X.
                        case "K":
                            kigou = "K";
                            a = ib;
                            ib++;
                            mozi2 = Mid(code, ib + 1, 1);
                            while ((mozi2 == "0" || mozi2 == "1" || mozi2 == "2" || mozi2 == "3" || mozi2 == "4" ||
                                   mozi2 == "5" || mozi2 == "6" || mozi2 == "7" || mozi2 == "8" || mozi2 == "9" ||
                                   mozi2 == "." || mozi2 == "-") == true)
                            {
                                if (mozi2 == ".")
                                    dot = 1;
                                ib++;
                                mozi2 = Mid(code, ib + 1, 1);
                            }
                            try
                            {
                                // An empty or malformed span throws here, and only the letter K is
                                // kept.
                                f1 = float.Parse(Mid(code, a + 2, ib - a - 1));
                                if (menenti == 1)
                                {
                                    sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                }
                                else if (menenti == 2)
                                {
                                    f1 = float.Parse(numerical_check(1, f1.ToString()));
                                    sakai[i] = sakai[i] + kigou + f1.ToString();
                                }
                                else if (menenti == 3)
                                {
                                    if (dot == 0)
                                    {
                                        f1 = f1 * 0.001f;
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                    else
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                }
                                else // 等倍 1倍=menenti
                                {
                                    if (dot == 0)
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + f1.ToString();
                                    }
                                    else
                                    {
                                        int i2 = (int)Math.Round(f1 * 1000f, 0);
                                        sakai[i] = sakai[i] + kigou + "" + i2.ToString();
                                    }
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　" + kigou + " 　に数値がありません");
                                sakai[i] = sakai[i] + kigou;
                            }
                            dot = 0;
                            Cmark = 1;
                            break;
                        // R uses the same scan, parse and mode rules as X.
                        case "R":
                            kigou = "R";
                            a = ib;
                            ib++;
                            mozi2 = Mid(code, ib + 1, 1);
                            while ((mozi2 == "0" || mozi2 == "1" || mozi2 == "2" || mozi2 == "3" || mozi2 == "4" ||
                                   mozi2 == "5" || mozi2 == "6" || mozi2 == "7" || mozi2 == "8" || mozi2 == "9" ||
                                   mozi2 == "." || mozi2 == "-") == true)
                            {
                                if (mozi2 == ".")
                                    dot = 1;
                                ib++;
                                mozi2 = Mid(code, ib + 1, 1);
                            }
                            try
                            {
                                f1 = float.Parse(Mid(code, a + 2, ib - a - 1));
                                if (menenti == 1)
                                {
                                    sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                }
                                else if (menenti == 2)
                                {
                                    f1 = float.Parse(numerical_check(1, f1.ToString()));
                                    sakai[i] = sakai[i] + kigou + f1.ToString();
                                }
                                else if (menenti == 3)
                                {
                                    if (dot == 0)
                                    {
                                        // For example, in mode 3 "R2000" becomes 2000 * 0.001f
                                        // before numerical_check, while "R2.0" goes to
                                        // numerical_check as 2.
                                        f1 = f1 * 0.001f;
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                    else
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                }
                                else // 等倍
                                {
                                    if (dot == 0)
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + f1.ToString();
                                    }
                                    else
                                    {
                                        int i2 = (int)Math.Round(f1 * 1000f, 0);
                                        sakai[i] = sakai[i] + kigou + "" + i2.ToString();
                                    }
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　" + kigou + " 　に数値がありません");
                                sakai[i] = sakai[i] + kigou;
                            }
                            dot = 0;
                            Cmark = 1;
                            break;
                        // U uses the same scan, parse and mode rules as X.
                        case "U":
                            kigou = "U";
                            a = ib;
                            ib++;
                            mozi2 = Mid(code, ib + 1, 1);
                            while ((mozi2 == "0" || mozi2 == "1" || mozi2 == "2" || mozi2 == "3" || mozi2 == "4" ||
                                   mozi2 == "5" || mozi2 == "6" || mozi2 == "7" || mozi2 == "8" || mozi2 == "9" ||
                                   mozi2 == "." || mozi2 == "-") == true)
                            {
                                if (mozi2 == ".")
                                    dot = 1;
                                ib++;
                                mozi2 = Mid(code, ib + 1, 1);
                            }
                            try
                            {
                                f1 = float.Parse(Mid(code, a + 2, ib - a - 1));
                                if (menenti == 1)
                                {
                                    sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                }
                                else if (menenti == 2)
                                {
                                    f1 = float.Parse(numerical_check(1, f1.ToString()));
                                    sakai[i] = sakai[i] + kigou + f1.ToString();
                                }
                                else if (menenti == 3)
                                {
                                    if (dot == 0)
                                    {
                                        f1 = f1 * 0.001f;
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                    else
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                }
                                else // 等倍
                                {
                                    if (dot == 0)
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + f1.ToString();
                                    }
                                    else
                                    {
                                        // For example, in mode 4 "U0.75" becomes 750.
                                        int i2 = (int)Math.Round(f1 * 1000f, 0);
                                        sakai[i] = sakai[i] + kigou + "" + i2.ToString();
                                    }
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　" + kigou + " 　に数値がありません");
                                sakai[i] = sakai[i] + kigou;
                            }
                            dot = 0;
                            Cmark = 1;
                            break;
                        // V uses the same scan, parse and mode rules as X.
                        case "V":
                            kigou = "V";
                            a = ib;
                            ib++;
                            mozi2 = Mid(code, ib + 1, 1);
                            while ((mozi2 == "0" || mozi2 == "1" || mozi2 == "2" || mozi2 == "3" || mozi2 == "4" ||
                                   mozi2 == "5" || mozi2 == "6" || mozi2 == "7" || mozi2 == "8" || mozi2 == "9" ||
                                   mozi2 == "." || mozi2 == "-") == true)
                            {
                                if (mozi2 == ".")
                                    dot = 1;
                                ib++;
                                mozi2 = Mid(code, ib + 1, 1);
                            }
                            try
                            {
                                // The number ends at the first character outside digits, "." and
                                // "-", and that character is left for the next pass.
                                f1 = float.Parse(Mid(code, a + 2, ib - a - 1));
                                if (menenti == 1)
                                {
                                    sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                }
                                else if (menenti == 2)
                                {
                                    f1 = float.Parse(numerical_check(1, f1.ToString()));
                                    sakai[i] = sakai[i] + kigou + f1.ToString();
                                }
                                else if (menenti == 3)
                                {
                                    if (dot == 0)
                                    {
                                        f1 = f1 * 0.001f;
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                    else
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                }
                                else // 等倍
                                {
                                    if (dot == 0)
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + f1.ToString();
                                    }
                                    else
                                    {
                                        int i2 = (int)Math.Round(f1 * 1000f, 0);
                                        sakai[i] = sakai[i] + kigou + "" + i2.ToString();
                                    }
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　" + kigou + " 　に数値がありません");
                                sakai[i] = sakai[i] + kigou;
                            }
                            dot = 0;
                            Cmark = 1;
                            break;
                        // W uses the same scan, parse and mode rules as X.
                        case "W":
                            kigou = "W";
                            a = ib;
                            ib++;
                            mozi2 = Mid(code, ib + 1, 1);
                            while ((mozi2 == "0" || mozi2 == "1" || mozi2 == "2" || mozi2 == "3" || mozi2 == "4" ||
                                   mozi2 == "5" || mozi2 == "6" || mozi2 == "7" || mozi2 == "8" || mozi2 == "9" ||
                                   mozi2 == "." || mozi2 == "-") == true)
                            {
                                if (mozi2 == ".")
                                    dot = 1;
                                ib++;
                                mozi2 = Mid(code, ib + 1, 1);
                            }
                            try
                            {
                                // A failure to parse shows the same one-based line message as the
                                // other addresses.
                                f1 = float.Parse(Mid(code, a + 2, ib - a - 1));
                                if (menenti == 1)
                                {
                                    sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                }
                                else if (menenti == 2)
                                {
                                    f1 = float.Parse(numerical_check(1, f1.ToString()));
                                    sakai[i] = sakai[i] + kigou + f1.ToString();
                                }
                                else if (menenti == 3)
                                {
                                    if (dot == 0)
                                    {
                                        f1 = f1 * 0.001f;
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                    else
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                }
                                else // 等倍
                                {
                                    if (dot == 0)
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + f1.ToString();
                                    }
                                    else
                                    {
                                        int i2 = (int)Math.Round(f1 * 1000f, 0);
                                        sakai[i] = sakai[i] + kigou + "" + i2.ToString();
                                    }
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　" + kigou + " 　に数値がありません");
                                sakai[i] = sakai[i] + kigou;
                            }
                            dot = 0;
                            Cmark = 1;
                            break;
                        // C uses the same scan, parse and mode rules as X.
                        case "C":
                            kigou = "C";
                            a = ib;
                            ib++;
                            mozi2 = Mid(code, ib + 1, 1);
                            while ((mozi2 == "0" || mozi2 == "1" || mozi2 == "2" || mozi2 == "3" || mozi2 == "4" ||
                                   mozi2 == "5" || mozi2 == "6" || mozi2 == "7" || mozi2 == "8" || mozi2 == "9" ||
                                   mozi2 == "." || mozi2 == "-") == true)
                            {
                                if (mozi2 == ".")
                                    dot = 1;
                                ib++;
                                mozi2 = Mid(code, ib + 1, 1);
                            }
                            try
                            {
                                f1 = float.Parse(Mid(code, a + 2, ib - a - 1));
                                if (menenti == 1)
                                {
                                    sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                }
                                else if (menenti == 2)
                                {
                                    f1 = float.Parse(numerical_check(1, f1.ToString()));
                                    sakai[i] = sakai[i] + kigou + f1.ToString();
                                }
                                else if (menenti == 3)
                                {
                                    if (dot == 0)
                                    {
                                        f1 = f1 * 0.001f;
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                    else
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                }
                                else // 等倍
                                {
                                    if (dot == 0)
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + f1.ToString();
                                    }
                                    else
                                    {
                                        // For example, in mode 4 "C0.5" becomes C500.
                                        int i2 = (int)Math.Round(f1 * 1000f, 0);
                                        sakai[i] = sakai[i] + kigou + "" + i2.ToString();
                                    }
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(i + 1) + "行目の　" + kigou + " 　に数値がありません");
                                sakai[i] = sakai[i] + kigou;
                            }
                            dot = 0;
                            Cmark = 1;
                            break;
                        // H is either scaled like the other addresses or copied through, depending
                        // on checkBoxDotH.
                        case "H":
                            kigou = "H";
                            // When ticked, only the letter is appended and ib steps past it. The
                            // digits are then copied one by one by the default case, unscaled, so
                            // "H12.5" stays "H12.5".
                            if (checkBoxDotH.Checked == true)
                            {
                                ib++;
                                sakai[i] = sakai[i] + kigou;
                            }
                            else
                            {
                                // When clear, H goes through the same scan, parse and mode rules
                                // as X.
                                a = ib;
                                ib++;
                                mozi2 = Mid(code, ib + 1, 1);
                                while ((mozi2 == "0" || mozi2 == "1" || mozi2 == "2" || mozi2 == "3" || mozi2 == "4" ||
                                       mozi2 == "5" || mozi2 == "6" || mozi2 == "7" || mozi2 == "8" || mozi2 == "9" ||
                                       mozi2 == "." || mozi2 == "-") == true)
                                {
                                    if (mozi2 == ".")
                                        dot = 1;
                                    ib++;
                                    mozi2 = Mid(code, ib + 1, 1);
                                }
                                try
                                {
                                    f1 = float.Parse(Mid(code, a + 2, ib - a - 1));
                                    if (menenti == 1)
                                    {
                                        sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                    }
                                    else if (menenti == 2)
                                    {
                                        f1 = float.Parse(numerical_check(1, f1.ToString()));
                                        sakai[i] = sakai[i] + kigou + f1.ToString();
                                    }
                                    else if (menenti == 3)
                                    {
                                        if (dot == 0)
                                        {
                                            f1 = f1 * 0.001f;
                                            sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                        }
                                        else
                                        {
                                            sakai[i] = sakai[i] + kigou + "" + numerical_check(1, f1.ToString());
                                        }
                                    }
                                    else // 等倍
                                    {
                                        if (dot == 0)
                                        {
                                            sakai[i] = sakai[i] + kigou + "" + f1.ToString();
                                        }
                                        else
                                        {
                                            int i2 = (int)Math.Round(f1 * 1000f, 0);
                                            sakai[i] = sakai[i] + kigou + "" + i2.ToString();
                                        }
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show(Convert.ToString(i + 1) + "行目の　" + kigou + " 　に数値がありません");
                                    sakai[i] = sakai[i] + kigou;
                                }
                                dot = 0;
                                Cmark = 1;
                            }

                            break;
                        // This case is reached only for a newline that the check after the switch
                        // did not consume. That happens at the very start of the text, or for the
                        // second and later newlines of a run, which are blank lines. Cmark is
                        // cleared at the top of every pass, so the test below holds whenever this
                        // case is reached.
                        case "\n":
                            if (Cmark == 0)
                            {
                                // The blank line gets an empty entry. For example, with "A\n\nB"
                                // the first newline is consumed after "A", and this case writes ""
                                // to sakai[1] before "B" goes into sakai[2].
                                sakai[i] = "";
                                ib++;
                                i++;
                                progressBar1.Value = i;
                                mozi2 = Mid(code, ib + 1, 1);
                                // Each further consecutive newline adds one more empty line and
                                // advances both indexes.
                                while (mozi2 == "\n")
                                {
                                    i++;
                                    progressBar1.Value = i;
                                    sakai[i] = "";
                                    ib++;
                                    mozi2 = Mid(code, ib + 1, 1);
                                }
                                Cmark = 0;
                            }

                            break;
                        default:
                            // Any other character is copied verbatim, such as N, G, F, spaces, and
                            // the ")" left behind by the comment case.
                            sakai[i] = sakai[i] + Mid(code, ib + 1, 1);
                            ib++;
                            Cmark = 1;
                            break;
                    }

                    // f1 is reused to hold the position of the next newline. IndexOf returns -1
                    // when there is none, which never equals ib. When the next character is a
                    // newline, it is consumed and the next output line is started.
                    f1 = code.IndexOf('\n', ib);
                    if (f1 == ib)
                    {
                        // 改行「Chr(10)」のみでなく「Chr(13)+Chr(10)」も改行する
                        i++;
                        ib++;
                    }

                    // The bar follows the line index after every pass.
                    progressBar1.Value = i;
                }

                i++;
            }

            // Joins the lines with "\n". String.Join treats null entries, which are lines never
            // written, as empty strings.
            txt = string.Join("\n", sakai);
            code = txt;
            // The result replaces richTextBox2's text, even when richTextBox2 was the source.
            richTextBox2.Text = code;
            progressBar1.Value = 0;
        }
        
        /// <summary>
        /// Uses the same source choice and DXF guard as realnumber_Changed, without the
        /// checktextbox override. The state of checkBoxGM is passed as the zero-padding flag.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            if (richTextBox1.Text == "" && !checkBox1.Checked) return;
            if (richTextBox2.Text == "" && checkBox1.Checked) return;

            string code = "";

            if (checkBox1.Checked)
                code = richTextBox2.Text;
            else
            {
                code = richTextBox1.Text;
                // ｄｘｆファイルかどうかのチェック
                if (System.Text.RegularExpressions.Regex.Match(code, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }

            // GM01Changed returns a new string, so the source box is only overwritten when it is
            // richTextBox2.
            richTextBox2.Text = GM01Changed(code, checkBoxGM.Checked);
        }

        /// <summary>
        /// Returns GMtext with the numbers after G, M, T, D and H reformatted through float. When
        /// GMcheck is true, values below 10 are written with a leading "0". Comments and every
        /// other character are copied through. For example, with GMcheck true, "G1\nM3" comes back
        /// as "G01\nM03". No form state is read or changed here.
        /// </summary>
        private string GM01Changed(string GMtext,bool GMcheck)
        {
            //GM用に作成

            GMtext = GMtext + "\n"; //最後の１行用

            // Removing every newline and comparing lengths gives the newline count. For example,
            // "G1\nM3" plus the appended "\n" has 2 newlines, so countGyou is 2.
            string aa = GMtext.Replace("\n", "");
            // This local countGyou shadows the field of the same name, so the field set by
            // realnumber_Changed is not touched.
            int countGyou = GMtext.Length - aa.Length; //改行コード数を数えて行数を推定

            int i;
            int ib = 0;
            int textlen;
            // One slot per newline. The newline appended above gives the last line a slot of its
            // own.
            string[] sakai = new string[countGyou];

            float f1;
            int Cmark = 0;
            int a;
            int a1;

            textlen = GMtext.Length;

            i = 0;

            // The inner loop consumes the whole text. Later outer passes only advance i until it
            // passes countGyou.
            while (i <= countGyou)
            {
                // コードが存在する間繰り返す

                while ((textlen - 1) >= ib)
                {
                    //順番にパラメータを確認する。

                    string mozi2 = Mid_A(GMtext, ib, 1);
                    // Mid_A is called with ib itself, unlike the ib + 1 used with Mid in
                    // realnumber_Changed.
                    Cmark = 0;
                    switch (mozi2)
                    {
                        // コメント分を残す
                        case "(":
                            // '＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊コメント分は文字を修正しない
                            a = ib;
                            // The comment is closed at the end of the line when no ")" remains, or
                            // when the first ")" lies beyond the next newline. The newline
                            // appended at the start means IndexOf always finds a newline here.
                            if (GMtext.IndexOf(')', ib) < 0 || GMtext.IndexOf(')', ib) > GMtext.IndexOf('\n', ib))
                            {
                                // ib is left on the newline, so the next pass handles it in the
                                // "\n" case.
                                ib = GMtext.IndexOf('\n', ib);
                                // Copies the text from after "(" to just before the newline and
                                // adds the missing ")". For example, "(AB\nG1" gives "(AB)".
                                sakai[i] = sakai[i] + "(" + Mid_A(GMtext, a + 1, ib - a - 1)+")";
                            }
                            else
                            {
                                // The ")" is on this line, so the comment is copied up to and
                                // including it.
                                ib = GMtext.IndexOf(')', ib);
                                // The ib - a characters counted from a + 1 run from after "("
                                // through ")". For example, "(AB)" with a = 0 and ib = 3 gives
                                // "AB)".
                                sakai[i] = sakai[i] + "(" + Mid_A(GMtext, a + 1, ib - a)  ;
                                ib += 1;
                            }
                            Cmark = 1;
                            break;

                        // GM
                        case "G":
                            // 'Ｇ＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊
                            a = ib;
                            // The next line takes ib - a characters starting just after the
                            // letter, and the line after that moves ib one further. The position
                            // returned here is therefore used as the last character of the number,
                            // so "G1X" with a returned 1 gives "1" and leaves ib on "X".
                            ib = moziNumberEnd_B(ib, GMtext);
                            
                            a1 = ib - a;
                            string txtNum = Mid_A(GMtext, a + 1, a1);
                            ib++;
                            try
                            {
                                // With GMcheck, a value below 10 gets a "0" after the letter. G1
                                // becomes G01, G00 parses to 0 and becomes G00, and G1.5 becomes
                                // G01.5. Without GMcheck, G01 becomes G1. G10 is unchanged either
                                // way.
                                if (GMcheck && float.Parse(txtNum) < 10)
                                {
                                    sakai[i] = sakai[i] + "G0" + float.Parse(txtNum).ToString();
                                }
                                else
                                {
                                    sakai[i] = sakai[i] + "G" + float.Parse(txtNum).ToString();
                                }
                            }
                            catch
                            {
                                // On a parse failure only the letter is appended. The text Mid_A
                                // returned for the number is not written.
                                sakai[i] += "G";
                            }
                            Cmark = 1;
                            break;

                        // M is handled like G. For example, M3 becomes M03 with GMcheck and stays
                        // M3 without it.
                        case "M":
                            a = ib;
                            ib = moziNumberEnd_B(ib, GMtext);
                            a1 = ib - a;
                            string txtNumM = Mid_A(GMtext, a + 1, a1);
                            ib++;
                            try
                            {
                                if (GMcheck && float.Parse(txtNumM) < 10)
                                {
                                    sakai[i] = sakai[i] + "M0" + float.Parse(txtNumM).ToString();
                                }
                                else
                                {
                                    sakai[i] = sakai[i] + "M" + float.Parse(txtNumM).ToString();
                                }
                            }
                            catch
                            {
                                sakai[i] += "M";
                            }
                            Cmark = 1;
                            break;

                        // T is handled like G. For example, T5 becomes T05 with GMcheck, and T12
                        // stays T12.
                        case "T":
                            a = ib;
                            ib = moziNumberEnd_B(ib, GMtext);
                            a1 = ib - a;
                            string txtNumT = Mid_A(GMtext, a + 1, a1);
                            ib++;
                            try
                            {
                                //"Ｔコードは数字合わせる
                                if (GMcheck && float.Parse(txtNumT) < 10)
                                {
                                    sakai[i] = sakai[i] + "T0" + float.Parse(txtNumT).ToString();
                                }
                                else
                                {
                                    sakai[i] = sakai[i] + "T" + float.Parse(txtNumT).ToString();
                                }
                            }
                            catch
                            {
                                sakai[i] += "T";
                            }
                            Cmark = 1;
                            break;

                        // D is handled like G. For example, D7 becomes D07 with GMcheck.
                        case "D":
                            a = ib;
                            ib = moziNumberEnd_B(ib, GMtext);
                            a1 = ib - a;
                            string txtNumD = Mid_A(GMtext, a + 1, a1);
                            ib++;
                            try
                            {
                                    //"Ｄは数字合わせる
                                if (GMcheck && float.Parse(txtNumD) < 10)
                                {
                                    sakai[i] = sakai[i] + "D0" + float.Parse(txtNumD).ToString();
                                }
                                else
                                {
                                    sakai[i] = sakai[i] + "D" + float.Parse(txtNumD).ToString();
                                }
                            }
                            catch
                            {
                                sakai[i] += "D";
                            }
                            Cmark = 1;
                            break;

                        // H is padded here like G. In realnumber_Changed, by contrast, H is scaled
                        // or copied.
                        case "H":
                            a = ib;
                            ib = moziNumberEnd_B(ib, GMtext);
                            a1 = ib - a;
                            string txtNumH = Mid_A(GMtext, a + 1, a1);
                            ib++;
                            try
                            {
                                //"Ｈコード数字合わせる
                                if (GMcheck && float.Parse(txtNumH) < 10)
                                {
                                    sakai[i] = sakai[i] + "H0" + float.Parse(txtNumH).ToString();
                                }
                                else
                                {
                                    sakai[i] = sakai[i] + "H" + float.Parse(txtNumH).ToString();
                                }
                            }
                            catch
                            {
                                sakai[i] += "H";
                            }
                            Cmark = 1;
                            break;

                        // This is the only place inside the inner loop where a newline advances i,
                        // because the newline check in this method sits outside the inner loop.
                        // Cmark is always 0 here. For example, "G1\nM3\n" puts G01 in slot 0, this
                        // case moves i to 1, M03 goes into slot 1, and the final newline moves i
                        // to 2.
                        case "\n":
                            if (Cmark == 0)
                            {
                                ib++;
                                i++;
                                mozi2 = Mid_A(GMtext, ib, 1);
                                // Each extra newline in a run skips one slot. That slot stays null
                                // and is joined as an empty line.
                                while (mozi2 == "\n")
                                {
                                    i++;
                                    ib++;
                                    mozi2 = Mid_A(GMtext, ib, 1);
                                }
                                Cmark = 0;
                            }

                            break;
                        default:
                            // Everything else is copied verbatim, including X and Y words with
                            // their numbers.
                            sakai[i] += Mid_A(GMtext, ib, 1);
                            ib++;
                            Cmark = 1;
                            break;
                    }
                }

                // When the inner loop ends with ib equal to the text's length, IndexOf returns -1
                // and this step is skipped. The last line was already closed by the appended
                // newline.
                f1 = GMtext.IndexOf('\n', ib);
                if (f1 == ib)
                {
                    // '改行「Chr(10)」のみでなく「Chr(13)+Chr(10)」も改行する
                    i++;
                    ib++;
                }

                // ******  次の行へ ************
                i++;
            }
            // Joins the slots with "\n", writing null slots as empty lines. The newline appended
            // at the start only moved i past the last slot, so the result does not end with an
            // extra newline.
            return string.Join("\n", sakai);
        }
    }
}
