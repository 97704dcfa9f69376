/*
 * Holds Form1 button and checkbox handlers that rewrite the NC program text shown in the form.
 * Input comes from richTextBox1, or from richTextBox2 when checkBox1 is checked. The conversions
 * here write their result to richTextBox2, so a result can be converted again. One handler rescans
 * the program character by character, turns incremental moves on the axes picked in comboBoxABS
 * into running absolute values, and rewrites G91 as G90. Another swaps header, footer, other
 * blocks and word pairs between an A set and a B set, and a third saves those sets to a Shift_JIS
 * file. The rest narrow full-width characters, keep the checkBox1 and checkBoxInverse displays in
 * step with their state, and start the glyph conversion.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Converts the program to absolute coordinates in one pass over its characters. Gdouwasu
        /// walks the text, and each switch case consumes one word (a letter plus its digits) or one
        /// other character. The rebuilt text of each line collects in Knc[daisu_syougyou]. Values
        /// on the chosen axes are summed while G91 is in force and taken as given under G90. The
        /// joined text then has G91 replaced by G90, except next to G28/G30.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            // Nothing to convert: a checked checkBox1 makes richTextBox2 the input, otherwise
            // richTextBox1 is.
            if (richTextBox1.Text == "" && !checkBox1.Checked) return;
            if (richTextBox2.Text == "" && checkBox1.Checked) return;

            // Line_check supplies the line count that sizes Knc and sets the progress bar range. A
            // line index equal to or above it would fall outside Knc.
            countGyou = Line_check(countGyou);
            int GyouSuu = countGyou;

            int label13the = 0;
            int spacecount = 0;
            string[] Knc = new string[GyouSuu];
            string if_word;
            // CD is cleared before each switch and set to 1 once a word or character has been
            // copied.
            int CD = 0;
            // Gdouwasu is the 0-based index of the next unread character; each Mid call passes
            // Gdouwasu + 1 as its start.
            int Gdouwasu = 0;
            int Added;
            // daisu_syougyou is the 0-based index of the Knc entry being built and also drives the
            // progress bar.
            int daisu_syougyou = 0;
            string Result001_Sanitized = "";
            string Result005 = "";

            string postAB;
            postAB = comboBoxABS.Text;

            // These keep the index of a word's letter so its digits can be cut out after the scan.
            // For "X12.5Y" with X at index 0, the scan stops at index 5 and Mid(text, 2, 4) gives
            // "12.5".
            int Xchar, Ychar, Zchar, charUVW;

            // abs_max holds the number of the last G word read. G90 and G91 set ABSYn from it, and
            // G28 and G30 set abs_max_G28_30.
            byte abs_max = 0;
            // abs_max_G28_30 becomes 28 once a G28 or G30 word is read and is cleared at every
            // line end. Only words after that G word on the same line are therefore copied without
            // summing.
            byte abs_max_G28_30 = 0;
            // ABSYn is 1 after G91 and 0 after G90, and it carries across lines. It starts at 0,
            // so values before any G90/G91 are taken as absolute.
            byte ABSYn = 0;
            // digits_0 marks that a G word's first digit has been read, and zero_add marks that
            // this first digit was 0. Both are cleared after each G word.
            byte digits_0 = 0;
            byte zero_add = 0;
            // Save_Value_X, Y and Z are the running absolute positions; they start at 0, so the
            // first incremental move counts from 0. Work_float holds values of axes not chosen in
            // comboBoxABS, which are copied without summing.
            float Save_Value_X = 0, Save_Value_Y = 0, Save_Value_Z = 0, Work_float = 0;

            // With checkBox1 checked, the last result in richTextBox2 is converted again. Only the
            // richTextBox1 path refuses text that looks like a DXF file.
            if (checkBox1.Checked)
            {
                Result001_Sanitized = richTextBox2.Text;
            }
            else
            {
                Result001_Sanitized = richTextBox1.Text;
                if (Regex.Match(Result001_Sanitized, @"(SECTION|HEADER|ENTITIES)").Success)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }

            // Added is the text length; the inner loop runs until Gdouwasu passes the last
            // character.
            Added = Result001_Sanitized.Length;

            progressBar1.Maximum = GyouSuu;

            // Once every character is read, the inner loop no longer runs, so later passes of the
            // outer loop only step daisu_syougyou past GyouSuu.
            while (daisu_syougyou <= GyouSuu)
            {
                while (Added - 1 >= Gdouwasu)
                {
                    // The character at index Gdouwasu picks the case. Each case must leave
                    // Gdouwasu on the first character it has not consumed.
                    if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                    CD = 0;
                    switch (if_word)
                    {
                        // The comment text is copied without its closing ")"; the next step reads
                        // ")" through the default case and appends it. An unclosed "(" takes the
                        // rest of the text as the comment.
                        case "("://■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
                            // Example: for "(AB)X1" with "(" at index 0, the scan stops at index 3
                            // and Mid(text, 2, 2) gives "AB".
                            charUVW = Gdouwasu;
                            Gdouwasu = Gdouwasu + 1;
                            if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                            while (if_word != ")" && if_word != "")
                            {
                                Gdouwasu = Gdouwasu + 1;
                                if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                            }
                            string work_1 = Mid(Result001_Sanitized, charUVW + 2, Gdouwasu - charUVW - 1);
                            Knc[daisu_syougyou] = Knc[daisu_syougyou] + "(" + work_1;
                            CD = 1;
                            break;
                        case "G"://■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■    
                            // A G word is read as a whole number up to the first non-digit and
                            // rewritten from its parsed value, which drops extra leading zeros.
                            charUVW = Gdouwasu;
                            Gdouwasu = Gdouwasu + 1;
                            if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                            while (if_word == "0" | if_word == "1" | if_word == "2" | if_word == "3" | if_word == "4" | if_word == "5" | if_word == "6" | if_word == "7" | if_word == "8" | if_word == "9")
                            {
                                // Only a 0 as the first digit sets zero_add, because digits_0 is
                                // still 0 just for that digit.
                                if (if_word == "0" && digits_0 == 0)
                                {
                                    zero_add = 1;
                                }
                                Gdouwasu = Gdouwasu + 1;
                                if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                                digits_0 = 1;
                            }
                            // A G word with no digits or a value above 255 is copied as read.
                            if (!byte.TryParse(Mid(Result001_Sanitized, charUVW + 2, Gdouwasu - charUVW - 1), out abs_max))
                            {
                                Knc[daisu_syougyou] = Knc[daisu_syougyou] + "G" + Mid(Result001_Sanitized, charUVW + 2, Gdouwasu - charUVW - 1);
                                digits_0 = 0;
                                zero_add = 0;
                                CD = 1;
                                break;
                            }
                            // G90 and G91 switch how later X/Y/Z values on the chosen axes are
                            // taken, from this word on and across lines.
                            if (abs_max == 90)
                            {
                                ABSYn = 0;
                            }
                            else if (abs_max == 91)
                            {
                                ABSYn = 1;
                            }
                            else if (abs_max == 28 | abs_max == 30)
                            {
                                // G30 is stored as 28 too; later code only tests whether the value
                                // is 0.
                                abs_max_G28_30 = 28;
                            }

                            // Examples: G01 and G001 give "G01", G1 gives "G1", G00 gives "G00",
                            // and G010 gives "G10", since the leading zero is written only for
                            // values below 10.
                            if (abs_max < 10 && zero_add == 1)
                            {
                                Knc[daisu_syougyou] = Knc[daisu_syougyou] + "G0" + abs_max.ToString();
                            }
                            else
                            {
                                Knc[daisu_syougyou] = Knc[daisu_syougyou] + "G" + abs_max.ToString();
                            }
                            digits_0 = 0;
                            zero_add = 0;
                            CD = 1;
                            break;
                        case "X"://■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
                            // The scan takes digits, "." and "-". A "." sets spacecount, which
                            // numerical_check receives together with the value's text.
                            Xchar = Gdouwasu;
                            Gdouwasu = Gdouwasu + 1;
                            if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                            while (if_word == "0" | if_word == "1" | if_word == "2" | if_word == "3" | if_word == "4" | if_word == "5" | if_word == "6" | if_word == "7" | if_word == "8" | if_word == "9" | if_word == "." | if_word == "-")
                            {
                                if (if_word == ".")
                                {
                                    spacecount = 1;
                                }
                                Gdouwasu = Gdouwasu + 1;
                                if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                            }
                            try
                            {
                                // Split('(')[0] keeps the part of the comboBoxABS text before "(",
                                // so "XY(UV)" counts as XY. This branch therefore handles X in
                                // every choice that names X.
                                if (postAB.Split('(')[0] == "X" | postAB.Split('(')[0] == "XY" | postAB.Split('(')[0] == "XZ" | postAB.Split('(')[0] == "XYZ")
                                {
                                    if (abs_max_G28_30 == 0)
                                    {
                                        // Under G91 the value is added to the running X: after
                                        // G91, X10. then X5. give X10 and X15. Under G90 the value
                                        // replaces the running X.
                                        if (ABSYn == 1)
                                        {
                                            Save_Value_X = Save_Value_X + float.Parse(Mid(Result001_Sanitized, Xchar + 2, Gdouwasu - Xchar - 1));
                                        }
                                        else
                                        {
                                            Save_Value_X = float.Parse(Mid(Result001_Sanitized, Xchar + 2, Gdouwasu - Xchar - 1));
                                        }
                                        Knc[daisu_syougyou] = Knc[daisu_syougyou] + "X" + numerical_check(spacecount, Save_Value_X.ToString());
                                    }
                                    else
                                    {
                                        // On a G28/G30 line the value is copied as read and also
                                        // becomes the running X.
                                        Save_Value_X = float.Parse(Mid(Result001_Sanitized, Xchar + 2, Gdouwasu - Xchar - 1));
                                        Knc[daisu_syougyou] = Knc[daisu_syougyou] + "X" + numerical_check(spacecount, Save_Value_X.ToString());
                                    }
                                }
                                else
                                {
                                    // Axes not chosen are parsed and written back without touching
                                    // the running values.
                                    Work_float = float.Parse(Mid(Result001_Sanitized, Xchar + 2, Gdouwasu - Xchar - 1));
                                    Knc[daisu_syougyou] = Knc[daisu_syougyou] + "X" + numerical_check(spacecount, Work_float.ToString());
                                }
                            }
                            catch
                            {
                                // float.Parse fails on an empty or malformed number, such as an X
                                // followed straight by a letter. The message names the 1-based
                                // line, and the bare letter is kept.
                                MessageBox.Show(Convert.ToString(daisu_syougyou + 1) + "行目の　X　に数値がありません");
                                Knc[daisu_syougyou] = Knc[daisu_syougyou] + "X";
                            }

                            // spacecount must be cleared so the next word's decimal-point check
                            // starts fresh.
                            spacecount = 0;
                            CD = 1;
                            break;
                        case "Y"://■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
                            // The Y case follows the X case step for step, using Save_Value_Y and
                            // the choices that name Y.
                            Ychar = Gdouwasu;
                            Gdouwasu = Gdouwasu + 1;
                            if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                            while (if_word == "0" | if_word == "1" | if_word == "2" | if_word == "3" | if_word == "4" | if_word == "5" | if_word == "6" | if_word == "7" | if_word == "8" | if_word == "9" | if_word == "." | if_word == "-")
                            {
                                if (if_word == ".")
                                {
                                    spacecount = 1;
                                }
                                Gdouwasu = Gdouwasu + 1;
                                if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                            }
                            try
                            {
                                if (postAB.Split('(')[0] == "Y" | postAB.Split('(')[0] == "XY" | postAB.Split('(')[0] == "YZ" | postAB.Split('(')[0] == "XYZ")
                                {
                                    if (abs_max_G28_30 == 0)
                                    {
                                        if (ABSYn == 1)
                                        {
                                            Save_Value_Y = Save_Value_Y + float.Parse(Mid(Result001_Sanitized, Ychar + 2, Gdouwasu - Ychar - 1));
                                        }
                                        else
                                        {
                                            Save_Value_Y = float.Parse(Mid(Result001_Sanitized, Ychar + 2, Gdouwasu - Ychar - 1));
                                        }
                                        Knc[daisu_syougyou] = Knc[daisu_syougyou] + "Y" + numerical_check(spacecount, Save_Value_Y.ToString());
                                    }
                                    else
                                    {
                                        Save_Value_Y = float.Parse(Mid(Result001_Sanitized, Ychar + 2, Gdouwasu - Ychar - 1));
                                        Knc[daisu_syougyou] = Knc[daisu_syougyou] + "Y" + numerical_check(spacecount, Save_Value_Y.ToString());
                                    }
                                }
                                else
                                {
                                    Work_float = float.Parse(Mid(Result001_Sanitized, Ychar + 2, Gdouwasu - Ychar - 1));
                                    Knc[daisu_syougyou] = Knc[daisu_syougyou] + "Y" + numerical_check(spacecount, Work_float.ToString());
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(daisu_syougyou + 1) + "行目の　Y　に数値がありません");
                                Knc[daisu_syougyou] = Knc[daisu_syougyou] + "Y";
                            }
                            spacecount = 0;
                            CD = 1;
                            break;
                        case "Z"://■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
                            // The Z case follows the X case step for step, using Save_Value_Z and
                            // the choices that name Z.
                            Zchar = Gdouwasu;
                            Gdouwasu = Gdouwasu + 1;
                            if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                            while (if_word == "0" | if_word == "1" | if_word == "2" | if_word == "3" | if_word == "4" | if_word == "5" | if_word == "6" | if_word == "7" | if_word == "8" | if_word == "9" | if_word == "." | if_word == "-")
                            {
                                if (if_word == ".")
                                {
                                    spacecount = 1;
                                }
                                Gdouwasu = Gdouwasu + 1;
                                if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                            }
                            try
                            {
                                if (postAB.Split('(')[0] == "Z" | postAB.Split('(')[0] == "XZ" | postAB.Split('(')[0] == "YZ" | postAB.Split('(')[0] == "XYZ")
                                {
                                    if (abs_max_G28_30 == 0)
                                    {
                                        if (ABSYn == 1)
                                        {
                                            Save_Value_Z = Save_Value_Z + float.Parse(Mid(Result001_Sanitized, Zchar + 2, Gdouwasu - Zchar - 1));
                                        }
                                        else
                                        {
                                            Save_Value_Z = float.Parse(Mid(Result001_Sanitized, Zchar + 2, Gdouwasu - Zchar - 1));
                                        }
                                        Knc[daisu_syougyou] = Knc[daisu_syougyou] + "Z" + numerical_check(spacecount, Save_Value_Z.ToString());
                                    }
                                    else
                                    {
                                        Save_Value_Z = float.Parse(Mid(Result001_Sanitized, Zchar + 2, Gdouwasu - Zchar - 1));
                                        Knc[daisu_syougyou] = Knc[daisu_syougyou] + "Z" + numerical_check(spacecount, Save_Value_Z.ToString());
                                    }
                                }
                                else
                                {
                                    Work_float = float.Parse(Mid(Result001_Sanitized, Zchar + 2, Gdouwasu - Zchar - 1));
                                    Knc[daisu_syougyou] = Knc[daisu_syougyou] + "Z" + numerical_check(spacecount, Work_float.ToString());
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(daisu_syougyou + 1) + "行目の　Z　に数値がありません");
                                Knc[daisu_syougyou] = Knc[daisu_syougyou] + "Z";
                            }
                            spacecount = 0;
                            CD = 1;
                            break;
                        case "U"://■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
                            // U is added whatever ABSYn says. With a choice written with (U), each
                            // U value joins the running X and is written as X, so G90 X10. then
                            // U2.5 gives X12.5.
                            charUVW = Gdouwasu;
                            Gdouwasu = Gdouwasu + 1;
                            if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                            while (if_word == "0" | if_word == "1" | if_word == "2" | if_word == "3" | if_word == "4" | if_word == "5" | if_word == "6" | if_word == "7" | if_word == "8" | if_word == "9" | if_word == "." | if_word == "-")
                            {
                                if (if_word == ".")
                                {
                                    spacecount = 1;
                                }
                                Gdouwasu = Gdouwasu + 1;
                                if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                            }
                            try
                            {
                                // Here the whole comboBoxABS text is compared, so only the choices
                                // written with a (U) part turn U into X.
                                if (postAB == "X(U)" | postAB == "XY(UV)" | postAB == "XZ(UW)" | postAB == "XYZ(UVW)")
                                {
                                    if (abs_max_G28_30 == 0)
                                    {
                                        Save_Value_X = Save_Value_X + float.Parse(Mid(Result001_Sanitized, charUVW + 2, Gdouwasu - charUVW - 1));
                                        Knc[daisu_syougyou] = Knc[daisu_syougyou] + "X" + numerical_check(spacecount, Save_Value_X.ToString());
                                    }
                                    else
                                    {
                                        // On a G28/G30 line, U keeps its letter and value and the
                                        // running X is left as it is.
                                        Work_float = float.Parse(Mid(Result001_Sanitized, charUVW + 2, Gdouwasu - charUVW - 1));
                                        Knc[daisu_syougyou] = Knc[daisu_syougyou] + "U" + numerical_check(spacecount, Work_float.ToString());
                                    }
                                }
                                else
                                {
                                    Work_float = float.Parse(Mid(Result001_Sanitized, charUVW + 2, Gdouwasu - charUVW - 1));
                                    Knc[daisu_syougyou] = Knc[daisu_syougyou] + "U" + numerical_check(spacecount, Work_float.ToString());
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(daisu_syougyou + 1) + "行目の　U　に数値がありません");
                                Knc[daisu_syougyou] = Knc[daisu_syougyou] + "U";
                            }

                            spacecount = 0;
                            CD = 1;
                            break;
                        case "V"://■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
                            // The V case follows the U case, adding to the running Y and writing Y
                            // for the choices written with (V), (UV), (VW) or (UVW).
                            charUVW = Gdouwasu;
                            Gdouwasu = Gdouwasu + 1;
                            if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                            while (if_word == "0" | if_word == "1" | if_word == "2" | if_word == "3" | if_word == "4" | if_word == "5" | if_word == "6" | if_word == "7" | if_word == "8" | if_word == "9" | if_word == "." | if_word == "-")
                            {
                                if (if_word == ".")
                                {
                                    spacecount = 1;
                                }
                                Gdouwasu = Gdouwasu + 1;
                                if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                            }
                            try
                            {
                                if (postAB == "Y(V)" | postAB == "XY(UV)" | postAB == "YZ(VW)" | postAB == "XYZ(UVW)")
                                {
                                    if (abs_max_G28_30 == 0)
                                    {
                                        Save_Value_Y = Save_Value_Y + float.Parse(Mid(Result001_Sanitized, charUVW + 2, Gdouwasu - charUVW - 1));
                                        Knc[daisu_syougyou] = Knc[daisu_syougyou] + "Y" + numerical_check(spacecount, Save_Value_Y.ToString());
                                    }
                                    else
                                    {
                                        Work_float = float.Parse(Mid(Result001_Sanitized, charUVW + 2, Gdouwasu - charUVW - 1));
                                        Knc[daisu_syougyou] = Knc[daisu_syougyou] + "V" + numerical_check(spacecount, Work_float.ToString());
                                    }
                                }
                                else
                                {
                                    Work_float = float.Parse(Mid(Result001_Sanitized, charUVW + 2, Gdouwasu - charUVW - 1));
                                    Knc[daisu_syougyou] = Knc[daisu_syougyou] + "V" + numerical_check(spacecount, Work_float.ToString());
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(daisu_syougyou + 1) + "行目の　V　に数値がありません");
                                Knc[daisu_syougyou] = Knc[daisu_syougyou] + "V";
                            }
                            spacecount = 0;
                            CD = 1;
                            break;
                        case "W"://■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
                            // The W case follows the U case, adding to the running Z and writing Z
                            // for the choices written with (W), (UW), (VW) or (UVW).
                            charUVW = Gdouwasu;
                            Gdouwasu = Gdouwasu + 1;
                            if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                            while (if_word == "0" | if_word == "1" | if_word == "2" | if_word == "3" | if_word == "4" | if_word == "5" | if_word == "6" | if_word == "7" | if_word == "8" | if_word == "9" | if_word == "." | if_word == "-")
                            {
                                if (if_word == ".")
                                {
                                    spacecount = 1;
                                }
                                Gdouwasu = Gdouwasu + 1;
                                if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                            }
                            try
                            {
                                if (postAB == "Z(W)" | postAB == "XZ(UW)" | postAB == "YZ(VW)" | postAB == "XYZ(UVW)")
                                {
                                    if (abs_max_G28_30 == 0)
                                    {
                                        Save_Value_Z = Save_Value_Z + float.Parse(Mid(Result001_Sanitized, charUVW + 2, Gdouwasu - charUVW - 1));
                                        Knc[daisu_syougyou] = Knc[daisu_syougyou] + "Z" + numerical_check(spacecount, Save_Value_Z.ToString());
                                    }
                                    else
                                    {
                                        Work_float = float.Parse(Mid(Result001_Sanitized, charUVW + 2, Gdouwasu - charUVW - 1));
                                        Knc[daisu_syougyou] = Knc[daisu_syougyou] + "W" + numerical_check(spacecount, Work_float.ToString());
                                    }
                                }
                                else
                                {
                                    Work_float = float.Parse(Mid(Result001_Sanitized, charUVW + 2, Gdouwasu - charUVW - 1));
                                    Knc[daisu_syougyou] = Knc[daisu_syougyou] + "W" + numerical_check(spacecount, Work_float.ToString());
                                }
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(daisu_syougyou + 1) + "行目の　W　に数値がありません");
                                Knc[daisu_syougyou] = Knc[daisu_syougyou] + "W";
                            }
                            spacecount = 0;
                            CD = 1;
                            break;

                        // This case is reached when a line starts with "\n", that is, at a blank
                        // line or a leading newline. The check after the switch has already
                        // stepped over the newline that ends a line with text.
                        case "\n":
                            // CD is cleared before each switch, so this branch runs for every
                            // newline reached here.
                            if (CD == 0)
                            {
                                // Each blank line gets an empty entry and its own index, so the
                                // output keeps the input's line layout.
                                Knc[daisu_syougyou] = "";
                                Gdouwasu = Gdouwasu + 1;
                                daisu_syougyou = daisu_syougyou + 1;
                                abs_max_G28_30 = 0;
                                progressBar1.Value = daisu_syougyou;
                                if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                                // Further newlines in a row are further blank lines, each given an
                                // empty entry.
                                while (if_word == "\n")
                                {
                                    daisu_syougyou = daisu_syougyou + 1;
                                    progressBar1.Value = daisu_syougyou;
                                    Knc[daisu_syougyou] = "";
                                    Gdouwasu = Gdouwasu + 1;
                                    if_word = Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                                }
                                CD = 0;
                            }
                            break;

                        default:
                            Knc[daisu_syougyou] = Knc[daisu_syougyou] + Mid(Result001_Sanitized, Gdouwasu + 1, 1);
                            Gdouwasu = Gdouwasu + 1;
                            CD = 1;
                            break;
                    }
                    // IndexOf returns -1 when no newline follows, which never equals Gdouwasu.
                    // When the newline sits at Gdouwasu, the line has ended: the index moves on,
                    // the newline is skipped, and G28/G30 handling ends with the line.
                    label13the = Result001_Sanitized.IndexOf('\n', Gdouwasu);
                    if (label13the == Gdouwasu)
                    {
                        daisu_syougyou = daisu_syougyou + 1;
                        Gdouwasu = Gdouwasu + 1;
                        abs_max_G28_30 = 0;
                    }
                    progressBar1.Value = daisu_syougyou;
                }
                // Each further outer pass also clears the G28/G30 mark.
                daisu_syougyou = daisu_syougyou + 1;
                abs_max_G28_30 = 0;
            }

            // Joining with "\n" rebuilds the text; entries never written are null and join as
            // empty text.
            Result005 = String.Join("\n", Knc);
            Result001_Sanitized = Result005;

            // Every G91 becomes G90 because the chosen axes now carry absolute values. The next
            // lines restore G91 where it stands next to G28 or G30, directly or with one space:
            // "G91G28Z0" becomes "G90G28Z0" and then "G91G28Z0" again.
            Result001_Sanitized = Result001_Sanitized.Replace("G91", "G90");
            Result001_Sanitized = Result001_Sanitized.Replace("G90G28", "G91G28");
            Result001_Sanitized = Result001_Sanitized.Replace("G90G30", "G91G30");
            Result001_Sanitized = Result001_Sanitized.Replace("G28G90", "G28G91");
            Result001_Sanitized = Result001_Sanitized.Replace("G30G90", "G30G91");
            Result001_Sanitized = Result001_Sanitized.Replace("G90 G28", "G91 G28");
            Result001_Sanitized = Result001_Sanitized.Replace("G90 G30", "G91 G30");
            Result001_Sanitized = Result001_Sanitized.Replace("G28 G90", "G28 G91");
            Result001_Sanitized = Result001_Sanitized.Replace("G30 G90", "G30 G91");

            // After a G28/G30 line that kept its G91, the next line that is no G28/G30 line, names
            // an axis and names no G90 carries G90 again, after its N word, as its coordinates are
            // absolute.
            string[] lines = Result001_Sanitized.Split('\n');
            // G90_again carries state from line to line; G90_Again reads and updates it through
            // ref.
            bool G90_again = false;
            for (int k = 0; k < lines.Length; k++)
            {
                // The N word pattern is optional, so it always matches, at worst as an empty
                // string. Substring(nWord.Length) is then the whole line when there is no N word.
                // The axis test looks only before the first "(", so letters inside a comment do
                // not count.
                string nWord = Regex.Match(lines[k], @"^(N\d+ ?)?").Value;
                lines[k] = nWord + G90_Again(ref G90_again, Regex.IsMatch(lines[k], "^[^(]*[XYZUVW]") && !Regex.IsMatch(lines[k], "G28|G30"), lines[k].Substring(nWord.Length));
            }
            Result001_Sanitized = String.Join("\n", lines);

            // The result replaces richTextBox2, which is the input itself when checkBox1 is
            // checked.
            richTextBox2.Text = Result001_Sanitized;

            //変換終了
            progressBar1.Value = 0;

        }//end

        /// <summary>
        /// Swaps blocks of program text between the A set and the B set: the header, the footer and
        /// three other blocks from the text boxes, then every A/B pair in DataTable1.
        /// checkBoxPostAB picks the direction, A to B when checked and B to A otherwise.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)//gm1->gm2-------------------------------------------------------------------------------------------------------------------------------------------------------
        {
            if (richTextBox1.Text == "") { return; }

            string HeaderA_Code, FooterA_Code, HeaderB_Code, FooterB_Code, Other1A_Code, Other2A_Code, Other3A_Code, Other1B_Code, Other2B_Code, Other3B_Code;

            // With F19checkBoxG01 checked, the blocks go through the same GM01Changed call as the
            // program text, so both sides of each match have had the same rewrite.
            if (F19checkBoxG01.Checked)
            {
                // Text box line breaks, whether "\r\n" or "\n", become the marker "鱚". A block of
                // several lines can then match the program text, whose "\n" breaks get the same
                // marker.
                HeaderA_Code = GM01Changed(textBoxPHA.Text, true).Replace("\r\n", "\n").Replace("\n", "鱚");
                FooterA_Code = GM01Changed(textBoxPFA.Text, true).Replace("\r\n", "\n").Replace("\n", "鱚");
                HeaderB_Code = GM01Changed(textBoxPHB.Text, true).Replace("\r\n", "\n").Replace("\n", "鱚");
                FooterB_Code = GM01Changed(textBoxPFB.Text, true).Replace("\r\n", "\n").Replace("\n", "鱚");
                Other1A_Code = GM01Changed(textBoxOth1A.Text, true).Replace("\r\n", "\n").Replace("\n", "鱚");
                Other2A_Code = GM01Changed(textBoxOth2A.Text, true).Replace("\r\n", "\n").Replace("\n", "鱚");
                Other3A_Code = GM01Changed(textBoxOth3A.Text, true).Replace("\r\n", "\n").Replace("\n", "鱚");
                Other1B_Code = GM01Changed(textBoxOth1B.Text, true).Replace("\r\n", "\n").Replace("\n", "鱚");
                Other2B_Code = GM01Changed(textBoxOth2B.Text, true).Replace("\r\n", "\n").Replace("\n", "鱚");
                Other3B_Code = GM01Changed(textBoxOth3B.Text, true).Replace("\r\n", "\n").Replace("\n", "鱚");
            }
            else
            {
                HeaderA_Code = textBoxPHA.Text.Replace("\r\n", "\n").Replace("\n", "鱚");
                FooterA_Code = textBoxPFA.Text.Replace("\r\n", "\n").Replace("\n", "鱚");
                HeaderB_Code = textBoxPHB.Text.Replace("\r\n", "\n").Replace("\n", "鱚");
                FooterB_Code = textBoxPFB.Text.Replace("\r\n", "\n").Replace("\n", "鱚");
                Other1A_Code = textBoxOth1A.Text.Replace("\r\n", "\n").Replace("\n", "鱚");
                Other2A_Code = textBoxOth2A.Text.Replace("\r\n", "\n").Replace("\n", "鱚");
                Other3A_Code = textBoxOth3A.Text.Replace("\r\n", "\n").Replace("\n", "鱚");
                Other1B_Code = textBoxOth1B.Text.Replace("\r\n", "\n").Replace("\n", "鱚");
                Other2B_Code = textBoxOth2B.Text.Replace("\r\n", "\n").Replace("\n", "鱚");
                Other3B_Code = textBoxOth3B.Text.Replace("\r\n", "\n").Replace("\n", "鱚");
            }

            string Result002;
            if (checkBox1.Checked)
            {
                // The program text always goes through GM01Changed, whichever box it comes from.
                Result002 = GM01Changed(richTextBox2.Text, true);
            }
            else
            {
                Result002 = GM01Changed(richTextBox1.Text, true);
            }

            // Any "鱚" already in the program text becomes a line break when the marker is turned
            // back.
            Result002 = Result002.Replace("\n", "鱚");

            if (checkBoxPostAB.Checked)
            {
                // A - B
                try { Result002 = Result002.Replace(HeaderA_Code, HeaderB_Code); } catch { }
                // String.Replace throws on an empty search text, so the catches skip any block
                // left blank. The replacements run in order, and a later one also sees text that
                // an earlier one put in.
                try { Result002 = Result002.Replace(FooterA_Code, FooterB_Code); } catch { }
                try { Result002 = Result002.Replace(Other1A_Code, Other1B_Code); } catch { }
                try { Result002 = Result002.Replace(Other2A_Code, Other2B_Code); } catch { }
                try { Result002 = Result002.Replace(Other3A_Code, Other3B_Code); } catch { }

                // Word pairs run after the blocks, one row at a time; a row whose Replace throws
                // is skipped.
                foreach (NCx2.DataSet1.DataTable1Row T1 in this.dataSet11.DataTable1)
                {
                    try { Result002 = Result002.Replace(T1.A, T1.B); } catch { }
                }

            }
            else
            {
                // The reverse direction uses the B texts as search texts and the A texts as
                // replacements, in the same order.
                try { Result002 = Result002.Replace(HeaderB_Code, HeaderA_Code); } catch { }
                try { Result002 = Result002.Replace(FooterB_Code, FooterA_Code); } catch { }
                try { Result002 = Result002.Replace(Other1B_Code, Other1A_Code); } catch { }
                try { Result002 = Result002.Replace(Other2B_Code, Other2A_Code); } catch { }
                try { Result002 = Result002.Replace(Other3B_Code, Other3A_Code); } catch { }

                foreach (NCx2.DataSet1.DataTable1Row T1 in this.dataSet11.DataTable1)
                {
                    try { Result002 = Result002.Replace(T1.B, T1.A); } catch { }
                }
            }

            // The marker turns back into "\n" before the text is shown.
            Result002 = Result002.Replace("鱚", "\n");

            richTextBox2.Text = Result002;
        }

        //Save 名前を付けて保存---------------------------------------------------------------------------------------------------------------
        private void button20_Click(object sender, EventArgs e)
        {

            // Saves the ten block texts and the DataTable1 word pairs to a file picked in a save
            // dialog.
            string NewName;

            string KCdataStr1, FileName, KCUNDataOK;
            KCdataStr1 = "";


            // The program file's full path is given to the dialog as its initial directory.
            string myDocumentPath = Application.ExecutablePath;

            SaveFileDialog frs = new SaveFileDialog();
            // The dialog's suggested name comes from textBoxPOSTr.
            frs.FileName = textBoxPOSTr.Text;
            frs.InitialDirectory = myDocumentPath;
            frs.Filter = "CSVファイル(*.csv;*.CSV)|*.csv;*.CSV|すべてのファイル(*.*)|*.*";
            frs.Title = "保存先、ファイル名を指定してください";
            frs.RestoreDirectory = true;

            if (frs.ShowDialog() == DialogResult.OK)
            {
                NewName = frs.FileName;
            }
            else
            {
                return;
            }

            // FileName holds the file content, not a name. Each block sits between a "<... strat>"
            // line and a "<... end>" line, followed by a blank line. The order is HeaderA,
            // HeaderB, FooterA, FooterB, then Others1 to 3 as A and B, and the word list opens
            // last.
            FileName = "<HeaderA strat>" + Environment.NewLine
                 + textBoxPHA.Text + Environment.NewLine
                 + "<HeaderA end>" + Environment.NewLine + Environment.NewLine

                 + "<HeaderB strat>" + Environment.NewLine
                 + textBoxPHB.Text + Environment.NewLine
                 + "<HeaderB end>" + Environment.NewLine + Environment.NewLine

                 + "<FooterA strat>" + Environment.NewLine
                 + textBoxPFA.Text + Environment.NewLine
                 + "<FooterA end>" + Environment.NewLine + Environment.NewLine

                 + "<FooterB strat>" + Environment.NewLine
                 + textBoxPFB.Text + Environment.NewLine
                 + "<FooterB end>" + Environment.NewLine + Environment.NewLine

                 + "<Others1A strat>" + Environment.NewLine
                 + textBoxOth1A.Text + Environment.NewLine
                 + "<Others1A end>" + Environment.NewLine + Environment.NewLine

                 + "<Others1B strat>" + Environment.NewLine
                 + textBoxOth1B.Text + Environment.NewLine
                 + "<Others1B end>" + Environment.NewLine + Environment.NewLine

                 + "<Others2A strat>" + Environment.NewLine
                 + textBoxOth2A.Text + Environment.NewLine
                 + "<Others2A end>" + Environment.NewLine + Environment.NewLine

                 + "<Others2B strat>" + Environment.NewLine
                 + textBoxOth2B.Text + Environment.NewLine
                 + "<Others2B end>" + Environment.NewLine + Environment.NewLine

                 + "<Others3A strat>" + Environment.NewLine
                 + textBoxOth3A.Text + Environment.NewLine
                 + "<Others3A end>" + Environment.NewLine + Environment.NewLine

                 + "<Others3B strat>" + Environment.NewLine
                 + textBoxOth3B.Text + Environment.NewLine
                 + "<Others3B end>" + Environment.NewLine + Environment.NewLine

                 + "<Words start>" + Environment.NewLine;

            KCUNDataOK = FileName;

            try
            {
                // With append set to false, any existing file is replaced; code page 932 is
                // Shift_JIS.
                System.IO.StreamWriter sw1 = new System.IO.StreamWriter(NewName, false, Encoding.GetEncoding(932));
                sw1.Write(KCUNDataOK);

                foreach (NCx2.DataSet1.DataTable1Row T1 in this.dataSet11.DataTable1)
                {
                    // Each pair is written as one line, A and B joined by a comma.
                    KCdataStr1 = T1.A + "," + T1.B;
                    sw1.WriteLine(KCdataStr1);
                }


                // The closing marker ends the word list after the last pair.
                sw1.WriteLine("<Words end>");
                sw1.Close();
            }
            catch
            {
                // Any failure while opening or writing shows one message asking whether another
                // program has the file open.
                MessageBox.Show("ファイルにアクセスできません。他のソフトで使用中？");
            }

        }

        /// <summary>
        /// Keeps repeat mode, which reads richTextBox2 as input, from being on without a program
        /// there. An empty box is unchecked and filled with placeholder text, and the placeholder
        /// itself also unchecks the box. Setting Checked from true to false raises this handler
        /// again; the nested call finds the same state and ends the same way.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (richTextBox2.Text == "")
            {
                checkBox1.Checked = false;
                richTextBox2.Text = "\n\n\n\n　　　ここを繰り返し変換します。\n　　　プログラム無し";
            }
            else if (richTextBox2.Text == "\n\n\n\n　　　ここを繰り返し変換します。\n　　　プログラム無し")
            {
                checkBox1.Checked = false;
            }

            if (checkBox1.Checked)
            {
                // Red on both controls shows that conversions now read richTextBox2.
                richTextBox2.ForeColor = Color.Red;
                checkBox1.ForeColor = Color.Red;
            }
            else
            {
                richTextBox2.ForeColor = Color.Black;
                checkBox1.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Converts full-width letters, digits, symbols and katakana to half-width, and turns tabs
        /// into spaces. It then warns whether characters that cannot be narrowed remain.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)//半角-----------------------------------
        {
            if (richTextBox1.Text == "" && !checkBox1.Checked) return;
            if (richTextBox2.Text == "" && checkBox1.Checked) return;

            string Result001Get;
            string Result001_Strange;

            if (checkBox1.Checked)
            {
                Result001Get = richTextBox2.Text;
            }
            else
            {
                Result001Get = richTextBox1.Text;
                if (Regex.Match(Result001Get, @"(SECTION|HEADER|ENTITIES)").Success)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }

            // 0x411 is the Japanese locale ID passed to StrConv for the narrow conversion.
            Result001_Strange = Microsoft.VisualBasic.Strings.StrConv(Result001Get, Microsoft.VisualBasic.VbStrConv.Narrow, 0x411);//1041
            Result001_Strange = Result001_Strange.Replace("\t", " "); //含まれていたら空白に


            // Shift_JIS stores ASCII and half-width katakana in one byte and full-width characters
            // in two. Equal byte and character counts therefore mean no full-width character is
            // left: "Ｘ１" becomes "X1", 2 characters and 2 bytes, while a remaining "あ" adds one
            // byte more than its character count.
            byte[] shift_jisArray = System.Text.Encoding.GetEncoding(932).GetBytes(Result001_Strange);
            //半角カナ、漢字が含まれていないか確認
            if (shift_jisArray.Length == Result001_Strange.Length)
            {
                // Half-width katakana pass this check as single bytes, which is why both messages
                // warn about them.
                MessageBox.Show("全角文字（ひらがな、漢字）は ないと 思います。\n\n半角ｶﾀｶﾅの有無に注意して下さい。", "アルファベット、記号、（カタカナ）を半角変換します。");
            }
            else
            {
                MessageBox.Show("変換できない全角文字（ひらがな、漢字）があると思います。\n\n半角ｶﾀｶﾅの有無に注意して下さい。", "アルファベット、記号、（カタカナ）を半角変換します。");
            }

            // The result is shown in either case; the message only warns.
            richTextBox2.Text = Result001_Strange;


        }

        /// <summary>
        /// Shows the checked mode in red with the label text written backwards, and the unchecked
        /// mode in blue with the normal label. The handler changes only text and colours.
        /// </summary>
        private void checkBoxInverse_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxInverse.Checked)
            {
                checkBoxInverse.Text = "裏からの加工用（反転文字）";
                checkBoxInverse.ForeColor = Color.FromArgb(0xFF, 0, 0);
                label_getglyph.ForeColor = Color.FromArgb(0xFF, 0, 0);
                label_getglyph.Text = "字文のhpylgteg";
            }
            else
            {
                checkBoxInverse.Text = "表からの加工用";
                checkBoxInverse.ForeColor = Color.FromArgb(0, 0, 0xFF);
                label_getglyph.ForeColor = Color.FromArgb(0, 0, 0xFF);
                label_getglyph.Text = "getglyphの文字";
            }
        }

        //'特殊処理
        private void getglyph_button_Click(object sender, EventArgs e)
        {
            // Only richTextBox1 is checked, whatever checkBox1 says; getglyph_NCchenge then does
            // the conversion.
            if (richTextBox1.Text == "") return;

            getglyph_NCchenge();
        }

    }//end class
}//end nameM
