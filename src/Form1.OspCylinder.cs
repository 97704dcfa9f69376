/*
 * Rewrites the G-code in CAM_text one block at a time. A character scanner finds each address
 * letter, takes the number run that moziNumberEnd marks, checks and formats the number, and keeps
 * the word in a buffer for that letter. At each line end the buffers are written out in a fixed
 * order, followed by any other characters and the last comment, and then cleared.
 * NormalizeGCodeText keeps the letters as they are, while OSP_entou_kakou wraps a flat XY program
 * onto a cylinder of the entered diameter and then calls ConvertCamLines. Both passes index their
 * output by line, so countGyou must be at least the number of lines in CAM_text, and
 * button29_Click prepares the text and checks the diameter before the cylinder pass runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Rebuilds every block of CAM_text in a fixed word order. It pads G and M codes, turns
        /// negative absolute C angles into 0 to 360 values and appends M15 or M16 when the C
        /// rotation reverses. The result replaces CAM_text and is shown in richTextBox2.
        /// </summary>
        private void NormalizeGCodeText()
        {
            // countGyou sets both the output array size and the progress bar maximum. A text with
            // more lines than countGyou would index past lines_A and push progressBar1.Value past
            // its Maximum.
            int linemax = this.countGyou;
            int line_count = 0;
            int kaikou_check=0;
            // One entry per output line, indexed by line_count. Entries that are never assigned
            // stay null, and String.Join writes them as empty lines.
            string[] lines_A = new string[this.countGyou];

            String n = "";
            int CAM_text_gyoutop;
            int count1 = 0;          
            int CAM_text_max = this.CAM_text.Length;
            // Reset to 0 at the top of each pass and set to 1 by every case that consumes input.
            // It is checked only to flush a last block that has no '\n' after it.
            int momi_flag = 0;
            int token3;
            String temp_text = "";
            // 15 or 16 records the direction of the last C move, with 15 meaning zero or positive.
            // modori_enable becomes true when a C move reverses that direction, so the block gets
            // an M15 or M16. Starting at 15 means a first positive move adds nothing.
            int modori_flag = 15;
            bool modori_enable = false;
            // Row 1 holds the current X, Y, Z and C values in columns 1 to 4. For C, row 0 keeps
            // the previous value and row 2 the difference between the two.
            var Num = new float[3, 5];

            Num[0, 1] = 0; Num[0, 2] = 0; Num[0, 3] = 0; Num[0, 4] = 0;
            Num[1, 1] = 0; Num[1, 2] = 0; Num[1, 3] = 0; Num[1, 4] = 0;
            Num[2, 1] = 0; Num[2, 2] = 0; Num[2, 3] = 0; Num[2, 4] = 0;


            float buf,buf_1,buf_2, buf_3, buf_4, buf_5, buf_6, buf_7, buf_8, buf_9;
            buf = 0; buf_1 = 0; buf_2 = 0; buf_3 = 0; buf_4 = 0; buf_5 = 0; buf_6 = 0; buf_7 = 0; buf_8 = 0; buf_9 = 0;

            String buf_n_text, buf_x_text, buf_y_text, buf_z_text, buf_i_text, buf_j_text, buf_k_text, buf_r_text, buf_c_text,
                   buf_m_text, buf_f_text, buf_s_text, buf_t_text, buf_g_text, buf_o_text, buf_comment;
            buf_n_text = ""; buf_x_text = ""; buf_y_text = ""; buf_z_text = ""; buf_i_text = ""; buf_j_text = ""; buf_k_text = "";
            buf_r_text = ""; buf_c_text = ""; buf_m_text = ""; buf_f_text = ""; buf_s_text = ""; buf_t_text = "";
            buf_g_text = ""; buf_o_text = ""; buf_comment = "";

            // Set to 0 by G90 and to 1 by G91. It selects how a C word is read: absolute (0) or
            // incremental (1).
            byte G02_G03 = 0;


            String Ginoumozi; 
            Ginoumozi = "";

            String masshu_moji;
            masshu_moji = "";


 

             // The bar advances with line_count, once per flushed block and once per empty line.
             progressBar1.Maximum = linemax;
            // There is no fixed step. Each case moves count1 past what it consumed, whether a
            // whole word, a whole comment, one character or a run of '\n'.
            while (CAM_text_max - 1 >= count1)
            {
                // One character at count1 picks the case. Only upper-case address letters, '(' and
                // '\n' have their own cases, so lower-case letters fall to default.
                Ginoumozi = Mid_A(CAM_text, count1, 1);
                momi_flag = 0;
                switch (Ginoumozi)
                {

                    case "(":

                        CAM_text_gyoutop = count1;


                        // The comment is closed in the same block only when a ')' comes before the
                        // next '\n'. Otherwise it runs to the end of the line and a ')' is added.
                        // If the text has no '\n' after the '(', the comment runs to the end of
                        // the text.
                        int gyou_end = CAM_text.IndexOf('\n', count1) < 0 ? CAM_text_max : CAM_text.IndexOf('\n', count1);
                        if (CAM_text.IndexOf(')', count1) < 0 || CAM_text.IndexOf(')', count1) > gyou_end)
                            {
                                count1 = gyou_end;
                               // Unclosed case example: for "(AB\n" with '(' at 0, gyou_end is 3
                               // and the length is 3-0-1=2, giving "(AB)". count1 stays on the
                               // '\n', so the flush check below finds it right away.
                               buf_comment = "(" + Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop-1) + ")";

                            }
                        else 
                        {
                            count1 = CAM_text.IndexOf(')', count1);
                            // Closed case example: for "(AB)" with '(' at 0, count1 becomes 3 and
                            // Mid_A takes 3 characters from index 1, "AB)", so the ')' comes from
                            // the text itself. Each comment overwrites buf_comment, so only the
                            // last comment in a block is output.
                            buf_comment = "(" + Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop);
                            count1 += 1;
                        }
                        

                        momi_flag = 1;
                        break;


                    // The address-letter cases share one pattern. Find the number run, cut it out
                    // as n, parse it, store the formatted word in that letter's buffer, then reset
                    // kaikou_check. A second word with the same letter in one block replaces the
                    // first, except for G and M, which append.
                    case "X":

                        CAM_text_gyoutop = count1;
                        // After this call count1 is the index of the last number character, or is
                        // still the letter's index if no digits follow.
                        count1 = moziNumberEnd(count1);
                        // The length count1 - CAM_text_gyoutop covers exactly the run after the
                        // letter. For "X-1.5Y" at index 0, count1 is 4 and n is "-1.5".
                        n = Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop);

                        // The flag passed to numerical_check is 1 when the number was written with
                        // a decimal point, and for these coordinate letters also when it is
                        // exactly "0".
                        if (n.IndexOf('.', 0) >= 0 || n == "0") kaikou_check = 1;
                        // Moves count1 to the first character after the number, where the next
                        // pass, or the flush check below, looks.
                        count1 += 1;

                        try
                        {
                            Num[1, 1] = float.Parse(n);
                            // A zero value skips numerical_check and is written as the letter plus
                            // "0".
                            if (Num[1, 1] == 0) { buf_x_text = "X" + Num[1, 1].ToString();} else {buf_x_text = "X" + numerical_check(kaikou_check, Num[1, 1].ToString());} 
                        }
                        catch
                        {
                            // An empty run such as "X " leaves n empty, so float.Parse throws. The
                            // user is told the 1-based line number, and the bare letter is kept so
                            // the block still shows it.
                            MessageBox.Show(Convert.ToString(line_count + 1) + "行目の　X　に数値がありません");
                            buf_x_text = "X";
                        }
                          kaikou_check = 0;
                        momi_flag = 1;
                     
                        break;

                    case "Y":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop);
                        if (n.IndexOf('.', 0) >= 0 || n == "0") kaikou_check = 1;
                        count1++;
                        try
                        {

                            // Num[1, 2] and Num[1, 3] are overwritten on each Y or Z word. Only
                            // the C case compares a value with an earlier one.
                            Num[1, 2] = float.Parse(n);
                            if (Num[1, 2] == 0) { buf_y_text = "Y" + Num[1, 2].ToString(); } else { buf_y_text = "Y" + numerical_check(kaikou_check, Num[1, 2].ToString()); } 
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1) + "行目の　Y　に数値がありません");
                            buf_y_text = "Y";
                        }
                        kaikou_check = 0;                      
                        momi_flag = 1;
                        break;

                    case "Z":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0 || n == "0") kaikou_check = 1;
                        count1++;
                        try
                        {
                            Num[1, 3] = float.Parse(n);
                            if (Num[1, 3] == 0) { buf_z_text = "Z" + Num[1, 3].ToString(); } else { buf_z_text = "Z" + numerical_check(kaikou_check, Num[1, 3].ToString()); } 
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　Z　に数値がありません");
                            buf_z_text = "Z";
                        }
                          kaikou_check = 0;
                       momi_flag = 1;
                        break;


                    case "I":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0 || n == "0") kaikou_check = 1;
                        count1++;
                        try
                        {
                            // The I, J, K and R values are only parsed to be reformatted. Nothing
                            // else in this pass reads them.
                            buf_3 = float.Parse(n);
                            if (buf_3 == 0) { buf_i_text = "I" + buf_3.ToString(); } else { buf_i_text = "I" + numerical_check(kaikou_check, buf_3.ToString()); } 
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　I　に数値がありません");
                            buf_i_text = "I";
                        }
                          kaikou_check = 0;
                        momi_flag = 1;
                        break;

                    case "J":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0 || n == "0") kaikou_check = 1;
                        count1++;
                        try
                        {
                            buf_4 = float.Parse(n);
                            if (buf_4 == 0) { buf_j_text = "J" + buf_4.ToString(); } else { buf_j_text = "J" + numerical_check(kaikou_check, buf_4.ToString()); } 
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　J　に数値がありません");
                            buf_j_text = "J";
                        }
                        kaikou_check = 0;                       
                        momi_flag = 1;
                        break;


                    case "K":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0 || n == "0") kaikou_check = 1;
                        count1++;
                        try
                        {
                            buf_5 = float.Parse(n);
                            if (buf_5 == 0) { buf_k_text = "K" + buf_5.ToString(); } else { buf_k_text = "K" + numerical_check(kaikou_check, buf_5.ToString()); } 

                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　K　に数値がありません");
                            buf_k_text = "K";
                        }
                         kaikou_check = 0;
                        momi_flag = 1;
                        break;


                    case "R":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0 || n == "0") kaikou_check = 1;
                        count1++;
                        try
                        {
                            buf_6 = float.Parse(n);
                            if (buf_6 == 0) { buf_r_text = "R" + buf_6.ToString(); } else { buf_r_text = "R" + numerical_check(kaikou_check, buf_6.ToString()); } 
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1) + "行目の　R　に数値がありません");
                            buf_r_text = "R";
                        }
                        kaikou_check = 0;
                       momi_flag = 1;
                        break;


                    // N, G, M, F, O, S and T set the flag only for a decimal point, so a plain "0"
                    // on these letters does not set it.
                    case "N":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0) kaikou_check = 1;
                        count1++;
                        try
                        {

                            buf_9 = float.Parse(n);
                            buf_n_text = "N" + numerical_check(kaikou_check, buf_9.ToString());
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　N　に数値がありません");
                            // The catch here writes into buf_m_text, so a failed N shows up at the
                            // M position in the flushed block.
                            buf_m_text = "N";
                        }
                           kaikou_check = 0;
                        momi_flag = 1;
                        break;

                    case "G":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0) kaikou_check = 1;
                        count1++;
                        try
                        {

                            buf = float.Parse(n);
                            // Example: G0 becomes "G01", G2 becomes "G02" and G17 becomes "G17".
                            // Because the text is appended with +=, "G90G0" in one block becomes
                            // "G90G01", but a parse failure in the catch replaces all earlier G
                            // words with "G".
                            if (buf == 0) {buf_g_text += "G01";} else 
                            if (buf < 10) { buf_g_text = buf_g_text + "G0" + numerical_check(kaikou_check, buf.ToString()); } else 
                            { buf_g_text = buf_g_text + "G" + numerical_check(kaikou_check, buf.ToString());

                            // This is inside the branch for values of 10 or more, which is where
                            // 90 and 91 fall. It switches how later C words are read.
                            if (buf == 90) G02_G03 = 0;
                            else if (buf == 91) G02_G03 = 1;
                            }
                        }
                         catch
                         {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　G　に数値がありません");
                            buf_g_text = "G";
                         }
                       kaikou_check = 0;
                        momi_flag = 1;
                        break;


                    case "C":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                         if (n.IndexOf('.', 0) >= 0 || n == "0") kaikou_check = 1;
                        count1++;
                        try
                        {

                            // Absolute mode: the move is the new angle minus the previous one,
                            // which starts at 0.
                            if (G02_G03 == 0)
                            {
                                Num[0, 4] = Num[1, 4];
                                Num[1, 4] = float.Parse(n);


                                Num[2, 4] = (float)Num[1, 4] - (float)Num[0, 4];


                                // If the angle changes by less than 0.001, buf_c_text is not set,
                                // so a C that repeats the current angle is dropped from the block,
                                // though Num[1, 4] is still updated.
                                if (Math.Abs(Num[2, 4]) >= 0.001)
                                {
                                    // Example: after C90, a C45 gives a difference of -45. The
                                    // flag moves from 15 to 16, modori_enable turns on, and M16 is
                                    // added to this block.
                                    if (Num[2, 4] >= 0)
                                    {
                                        if (modori_flag == 16) { modori_enable = true; }
                                        modori_flag = 15;
                                    }
                                    else
                                    {
                                        if (modori_flag == 15) { modori_enable = true; }
                                        modori_flag = 16;
                                    }

                                    // Negative angles are written as 360 plus the value, so C-90
                                    // becomes C270. The difference above still uses -90.
                                    if (Num[1, 4] == 0) buf_c_text = "C" + Num[1, 4].ToString();
                                    else if (Num[1, 4] < 0) { buf_c_text = "C" + numerical_check(kaikou_check, (360 + Num[1, 4]).ToString());  }
                                    else buf_c_text = "C" + numerical_check(kaikou_check, Num[1, 4].ToString());
                                }

                           }
                            else
                            {
                                Num[1, 4] = float.Parse(n);

                                if (Math.Abs(Num[1, 4]) >= 0.001)
                                {
                                    if (Num[1, 4] >= 0)
                                    {
                                        if (modori_flag == 16) { modori_enable = true; }
                                        modori_flag = 15;
                                    }
                                    else
                                    {
                                        if (modori_flag == 15) { modori_enable = true; }
                                        modori_flag = 16;
                                    }

                                    if (Num[1, 4] == 0) buf_c_text = "C" + Num[1, 4].ToString();
                                    else buf_c_text = "C" + numerical_check(kaikou_check, Num[1, 4].ToString());
                                }
                            }
                         

                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　C　に数値がありません");
                            // On a parse failure the "C" goes straight into lines_A. The flush
                            // adds the buffers after the existing entry, so this "C" ends up at
                            // the start of the line.
                            lines_A[line_count] = lines_A[line_count] + "C";
                        }
                        kaikou_check = 0;
                        momi_flag = 1;
                        break;


                    // Example: M3 becomes "M03" and M30 stays "M30". As with G, several M words in
                    // one block are appended together.
                    case "M":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0) kaikou_check = 1;
                        count1++;
                        try
                        {

                            buf_8 = float.Parse(n);
                            if (buf_8 < 10) { buf_m_text = buf_m_text + "M0" + numerical_check(kaikou_check, buf_8.ToString()); } else
                            { buf_m_text = buf_m_text + "M" + numerical_check(kaikou_check, buf_8.ToString()); }
                        }
                         catch
                         {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　M　に数値がありません");
                            buf_m_text = "M";
                         }
                        kaikou_check = 0;
                        momi_flag = 1;
                        break;


                    case "F":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0) kaikou_check = 1;
                        count1++;
                        try
                        {
                            buf_1 = float.Parse(n);
                            buf_f_text = "F" + numerical_check(kaikou_check, buf_1.ToString());
                        }
                         catch
                         {
                            MessageBox.Show(Convert.ToString(line_count + 1) + "行目の　F　に数値がありません");
                            buf_f_text = "F";
                         }
                        kaikou_check = 0;
                        momi_flag = 1;
                        break;

                    // The O number is copied as written, without parsing or formatting.
                    case "O":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0) kaikou_check = 1;
                        count1++;
                        try
                        {
                            buf_o_text = "O" + n;
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　O　に数値がありません");
                            buf_o_text = "O";
                        }
                        kaikou_check = 0;
                        momi_flag = 1;
                        break;


                    case "S":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                         if (n.IndexOf('.', 0) >= 0) kaikou_check = 1;
                        count1++;
                        try
                        {
                            buf_2 = float.Parse(n);
                            buf_s_text = "S" + numerical_check(kaikou_check, buf_2.ToString());
                        }
                         catch
                         {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　S　に数値がありません");
                            buf_s_text = "S";
                         }
                        kaikou_check = 0;
                        momi_flag = 1;
                        break;


                    case "T":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                         if (n.IndexOf('.', 0) >= 0) kaikou_check = 1;
                        count1++;
                        try
                        {
                            buf_7 = float.Parse(n);
                            buf_t_text = "T" + numerical_check(kaikou_check, buf_7.ToString());
                        }
                         catch
                         {
                            MessageBox.Show(Convert.ToString(line_count + 1) + "行目の　T　に数値がありません");
                            buf_t_text = "T";
                         }
                        kaikou_check = 0;
                        momi_flag = 1;
                        break;


                    // Reached only when a '\n' comes up at the start of a pass. This happens at
                    // the start of the text or right after a flushed block, because the flush
                    // already steps past the '\n' that ends a non-empty block. That makes this the
                    // empty-line path.
                    case "\n":


                        if (momi_flag != 0) break;
                        lines_A[line_count] = "";
                        count1++;
                        line_count++;
                        progressBar1.Value = line_count;
                        Ginoumozi = Mid_A(CAM_text, count1, 1);

                        // Extra '\n' characters each advance line_count. Example: "A\n\n\nB" gives
                        // the entries "A", "", null and "B", which String.Join turns back into
                        // "A\n\n\nB".
                        while (Ginoumozi == "\n")
                        {
                            line_count++;
                            progressBar1.Value = line_count;
                            lines_A[line_count] = "";
                            count1++;
                            Ginoumozi = Mid_A(CAM_text, count1, 1);
                        }
                        momi_flag = 0;


                        break;

                    // Any other character is collected here, including spaces, '\r', lower-case
                    // letters and a stray ')', and written after every address word. "G01 X5"
                    // comes out with the space at the end, after X5.
                    default:
                        masshu_moji += Mid_A(CAM_text, count1, 1);
                        count1++;
                        momi_flag = 1;
                        break;

                }


                // The block is flushed when the character at count1 is the '\n'. A last block
                // with no '\n' after it is flushed when the text ends.
                token3 = this.CAM_text.IndexOf('\n', count1);
                // The second test catches a block that ends at the end of the text. The '\n' case
                // sets momi_flag to 0, so trailing empty lines are not flushed twice.
                if (token3 == count1 || (count1 >= CAM_text_max && momi_flag != 0))
                {

                    // Words come out in the order O, N, T, G, X, Z, Y, I, J, K, R, C, S, M, F,
                    // then other characters, then the comment. Z comes before Y.
                    lines_A[line_count] = lines_A[line_count]  + buf_o_text + buf_n_text + buf_t_text + buf_g_text + buf_x_text + buf_z_text + buf_y_text + buf_i_text + buf_j_text + buf_k_text + buf_r_text + buf_c_text +
                                      buf_s_text + buf_m_text + buf_f_text + masshu_moji + buf_comment;
                    // Every buffer is cleared so no word carries over into the next block. The C
                    // state in Num and modori_flag is kept on purpose.
                    buf_x_text = "";
                    buf_y_text = "";
                    buf_z_text = "";
                    buf_i_text = "";
                    buf_j_text = "";
                    buf_k_text = "";
                    buf_r_text = "";
                    buf_c_text = "";

                    buf_o_text = "";
                    buf_g_text = "";
                    buf_n_text = "";
                    buf_m_text = "";
                    buf_s_text = "";
                    buf_f_text = "";
                    buf_t_text = "";
                    masshu_moji = "";
                    buf_comment = "";
                   


                    // The M15 or M16 goes after the comment and only on the block where the C
                    // direction reversed.
                    if (modori_enable)
                    {
                        if (modori_flag == 15) lines_A[line_count] = lines_A[line_count] + "M15";
                        else  if (modori_flag == 16) lines_A[line_count] = lines_A[line_count] + "M16";
                        modori_enable = false;
                    }
                    
                    // Steps over the '\n' that ended the block. At the end of the text this pushes
                    // count1 past the end and the loop stops.
                    count1++;
                    line_count++;
                    progressBar1.Value = line_count;

                }


            }
         
            // Blocks are joined with '\n' only, so any '\r' kept in a block stays in front of the
            // '\n'.
            temp_text = String.Join("\n", lines_A);

            // CAM_text is replaced here, so the next step works on the rewritten text.
            CAM_text = temp_text;
            this.richTextBox2.Text = this.CAM_text;

            progressBar1.Value = 0;
        }

        // i_ingMoziCnt + 1 が数値の時点に移動させる
        private int moziNumberEnd(int IngMoziCnt)
        {

            // Scanning starts one past the letter. The loop accepts digits, '.' and '-' anywhere
            // in the run, so "1-2" is taken whole and then fails float.Parse.
            IngMoziCnt++;
            String MoziNumberEnd_text = Mid_A(CAM_text, IngMoziCnt, 1);
            while (MoziNumberEnd_text == "0" | MoziNumberEnd_text == "1" | MoziNumberEnd_text == "2" | MoziNumberEnd_text == "3" |
                   MoziNumberEnd_text == "4" | MoziNumberEnd_text == "5" | MoziNumberEnd_text == "6" | MoziNumberEnd_text == "7" |
                   MoziNumberEnd_text == "8" | MoziNumberEnd_text == "9" | MoziNumberEnd_text == "." | MoziNumberEnd_text == "-")
            {

                IngMoziCnt++;
                MoziNumberEnd_text = Mid_A(CAM_text, IngMoziCnt, 1);
            }
            // Steps back from the first character that is not part of the number, so the return
            // value is the last number character. For "G01X" with G at 0, the scan stops at 3 and
            // returns 2.
            IngMoziCnt--;


            return IngMoziCnt;

        }




        // i_ingMoziCnt + 1 が数値の時点に移動させる
        private int moziNumberEnd_B(int IngMoziCnt, String S_text)
        {

            // Same scan as moziNumberEnd, but over the given S_text instead of CAM_text.
            IngMoziCnt++;
            String MoziNumberEnd_text = Mid_A(S_text, IngMoziCnt, 1);
            while (MoziNumberEnd_text == "0" | MoziNumberEnd_text == "1" | MoziNumberEnd_text == "2" | MoziNumberEnd_text == "3" |
                    MoziNumberEnd_text == "4" | MoziNumberEnd_text == "5" | MoziNumberEnd_text == "6" | MoziNumberEnd_text == "7" |
                    MoziNumberEnd_text == "8" | MoziNumberEnd_text == "9" | MoziNumberEnd_text == "." | MoziNumberEnd_text == "-")
            {

                IngMoziCnt++;
                MoziNumberEnd_text = Mid_A(S_text, IngMoziCnt, 1);
            }
            IngMoziCnt--;


            return IngMoziCnt;

        }







        /// <summary>
        /// Checks the input, then runs the cylinder conversion. checkBox1 chooses which box must
        /// hold text: richTextBox2 when it is checked, richTextBox1 when it is not.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            if (richTextBox1.Text == "" && !checkBox1.Checked) return;
            if (richTextBox2.Text == "" && checkBox1.Checked) return;

            try
            {
                // Only checks that the diameter parses. The value is read again from
                // textBoxDiameter in OSP_entou_kakou.
                float w = float.Parse(textBoxDiameter2.Text);
            }
            catch
            {
                MessageBox.Show("直径を入力してください");
                // Setting the text to "30" fires textBoxDiameter2_TextChanged, which copies it
                // into textBoxDiameter. That way OSP_entou_kakou can parse the box it reads.
                textBoxDiameter2.Text = "30";
            }




            // This runs before the DXF check, so the keyword test below sees CAM_text as it stands
            // after this call.
            this.LineCheckAndTextCopy();

            if (!checkBox1.Checked)
            {
                // SECTION, HEADER and ENTITIES are DXF section keywords. Text containing them is
                // refused unless checkBox1 is checked.
                if (Regex.Match(this.CAM_text, @"(SECTION|HEADER|ENTITIES)").Success)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }
            OSP_entou_kakou();
        }




        private void OSP_entou_kakou()
        {
            int linemax = this.countGyou;
            int line_count = 0;
            int kaikou_check = 0;
            string[] lines_A = new string[this.countGyou];

            String n = "";
            int CAM_text_gyoutop;
            int count1 = 0;
            int CAM_text_max = this.CAM_text.Length;
            int momi_flag = 0;
            int token3;
            String temp_text = "";
            // This parse has no try block. button29_Click makes sure the mirrored textBoxDiameter2
            // parses, or resets it to 30, before calling this method.
            float w = float.Parse(textBoxDiameter.Text);
            // Only row 1, columns 1 to 3, is used, to hold the converted X, Y and Z values.
            var Num =new float[4,4];

            Num[1, 1] = 0; Num[1, 2] =0; Num[1, 3] = 0;


            float buf,  buf_1 ,buf_2, buf_3, buf_4, buf_5, buf_6, buf_7, buf_8, buf_9;
            buf = 0;buf_1 = 0; buf_2 = 0; buf_3 = 0; buf_4 = 0; buf_5 = 0; buf_6 = 0; buf_7 = 0; buf_8 = 0; buf_9 = 0;

            String buf_n_text, buf_x_text, buf_y_text, buf_z_text, buf_i_text, buf_j_text, buf_k_text, buf_r_text, buf_c_text,
                   buf_m_text, buf_f_text, buf_s_text, buf_t_text, buf_g_text, buf_o_text, buf_text, buf_comment;
            buf_n_text = "";buf_x_text = ""; buf_y_text = ""; buf_z_text = ""; buf_i_text = ""; buf_j_text = ""; buf_k_text = ""; buf_r_text = "";
            buf_c_text = ""; buf_m_text = ""; buf_f_text = ""; buf_s_text = ""; buf_t_text = "";
            buf_g_text = ""; buf_o_text = ""; buf_text = ""; buf_comment = "";






             progressBar1.Maximum = linemax;
            while (CAM_text_max - 1 >= count1)
            {



                String Ginoumozi;
                Ginoumozi = Mid_A(CAM_text, count1, 1);
                momi_flag = 0;
                switch (Ginoumozi)
                {

                    // Same comment handling as in NormalizeGCodeText: closed before the line end,
                    // or else running to the line end with a ')' added.
                    case "(":

                        CAM_text_gyoutop = count1;

                        int gyou_end = CAM_text.IndexOf('\n', count1) < 0 ? CAM_text_max : CAM_text.IndexOf('\n', count1);
                        if (CAM_text.IndexOf(')',count1) < 0 || CAM_text.IndexOf(')', count1) > gyou_end)
                        {
                            count1 = gyou_end;
                            buf_comment = "(" + Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop - 1) + ")";

                        }
                        else
                        {
                            count1 = CAM_text.IndexOf(')', count1);
                            buf_comment = "(" + Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop);
                            count1 += 1;
                        }

                        momi_flag = 1;
                        break;

                    // X is a length along the surface and becomes an angle. The circumference π·w
                    // maps to 360 degrees, counted downward from 360.
                    case "X":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));

                        if (n.IndexOf('.', 0) >= 0 || n == "0") kaikou_check = 1;
                        count1 += 1;

                        try
                        {
                            Num[1, 1] = float.Parse(n);


                            // Example with w = 30: π·w is about 94.25, so X10 gives 360 - 38.2 =
                            // about 321.8, X0 gives 360, and X47.12 gives about 180.
                            Num[1, 1] = 360 + Num[1,1]*360/(3.1415925f * w) * -1;

                            // A negative X would give more than 360, so the angle is capped at
                            // 360. An X larger than the circumference gives a negative angle,
                            // which is not changed.
                            if (Num[1, 1] >= 360) Num[1, 1] = (float)360;



                            if (Num[1, 1] == 0) { buf_x_text = "C" + Num[1, 1].ToString();} else {buf_x_text = "C" + numerical_check(kaikou_check, Num[1, 1].ToString());} 
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1) + "行目の　X　に数値がありません");
                            // The source letter in parentheses marks which input word failed to
                            // parse.
                            buf_x_text = "C(X)";
                        }
                        kaikou_check = 0;
                        momi_flag = 1;
                        break;

                    case "Y":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0 || n == "0") kaikou_check = 1;
                        count1++;
                        try
                        {

                            Num[1, 2] = float.Parse(n);
                            // Y is negated and written as Z, so Y5 becomes Z-5.
                            Num[1, 2] = Num[1, 2] * -1;
                            
                            if (Num[1, 2] == 0) { buf_y_text = "Z" + Num[1, 2].ToString(); } else { buf_y_text = "Z" + numerical_check(kaikou_check, Num[1, 2].ToString()); } 
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1) + "行目の　Y　に数値がありません");
                            buf_y_text = "Z(Y)";
                        }
                        kaikou_check = 0;
                        momi_flag = 1;
                        break;

                    case "Z":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0 || n == "0") kaikou_check = 1;
                        count1++;
                        try
                        {
                            Num[1, 3] = float.Parse(n);


                            // Z is a depth from the surface and becomes a diameter X = w + 2Z.
                            // With w = 30, Z-1 gives X28 and Z0 gives X30.
                            Num[1, 3] = 2 * (w / 2 + Num[1, 3]);
                            
                            if (Num[1, 3] == 0) { buf_z_text = "X" + Num[1, 3].ToString(); } else { buf_z_text = "X" + numerical_check(kaikou_check, Num[1, 3].ToString()); } 
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　Z　に数値がありません");
                            buf_z_text = "X(Z)";
                        }
                          kaikou_check = 0;
                       momi_flag = 1;
                        break;


                    case "I":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0 || n == "0") kaikou_check = 1;
                        count1++;
                        try
                        {
                            buf_3 = float.Parse(n);
                            buf_3 *= -1;
                            if (buf_3 == 0) { buf_i_text = "J" + buf_3.ToString(); } else { buf_i_text = "J" + numerical_check(kaikou_check, buf_3.ToString()); }                
                          }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1) + "行目の　I　に数値がありません");
                            buf_i_text = "J(I)";
                        }
                        kaikou_check = 0;
                        momi_flag = 1;
                        break;

                    case "J":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0 || n == "0") kaikou_check = 1;
                        count1++;
                        try
                        {
                            buf_4 = float.Parse(n);
                            // J is negated and written as K.
                            buf_4 *= -1;
                            if (buf_4 == 0) { buf_j_text = "K" + buf_4.ToString(); } else { buf_j_text = "K" + numerical_check(kaikou_check, buf_4.ToString()); } 
                 
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　J　に数値がありません");
                            buf_j_text = "K(J)";
                        }
                       kaikou_check = 0;
                        momi_flag = 1;
                        break;


                    case "K":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0 || n == "0") kaikou_check = 1;
                        count1++;
                        try
                        {
                            buf_5 = float.Parse(n);
                            if (buf_5 == 0) { buf_k_text = "I" + buf_5.ToString(); } else { buf_k_text = "I" + numerical_check(kaikou_check, buf_5.ToString()); } 

                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1) + "行目の　K　に数値がありません");
                            buf_k_text = "K";
                        }
                          kaikou_check = 0;
                        momi_flag = 1;
                        break;


                    case "R":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0 || n == "0") kaikou_check = 1;
                        count1++;
                        try
                        {
                            buf_6 = float.Parse(n);
                            if (buf_6 == 0) { buf_r_text = "R" + buf_6.ToString(); } else { buf_r_text = "R" + numerical_check(kaikou_check, buf_6.ToString()); } 
                    
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1) + "行目の　R　に数値がありません");
                            buf_r_text = "R";
                        }
                        kaikou_check = 0;
                       momi_flag = 1;
                        break;


                    // A C already in the input is kept as it is. A block with both X and C
                    // therefore outputs two C words: the one from X first, then the original.
                    case "C":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0 || n == "0") kaikou_check = 1;
                        count1++;
                        try
                        {
                            buf_7 = float.Parse(n);
                            if (buf_7 == 0) { buf_c_text = "C" + buf_7.ToString(); } else { buf_c_text = "C" + numerical_check(kaikou_check, buf_7.ToString()); }         
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　C　に数値がありません");
                            buf_c_text = "C";
                        }
                          kaikou_check = 0;
                        momi_flag = 1;
                        break;


                    case "O":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0) kaikou_check = 1;
                        count1++;
                        try
                        {
                            buf_o_text = "O" + n;
                        }
                         catch
                         {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　O　に数値がありません");
                            buf_o_text = "O";
                         }
                        kaikou_check = 0;
                        momi_flag = 1;
                        break;


                    case "N":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0) kaikou_check = 1;
                        count1++;
                        try
                        {

                            buf_9 = float.Parse(n);
                            buf_n_text = "N" + numerical_check(kaikou_check, buf_9.ToString());
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　N　に数値がありません");
                            buf_m_text = "N";
                        }
                          kaikou_check = 0;
                        momi_flag = 1;
                        break;

                    case "G":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0) kaikou_check = 1;
                        count1++;
                        try
                        {

                            buf = float.Parse(n);
                            // Same G padding as in NormalizeGCodeText, including G0 becoming G01.
                            // G90 and G91 are not tracked in this pass.
                            if (buf == 0) { buf_g_text += "G01"; } else if (buf < 10) { buf_g_text = buf_g_text + "G0" + numerical_check(kaikou_check, buf.ToString()); } else { buf_g_text = buf_g_text + "G" + numerical_check(kaikou_check, buf.ToString()); }

                        }
                          catch
                         {
                            MessageBox.Show(Convert.ToString(line_count + 1) + "行目の　G　に数値がありません");
                            buf_g_text = "G";
                         }
                        kaikou_check = 0;
                        momi_flag = 1;
                        break;

                    case "M":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0) kaikou_check = 1;
                        count1++;

                        try
                        {

                            buf_8 = float.Parse(n);
                            if (buf_8 < 10) { buf_m_text = buf_m_text + "M0" + numerical_check(kaikou_check, buf_8.ToString()); } else { buf_m_text = buf_m_text + "M" + numerical_check(kaikou_check, buf_8.ToString()); }
                      
                        }
                         catch
                         {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　M　に数値がありません");
                            buf_m_text = "M";
                         }
                       kaikou_check = 0;
                        momi_flag = 1;
                        break;


                    case "F":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0) kaikou_check = 1;
                        count1++;
                        try
                        {
                            buf_1 = float.Parse(n);
                            buf_f_text = "F" + numerical_check(kaikou_check, buf_1.ToString());
                        }
                         catch
                         {
                            MessageBox.Show(Convert.ToString(line_count + 1) + "行目の　F　に数値がありません");
                            buf_f_text = "F";
                         }
                        kaikou_check = 0;
                        momi_flag = 1;
                        break;




                    case "S":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0) kaikou_check = 1;
                        count1++;
                        try
                        {
                            buf_2 = float.Parse(n);

                            buf_s_text = "S" + numerical_check(kaikou_check, buf_2.ToString());
                        }
                         catch
                         {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　S　に数値がありません");
                            buf_s_text = "S";
                         }
                        kaikou_check = 0;
                        momi_flag = 1;
                        break;


                    case "T":

                        CAM_text_gyoutop = count1;
                        count1 = moziNumberEnd(count1);
                        n = (Mid_A(CAM_text, CAM_text_gyoutop + 1, count1 - CAM_text_gyoutop));
                        if (n.IndexOf('.', 0) >= 0) kaikou_check = 1;
                        count1++;
                        try
                        {
                            buf_3 = float.Parse(n);
                            buf_t_text = "T" + numerical_check(kaikou_check, buf_3.ToString());
                      
                        }
                         catch
                         {
                            MessageBox.Show(Convert.ToString(line_count + 1)  + "行目の　T　に数値がありません");
                            buf_t_text = "T";
                         }
                        kaikou_check = 0;
                        momi_flag = 1;
                        break;


                    // Empty-line path, the same as in NormalizeGCodeText: a '\n' at the start of a
                    // pass is written as an empty entry, and consecutive ones each take a line.
                    case "\n":


                        if (momi_flag != 0) break;
                        lines_A[line_count] = "";
                        count1++;
                        line_count++;
                        progressBar1.Value = line_count;
                        Ginoumozi = Mid_A(CAM_text, count1, 1);

                        while (Ginoumozi == "\n")
                        {
                            line_count++;
                            progressBar1.Value = line_count;
                            lines_A[line_count] = "";
                            count1++;
                            Ginoumozi = Mid_A(CAM_text, count1, 1);
                        }
                        momi_flag = 0;
                        break;

                    default:
                        // Other characters, including spaces, are collected and written after
                        // every address word in the block.
                        buf_text += Mid_A(CAM_text, count1, 1);
                        count1++;
                        momi_flag = 1;
                        break;

                }


                // Blocks that end in '\n' are flushed, and a last line with no line break is
                // flushed when the text ends.
                token3 = this.CAM_text.IndexOf('\n', count1);
                if (token3 == count1 || (count1 >= CAM_text_max && momi_flag != 0))
                {

                    // Output letters come in the order O, N, T, G, X (from Z), Z (from Y), C (from
                    // X), R, I (from K), K (from J), J (from I), C, S, M, F. The entry is assigned
                    // rather than appended, so anything already in lines_A at this index is lost.
                    lines_A[line_count] = buf_o_text + buf_n_text + buf_t_text + buf_g_text + buf_z_text + buf_y_text + buf_x_text + buf_r_text + buf_k_text + 
                                            buf_j_text + buf_i_text + buf_c_text +
                                      buf_s_text + buf_m_text + buf_f_text + buf_text + buf_comment;


                    buf_x_text = "";
                    buf_y_text = "";
                    buf_z_text = "";
                    buf_i_text = "";
                    buf_j_text = "";
                    buf_k_text = "";
                    buf_r_text = "";
                    buf_c_text = "";

                    buf_o_text = "";
                    buf_g_text = "";
                    buf_n_text = "";
                    buf_m_text = "";
                    buf_s_text = "";
                    buf_f_text = "";
                    buf_t_text = "";
                    buf_text = "";
                    buf_comment = "";





                    // Steps over the '\n' that ended the block before the next pass.
                    count1++;
                    line_count++;
                    progressBar1.Value = line_count;

                }


            }



            temp_text = String.Join("\n", lines_A);

            CAM_text = temp_text;

            progressBar1.Value = 0;


            // ConvertCamLines runs on the rewritten CAM_text. This method does not set
            // richTextBox2 itself.
            this.ConvertCamLines();

        }

        private void textBoxDiameter2_TextChanged(object sender, EventArgs e)
        {
            // The two diameter boxes mirror each other, so whichever one the user edits,
            // textBoxDiameter holds the value OSP_entou_kakou reads.
            textBoxDiameter.Text = textBoxDiameter2.Text;
        }

        private void textBoxDiameter_TextChanged(object sender, EventArgs e)
        {
            textBoxDiameter2.Text = textBoxDiameter.Text;
        }


    }
}
