/*
 * Three button handlers rewrite G-code text and show the result in richTextBox2. Each one scans
 * its input one character at a time and builds the output line by line in a string array. button9
 * renames axis words while G91 incremental mode is active, button10 adds an offset to selected
 * axis values, and button11 negates, doubles and renames values. The input is richTextBox1, or
 * richTextBox2 itself when checkBox1 is checked, so one transform can run on the output of
 * another. Each handler refreshes the form's countGyou field through Line_check and uses it to
 * size its line array and the progress bar; DXF-looking input is refused, and parenthesised
 * comments and unrecognised characters are copied unchanged.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

//名前空間
namespace WindowsFormsApplication1
{
    /// <summary>
    /// Form1 の概要の説明です。
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Renames axis words by distance mode and keeps their values. After G91, each X, Y, Z or C
        /// word becomes U, V, W or H when comboBoxUVWH's text names that letter. After G90, or
        /// before any G90 or G91 appears, every axis keeps its own letter. Gvalue carries the mode
        /// from line to line and starts at 0 on each click. With the combo set to "UV", the line
        /// "G91X5.Y2." comes out as "(G91)" followed by U and V words carrying the numbers that
        /// numerical_check returns.
        /// </summary>
        private void button9_Click(object sender, System.EventArgs e)
        {

            // Returns early when the chosen source box is empty: richTextBox1 normally, or
            // richTextBox2 when checkBox1 is checked.
            if (richTextBox1.Text == "" && checkBox1.Checked == false) { return; }
            if (richTextBox2.Text == "" && checkBox1.Checked == true) { return; }
            // Line_check refreshes the shared countGyou field. The local copy sets the length of
            // gNyu and the progress bar maximum, so i2 must stay below it while lines are being
            // filled.
            this.countGyou = Line_check(this.countGyou);
            int countGyou = this.countGyou;

            int i2 = 0;
            // gNyu holds one output string per line, indexed by i2. Entries start as null, and
            // appending to null in C# yields just the appended text.
            string[] gNyu = new string[countGyou];

            string v;
            float v2;
            // Index is the scan position in value. index2 becomes 1 when the number being read
            // contains a '.', and it is passed to numerical_check. object234 is set to 1 after a
            // non-newline token. s receives the position of the next newline.
            int Index = 0, index2 = 0, object234 = 0, s = 0;
            string value = "", check = "";

            string UVWH;

            // The combo text is compared exactly against fixed letter sets below, so its spelling
            // and letter order decide which axes get renamed.
            UVWH = this.comboBoxUVWH.Text;

            int GIndex, XIndex, YIndex, ZIndex;
            // Gvalue is the distance mode that carries from line to line: 0 means absolute (the
            // start state and after G90), and 1 means incremental (after G91). V3 receives each
            // parsed G number.
            byte Gvalue = 0;
            byte V3 = 0;
            int idpt;

            string hitStr;

            // Only lineTmp[1, 1], [1, 2] and [1, 3] are read below; they hold the most recently
            // parsed X, Y and Z values.
            float[,] lineTmp = new float[4, 4];
            lineTmp[0, 1] = 0;
            lineTmp[0, 2] = 0;
            lineTmp[0, 3] = 0;

            lineTmp[1, 1] = 0;
            lineTmp[1, 2] = 0;
            lineTmp[1, 3] = 0;
            // yTheta holds the most recently parsed C value.
            float yTheta = 0;



            // When earlier output is fed back in, each "(G91)" written at the end of this method
            // is turned back into G91. Without this step the scanner would copy it as a comment
            // and never switch to incremental mode.
            if (checkBox1.Checked) { value = richTextBox2.Text; value = value.Replace("(G91)", "G91"); } else
            { value = this.richTextBox1.Text;
                // The words SECTION, HEADER and ENTITIES appear in DXF files, so text containing
                // any of them is rejected with a message. This check runs only on richTextBox1
                // input.
                if (System.Text.RegularExpressions.Regex.Match(value, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    System.Windows.Forms.MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return; // 実行を中断して終了
                }
            }
            // v2 is the text length as a float. The inner loop runs while Index <= v2 - 1, which
            // means until every character has been consumed.
            v2 = value.Length;
            // The bar counts lines, and i2 is written to it as the scan advances.
            progressBar1.Maximum = countGyou;



            // Once the inner loop has consumed the text it no longer runs, so the remaining outer
            // passes only step i2 past countGyou.
            while (!(i2 > countGyou))
            {
                // Each pass passes Index + 1 to Mid as the position of the character at Index. It
                // handles one token and leaves Index on the first character it did not consume.
                while (!(v2 - 1 < Index))
                {
                    v = Mid(value, Index + 1, 1);
                    // object234 is cleared at the start of every pass, so the newline case below
                    // finds it at 0 whenever it runs.
                    object234 = 0;
                    switch (v)
                    {
                        // A comment is copied from "(" up to its closing ")" without the ")"
                        // itself. Index is left on the ")", which the default case then appends.
                        // For "(ABC)", "(ABC" is added here and ")" on the next pass. An unclosed
                        // "(" copies the rest of the text as the comment.
                        case "(":
                            idpt = Index;
                            Index = Index + 1;
                            v = Mid(value, Index + 1, 1);
                            while (v != ")" && Index < value.Length)
                            {
                                Index = Index + 1;
                                v = Mid(value, Index + 1, 1);
                            }
                            hitStr = Mid(value, idpt + 2, Index - idpt - 1);
                            gNyu[i2] = gNyu[i2] + "(" + hitStr;
                            object234 = 1;
                            break;
                        case "G":
                            // GIndex marks the 'G' itself. Mid(value, GIndex + 2, Index - GIndex -
                            // 1) is then the digits alone, while the fallback copy starts at the
                            // G.
                            GIndex = Index;
                            Index = Index + 1;
                            v = Mid(value, Index + 1, 1);
                            // The G number takes digits only. A G with no digits, or a number
                            // above 255, is copied as read.
                            while (v == "0" | v == "1" | v == "2" | v == "3" | v == "4" | v == "5" | v == "6" | v == "7" | v == "8" | v == "9")
                            {
                                Index = Index + 1;
                                v = Mid(value, Index + 1, 1);
                            }

                            // For "G01", GIndex = 0 and the scan stops with Index = 3, so "01" is
                            // parsed and V3 = 1.
                            if (!byte.TryParse(Mid(value, GIndex + 2, Index - GIndex - 1), out V3))
                            {
                                gNyu[i2] = gNyu[i2] + Mid(value, GIndex + 1, Index - GIndex);
                                object234 = 1;
                                break;
                            }
                            // Only G90 and G91 change the mode. Every other G number leaves Gvalue
                            // as it was, so X, Y, Z and C words on later lines still follow the
                            // last G90 or G91.
                            if (V3 == 90) { Gvalue =  0; }
                            if (V3 == 91) { Gvalue =  1; }
                            // G numbers are rewritten with at least two digits: G1 and G001 become
                            // G01, and G0 becomes G00, while G90 and G100 are written as they are.
                            if (V3 > 9) { gNyu[i2] = gNyu[i2] + "G" + V3.ToString(); }
                            else { gNyu[i2] = gNyu[i2] + "G0" + V3.ToString(); }
                            object234 = 1;
                            break;
                        case "X":
                            // XIndex marks the 'X'; the characters after it are collected as the
                            // number.
                            XIndex = Index;
                            Index = Index + 1;
                            v = Mid(value, Index + 1, 1);
                            // The scan accepts digits, '.' and '-' in any order and does not check
                            // them; float.Parse decides whether they form a number. "X-1.5" gives
                            // -1.5, while "X1-2" or a bare "X" throws, and the catch then writes
                            // the letter alone without the collected characters.
                            while (v == "0" | v == "1" | v == "2" | v == "3" | v == "4" | v == "5" | v == "6" | v == "7" | v == "8" | v == "9" | v == "." | v == "-")
                            {
                                if (v == ".") { index2 = 1; }
                                Index = Index + 1;
                                v = Mid(value, Index + 1, 1);
                            }
                            try
                            {

                                // index2 stays 1 if a '.' appeared anywhere in the collected
                                // characters, and it is cleared after a successful write.
                                lineTmp[1, 1] = float.Parse(Mid(value, XIndex + 2, Index - XIndex - 1));

                                if (Gvalue == (byte)0)
                                {
                                    // A zero value is written as ToString gives it and bypasses
                                    // numerical_check. Any other value goes through
                                    // numerical_check along with the decimal-point flag.
                                    if (lineTmp[1, 1] == 0) { gNyu[i2] = gNyu[i2] + "X" + lineTmp[1, 1].ToString(); } else { gNyu[i2] = gNyu[i2] + "X" + numerical_check(index2, lineTmp[1, 1].ToString()); } index2 = 0;

                                }
                                else
                                {
                                    // Each listed set contains U, so in incremental mode X becomes
                                    // U only when the combo text equals one of them. A text in a
                                    // different order, such as "VU", matches none of them, and X
                                    // is kept.
                                    if (UVWH == "U" | UVWH == "UV" | UVWH == "UW" | UVWH == "UH" | UVWH == "UVW" | UVWH == "UVH" | UVWH == "UWH" | UVWH == "UVWH")
                                    {
                                        if (lineTmp[1, 1] == 0) {  gNyu[i2] = gNyu[i2] + "U" + lineTmp[1, 1].ToString(); } else { gNyu[i2] = gNyu[i2] + "U" + numerical_check(index2, lineTmp[1, 1].ToString()); } index2 = 0;
                                    }
                                    else
                                    {
                                        if (lineTmp[1, 1] == 0) { gNyu[i2] = gNyu[i2] + "X" + lineTmp[1, 1].ToString(); } else { gNyu[i2] = gNyu[i2] + "X" + numerical_check(index2, lineTmp[1, 1].ToString()); } index2 = 0;

                                    }
                                }

                            }
                            catch
                            {
                                // i2 + 1 reports the 1-based line number. The collected characters
                                // are dropped and only the letter is kept.
                                System.Windows.Forms.MessageBox.Show(Convert.ToString(i2 + 1) + "行目の　X　に数値がありません");
                                gNyu[i2] = gNyu[i2] + "X";
                            }


                            object234 = 1;
                            break;
                        case "Y":
                            // Y follows the same steps as X. The parsed value goes to lineTmp[1,
                            // 2], and V is used in incremental mode.
                            YIndex = Index;
                            Index = Index + 1;
                            v = Mid(value, Index + 1, 1);
                            while (v == "0" | v == "1" | v == "2" | v == "3" | v == "4" | v == "5" | v == "6" | v == "7" | v == "8" | v == "9" | v == "." | v == "-")
                            {
                                if (v == ".") { index2 = 1; }
                                Index = Index + 1;
                                v = Mid(value, Index + 1, 1);
                            }
                            try
                            {

                                // A failed parse leaves lineTmp[1, 2] with its previous value. The
                                // catch writes only "Y".
                                lineTmp[1, 2] = float.Parse(Mid(value, YIndex + 2, Index - YIndex - 1));
                                if (Gvalue == (byte)0)
                                {
                                    if (lineTmp[1, 2] == 0) { gNyu[i2] = gNyu[i2] + "Y" + lineTmp[1, 2].ToString(); } else { gNyu[i2] = gNyu[i2] + "Y" + numerical_check(index2, lineTmp[1, 2].ToString()); } index2 = 0;

                                }
                                else
                                {
                                    // The letter sets here are the ones that contain V, matched
                                    // exactly.
                                    if (UVWH == "V" | UVWH == "UV" | UVWH == "VW" | UVWH == "VH" | UVWH == "UVW" | UVWH == "UVH" | UVWH == "VWH" | UVWH == "UVWH")
                                    {
                                        if (lineTmp[1, 2] == 0) { gNyu[i2] = gNyu[i2] + "V" + lineTmp[1, 2].ToString(); } else { gNyu[i2] = gNyu[i2] + "V" + numerical_check(index2, lineTmp[1, 2].ToString()); } index2 = 0;
                                    }
                                    else
                                    {
                                        if (lineTmp[1, 2] == 0) { gNyu[i2] = gNyu[i2] + "Y" + lineTmp[1, 2].ToString(); } else { gNyu[i2] = gNyu[i2] + "Y" + numerical_check(index2, lineTmp[1, 2].ToString()); } index2 = 0;
                                    }
                                }

                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(Convert.ToString(i2 + 1) + "行目の　Y　に数値がありません");
                                gNyu[i2] = gNyu[i2] + "Y";
                            }
                            object234 = 1;
                            break;
                        // Z follows the same steps as X. The parsed value goes to lineTmp[1, 3],
                        // and W is used in incremental mode.
                        case "Z":
                            ZIndex = Index;
                            Index = Index + 1;
                            v = Mid(value, Index + 1, 1);
                            while (v == "0" | v == "1" | v == "2" | v == "3" | v == "4" | v == "5" | v == "6" | v == "7" | v == "8" | v == "9" | v == "." | v == "-")
                            {
                                if (v == ".") { index2 = 1; }
                                Index = Index + 1;
                                v = Mid(value, Index + 1, 1);
                            }
                            try
                            {
                                lineTmp[1, 3] = float.Parse(Mid(value, ZIndex + 2, Index - ZIndex - 1));
                                if (Gvalue == (byte)0)
                                {
                                    if (lineTmp[1, 3] == 0) { gNyu[i2] = gNyu[i2] + "Z" + lineTmp[1, 3].ToString(); } else { gNyu[i2] = gNyu[i2] + "Z" + numerical_check(index2, lineTmp[1, 3].ToString()); } index2 = 0;

                                }
                                else
                                {
                                    // The letter sets here are the ones that contain W, matched
                                    // exactly.
                                    if (UVWH == "W" | UVWH == "UW" | UVWH == "VW" | UVWH == "WH" | UVWH == "UVW" | UVWH == "UWH" | UVWH == "VWH" | UVWH == "UVWH")
                                    {
                                        if (lineTmp[1, 3] == 0) { gNyu[i2] = gNyu[i2] + "W" + lineTmp[1, 3].ToString(); } else { gNyu[i2] = gNyu[i2] + "W" + numerical_check(index2, lineTmp[1, 3].ToString()); } index2 = 0;
                                    }
                                    else
                                    {
                                        if (lineTmp[1, 3] == 0) { gNyu[i2] = gNyu[i2] + "Z" + lineTmp[1, 3].ToString(); } else { gNyu[i2] = gNyu[i2] + "Z" + numerical_check(index2, lineTmp[1, 3].ToString()); } index2 = 0;
                                    }
                                }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(Convert.ToString(i2 + 1) + "行目の　Z　に数値がありません");
                                gNyu[i2] = gNyu[i2] + "Z";
                            }
                            object234 = 1;
                            break;
                        case "C":
                            // ZIndex is reused to mark the 'C', and the parsed value goes to
                            // yTheta. In incremental mode the word becomes H when the combo text
                            // contains H.
                            ZIndex = Index;
                            Index = Index + 1;
                            v = Mid(value, Index + 1, 1);
                            while (v == "0" | v == "1" | v == "2" | v == "3" | v == "4" | v == "5" | v == "6" | v == "7" | v == "8" | v == "9" | v == "." | v == "-")
                            {
                                if (v == ".") { index2 = 1; }
                                Index = Index + 1;
                                v = Mid(value, Index + 1, 1);
                            }
                            try
                            {
                                yTheta = float.Parse(Mid(value, ZIndex + 2, Index - ZIndex - 1));
                                if (Gvalue == (byte)0)
                                {
                                    if (yTheta == 0) { gNyu[i2] = gNyu[i2] + "C" + yTheta.ToString(); } else { gNyu[i2] = gNyu[i2] + "C" + numerical_check(index2, yTheta.ToString()); } index2 = 0;

                                }
                                else
                                {
                                    // The letter sets here are the ones that contain H, matched
                                    // exactly.
                                    if (UVWH == "H" | UVWH == "UH" | UVWH == "VH" | UVWH == "WH" | UVWH == "UVH" | UVWH == "UWH" | UVWH == "VWH" | UVWH == "UVWH")
                                    {
                                        if (yTheta == 0) { gNyu[i2] = gNyu[i2] + "H" + yTheta.ToString(); } else { gNyu[i2] = gNyu[i2] + "H" + numerical_check(index2, yTheta.ToString()); } index2 = 0;
                                    }
                                    else
                                    {
                                        if (yTheta == 0) { gNyu[i2] = gNyu[i2] + "C" + yTheta.ToString(); } else { gNyu[i2] = gNyu[i2] + "C" + numerical_check(index2, yTheta.ToString()); } index2 = 0;
                                    }
                                }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(Convert.ToString(i2 + 1) + "行目の　C　に数値がありません");
                                gNyu[i2] = gNyu[i2] + "C";
                            }

                            object234 = 1;
                            break;
                        // This case runs only when a pass starts on a newline, which happens at
                        // the very start of the text or on a blank line, because a newline right
                        // after a token is consumed at the foot of the loop. For "A\n\nB", A goes
                        // into gNyu[0], the first newline is consumed below, the second lands here
                        // and leaves gNyu[1] empty, and B goes into gNyu[2].
                        case "\n":

                            if (object234 == 0)
                            {
                                gNyu[i2] = "";
                                Index = Index + 1;
                                i2 = i2 + 1;
                                progressBar1.Value = i2;
                                v = Mid(value, Index + 1, 1);
                                // Each further newline in a row advances i2 and stores another
                                // empty line, so runs of blank lines are kept.
                                while (v == "\n")
                                {
                                    i2 = i2 + 1;
                                    progressBar1.Value = i2;
                                    gNyu[i2] = "";
                                    Index = Index + 1;
                                    v = Mid(value, Index + 1, 1);
                                }
                                object234 = 0;
                            }

                            break;
                        // Every other character is copied unchanged and Index advances by one.
                        // This covers lowercase letters, spaces, letters with no case of their
                        // own, and the ')' that the comment case leaves behind.
                        default:

                            gNyu[i2] = gNyu[i2] + Mid(value, Index + 1, 1);
                            Index = Index + 1;
                            object234 = 1;
                            break;
                    }
                    // When the token just handled ends right before a newline, that newline is
                    // consumed here and i2 moves to the next entry, so the next line's tokens go
                    // into a new entry.
                    s = value.IndexOf('\n', Index);
                    if (s == Index)
                    {
                        i2 = i2 + 1;
                        Index = Index + 1;
                    }
                    progressBar1.Value = i2;
                }
                // i2 advances only after the inner loop has finished, as described at the outer
                // loop.
                i2 = i2 + 1;
            }

            // string.Join writes null entries as empty text, so lines that were never appended to
            // come out blank. The output has as many lines as gNyu has entries.
            check = string.Join("\n", gNyu);
            value = check;
            // Every G91 in the result is wrapped as (G91), and the input step above reverses this
            // when checkBox1 feeds the output back in. A G91 that was already inside a copied
            // comment also gets the extra parentheses.
            value = value.Replace("G91", "(G91)");
            richTextBox2.Text = value;

            // Resets the bar once the text has been written.
            progressBar1.Value = 0;
        }
        /// <summary>
        /// Adds the number in textBoxPlus2 to the X, Y, Z and C values selected by comboBoxPlus1's
        /// text, or to R values when that text is exactly "R". G codes are not parsed here and pass
        /// through the default case character by character. For "X10.Y5." with offset -10 and
        /// selection "X", X becomes 0 and is written "X0", while Y keeps its value and is passed
        /// through numerical_check.
        /// </summary>
        private void button10_Click(object sender, System.EventArgs e)
        {

            // Returns early on an empty source box, as in button9_Click.
            if (richTextBox1.Text == "" && checkBox1.Checked == false) { return; }
            if (richTextBox2.Text == "" && checkBox1.Checked == true) { return; }
            // countGyou is refreshed and used for gNyu and the progress bar in the same way as in
            // button9_Click.
            this.countGyou = Line_check(this.countGyou);
            int countGyou = this.countGyou;
            int i2 = 0;
            string[] gNyu = new string[countGyou];

            string v;

            float v2;
            int Index = 0, index2 = 0, object234 = 0, s = 0;
            string value = "", check = "";


            // The selection is compared exactly against fixed letter sets, one list per axis.
            string CMPSXYZF;
            CMPSXYZF = this.comboBoxPlus1.Text;

            float offset;
            // The first parse only tests the text. If it fails, a message is shown and the box is
            // reset to "-10", so the parse on the next line reads -10.
            try { float offset2 = float.Parse(textBoxPlus2.Text); } catch { System.Windows.Forms.MessageBox.Show("数値を入力してください"); textBoxPlus2.Text = "-10"; }
            offset = float.Parse(textBoxPlus2.Text);

            string hitStr;

            // lineTmp[1, 1], [1, 2] and [1, 3] hold the latest X, Y and Z values, yTheta holds the
            // latest C value, and rTheta holds the latest R value.
            float[,] lineTmp = new float[4, 4];
            lineTmp[0, 1] = 0;
            lineTmp[0, 2] = 0;
            lineTmp[0, 3] = 0;
            lineTmp[1, 1] = 0;
            lineTmp[1, 2] = 0;
            lineTmp[1, 3] = 0;

            int XIndex, YIndex, ZIndex, RIndex, CIndex, idpt;
            float yTheta = 0;
            float rTheta = 0;




            // Unlike button9_Click, this step does not unwrap "(G91)", so that text is copied as a
            // comment when earlier output is fed back in.
            if (checkBox1.Checked) { value = richTextBox2.Text; } else
            {
                value = this.richTextBox1.Text;
                if (System.Text.RegularExpressions.Regex.Match(value, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    System.Windows.Forms.MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return; // 実行を中断して終了
                }
            }
            v2 = value.Length;
            progressBar1.Maximum = countGyou;



            // The outer loop and inner scan work the same way as in button9_Click: one token per
            // pass, with i2 tracking the line.
            while (!(i2 > countGyou))
            {
                while (!(v2 - 1 < Index))
                {
                    v = Mid(value, Index + 1, 1);
                    object234 = 0;
                    switch (v)
                    {
                        // Comments are copied in the same way as in button9_Click. The ')' that
                        // closes a comment is appended by the default case on the next pass.
                        case "(":
                            idpt = Index;
                            Index = Index + 1;
                            v = Mid(value, Index + 1, 1);
                            while (v != ")" && Index < value.Length)
                            {
                                Index = Index + 1;
                                v = Mid(value, Index + 1, 1);
                            }
                            hitStr = Mid(value, idpt + 2, Index - idpt - 1);
                            gNyu[i2] = gNyu[i2] + "(" + hitStr;
                            object234 = 1;
                            break;
                        // XIndex marks the 'X'. Digits, '.' and '-' are collected, and float.Parse
                        // decides whether they form a number.
                        case "X":
                            XIndex = Index;
                            Index = Index + 1;
                            v = Mid(value, Index + 1, 1);
                            while (v == "0" | v == "1" | v == "2" | v == "3" | v == "4" | v == "5" | v == "6" | v == "7" | v == "8" | v == "9" | v == "." | v == "-")
                            {
                                if (v == ".") { index2 = 1; }
                                Index = Index + 1;
                                v = Mid(value, Index + 1, 1);
                            }
                            try
                            {
                                lineTmp[1, 1] = float.Parse(Mid(value, XIndex + 2, Index - XIndex - 1));
                                // A source value of zero sets the decimal-point flag before the
                                // offset is added. The shifted value is then formatted as if it
                                // had been written with a point, so X0 with offset 5 reaches
                                // numerical_check with index2 = 1.
                                if (lineTmp[1, 1] == 0) { index2 = 1; }
                                // The offset applies only when the selection equals one of these
                                // sets, each of which contains X.
                                if (CMPSXYZF == "X" | CMPSXYZF == "XY" | CMPSXYZF == "XZ" | CMPSXYZF == "XC" | CMPSXYZF == "XYZ" | CMPSXYZF == "XYC" | CMPSXYZF == "XZC" | CMPSXYZF == "XYZC") { lineTmp[1, 1] = lineTmp[1, 1] + offset; }
                                // A shifted result of exactly zero is written plainly, so X10 with
                                // offset -10 gives X0.
                                if (lineTmp[1, 1] == 0) { gNyu[i2] = gNyu[i2] + "X" + lineTmp[1, 1].ToString(); } else { gNyu[i2] = gNyu[i2] + "X" + numerical_check(index2, lineTmp[1, 1].ToString()); }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(Convert.ToString(i2 + 1) + "行目の　X　に数値がありません");
                                gNyu[i2] = gNyu[i2] + "X";
                            }
                            // index2 is cleared after both the parsed path and the failed path, so
                            // one word's decimal point never carries into the next word.
                            index2 = 0;
                            object234 = 1;
                            break;
                        // Y follows the same steps as X, using lineTmp[1, 2] and the sets that
                        // contain Y.
                        case "Y":
                            YIndex = Index;
                            Index = Index + 1;
                            v = Mid(value, Index + 1, 1);
                            while (v == "0" | v == "1" | v == "2" | v == "3" | v == "4" | v == "5" | v == "6" | v == "7" | v == "8" | v == "9" | v == "." | v == "-")
                            {
                                if (v == ".") { index2 = 1; }
                                Index = Index + 1;
                                v = Mid(value, Index + 1, 1);
                            }
                            try
                            {
                                lineTmp[1, 2] = float.Parse(Mid(value, YIndex + 2, Index - YIndex - 1));
                                if (lineTmp[1, 2] == 0) { index2 = 1; }
                                // The offset is added to Y only for these exact selections.
                                if (CMPSXYZF == "Y" | CMPSXYZF == "XY" | CMPSXYZF == "YZ" | CMPSXYZF == "YC" | CMPSXYZF == "XYZ" | CMPSXYZF == "XYC" | CMPSXYZF == "YZC" | CMPSXYZF == "XYZC")
                                {
                                    lineTmp[1, 2] = lineTmp[1, 2] + offset;
                                }
                                if (lineTmp[1, 2] == 0) { gNyu[i2] = gNyu[i2] + "Y" + lineTmp[1, 2].ToString(); } else { gNyu[i2] = gNyu[i2] + "Y" + numerical_check(index2, lineTmp[1, 2].ToString()); }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(Convert.ToString(i2 + 1) + "行目の　Y　に数値がありません");
                                gNyu[i2] = gNyu[i2] + "Y";
                            }
                            index2 = 0;
                            object234 = 1;
                            break;
                        // Z follows the same steps as X, using lineTmp[1, 3] and the sets that
                        // contain Z.
                        case "Z":
                            ZIndex = Index;
                            Index = Index + 1;
                            v = Mid(value, Index + 1, 1);
                            while (v == "0" | v == "1" | v == "2" | v == "3" | v == "4" | v == "5" | v == "6" | v == "7" | v == "8" | v == "9" | v == "." | v == "-")
                            {
                                if (v == ".") { index2 = 1; }
                                Index = Index + 1;
                                v = Mid(value, Index + 1, 1);
                            }
                            try
                            {
                                lineTmp[1, 3] = float.Parse(Mid(value, ZIndex + 2, Index - ZIndex - 1));
                                if (lineTmp[1, 3] == 0) { index2 = 1; }
                                // The offset is added to Z only for these exact selections.
                                if (CMPSXYZF == "Z" | CMPSXYZF == "XZ" | CMPSXYZF == "YZ" | CMPSXYZF == "ZC" | CMPSXYZF == "XYZ" | CMPSXYZF == "XZC" | CMPSXYZF == "YZC" | CMPSXYZF == "XYZC")
                                {
                                    lineTmp[1, 3] = lineTmp[1, 3] + offset;
                                }
                                if (lineTmp[1, 3] == 0) { gNyu[i2] = gNyu[i2] + "Z" + lineTmp[1, 3].ToString(); } else { gNyu[i2] = gNyu[i2] + "Z" + numerical_check(index2, lineTmp[1, 3].ToString()); }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(Convert.ToString(i2 + 1) + "行目の　Z　に数値がありません");
                                gNyu[i2] = gNyu[i2] + "Z";
                            }
                            index2 = 0;
                            object234 = 1;
                            break;
                        // C follows the same steps as X, using CIndex and yTheta and the sets that
                        // contain C.
                        case "C":
                            CIndex = Index;
                            Index = Index + 1;
                            v = Mid(value, Index + 1, 1);
                            while (v == "0" | v == "1" | v == "2" | v == "3" | v == "4" | v == "5" | v == "6" | v == "7" | v == "8" | v == "9" | v == "." | v == "-")
                            {
                                if (v == ".") { index2 = 1; }
                                Index = Index + 1;
                                v = Mid(value, Index + 1, 1);
                            }
                            try
                            {
                                yTheta = float.Parse(Mid(value, CIndex + 2, Index - CIndex - 1));
                                if (yTheta == 0) { index2 = 1; }
                                // The offset is added to C only for these exact selections.
                                if (CMPSXYZF == "C" | CMPSXYZF == "XC" | CMPSXYZF == "YC" | CMPSXYZF == "ZC" | CMPSXYZF == "XYC" | CMPSXYZF == "XZC" | CMPSXYZF == "YZC" | CMPSXYZF == "XYZC")
                                {
                                    yTheta = yTheta + offset;
                                }
                                if (yTheta == 0) { gNyu[i2] = gNyu[i2] + "C" + yTheta.ToString(); } else { gNyu[i2] = gNyu[i2] + "C" + numerical_check(index2, yTheta.ToString()); }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(Convert.ToString(i2 + 1) + "行目の　C　に数値がありません");
                                gNyu[i2] = gNyu[i2] + "C";
                            }
                            index2 = 0;
                            object234 = 1;
                            break;
                        // R words are parsed in the same way. No combined set includes R, so R
                        // values shift only when the selection is exactly "R", and that selection
                        // leaves X, Y, Z and C unshifted.
                        case "R":
                            RIndex = Index;
                            Index = Index + 1;
                            v = Mid(value, Index + 1, 1);
                            while (v == "0" | v == "1" | v == "2" | v == "3" | v == "4" | v == "5" | v == "6" | v == "7" | v == "8" | v == "9" | v == "." | v == "-")
                            {
                                if (v == ".") { index2 = 1; }
                                Index = Index + 1;
                                v = Mid(value, Index + 1, 1);
                            }
                            try
                            {
                                rTheta = float.Parse(Mid(value, RIndex + 2, Index - RIndex - 1));
                                if (rTheta == 0) { index2 = 1; }
                                // With selection "R" and offset -10, R15 becomes R5. Under any
                                // other selection R passes through numerical_check with its value
                                // unchanged.
                                if (CMPSXYZF == "R")
                                {
                                    rTheta = rTheta + offset;
                                }
                                // A zero result bypasses numerical_check, as it does for the other
                                // axes.
                                if (rTheta == 0) { gNyu[i2] = gNyu[i2] + "R" + rTheta.ToString(); } else { gNyu[i2] = gNyu[i2] + "R" + numerical_check(index2, rTheta.ToString()); }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(Convert.ToString(i2 + 1) + "行目の　R　に数値がありません");
                                gNyu[i2] = gNyu[i2] + "R";
                            }
                            // This reset keeps the flag from carrying into the next word, whether
                            // or not the parse succeeded.
                            index2 = 0;
                            object234 = 1;
                            break;
                        // This case runs only for a newline at the start of the text or on blank
                        // lines. It stores empty entries in the same way as in button9_Click.
                        case "\n":

                            if (object234 == 0)
                            {
                                gNyu[i2] = "";
                                Index = Index + 1;
                                i2 = i2 + 1;
                                progressBar1.Value = i2;
                                v = Mid(value, Index + 1, 1);
                                while (v == "\n")
                                {
                                    i2 = i2 + 1;
                                    progressBar1.Value = i2;
                                    gNyu[i2] = "";
                                    Index = Index + 1;
                                    v = Mid(value, Index + 1, 1);
                                }
                                object234 = 0;
                            }

                            break;
                        // G, its digits and every other unmatched character are copied one at a
                        // time.
                        default:

                            gNyu[i2] = gNyu[i2] + Mid(value, Index + 1, 1);
                            Index = Index + 1;
                            object234 = 1;
                            break;
                    }
                    // A newline directly after a token is consumed here, and i2 moves to the next
                    // line.
                    s = value.IndexOf('\n', Index);
                    if (s == Index)
                    {
                        i2 = i2 + 1;
                        Index = Index + 1;
                    }
                    progressBar1.Value = i2;
                }
                i2 = i2 + 1;
            }
            // Null entries become empty lines, and no G91 wrapping is applied in this handler.
            check = string.Join("\n", gNyu);
            value = check;
            // The result replaces richTextBox2's text, and it can be fed back in through
            // checkBox1.
            richTextBox2.Text = value;

            progressBar1.Value = 0;
        }
        private void button11_Click(object sender, System.EventArgs e)
        {

            if (richTextBox1.Text == "" && checkBox1.Checked == false) { return; }
            if (richTextBox2.Text == "" && checkBox1.Checked == true) { return; }
            this.countGyou = Line_check(this.countGyou);
            int countGyou = this.countGyou;
            // i2 indexes gNyu, whose length comes from the countGyou value that Line_check has
            // just refreshed.
            int i2 = 0;
            string[] gNyu = new string[countGyou];

            string v;
            float v2;
            int Index = 0, index2 = 0, object234 = 0, s = 0;
            string value = "", check = "";

            int XIndex, YIndex, IIndex, idpt;
            float[,] lineTmp = new float[4, 4];

            string hitStr;

            lineTmp[1, 1] = 0;
            lineTmp[1, 2] = 0;
            // ItmpV is reset to 0 on each click.
            float ItmpV = 0;

            // The source is richTextBox2 when checkBox1 is checked. Only richTextBox1 input is
            // checked for DXF keywords.
            if (checkBox1.Checked) { value = richTextBox2.Text; } else
            {
                value = this.richTextBox1.Text;
                if (System.Text.RegularExpressions.Regex.Match(value, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    System.Windows.Forms.MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return; // 実行を中断して終了
                }
            }
            v2 = value.Length;
            progressBar1.Maximum = countGyou;


            // The scan loops work the same way as in the other two handlers.
            while (!(i2 > countGyou))
            {
                while (!(v2 - 1 < Index))
                {
                    v = Mid(value, Index + 1, 1);
                    object234 = 0;
                    switch (v)
                    {
                        // Comments are copied unchanged, but the letter renaming after the loop
                        // still applies to the text inside them.
                        case "(":
                            idpt = Index;
                            Index = Index + 1;
                            v = Mid(value, Index + 1, 1);
                            while (v != ")" && Index < value.Length)
                            {
                                Index = Index + 1;
                                v = Mid(value, Index + 1, 1);
                            }
                            hitStr = Mid(value, idpt + 2, Index - idpt - 1);
                            gNyu[i2] = gNyu[i2] + "(" + hitStr;
                            object234 = 1;
                            break;
                        // XIndex marks the 'X', and the characters after it are collected and
                        // parsed as in the other handlers.
                        case "X":
                            XIndex = Index;
                            Index = Index + 1;
                            v = Mid(value, Index + 1, 1);
                            while (v == "0" | v == "1" | v == "2" | v == "3" | v == "4" | v == "5" | v == "6" | v == "7" | v == "8" | v == "9" | v == "." | v == "-")
                            {
                                if (v == ".") { index2 = 1; }
                                Index = Index + 1;
                                v = Mid(value, Index + 1, 1);
                            }
                            try
                            {

                                lineTmp[1, 1] = float.Parse(Mid(value, XIndex + 2, Index - XIndex - 1));
                                // X is negated, so X10 becomes -10. A zero still compares equal to
                                // 0 and bypasses numerical_check.
                                lineTmp[1, 1] = lineTmp[1, 1] * -1;
                                if (lineTmp[1, 1] == 0) { gNyu[i2] = gNyu[i2] + "X" + lineTmp[1, 1].ToString(); } else { gNyu[i2] = gNyu[i2] + "X" + numerical_check(index2, lineTmp[1, 1].ToString()); }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(Convert.ToString(i2 + 1) + "行目の　X　に数値がありません");
                                gNyu[i2] = gNyu[i2] + "X";
                            }
                            index2 = 0;
                            object234 = 1;
                            break;
                        // Y is parsed in the same way as X.
                        case "Y":
                            YIndex = Index;
                            Index = Index + 1;
                            v = Mid(value, Index + 1, 1);
                            while (v == "0" | v == "1" | v == "2" | v == "3" | v == "4" | v == "5" | v == "6" | v == "7" | v == "8" | v == "9" | v == "." | v == "-")
                            {
                                if (v == ".") { index2 = 1; }
                                Index = Index + 1;
                                v = Mid(value, Index + 1, 1);
                            }
                            try
                            {

                                lineTmp[1, 2] = float.Parse(Mid(value, YIndex + 2, Index - YIndex - 1));
                                // Y is doubled, so Y2.5 becomes 5 before it is formatted.
                                lineTmp[1, 2] = lineTmp[1, 2] * 2;
                                if (lineTmp[1, 2] == 0) { gNyu[i2] = gNyu[i2] + "Y" + lineTmp[1, 2].ToString(); } else { gNyu[i2] = gNyu[i2] + "Y" + numerical_check(index2, lineTmp[1, 2].ToString()); }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(Convert.ToString(i2 + 1) + "行目の　Y　に数値がありません");
                                gNyu[i2] = gNyu[i2] + "Y";
                            }
                            index2 = 0;
                            object234 = 1;
                            break;
                        case "I":
                            IIndex = Index;
                            Index = Index + 1;
                            v = Mid(value, Index + 1, 1);
                            while (v == "0" | v == "1" | v == "2" | v == "3" | v == "4" | v == "5" | v == "6" | v == "7" | v == "8" | v == "9" | v == "." | v == "-")
                            {
                                if (v == ".") { index2 = 1; }
                                Index = Index + 1;
                                v = Mid(value, Index + 1, 1);
                            }
                            try
                            {

                                ItmpV = float.Parse(Mid(value, IIndex + 2, Index - IIndex - 1));
                                ItmpV *= -1;
                                if (ItmpV == 0) { gNyu[i2] = gNyu[i2] + "I" + ItmpV.ToString(); } else { gNyu[i2] = gNyu[i2] + "I" + numerical_check(index2, ItmpV.ToString()); }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(Convert.ToString(i2 + 1) + "行目の　I　に数値がありません");
                                gNyu[i2] = gNyu[i2] + "I";
                            }
                            index2 = 0;
                            object234 = 1;
                            break;
                        // Blank lines are kept as empty entries, as in the other handlers.
                        case "\n":

                            if (object234 == 0)
                            {
                                gNyu[i2] = "";
                                Index = Index + 1;
                                i2 = i2 + 1;
                                progressBar1.Value = i2;
                                v = Mid(value, Index + 1, 1);
                                while (v == "\n")
                                {
                                    i2 = i2 + 1;
                                    progressBar1.Value = i2;
                                    gNyu[i2] = "";
                                    Index = Index + 1;
                                    v = Mid(value, Index + 1, 1);
                                }
                                object234 = 0;
                            }

                            break;
                        // J, G and every other unmatched character are copied unchanged. The
                        // renaming after the loop still applies to them.
                        default:

                            gNyu[i2] = gNyu[i2] + Mid(value, Index + 1, 1);
                            Index = Index + 1;
                            object234 = 1;
                            break;
                    }
                    // A newline right after a token moves output to the next entry.
                    s = value.IndexOf('\n', Index);
                    if (s == Index)
                    {
                        i2 = i2 + 1;
                        Index = Index + 1;
                    }
                    progressBar1.Value = i2;
                }
                i2 = i2 + 1;
            }
            // Lines are joined with "\n", and null entries become empty lines.
            check = string.Join("\n", gNyu);
            value = check;
            // The order of the replacements matters. X is renamed to C before Y is renamed to X;
            // the other way round, both would end as C. The calls are case-sensitive and act on
            // every uppercase occurrence, including letters inside comments.
            value = value.Replace("X", "C");
            value = value.Replace("Y", "X");
            value = value.Replace("I", "@");
            value = value.Replace("J", "I");
            value = value.Replace("@", "J");
            richTextBox2.Text = value;
            // Resets the bar after the output has been written.
            progressBar1.Value = 0;
        }
    }
}
