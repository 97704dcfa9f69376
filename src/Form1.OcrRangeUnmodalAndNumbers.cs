/*
 * Rewrites NC program text for the form and writes the result to richTextBox2. The source is
 * richTextBox2 when checkBox1 is ticked and richTextBox1 otherwise. The tools are a chain of
 * user-set text replacements, a minimum and maximum of X, Y and Z, a pass that drops repeated
 * modal G codes and unchanged coordinates, and a pass that removes sequence numbers. The three NC
 * parsers share one pattern: an index walks the text one character at a time, a switch on that
 * character consumes one word, and a check after each word flushes the line's state when the next
 * character is a newline. The rest of the file holds label toggles, a Notepad launcher,
 * Ctrl-driven font zoom for TextBox1 and TextBox2, and Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        #region F117
        /// <summary>
        /// Applies up to fifteen find-and-replace steps in a fixed order to the selected source
        /// text and writes the result to richTextBox2. Each step works on the output of the one
        /// before it, so moving a step changes the result.
        /// </summary>
        private void OCR_Click(object sender, EventArgs e)
        {
            // With checkBox1 ticked the input is read from richTextBox2, else from richTextBox1.
            if (richTextBox1.Text == "" && !checkBox1.Checked) return;
            if (richTextBox2.Text == "" && checkBox1.Checked) return;

            var OCRtex = checkBox1.Checked ? richTextBox2.Text : richTextBox1.Text;

            // Each pair runs only when its find text is non-empty, because string.Replace throws
            // ArgumentException on an empty old value. The replacement text may be empty, which
            // deletes the match.
            if (F117textBoxSTOPbeforeA.Text != "")
                OCRtex = OCRtex.Replace(F117textBoxSTOPbeforeA.Text, F117textBoxSTOPafter.Text);
            if (F117textBoxSTOPbeforeB.Text != "")
                OCRtex = OCRtex.Replace(F117textBoxSTOPbeforeB.Text, F117textBoxSTOPafter.Text);
            if (F117textBoxENDbeforeA.Text != "")
                OCRtex = OCRtex.Replace(F117textBoxENDbeforeA.Text, F117textBoxENDafter.Text);
            if (F117textBoxENDbeforeB.Text != "")
                OCRtex = OCRtex.Replace(F117textBoxENDbeforeB.Text, F117textBoxENDafter.Text);
            // Real newlines and tabs are replaced before the N2 and T2 steps create new ones. For
            // example, with F117textBoxN set to ";" and F117textBoxN2 set to "|", "A\nB|C" becomes
            // "A;B\nC", and the newline made from "|" survives.
            if (F117checkBoxN.Checked)
                OCRtex = OCRtex.Replace("\n", F117textBoxN.Text);
            if (F117checkBoxT.Checked)
                OCRtex = OCRtex.Replace("\t", F117textBoxT.Text);
            if (F117textBoxSbefore.Text != "")
                OCRtex = OCRtex.Replace(F117textBoxSbefore.Text, F117textBoxSafter.Text);
            // Turns a marker string into a newline, so flattened text can be split into lines
            // again. This runs after the S pair, so a marker produced by that pair is converted as
            // well.
            if (F117textBoxN2.Text != "")
                OCRtex = OCRtex.Replace(F117textBoxN2.Text, "\n");
            if (F117textBoxT2.Text != "")
                OCRtex = OCRtex.Replace(F117textBoxT2.Text, "\t");
            // The six Other pairs run last, so they see the text after newlines and tabs have been
            // restored.
            if (F117textBoxOtherbeforeA.Text != "")
                OCRtex = OCRtex.Replace(F117textBoxOtherbeforeA.Text, F117textBoxOtherafterA.Text);
            if (F117textBoxOtherbeforeB.Text != "")
                OCRtex = OCRtex.Replace(F117textBoxOtherbeforeB.Text, F117textBoxOtherafterB.Text);
            if (F117textBoxOtherbeforeC.Text != "")
                OCRtex = OCRtex.Replace(F117textBoxOtherbeforeC.Text, F117textBoxOtherafterC.Text);
            if (F117textBoxOtherbeforeD.Text != "")
                OCRtex = OCRtex.Replace(F117textBoxOtherbeforeD.Text, F117textBoxOtherafterD.Text);
            if (F117textBoxOtherbeforeE.Text != "")
                OCRtex = OCRtex.Replace(F117textBoxOtherbeforeE.Text, F117textBoxOtherafterE.Text);
            if (F117textBoxOtherbeforeF.Text != "")
                OCRtex = OCRtex.Replace(F117textBoxOtherbeforeF.Text, F117textBoxOtherafterF.Text);

            // The result always goes to richTextBox2, even when richTextBox2 was the source, so
            // with checkBox1 ticked the replacements can be applied again to their own output.
            richTextBox2.Text = OCRtex;

        }

        /// <summary>
        /// Runs the range scan on the selected source text. The scan writes its own report into
        /// richTextBox2.
        /// </summary>
        private void button48_Click(object sender, EventArgs e)
        {
            if (richTextBox1.Text == "" && !checkBox1.Checked) return;
            if (richTextBox2.Text == "" && checkBox1.Checked) return;

            // The added newline ends the last block. The scan updates the limits only when a
            // newline follows a word, so a final line without one would not be counted.
            NC_MaxMinRegion((checkBox1.Checked ? richTextBox2.Text : richTextBox1.Text) + "\n");
        }

        /// <summary>
        /// Scans an NC program word by word, tracks the current X, Y and Z positions in absolute or
        /// incremental mode, and widens min/max limits at the end of each line that set an axis.
        /// For example, "G90 X10 Y5\nX-2\n" gives X from -2 to 10 and Y from 5 to 5. With G91,
        /// "X10\nX-2\n" gives X positions 10 then 8, so X runs from 8 to 10.
        /// </summary>
        private void NC_MaxMinRegion(string NCtext)
        {
            // Text containing ENTITIES or ENDSEC is not scanned, and the method returns without
            // touching richTextBox2.
            if(System.Text.RegularExpressions.Regex.Match(NCtext,"(ENTITIES|ENDSEC)").Success){
                return;
            }

            #region 変数宣言
            // G28 becomes a single marker character so the switch can match it as one case. That
            // case skips to the end of the line, which keeps the coordinates on a G28 line out of
            // the range.
            NCtext = NCtext.Replace("G28", "鰐");
            // Runs of newlines are squeezed, longest patterns first, so most blank lines disappear
            // before the newline count and the line-end checks.
            NCtext = NCtext.Replace("\n\n\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n", "\n");

            // Counts the newlines, which is the number of lines the scan can index.
            int gyou_max = NCtext.Length-NCtext.Replace("\n","").Length;
            float maxX, maxY ,maxZ, minX, minY ,minZ;
            // The limits start at 0, but each axis is reseeded from its first parsed value. A
            // program that never reaches 0 on an axis therefore does not report 0.
            maxX = maxY = maxZ = minX = minY = minZ =0;

            // Set to 1 when the current value text has a decimal point or is exactly "0". Such
            // values are never scaled by 0.001.
            int decimalXYZ = 0;

            int gyou_num = 0;
            int henG = 0;

            string[] pName =new string[gyou_max];
            string moji_now;
            string moji_kosuu = "";
            int Xstart_B = 0;
            int padding = 0;
            int Xnum_end;

            float X_keisan = 0;
            bool bX = false;

            float Y_keisan = 0;
            bool bY = false;

            float Z_keisan = 0;
            bool bZ = false;

            // Plane selection, set by G17, G18 or G19. It starts at 17.
            float G0G1_num= 17;
            float I_atai;
            bool bI=false, bJ=false;

            float J_atai;

            float K_atai;

            float G_atai;

            // True in absolute mode (G90), where a value replaces the position. False after G91,
            // where X, Y and Z values are added to the position.
            bool bG90 = true;
            bool bZen = false;
            bool xgg = true, ygg=true, zgg=true, iman=false;
            float preX = 0, preY=0, preZ=0;

            int Koukei = 0;
            #endregion

            // Each switch case must move Xstart_B forward or leave it on a newline that the
            // line-end check steps over. Otherwise the loop would not end.
            while ((NCtext.Length-1) >= Xstart_B)
            {
                // padding is cleared before every character, so the newline case always sees 0
                // here.
                moji_now = Mid_A(NCtext, Xstart_B, 1);
                padding = 0;
                switch (moji_now)
                {
                    #region(
                    case "(":
                        Xnum_end = Xstart_B;

                        // A comment with no closing parenthesis before the next newline runs to
                        // the end of the line. Otherwise the scan resumes just after the ")". The
                        // caller appends a newline, so the newline search always finds one.
                        if (NCtext.IndexOf(')',Xstart_B) < 0 || NCtext.IndexOf(')', Xstart_B) > NCtext.IndexOf('\n', Xstart_B))
                            Xstart_B = NCtext.IndexOf('\n', Xstart_B);
                        else
                        {
                            Xstart_B = NCtext.IndexOf(')', Xstart_B);
                            Xstart_B+=1;
                        }
                        padding = 1;
                        break;
                    #endregion(
                    #region 鰐
                    case "鰐": // G28 原点復帰
                        Xnum_end = Xstart_B;
                        // Jumps to the line's newline without reading any word after the marker,
                        // so the axis flags stay false and this line does not change the limits.
                        Xstart_B = NCtext.IndexOf('\n', Xstart_B);
                        padding = 1;
                        break;
                    #endregion 鰐
                    #region X
                    case "X":
                        Xnum_end = Xstart_B;
                        // The value text runs from just after the letter to the index that
                        // moziNumberEnd_B returns. The index then steps one past that end.
                        Xstart_B = moziNumberEnd_B(Xstart_B, NCtext);
                        moji_kosuu = Mid_A(NCtext, Xnum_end + 1, Xstart_B - Xnum_end);

                        // A value with a decimal point is taken as written. "0" is included
                        // because scaling it would make no difference anyway.
                        if (moji_kosuu.IndexOf('.', 0) >= 0 || moji_kosuu == "0")
                            decimalXYZ = 1;

                        Xstart_B++;

                        // A value that does not parse is ignored: the position keeps its last
                        // value, no error is shown, and bX is still set.
                        try
                        {
                            if (bG90)
                            {
                                // When f1checkBox_ForO is ticked, integer values are scaled by
                                // 0.001. X1500 gives 1.5, while X1.5 stays 1.5.
                                if (f1checkBox_ForO.Checked == true && decimalXYZ == 0)
                                {
                                    X_keisan = float.Parse(moji_kosuu) * 0.001f;
                                }
                                else
                                    X_keisan = float.Parse(moji_kosuu);
                            }
                            else
                            {
                                // In incremental mode the parsed value is added to the running X
                                // position. Before any absolute value, that position starts from
                                // 0.
                                if (f1checkBox_ForO.Checked == true && decimalXYZ == 0)
                                {
                                    X_keisan += float.Parse(moji_kosuu) * 0.001f ;
                                }
                                else
                                    X_keisan += float.Parse(moji_kosuu);
                            }
                            // Seeding runs only after a successful parse, so a bad first value
                            // does not fix the limits at 0.
                            if (xgg)
                            {
                                maxX = X_keisan;
                                minX = X_keisan;
                                xgg = false;
                            }
                        }
                        catch
                        {
                        }
                        // decimalXYZ is cleared after each word so the next value is judged on its
                        // own.
                        decimalXYZ = 0;
                        padding = 1;
                        bX = true;
                        break;
                    #endregion X
                    #region U
                    // U always adds to the X position, in both G90 and G91, with the same 0.001
                    // scaling rule as X.
                    case "U":
                        Xnum_end = Xstart_B;
                        Xstart_B = moziNumberEnd_B(Xstart_B, NCtext);

                        moji_kosuu = Mid_A(NCtext, Xnum_end + 1, Xstart_B - Xnum_end);

                        if (moji_kosuu.IndexOf('.', 0) >= 0 || moji_kosuu == "0")
                            decimalXYZ = 1;

                        Xstart_B++;

                        try
                        {
                            if (f1checkBox_ForO.Checked == true && decimalXYZ == 0)
                                X_keisan += float.Parse(moji_kosuu) * 0.001f;
                            else
                                X_keisan += float.Parse(moji_kosuu);
                        }
                        catch
                        {
                        }
                        decimalXYZ = 0;
                        padding = 1;
                        bX = true;
                        break;
                    #endregion U
                    #region Y
                    // Y is handled like X: absolute or incremental by bG90, scaled by the same
                    // checkbox rule, and seeded on the first value.
                    case "Y":
                        Xnum_end = Xstart_B;
                        Xstart_B = moziNumberEnd_B(Xstart_B, NCtext);

                        moji_kosuu = Mid_A(NCtext, Xnum_end + 1, Xstart_B - Xnum_end);
                        if (moji_kosuu.IndexOf('.', 0) >= 0 || moji_kosuu=="0")
                            decimalXYZ = 1;

                        Xstart_B++;

                        try
                        {
                            if (bG90) 
                            {
                                if (f1checkBox_ForO.Checked == true && decimalXYZ == 0)
                                    Y_keisan = float.Parse(moji_kosuu) * 0.001f;
                                else
                                    Y_keisan = float.Parse(moji_kosuu);
                            }
                            else
                            {
                                if (f1checkBox_ForO.Checked == true && decimalXYZ == 0)
                                {
                                    Y_keisan += float.Parse(moji_kosuu) * 0.001f;
                                }
                                else
                                    Y_keisan += float.Parse(moji_kosuu);
                            }
                            if (ygg)
                            {
                                maxY = Y_keisan;
                                minY = Y_keisan;
                                ygg = false;
                            }

                        }
                        catch
                        {
                        }
                        decimalXYZ = 0;
                        padding = 1;
                        bY = true;
                        break;
                    #endregion Y
                    #region V
                    // V always adds to the Y position, whatever the G90/G91 mode.
                    case "V":
                        Xnum_end = Xstart_B;
                        Xstart_B = moziNumberEnd_B(Xstart_B, NCtext);

                        moji_kosuu = Mid_A(NCtext, Xnum_end + 1, Xstart_B - Xnum_end);
                        if (moji_kosuu.IndexOf('.', 0) >= 0 || moji_kosuu == "0")
                            decimalXYZ = 1;

                        Xstart_B++;

                        try
                        {
                            if (f1checkBox_ForO.Checked == true && decimalXYZ == 0)
                                Y_keisan += float.Parse(moji_kosuu) * 0.001f ;
                            else
                                Y_keisan += float.Parse(moji_kosuu);
                        }
                        catch
                        {
                        }
                        decimalXYZ = 0;
                        padding = 1;
                        bY = true;
                        break;
                    #endregion V
                    #region Z
                    // Z is handled like X, using its own seed flag zgg.
                    case "Z":
                        Xnum_end = Xstart_B;
                        Xstart_B = moziNumberEnd_B(Xstart_B, NCtext);

                        moji_kosuu = Mid_A(NCtext, Xnum_end + 1, Xstart_B - Xnum_end);
                        if (moji_kosuu.IndexOf('.', 0) >= 0 || moji_kosuu == "0")
                            decimalXYZ = 1;

                        Xstart_B++;

                        try
                        {
                            if (bG90)
                            {
                                if (f1checkBox_ForO.Checked == true && decimalXYZ == 0)
                                    Z_keisan = float.Parse(moji_kosuu) * 0.001f ;
                                else
                                    Z_keisan = float.Parse(moji_kosuu);
                            }
                            else
                            {
                                if (f1checkBox_ForO.Checked == true && decimalXYZ == 0)
                                {
                                    Z_keisan += float.Parse(moji_kosuu) * 0.001f ;
                                }
                                else
                                    Z_keisan += float.Parse(moji_kosuu);
                            }
                            if (zgg)
                            {
                                maxZ = Z_keisan;
                                minZ = Z_keisan;
                                zgg = false;
                            }
                        }
                        catch
                        {
                        }
                        decimalXYZ = 0;
                        padding = 1;
                        bZ = true;
                        break;
                    #endregion Z
                    #region W
                    // W always adds to the Z position, whatever the G90/G91 mode.
                    case "W":
                        Xnum_end = Xstart_B;
                        Xstart_B = moziNumberEnd_B(Xstart_B, NCtext);

                        moji_kosuu = Mid_A(NCtext, Xnum_end + 1, Xstart_B - Xnum_end);
                        if (moji_kosuu.IndexOf('.', 0) >= 0 || moji_kosuu == "0")
                            decimalXYZ = 1;

                        Xstart_B++;

                        try
                        {
                            if (f1checkBox_ForO.Checked == true && decimalXYZ == 0)
                            {
                                Z_keisan += float.Parse(moji_kosuu) * 0.001f;
                            }
                            else
                                Z_keisan += float.Parse(moji_kosuu);

                        }
                        catch
                        {
                        }
                        decimalXYZ = 0;
                        padding = 1;
                        bZ = true;
                        break;
                    #endregion W
                    #region I
                    case "I":
                        Xnum_end = Xstart_B;
                        Xstart_B = moziNumberEnd_B(Xstart_B, NCtext);

                        moji_kosuu = Mid_A(NCtext, Xnum_end + 1, Xstart_B - Xnum_end);
                        if (moji_kosuu.IndexOf('.', 0) >= 0 || moji_kosuu == "0")
                            decimalXYZ = 1;

                        Xstart_B++;

                        try
                        {
                            if (f1checkBox_ForO.Checked == true && decimalXYZ == 0)
                                I_atai = float.Parse(moji_kosuu) * 0.001f;
                            else
                                I_atai = float.Parse(moji_kosuu);
                        }
                        catch
                        {
                        }
                        decimalXYZ = 0;
                        padding = 1;
                        iman = true;
                        bI = true;
                        break;
                    #endregion I
                    #region J
                    case "J":
                        Xnum_end = Xstart_B;
                        Xstart_B = moziNumberEnd_B(Xstart_B, NCtext);

                        moji_kosuu = Mid_A(NCtext, Xnum_end + 1, Xstart_B - Xnum_end);
                        if (moji_kosuu.IndexOf('.', 0) >= 0 || moji_kosuu == "0")
                            decimalXYZ = 1;

                        Xstart_B++;

                        try
                        {
                            if (f1checkBox_ForO.Checked == true && decimalXYZ == 0)
                                J_atai = float.Parse(moji_kosuu) * 0.001f;
                            else
                                J_atai = float.Parse(moji_kosuu);
                        }
                        catch
                        {
                        }
                        decimalXYZ = 0;
                        padding = 1;
                        iman = true;
                        bJ = true;
                        break;
                    #endregion J
                    #region K
                    // K sets bI and bJ but not iman.
                    case "K":
                        Xnum_end = Xstart_B;
                        Xstart_B = moziNumberEnd_B(Xstart_B, NCtext);

                        moji_kosuu = Mid_A(NCtext, Xnum_end + 1, Xstart_B - Xnum_end);
                        if (moji_kosuu.IndexOf('.', 0) >= 0 || moji_kosuu == "0")
                            decimalXYZ = 1;

                        Xstart_B++;

                        try
                        {
                            if (f1checkBox_ForO.Checked == true && decimalXYZ == 0)
                                K_atai = float.Parse(moji_kosuu) * 0.001f;
                            else
                                K_atai = float.Parse(moji_kosuu);
                        }
                        catch
                        {
                        }
                        decimalXYZ = 0;
                        padding = 1;
                        bJ = true;
                        bI = true;
                        break;
                    #endregion K
                    #region G
                    // A G word changes the parser's state and never moves the position.
                    case "G":
                        Xnum_end = Xstart_B;
                        Xstart_B = moziNumberEnd_B(Xstart_B,NCtext);

                        moji_kosuu = Mid_A(NCtext, Xnum_end + 1, Xstart_B - Xnum_end);
                        // Unlike the axis words, a bare "0" is not flagged as decimal here. The
                        // flag is cleared again without being used.
                        if (moji_kosuu.IndexOf('.', 0) >= 0)
                            decimalXYZ = 1;
                        Xstart_B++;

                        try
                        {
                            // The value is parsed as a float, so G01, G1 and G1.0 all match the 1
                            // case.
                            G_atai = float.Parse(moji_kosuu);
                            // G0 to G3 record the motion type in henG.
                            if (G_atai == 0f)
                            {
                                henG = 0;
                                bZen = false;
                            }
                                
                            else if (G_atai == 1f)
                            {
                                henG = 1;
                                bZen = false;
                            }
                            else if (G_atai == 2f)
                            {
                                henG = 2;
                                bZen = false;
                            }
                            else if (G_atai == 3f)
                            {
                                henG = 3;
                                bZen = false;
                            }
                            else if (G_atai == 17f)
                            {
                                // Sets the current plane. Koukei gathers the plane codes seen so
                                // far into one number. For example, G18 and then G17 give 18, then
                                // 1718.
                                G0G1_num = 17;
                                if (Koukei == 0)
                                    Koukei = 17;
                                else if (Koukei == 18)
                                    Koukei = 1718;
                                else if (Koukei == 19)
                                    Koukei = 1719;
                                else if (Koukei == 1819)
                                    Koukei = 171819;
                            }
                            else if (G_atai == 18f)
                            {
                                G0G1_num = 18;
                                if (Koukei == 0)
                                    Koukei = 18;
                                else if (Koukei == 17)
                                    Koukei = 1718;
                                else if (Koukei == 19)
                                    Koukei = 1719;
                                else if (Koukei == 1719)
                                    Koukei = 171819;
                            }
                            else if (G_atai == 19f)
                            {
                                G0G1_num = 19;
                                if (Koukei == 0)
                                    Koukei = 19;
                                else if (Koukei == 17)
                                    Koukei = 1719;
                                else if (Koukei == 18)
                                    Koukei = 1819;
                                else if (Koukei == 1718)
                                    Koukei = 171819;
                            }
                            else if (G_atai == 92)
                            {
                                // G92 sets bZen, and G15 does the same below.
                                bZen = true;
                            }
                            else if (G_atai >= 54 && G_atai <= 59)
                            {
                                // G54 to G59 are recognised and have no effect on the scan.
                                ;
                            }
                            else if (G_atai == 15)
                            {
                                bZen = true;
                            }
                            else if (G_atai == 90f)
                            {
                                // Switches to absolute mode, where later X, Y and Z values replace
                                // the position.
                                bG90 = true;
                            }
                            else if (G_atai == 91f)
                            {
                                // Switches to incremental mode, where later X, Y and Z values add
                                // to the position.
                                bG90 = false;
                                G_atai = 90f;
                            }
                        }
                        catch
                        {
                        }
                        decimalXYZ = 0;
                        padding = 1;
                        break;
                    #endregion G
                    #region \n
                    // Reached when a newline is the current character, such as at the very start
                    // of the text or after newlines the line-end check did not consume.
                    // Consecutive newlines are skipped in one pass.
                    case "\n":
                        if (padding == 0)
                        {
                            pName[gyou_num] = "";
                            Xstart_B++;
                            gyou_num++;
                            moji_now = Mid_A(NCtext, Xstart_B, 1);

                            while (moji_now == "\n")
                            {
                                gyou_num++;
                                pName[gyou_num] = "";
                                Xstart_B++;
                                moji_now = Mid_A(NCtext, Xstart_B, 1);
                            }
                            padding = 0;
                        }
                        break;
                    #endregion \n
                    #region default
                    // Any character without its own case, such as other address letters, digits
                    // after them, or spaces, is skipped one at a time.
                    default:
                        Xstart_B++;
                        padding = 1;
                        break;
                    #endregion default
                }


                #region X排他的論理
                // After each word, if the next character is the newline, the line is finished. The
                // limits are updated from the axes set on this line, and the scan steps over the
                // newline.
                var indexofLF = NCtext.IndexOf('\n', Xstart_B);
                if (indexofLF == Xstart_B)
                {
                    // Each axis is compared only if a word for it appeared on this line. A line
                    // with just F or M words leaves the limits alone, even though the position
                    // persists.
                    if (bX || bY || bZ || iman || bJ || bI)
                    {       //座標値が離散だったら
                        // In the G17 plane, X and Y are compared first, then Z. The comparison
                        // rule is the same in all three branches.
                        if (G0G1_num == 17)
                        {
                            if (bX && X_keisan > maxX)
                                maxX = X_keisan;
                            if (bY && Y_keisan > maxY)
                                maxY = Y_keisan;
                            if (bX && X_keisan < minX)
                                minX = X_keisan;
                            if (bY && Y_keisan < minY)
                                minY = Y_keisan;
                            if (bZ)
                            {
                                if (Z_keisan > maxZ)
                                    maxZ = Z_keisan;
                                if (Z_keisan < minZ)
                                    minZ = Z_keisan;
                            }

                        }
                        else if (G0G1_num == 18)
                        {
                            if (bZ && Z_keisan > maxZ)
                                maxZ = Z_keisan;
                            if (bX && X_keisan > maxX)
                                maxX = X_keisan;
                            if (bZ && Z_keisan < minZ)
                                minZ = Z_keisan;
                            if (bX && X_keisan < minX)
                                minX = X_keisan;

                            if (bY)
                            {
                                if (Y_keisan > maxY)
                                    maxY = Y_keisan;
                                if (Y_keisan < minY)
                                    minY = Y_keisan;
                            }
                        }
                        else 
                        {
                            if (bY && Y_keisan > maxY)
                                maxY = Y_keisan;
                            if (bZ && Z_keisan > maxZ)
                                maxZ = Z_keisan;
                            if (bY && Y_keisan < minY)
                                minY = Y_keisan;
                            if (bZ && Z_keisan < minZ)
                                minZ = Z_keisan;

                            if (bX)
                            {
                                if (X_keisan > maxX)
                                    maxX = X_keisan;
                                if (X_keisan < minX)
                                    minX = X_keisan;

                            }
                        }
                    }
                    // The per-line flags are cleared here so the next line starts with no axis
                    // marked.
                    if (NCtext.Length != Xstart_B)
                    {
                        Xstart_B++;
                        gyou_num++;
                        // The positions themselves persist across lines. Only the flags and the
                        // arc values are reset.
                        preX = X_keisan;
                        preY = Y_keisan;
                        preZ = Z_keisan;
                        bX = false;
                        bY = false;
                        bZ = false;
                        bI = false;
                        bJ = false;
                        iman = false;
                        I_atai = 0;
                        J_atai = 0;
                        K_atai = 0;
                    }

                }
                #endregion
            }

            #region 変更点を表示
            {
                // The six limits go through numerical_check with a first argument of 1. That is
                // the flag value the other parsers pass when a value had a decimal point.
                richTextBox2.Text = "  NC program Min - Max \n"+
                "\n  X min: " + numerical_check(1,minX.ToString())+ "\n     max: " + numerical_check(1,maxX.ToString()) +
                "\n\n  Y min: " + numerical_check(1, minY.ToString()) + "\n     max: " + numerical_check(1, maxY.ToString()) +
                "\n\n  Z min: " + numerical_check(1, minZ.ToString()) + "\n     max: " + numerical_check(1, maxZ.ToString());
            }
            #endregion

        }

        /// <summary>
        /// Runs the modal clean-up on the selected source text and writes the rebuilt program to
        /// richTextBox2.
        /// </summary>
        private void button49_Click(object sender, EventArgs e)
        {
            if (richTextBox1.Text == "" && !checkBox1.Checked) return;
            if (richTextBox2.Text == "" && checkBox1.Checked) return;

            // The added newline makes sure the last line is flushed into the output.
            richTextBox2.Text = NC_G0203UnModal((checkBox1.Checked ? richTextBox2.Text : richTextBox1.Text) + "\n");
     
        }

        /// <summary>
        /// Rebuilds each line of an NC program, dropping G codes and coordinates that repeat the
        /// current modal state. For example, "G01 X10 Y5\nG01 X10 Y7\n" becomes "G01…X10Y5  " and
        /// "Y7  " on the second line. The first G01 is kept, and on the second line the G01 and X10
        /// are dropped because nothing changed. The spaces in each line move to its end, because
        /// everything unrecognised is collected there.
        /// </summary>
        private string NC_G0203UnModal(string Pre_text)
        {
            #region 変数宣言
            // One output slot per newline. Slots for blank lines stay empty or null and are
            // removed after the join.
            int gyou_max = Pre_text.Length - Pre_text.Replace("\n", "").Length;
            int gyou_num = 0;
            int decimalXYZ = 0;
            string[] pName = new string[gyou_max];
            string moji_now;
            string moji_kosuu = "";
            int gyou_start_B = 0;
            int padding = 0;
            int Xnum_end;
            string NCtext = Pre_text;

            // The axis words to write for the current line. Each stays empty when the value
            // repeats the known position.
            string X_kamo = "";
            string Y_kamo = "";
            string Z_kamo = "";

            float G_atai;

            // gg collects the G words kept, gbh collects "/" characters, and ggh collects every
            // other character on the line. The line is rebuilt from them in that order.
            string gg = "";
            string gbh = "";
            string ggh = "";

            string remark = "";
            // G00123 holds the last motion code from 0 to 3. oG1718191 holds the last plane code
            // and oG404142 the last G40–G42 code. Both start at 0, so the first code of each group
            // is always written.
            int G00123 = 0;
            int oG1718191 = 0;
            int oG404142 = 0;

            // False until the first G0–G3 has been seen, so that first motion code is always
            // written.
            bool g01test=false;
            // The last known position on each axis, in the units written in the text, with no
            // 0.001 scaling.
            float headPosiX = 0, headPosiY = 0, headPosiZ = 0;
            // An axis word is always written the first time it appears, and again after a G28 or
            // G30 line clears these flags.
            bool msetX = false, msetY = false, msetZ = false;
            bool bX = false, bY = false, bZ = false;
            // g90set is true in absolute mode. firstG90 makes the first G90 always appear in the
            // output.
            bool g90set = true, firstG90 = true;
            #endregion
            // Same single-pass walk as the range scan: one word per iteration, and the line is
            // flushed when a newline follows.
            while ((NCtext.Length - 1) >= gyou_start_B)
            {
                moji_now = Mid_A(NCtext, gyou_start_B, 1);
                padding = 0;
                switch (moji_now)
                {
                    #region(
                    case "(":
                        Xnum_end = gyou_start_B;

                        // A closed comment is kept with its parentheses. An unclosed one runs to
                        // the newline and is given a closing ")". The comment is moved to the end
                        // of the rebuilt line.
                        if (NCtext.IndexOf(')', gyou_start_B) < 0 || NCtext.IndexOf(')', gyou_start_B) > NCtext.IndexOf('\n', gyou_start_B))
                        {
                            gyou_start_B = NCtext.IndexOf('\n', gyou_start_B);
                            remark = "(" + Mid_A(NCtext, Xnum_end + 1, gyou_start_B - Xnum_end - 1) + ")";
                        }
                        else
                        {
                            gyou_start_B = NCtext.IndexOf(')', gyou_start_B);
                            remark = "(" + Mid_A(NCtext, Xnum_end + 1, gyou_start_B - Xnum_end);
                            gyou_start_B++;

                        }
                        padding = 1;
                        break;
                    #endregion(
                    #region G
                    case "G":
                        Xnum_end = gyou_start_B;
                        // The value text is taken after the G up to the index moziNumberEnd_B
                        // returns, so G01 and G1 give the same value.
                        gyou_start_B = moziNumberEnd_B(gyou_start_B, NCtext);

                        moji_kosuu = Mid_A(NCtext, Xnum_end + 1, gyou_start_B - Xnum_end);
                        if (moji_kosuu.IndexOf('.', 0) >= 0)
                            decimalXYZ = 1;

                        gyou_start_B++;

                        try
                        {
                            G_atai = float.Parse(moji_kosuu);
                            // Motion codes 0 to 3 are written only when they differ from the last
                            // motion code. A repeated G01 is dropped, while a switch from G01 to
                            // G02 keeps the G02.
                            if (G_atai < 4)
                            {
                                if (g01test == true)
                                {
                                    if (!(G00123==int.Parse(moji_kosuu)))
                                    {
                                        gg = gg + "G0" + numerical_check(decimalXYZ, G_atai.ToString());
                                    }
                                }
                                else
                                {
                                    gg = gg + "G0" + numerical_check(decimalXYZ, G_atai.ToString());
                                }
                                g01test = true;
                                G00123 = int.Parse(moji_kosuu);
                            }
                            else if (G_atai < 10)
                            {
                                gg = gg + "G0" + numerical_check(decimalXYZ, G_atai.ToString());
                            }
                            else if (G_atai >= 17 && G_atai <= 19)
                            {
                                // Plane codes are written only when the plane changes.
                                if (!(oG1718191 == int.Parse(moji_kosuu)))
                                {
                                    gg = gg + "G" + numerical_check(decimalXYZ, G_atai.ToString());
                                    oG1718191 = int.Parse(moji_kosuu);
                                }
                            }
                            else if (G_atai >= 40 && G_atai <= 42)
                            {
                                // Codes 40 to 42 are written only when the code changes from the
                                // last one in this group.
                                if (!(oG404142 == int.Parse(moji_kosuu)))
                                {
                                    gg = gg + "G" + numerical_check(decimalXYZ, G_atai.ToString());
                                    oG404142 = int.Parse(moji_kosuu);
                                }
                            }
                            else if (G_atai == 90)
                            {
                                // A later G90 is written only when it leaves incremental mode. A
                                // repeated G90 is dropped.
                                if (firstG90 == true)
                                {
                                    gg = gg + "G" + numerical_check(decimalXYZ, G_atai.ToString());
                                    firstG90 = false;
                                }
                                else if (g90set == false)
                                {
                                    gg = gg + "G" + numerical_check(decimalXYZ, G_atai.ToString());
                                }
                                g90set = true;
                            }
                            else if (G_atai == 91 && g90set == true)
                            {
                                gg = gg + "G" + numerical_check(decimalXYZ, G_atai.ToString());
                                g90set = false;
                            }
                            else if (G_atai == 28 || G_atai == 30)
                            {
                                // A G28 or G30 line is copied from the G onward as it stands, after
                                // the words already read on that line, and the scan jumps past its
                                // newline, so coordinates on that line are not filtered. The position
                                // after it is not known, so the next word of each axis is written.
                                msetX = msetY = msetZ = false;
                                gyou_start_B = NCtext.IndexOf('\n', gyou_start_B);
                                pName[gyou_num] = gbh + gg + Mid_A(NCtext, Xnum_end, gyou_start_B - Xnum_end) + ggh;
                                gbh = ""; gg = ""; ggh = "";
                                gyou_num++;
                                gyou_start_B++;
                            }
                            else
                            {
                                // Any other G code, such as a work offset, is kept every time it
                                // appears.
                                gg = gg + "G" + numerical_check(decimalXYZ, G_atai.ToString());
                            }
                        }
                        catch
                        {
                            // A G word whose value does not parse shows a message with the 1-based
                            // line number, and gg is replaced with a bare "G".
                            MessageBox.Show((Convert.ToString(gyou_num + 1) + "行目の　G　に数値がありません"));
                            gg = "G";
                        }
                        decimalXYZ = 0;
                        padding = 1;
                        break;
                    #endregion G
                    #region X
                    case "X":
                        Xnum_end = gyou_start_B;
                        gyou_start_B = moziNumberEnd_B(gyou_start_B, NCtext);

                        moji_kosuu = Mid_A(NCtext, Xnum_end + 1, gyou_start_B - Xnum_end);
                        if (moji_kosuu.IndexOf('.', 0) >= 0 || moji_kosuu == "0")
                            decimalXYZ = 1;

                        gyou_start_B++;

                        try
                        {
                            // After the first X, a value is written in absolute mode only when it
                            // differs numerically from the stored position, so X10. after X10 is
                            // dropped. In incremental mode it is written only when it is non-zero.
                            // On G2 and G3 lines the value is always written, because arcs need
                            // their end point.
                            if (msetX == false)
                            {
                                X_kamo = "X" + moji_kosuu;
                                msetX = true;
                            }
                            else if ((g90set ? headPosiX != float.Parse(moji_kosuu) : float.Parse(moji_kosuu) != 0) || G00123 > 1)
                            {
                                X_kamo = "X" + moji_kosuu;
                            }
                            // The position is stored even when the value is not written out. In
                            // incremental mode the value is added to it.
                            headPosiX = g90set ? float.Parse(moji_kosuu) : headPosiX + float.Parse(moji_kosuu);
                        }
                        catch
                        {
                            // A value that fails to parse is reported and written as a bare "X".
                            // The stored position keeps its old value.
                            MessageBox.Show((Convert.ToString(gyou_num + 1) + "行目の　X　に数値がありません"));
                            X_kamo = "X";
                        }
                        decimalXYZ = 0;
                        padding = 1;
                        // bX tells the line-end check that X was given, so the arc fill-in does
                        // not overwrite it.
                        bX = true;
                        break;
                    #endregion X
                    #region Y
                    case "Y":
                        Xnum_end = gyou_start_B;
                        gyou_start_B = moziNumberEnd_B(gyou_start_B, NCtext);

                        moji_kosuu = Mid_A(NCtext, Xnum_end + 1, gyou_start_B - Xnum_end);
                        if (moji_kosuu.IndexOf('.', 0) >= 0 || moji_kosuu == "0")
                            decimalXYZ = 1;

                        gyou_start_B++;

                        try
                        {
                            // Y follows the same keep-or-drop rule as X, compared against
                            // headPosiY.
                            if (msetY == false)
                            {
                                Y_kamo = "Y" + moji_kosuu;
                                msetY = true;
                            }
                            else if ((g90set ? headPosiY != float.Parse(moji_kosuu) : float.Parse(moji_kosuu) != 0) || G00123 > 1)
                            {
                                Y_kamo = "Y" + moji_kosuu;
                            }
                            headPosiY = g90set ? float.Parse(moji_kosuu) : headPosiY + float.Parse(moji_kosuu);
                        }
                        catch
                        {
                            MessageBox.Show((Convert.ToString(gyou_num + 1) + "行目の　Y　に数値がありません"));
                            Y_kamo = "Y";
                        }
                        decimalXYZ = 0;
                        padding = 1;
                        bY = true;
                        break;
                    #endregion Y
                    #region Z
                    case "Z":
                        Xnum_end = gyou_start_B;
                        gyou_start_B = moziNumberEnd_B(gyou_start_B, NCtext);

                        moji_kosuu = Mid_A(NCtext, Xnum_end + 1, gyou_start_B - Xnum_end);
                        if (moji_kosuu.IndexOf('.', 0) >= 0 || moji_kosuu == "0")
                            decimalXYZ = 1;

                        gyou_start_B++;

                        try
                        {
                            // Z follows the same keep-or-drop rule as X, compared against
                            // headPosiZ.
                            if (msetZ == false)
                            {
                                Z_kamo = "Z" + moji_kosuu;
                                msetZ = true;
                            }
                            else if ((g90set ? headPosiZ != float.Parse(moji_kosuu) : float.Parse(moji_kosuu) != 0) || G00123 > 1)
                            {
                                Z_kamo = "Z" + moji_kosuu;
                            }
                            headPosiZ = g90set ? float.Parse(moji_kosuu) : headPosiZ + float.Parse(moji_kosuu);
                        }
                        catch
                        {
                            MessageBox.Show((Convert.ToString(gyou_num + 1) + "行目の　Z　に数値がありません"));
                            Z_kamo = "Z";
                        }
                        decimalXYZ = 0;
                        padding = 1;
                        bZ = true;
                        break;
                    #endregion Z
                    #region /
                    // Block-skip slashes are collected in gbh, which is put at the front of the
                    // rebuilt line.
                    case "/":
                        gbh += Mid_A(NCtext, gyou_start_B, 1);
                        gyou_start_B++;
                        padding = 1;
                        break;
                    #endregion
                    #region "\n"
                    // Newlines reached directly, such as at the start of the text, produce empty
                    // output slots. Each blank line also moves the progress bar.
                    case "\n":
                        if (padding == 0)
                        {
                            pName[gyou_num] = "";
                            gyou_start_B++;
                            gyou_num++;
                            moji_now = Mid_A(NCtext, gyou_start_B, 1);

                            while (moji_now == "\n")
                            {
                                pName[gyou_num] = "";
                                gyou_num++;
                                progressBar1.Value = gyou_num;
                                gyou_start_B++;
                                moji_now = Mid_A(NCtext, gyou_start_B, 1);
                            }
                            padding = 0;
                        }
                        break;
                    #endregion "\n"
                    #region default
                    // Every other character, including spaces, M, S, F and N words and their
                    // digits, is copied one character at a time into ggh. It ends up after the
                    // axis words.
                    default:
                        ggh += Mid_A(NCtext, gyou_start_B, 1);
                        gyou_start_B++;
                        padding = 1;
                        break;
                    #endregion default
                }
                #region X排他的論理
                // When the next character is the newline, the rebuilt line is stored, all per-line
                // buffers are cleared, and the scan steps over the newline.
                var indexofLF = NCtext.IndexOf('\n', gyou_start_B);
                if (indexofLF == gyou_start_B)
                {
                    // In G2 or G3, any axis left out of an absolute arc line is filled in from the
                    // last known position, so arc blocks always carry X, Y and Z. A line with no
                    // axis word, such as a comment or an M code, is left as it is.
                    if (G00123 > 1 && g90set && (bX || bY || bZ))
                    {
                        if (!bX)
                            X_kamo = "X" + numerical_check(1, headPosiX.ToString());
                        if (!bY)
                            Y_kamo = "Y" + numerical_check(1, headPosiY.ToString());
                        if (!bZ)
                            Z_kamo = "Z" + numerical_check(1, headPosiZ.ToString());
                    }
                    // The line is rebuilt in this fixed order: slashes, kept G words, X, Y, Z,
                    // other characters, then the comment.
                    pName[gyou_num] = gbh + gg + X_kamo + Y_kamo + Z_kamo + ggh + remark;
                    gbh = "";
                    gg = "";

                    X_kamo = "";
                    Y_kamo = "";
                    Z_kamo = "";

                    ggh = "";
                    remark = "";

                    // The modal state (G00123, plane, G90/G91 mode and head positions) is kept
                    // across lines. Only the text buffers and axis flags reset.
                    gyou_start_B++;
                    gyou_num++;
                    bX = false;
                    bY = false;
                    bZ = false;
                }
                #endregion
            }

            // String.Join turns unset null slots into empty strings, so blank or skipped lines
            // become runs of newlines.
            moji_now = String.Join("\n", pName);
            // The runs are squeezed, longest first, so most blank lines are removed from the
            // result.
            moji_now = moji_now.Replace("\n\n\n\n", "\n");
            moji_now = moji_now.Replace("\n\n\n", "\n");
            moji_now = moji_now.Replace("\n\n", "\n");

            return moji_now;
        }


        /// <summary>
        /// Switches the checkbox label between the arc and line-segment wording for acute-corner
        /// correction, to match its checked state.
        /// </summary>
        private void F111checkBoxAcuteR_CheckedChanged(object sender, EventArgs e)
        {
            if (F111checkBoxAcuteR.Checked == true)
                F111checkBoxAcuteR.Text = "鋭角の補正を円弧にする";
            else
                F111checkBoxAcuteR.Text = "鋭角の補正を線分にする";
        }

        /// <summary>
        /// Removes sequence numbers from the selected source text and writes the result to
        /// richTextBox2.
        /// </summary>
        private void button50_Click(object sender, EventArgs e)
        {
            //Nナンバー削除
            if (richTextBox1.Text == "" && !checkBox1.Checked) return;
            // If the selected source box is empty, the method returns and richTextBox2 keeps its
            // text.
            if (richTextBox2.Text == "" && checkBox1.Checked) return;

            richTextBox2.Text = NC_NON_N((checkBox1.Checked ? richTextBox2.Text : richTextBox1.Text) + "\n");
        }

        /// <summary>
        /// Copies each line while removing a leading N word that is followed by a space. For
        /// example, "N10 G01 X5" becomes "G01 X5". An N at the start of a line with no space before
        /// the newline turns the rest of that line into a comment starting with "(N". Comments are
        /// moved to the end of their line.
        /// </summary>
        private string NC_NON_N(string Pre_text)
        {
            int gyou_max = Pre_text.Length - Pre_text.Replace("\n", "").Length;
            int gyou_num = 0;
            string[] pName = new string[gyou_max];
            string moji_now;
            int gyou_start_B = 0;
            int padding = 0;
            int Xnum_end;
            string NCtext = Pre_text;

            string remark = "";
            string moji_henkan="";

            while ((NCtext.Length - 1) >= gyou_start_B)
            {
                moji_now = Mid_A(NCtext, gyou_start_B, 1);
                padding = 0;
                switch (moji_now)
                {
                    #region(
                    // A comment is cut from its place and stored in remark, which is appended
                    // after the rest of the line. An unclosed comment is closed with ")".
                    case "(":
                        Xnum_end = gyou_start_B;
                        if (NCtext.IndexOf(')', gyou_start_B) >= 0)
                        {
                            if (NCtext.IndexOf(')', gyou_start_B) <= NCtext.IndexOf('\n', gyou_start_B))
                            {
                                gyou_start_B = NCtext.IndexOf(')', gyou_start_B);
                                remark = "(" + Mid_A(NCtext, Xnum_end + 1, gyou_start_B - Xnum_end);
                                gyou_start_B++;
                            }
                            else
                            {
                                gyou_start_B = NCtext.IndexOf('\n', gyou_start_B);
                                remark = "(" + Mid_A(NCtext, Xnum_end + 1, gyou_start_B - Xnum_end - 1) + ")";
                            }
                        }
                            
                        else
                        {
                            gyou_start_B = NCtext.IndexOf('\n', gyou_start_B);
                            remark = "(" + Mid_A(NCtext, Xnum_end + 1, gyou_start_B - Xnum_end - 1) + ")";
                        }
                        padding = 1;
                        break;
                    #endregion(
                    #region N
                    // An N is treated as a sequence number only at the start of the text or right
                    // after a newline. Anywhere else it is copied.
                    case "N":
                        Xnum_end = gyou_start_B;
                        if (gyou_start_B == 0)
                        {
                            // The N word ends at the first space on the same line. The scan
                            // resumes after that space, so the number and one space are dropped.
                            if (NCtext.IndexOf(' ', gyou_start_B) >= 0)
                            {
                                if (NCtext.IndexOf(' ', gyou_start_B) <= NCtext.IndexOf('\n', gyou_start_B))
                                {
                                    gyou_start_B = NCtext.IndexOf(' ', gyou_start_B);
                                    gyou_start_B = gyou_start_B + 1;
                                }
                                else
                                {
                                    // No space before the newline: the text after the N becomes
                                    // the line's comment, and nothing else from the line is kept.
                                    gyou_start_B = NCtext.IndexOf('\n', gyou_start_B);
                                    remark = "(N" + Mid_A(NCtext, Xnum_end + 1, gyou_start_B - Xnum_end - 1) + ")";
                                }
                            }
                            else
                            {
                                gyou_start_B = NCtext.IndexOf('\n', gyou_start_B);
                                remark = "(N" + Mid_A(NCtext, Xnum_end + 1, gyou_start_B - Xnum_end - 1) + ")";
                            }
                        }
                        else
                        {
                            // Same rule as the start-of-text case, for an N at the start of any
                            // later line.
                            if (Mid_A(NCtext, gyou_start_B - 1, 1) == "\n")
                            {
                                if (NCtext.IndexOf(' ', gyou_start_B) >= 0 && NCtext.IndexOf(' ', gyou_start_B) <= NCtext.IndexOf('\n', gyou_start_B))
                                {
                                    gyou_start_B = NCtext.IndexOf(' ', gyou_start_B);
                                    gyou_start_B = gyou_start_B + 1;
                                }
                                else
                                {
                                    gyou_start_B = NCtext.IndexOf('\n', gyou_start_B);
                                    remark = "(N" + Mid_A(NCtext, Xnum_end + 1, gyou_start_B - Xnum_end - 1) + ")";
                                }
                            }
                            else
                            {
                                // An N in the middle of a line is copied, and its digits are
                                // copied one by one by the default case.
                                moji_henkan = moji_henkan + "N";
                                gyou_start_B++;
                            }
                        }
                        padding = 1;
                        break;
                    #endregion N
                    #region \n
                    case "\n":
                        if (padding == 0)
                        {
                            pName[gyou_num] = "";
                            gyou_start_B++;
                            gyou_num++;
                            moji_now = Mid_A(NCtext, gyou_start_B, 1);
                            while (moji_now == "\n")
                            {
                                pName[gyou_num] = "";
                                gyou_num++;
                                progressBar1.Value = gyou_num;
                                gyou_start_B++;
                                moji_now = Mid_A(NCtext, gyou_start_B, 1);
                            }
                            padding = 0;
                        }
                        break;
                    #endregion \n
                    #region default
                    // All other characters are copied unchanged into the current line.
                    default:
                        moji_henkan = moji_henkan + Mid_A(NCtext, gyou_start_B, 1);
                        gyou_start_B++;
                        padding = 1;
                        break;
                    #endregion default
                }
                #region"\n
                // When the next character is the newline, the line is stored with its comment
                // last, and the scan steps over the newline.
                int indexofLF = NCtext.IndexOf('\n', gyou_start_B);
                if (indexofLF == gyou_start_B)
                {
                    pName[gyou_num] =  moji_henkan + remark;
                    remark = "";
                    moji_henkan = "";
                    gyou_start_B = gyou_start_B + 1;
                    gyou_num++;
                }
                #endregion
            }

            // Unlike the modal clean-up, blank lines are not squeezed here, so the line count
            // stays close to the input's.
            moji_now = String.Join("\n", pName);

            return moji_now;
        }
        /// <summary>
        /// Sets the SecondAbsCheckBox label to ABS when checked and INC otherwise.
        /// </summary>
        private void F111checkBoxR2ndABS_CheckedChanged(object sender, EventArgs e)
        {
            if (SecondAbsCheckBox.Checked)
                SecondAbsCheckBox.Text = "ABS";
            else
                SecondAbsCheckBox.Text = "INC";
        }

        #endregion F117
        #region memo
        /// <summary>
        /// Launches Windows Notepad. Any failure, such as the program not being found, shows a
        /// message instead of throwing.
        /// </summary>
        private void buttonNotePad_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("notepad.exe");
            }
            catch
            {
                MessageBox.Show("Windows NotePad の 起動に失敗しました。");
            }
        }
        #endregion memo

        #region TextBox1
        /// <summary>
        /// Ctrl together with numpad plus or minus changes the shared font size by 0.5 points, kept
        /// between 1 and 100. The size is applied to both TextBox1 and TextBox2.
        /// </summary>
        private void TextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // ContrlButton stays set after Ctrl is pressed until a key is released, and the
            // mouse-wheel handler reads it too.
            if (e.Control) ContrlButton = true;
            if (ContrlButton && e.KeyCode == Keys.Add)
            {
                fTextSize += 0.5f;
                if (fTextSize > 100) fTextSize = 100;
                if (fTextSize < 1) fTextSize = 1;
                // Both boxes take TextBox1's font family, so they always show the same family and
                // size.
                TextBox1.Font = new Font(TextBox1.Font.FontFamily, fTextSize);
                TextBox2.Font = new Font(TextBox1.Font.FontFamily, fTextSize);
                e.SuppressKeyPress = true;  // the zoom key is not typed into the program
            }
            else if (ContrlButton && e.KeyCode == Keys.Subtract)
            {
                fTextSize -= 0.5f;
                if (fTextSize > 100) fTextSize = 100;
                if (fTextSize < 1) fTextSize = 1;
                TextBox1.Font = new Font(TextBox1.Font.FontFamily, fTextSize);
                TextBox2.Font = new Font(TextBox1.Font.FontFamily, fTextSize);
                e.SuppressKeyPress = true;  // the zoom key is not typed into the program
            }
        }

        /// <summary>
        /// Releasing any key ends Ctrl zoom, even if Ctrl itself is still held.
        /// </summary>
        private void TextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            ContrlButton = false;
        }

        /// <summary>
        /// The wheel zooms only while the pointer is over TextBox1 and Ctrl is down. Each notch
        /// changes the size by 0.5 points, whatever the size of Delta.
        /// </summary>
        private void textBox1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (MouseEnt && ContrlButton)
            {
                if (e.Delta > 0) fTextSize += 0.5f;
                else fTextSize -= 0.5f;
                if (fTextSize > 100) fTextSize = 100;
                if (fTextSize < 1) fTextSize = 1;
                // Stores the last wheel delta in the shared field.
                wheelPrevious = e.Delta;
                TextBox1.Font = new Font(TextBox1.Font.FontFamily, fTextSize);
                TextBox2.Font = new Font(TextBox1.Font.FontFamily, fTextSize);
            }
        }

        /// <summary>
        /// Records that the pointer is over TextBox1, which enables wheel zoom.
        /// </summary>
        private void TextBox1_MouseEnter(object sender, EventArgs e)
        {
            MouseEnt = true;
        }

        /// <summary>
        /// Leaving TextBox1 turns wheel zoom off again.
        /// </summary>
        private void TextBox1_MouseLeave(object sender, EventArgs e)
        {
            MouseEnt = false;
        }

        #endregion

        #region Disposeのチェック欄
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose, not during
            // finalization, and only if the designer created one.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
