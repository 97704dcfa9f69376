/*
 * Rewrites the NC program held in CAM_text one row at a time: it walks the text character by
 * character, sorts each address word into its own buffer, and writes the buffers out in a fixed
 * order whenever the cursor reaches a row's newline. ConvertCamLines parses the letters X Y Z I J
 * K R N G C M F O S T and rebuilds each word. It tracks whether the C axis is moving up or down
 * and adds M15 or M16 to the row where that direction flips, then shows the result in
 * richTextBox2. C360under is started from button47_Click and only rewrites C words, keeping their
 * values within ±360, before passing the text to NormalizeGCodeText. Both methods share the same
 * cursor, row counter and newline rules, and both write into an array sized by countGyou, so that
 * count must cover every row of CAM_text.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsApplication1 {
    public partial class Form1 : Form {

        /// <summary>
        /// Builds one output entry per row in wnigo and joins them back into CAM_text. Words are
        /// emitted in the fixed order O N T G X Z Y I J K R C S M F, then other characters, then
        /// the comment, regardless of the order typed, so "Y2X1Z3" comes out as "X1Z3Y2".
        /// </summary>
        private void ConvertCamLines() {
            int g_count = countGyou;
            // Output row index: it indexes wnigo and sets progressBar1.Value, so it must never
            // exceed countGyou, the length and maximum of both.
            int g = 0;
            // Flag handed to numerical_check: set to 1 when the number text contains a decimal
            // point (for axis, arc and C words also when it is exactly "0"), and reset to 0 after
            // every word.
            int k = 0;
            string[] wnigo = new string[countGyou];
            string m;
            string L = "";
            int o = 0;
            // Scanning runs while the cursor t is below this length.
            int q = CAM_text.Length;
            int t = 0;
            // Reset to 0 at the start of every pass and set to 1 by each case that consumed a
            // character; the end-of-text test below reads it.
            int kirikae = 0;
            int u;
            // 15 after a zero-or-positive C move and 16 after a negative one; w2Flag records a
            // change since the last written row, so the M word is written once per reversal.
            int w2 = 15;//デフォルトはM15  極座標補間はM16
            bool w2Flag = false;
            // Row 0 holds the previous value, row 1 the current one and row 2 their difference;
            // columns 1 to 3 receive X, Y and Z, and column 4 is the C axis that the direction
            // logic uses.
            float[,] xyz = new float[3, 5];
            xyz[0, 1] = 0; xyz[0, 2] = 0; xyz[0, 3] = 0; xyz[0, 4] = 0;
            xyz[1, 1] = 0; xyz[1, 2] = 0; xyz[1, 3] = 0; xyz[1, 4] = 0;
            xyz[2, 1] = 0; xyz[2, 2] = 0; xyz[2, 3] = 0; xyz[2, 4] = 0;
            float ijrc;
            float ijrc_tmp;
            float F;
            float S;
            float T;
            float N;
            string xout = "";
            string yout = "";
            string zout = "";
            string iout = "";
            string jout = "";
            string kout = "";
            string rout = "";
            string cout = "";
            string Nout = "";
            string Mout = "";
            string Gout = "";
            string Fout = "";
            string Sout = "";
            string Tout = "";
            string Oout = "";
            string etcout = "";
            string comment_out = "";
            // 0 after a G90 word and 1 after G91; it starts at 0 and persists across rows,
            // deciding whether a C value is an absolute position or itself a move.
            byte g91flg = 0;
            progressBar1.Maximum = g_count;
            while (t <= q - 1) {
                // One character at the cursor picks the case; each case leaves t on the first
                // character it has not consumed.
                m = Mid_A(CAM_text, t, 1);
                kirikae = 0;
                switch (m) {
                    case "(":
                        u = t;
                        // Index of this row's newline, or the text length when the comment is on
                        // the last row.
                        int gyou_end = CAM_text.IndexOf('\n', t) < 0 ? q : CAM_text.IndexOf('\n', t);
                        // With no ')' on the row, the comment runs to the newline and a ')' is
                        // added, so "(ABC" becomes "(ABC)"; t is left on the newline, and that
                        // makes the check after the switch write the row.
                        if (CAM_text.IndexOf(')', t) < 0 || CAM_text.IndexOf(')', t) > gyou_end) {
                            t = gyou_end;
                            comment_out = "(" + Mid_A(CAM_text, u + 1, t - u - 1) + ")";
                        }
                        else {
                            // With a ')' on the row, the span through it is kept and t steps past
                            // it. A second comment on the same row replaces the first.
                            t = CAM_text.IndexOf(')', t);
                            comment_out = "(" + Mid_A(CAM_text, u + 1, t - u);
                            t++;
                        }
                        kirikae = 1;
                        break;
                    case "X":
                        u = t;
                        // The cursor moves to the position moziNumberEnd returns; the text after
                        // the letter up to that position becomes L, and t++ then steps past it.
                        t = moziNumberEnd(t);
                        L = Mid_A(CAM_text, u + 1, t - u);
                        // Example: "X12.5" or "X0" set k to 1, while "X12" leaves it 0.
                        if (L.IndexOf('.', 0) >= 0 || L == "0") k = 1;
                        t++;
                        try {
                            xyz[1, 1] = float.Parse(L);
                            // A zero value is written as the letter plus the float's own text,
                            // without going through numerical_check.
                            if (xyz[1, 1] == 0) {
                                xout = "X" + xyz[1, 1].ToString();
                            }
                            else {
                                xout = "X" + numerical_check(k, xyz[1, 1].ToString());
                            }
                        } catch {
                            // On a parse failure (for instance a letter with no digits) the row
                            // number g+1 is shown, the bare letter is kept, and scanning goes on.
                            MessageBox.Show(Convert.ToString(g + 1) + "行目の　X　に数値がありません");
                            xout = "X";
                        }
                        k = 0;
                        kirikae = 1;
                        break;
                    // Same steps as X, with the value kept in xyz[1, 2].
                    case "Y":
                        u = t;
                        t = moziNumberEnd(t);
                        L = Mid_A(CAM_text, u + 1, t - u);
                        if (L.IndexOf('.', 0) >= 0 || L == "0") k = 1;
                        t++;
                        try {
                            xyz[1, 2] = float.Parse(L);
                            if (xyz[1, 2] == 0) {
                                yout = "Y" + xyz[1, 2].ToString();
                            }
                            else {
                                yout = "Y" + numerical_check(k, xyz[1, 2].ToString());
                            }
                        } catch {
                            MessageBox.Show(Convert.ToString(g + 1) + "行目の　Y　に数値がありません");
                            yout = "Y";
                        }
                        k = 0;
                        kirikae = 1;
                        break;
                    // Same steps as X, with the value kept in xyz[1, 3].
                    case "Z":
                        u = t;
                        t = moziNumberEnd(t);
                        L = Mid_A(CAM_text, u + 1, t - u);
                        if (L.IndexOf('.', 0) >= 0 || L == "0") k = 1;
                        t++;
                        try {
                            xyz[1, 3] = float.Parse(L);
                            if (xyz[1, 3] == 0) {
                                zout = "Z" + xyz[1, 3].ToString();
                            }
                            else {
                                zout = "Z" + numerical_check(k, xyz[1, 3].ToString());
                            }
                        } catch {
                            MessageBox.Show(Convert.ToString(g + 1) + "行目の　Z　に数値がありません");
                            zout = "Z";
                        }
                        k = 0;
                        kirikae = 1;
                        break;
                    // I, J, K and R are parsed into scratch floats only to format the word; no
                    // position is stored for them.
                    case "I":
                        u = t;
                        t = moziNumberEnd(t);
                        L = Mid_A(CAM_text, u + 1, t - u);
                        if (L.IndexOf('.', 0) >= 0 || L == "0") k = 1;
                        t++;
                        try {
                            ijrc = float.Parse(L);
                            if (ijrc == 0) {
                                iout = "I" + ijrc.ToString();
                            }
                            else {
                                iout = "I" + numerical_check(k, ijrc.ToString());
                            }
                        }
                        catch {
                            MessageBox.Show(Convert.ToString(g + 1) + "行目の　I　に数値がありません");
                            iout = "I";
                        }
                        k = 0;
                        kirikae = 1;
                        break;
                    case "J":
                        u = t;
                        t = moziNumberEnd(t);
                        L = Mid_A(CAM_text, u + 1, t - u);
                        if (L.IndexOf('.', 0) >= 0 || L == "0") k = 1;
                        t++;
                        try {
                            ijrc_tmp = float.Parse(L);
                            if (ijrc_tmp == 0) {
                                jout = "J" + ijrc_tmp.ToString();
                            }
                            else {
                                jout = "J" + numerical_check(k, ijrc_tmp.ToString());
                            }
                        }
                        catch {
                            MessageBox.Show(Convert.ToString(g + 1) + "行目の　J　に数値がありません");
                            jout = "J";
                        }
                        k = 0;
                        kirikae = 1;
                        break;
                    case "K":
                        u = t;
                        t = moziNumberEnd(t);
                        L = Mid_A(CAM_text, u + 1, t - u);
                        if (L.IndexOf('.', 0) >= 0 || L == "0") k = 1;
                        t++;
                        try {
                            ijrc_tmp = float.Parse(L);
                            if (ijrc_tmp == 0) {
                                kout = "K" + ijrc_tmp.ToString();
                            }
                            else {
                                kout = "K" + numerical_check(k, ijrc_tmp.ToString());
                            }
                        }
                        catch {
                            MessageBox.Show(Convert.ToString(g + 1) + "行目の　K　に数値がありません");
                            kout = "K";
                        }
                        k = 0;
                        kirikae = 1;
                        break;
                    case "R":
                        u = t;
                        t = moziNumberEnd(t);
                        L = Mid_A(CAM_text, u + 1, t - u);
                        if (L.IndexOf('.', 0) >= 0 || L == "0") k = 1;
                        t++;
                        try {
                            ijrc_tmp = float.Parse(L);
                            if (ijrc_tmp == 0) {
                                rout = "R" + ijrc_tmp.ToString();
                            }
                            else {
                                rout = "R" + numerical_check(k, ijrc_tmp.ToString());
                            }
                        }
                        catch {
                            MessageBox.Show(Convert.ToString(g + 1) + "行目の　R　に数値がありません");
                            rout = "R";
                        }
                        k = 0;
                        kirikae = 1;
                        break;
                    case "N":
                        u = t;
                        t = moziNumberEnd(t);
                        L = Mid_A(CAM_text, u + 1, t - u);
                        // Only a decimal point sets k here, so "N0" still goes through
                        // numerical_check, unlike the axis letters.
                        if (L.IndexOf('.', 0) >= 0) k = 1;
                        t++;
                        try {
                            N = float.Parse(L);
                            Nout = "N" + numerical_check(k, N.ToString());
                        }
                        catch {
                            MessageBox.Show(Convert.ToString(g + 1) + "行目の　N　に数値がありません");
                            Nout = "N";
                        }
                        k = 0;
                        kirikae = 1;
                        break;
                    // G words are appended with +=, so several G words on one row are all kept in
                    // the order read.
                    case "G":
                        u = t;
                        t = moziNumberEnd(t);
                        L = Mid_A(CAM_text, u + 1, t - u);
                        if (L.IndexOf('.', 0) >= 0) k = 1;
                        t++;
                        try {
                            S = float.Parse(L);
                            // G0 is written out as G01; values 1 to 9 get a "G0" prefix, and
                            // values of 10 or more a plain "G".
                            if (S == 0) {
                                Gout += "G01";
                            }
                            else if (S < 10) {
                                Gout += "G0" + numerical_check(k, S.ToString());
                            }
                            else
                            {
                                Gout += "G" + numerical_check(k, S.ToString());
                                // Only G90 and G91 change the mode flag, and the new mode holds
                                // until the next of these words.
                                if (S == 90) g91flg = 0;
                                else if (S == 91) g91flg = 1;
                            }
                        }
                        catch {
                            MessageBox.Show(Convert.ToString(g + 1) + "行目の　G　に数値がありません");
                            // A failed G word resets the buffer to "G", which drops any G words
                            // already read on this row.
                            Gout = "G";
                        }
                        k = 0;
                        kirikae = 1;
                        break;
                    case "C":
                        u = t;
                        t = moziNumberEnd(t);
                        L = Mid_A(CAM_text, u + 1, t - u);
                        if (L.IndexOf('.', 0) >= 0 || L == "0") k = 1;
                        t++;
                        try {
                            // Absolute mode: the move is the difference between this C value and
                            // the previous one.
                            if (g91flg == 0)
                            {
                                // The current value is shifted to "previous" before the new one is
                                // read. Example: previous C90, new C30, difference -60, so w2
                                // becomes 16; if it was 15, w2Flag is set and the row ends in M16.
                                xyz[0, 4] = xyz[1, 4];
                                xyz[1, 4] = float.Parse(L);
                                xyz[2, 4] = xyz[1, 4] - xyz[0, 4];
                                // A change smaller than 0.001 writes no C word at all, and the
                                // direction is left unchanged, although xyz[1, 4] still records
                                // the new value.
                                if (Math.Abs(xyz[2, 4]) >= 0.001f)
                                {
                                    if (xyz[2, 4] >= 0)
                                    {
                                        if (w2 == 16)
                                        {
                                            w2Flag = true;
                                        }
                                        w2 = 15;
                                    }
                                    else
                                    {
                                        if (w2 == 15)
                                        {
                                            w2Flag = true;
                                        }
                                        w2 = 16;
                                    }
                                    if (xyz[1, 4] == 0) cout = "C" + xyz[1, 4].ToString();
                                    else cout = "C" + numerical_check(k, xyz[1, 4].ToString());
                                }
                            }
                            else {
                                // Incremental mode: the value itself is the move, so its sign
                                // alone sets the direction; the previous-value slot is not updated
                                // here.
                                xyz[1, 4] = float.Parse(L);
                                if (Math.Abs(xyz[1, 4]) >= 0.001f)
                                {
                                    if (xyz[1, 4] >= 0)
                                    {
                                        if (w2 == 16)
                                        {
                                            w2Flag = true;
                                        }
                                        w2 = 15;
                                    }
                                    else
                                    {
                                        if (w2 == 15)
                                        {
                                            w2Flag = true;
                                        }
                                        w2 = 16;
                                    }
                                    if (xyz[1, 4] == 0) cout = "C" + xyz[1, 4].ToString();
                                    else cout = "C" + numerical_check(k, xyz[1, 4].ToString());
                                }
                            }
                        }
                        catch {
                            MessageBox.Show(Convert.ToString(g + 1) + "行目の　C　に数値がありません");
                            // A failed C word is appended straight to the row's entry, so the bare
                            // "C" lands ahead of all the other words of that row.
                            wnigo[g] = wnigo[g] + "C";
                        }
                        k = 0;
                        kirikae = 1;
                        break;
                    // M words also accumulate with +=; values below 10 get an "M0" prefix.
                    case "M":
                        u = t;
                        t = moziNumberEnd(t);
                        L = Mid_A(CAM_text, u + 1, t - u);
                        if (L.IndexOf('.', 0) >= 0) k = 1;
                        t++;
                        try {
                            S = float.Parse(L);
                            if (S < 10) {
                                Mout += "M0" + numerical_check(k, S.ToString());
                            }
                            else {
                                Mout += "M" + numerical_check(k, S.ToString());
                            }
                        }
                        catch {
                            MessageBox.Show(Convert.ToString(g + 1) + "行目の　M　に数値がありません");
                            // A failed M word resets the buffer to "M", dropping M words read
                            // earlier on the row.
                            Mout = "M";
                        }
                        k = 0;
                        kirikae = 1;
                        break;
                    // F, S and T are parsed and passed through numerical_check, with k set only by
                    // a decimal point.
                    case "F":
                        u = t;
                        t = moziNumberEnd(t);
                        L = Mid_A(CAM_text, u + 1, t - u);
                        if (L.IndexOf('.', 0) >= 0) k = 1;
                        t++;
                        try {
                            F = float.Parse(L);
                            Fout = "F" + numerical_check(k, F.ToString());
                        }
                        catch {
                            MessageBox.Show(Convert.ToString(g + 1) + "行目の　F　に数値がありません");
                            Fout = "F";
                        }
                        k = 0;
                        kirikae = 1;
                        break;
                    case "O":
                        u = t;
                        t = moziNumberEnd(t);
                        L = Mid_A(CAM_text, u + 1, t - u);
                        if (L.IndexOf('.', 0) >= 0) k = 1;
                        t++;
                        try {
                            // The O value is kept exactly as typed; it is never parsed.
                            Oout = "O" + L;
                        }
                        catch {
                            MessageBox.Show(Convert.ToString(g + 1) + "行目の　O　に数値がありません");
                            Oout = "O";
                        }
                        k = 0;
                        kirikae = 1;
                        break;
                    case "S":
                        u = t;
                        t = moziNumberEnd(t);
                        L = Mid_A(CAM_text, u + 1, t - u);
                        if (L.IndexOf('.', 0) >= 0) k = 1;
                        t++;
                        try {
                            S = float.Parse(L);
                            Sout = "S" + numerical_check(k, S.ToString());
                        }
                        catch {
                            MessageBox.Show(Convert.ToString(g + 1) + "行目の　S　に数値がありません");
                            Sout = "S";
                        }
                        k = 0;
                        kirikae = 1;
                        break;
                    case "T":
                        u = t;
                        t = moziNumberEnd(t);
                        L = Mid_A(CAM_text, u + 1, t - u);
                        if (L.IndexOf('.', 0) >= 0) k = 1;
                        t++;
                        try {
                            T = float.Parse(L);
                            Tout = "T" + numerical_check(k, T.ToString());
                        }
                        catch {
                            MessageBox.Show(Convert.ToString(g + 1) + "行目の　T　に数値がありません");
                            Tout = "T";
                        }
                        k = 0;
                        kirikae = 1;
                        break;
                    // The cursor starts a pass on a newline only for empty rows, because writing a
                    // row already steps past its newline. Each newline in a run gives one empty
                    // entry; "X1\n\nY2" yields rows "X1", "" and "Y2".
                    case "\n":
                        if (kirikae == 0) {
                            wnigo[g] = "";
                            t++;
                            g++;
                            progressBar1.Value = g;
                            m = Mid_A(CAM_text, t, 1);
                            while (m == "\n") {
                                g++;
                                progressBar1.Value = g;
                                wnigo[g] = "";
                                t++;
                                m = Mid_A(CAM_text, t, 1);
                            }
                            kirikae = 0;
                        }
                        break;
                    default:
                        // Every other character is copied unchanged: spaces, lowercase letters,
                        // digits that follow no handled letter, and any carriage return. On rows
                        // ending in "\r\n" the carriage return is therefore written ahead of the
                        // comment and of any M15 or M16.
                        etcout = etcout + Mid_A(CAM_text, t, 1);
                        t++;
                        kirikae = 1;
                        break;
                }
                // A line is written only when the cursor stands exactly on its newline. Text after
                // the last newline is written once the cursor reaches the end of the text.
                o = CAM_text.IndexOf('\n', t);
                // The kirikae test keeps text that ends in newlines (already turned into empty
                // rows by the newline case) from getting one more row written at the end.
                if (o == t || (o < 0 && t >= q && kirikae == 1)) {
                    // The entry starts with whatever it already holds, which is null (adding
                    // nothing) or a bare "C" from a failed C word.
                    wnigo[g] = wnigo[g] + Oout + Nout + Tout + Gout + xout +zout+ yout + iout + jout + kout + rout + cout + Sout + Mout + Fout + etcout + comment_out;

                    // The word buffers are cleared so nothing carries into the next row; xyz,
                    // g91flg, w2 and w2Flag deliberately persist.
                    xout = "";
                    yout = "";
                    zout = "";
                    iout = "";
                    jout = "";
                    kout = "";
                    rout = "";
                    cout = "";
                    Oout = "";
                    Gout = "";
                    Nout = "";
                    Mout = "";
                    Sout = "";
                    Fout = "";
                    Tout = "";
                    etcout = "";
                    comment_out = "";

                    // The direction M word goes at the very end of the row on which the C
                    // direction changed, and the flag is cleared so later rows do not repeat it.
                    if (w2Flag)
                    {
                        if (w2 == 15) wnigo[g] = wnigo[g] + "M15";
                        else if (w2 == 16) wnigo[g] = wnigo[g] + "M16";
                        w2Flag = false;
                    }
                    // Steps past the newline and moves to the next output row.
                    t++;
                    g++;
                    progressBar1.Value = g;
                }
            }
            
                // Rows are rejoined with a bare "\n"; the result replaces CAM_text.
                string SalonString = string.Join("\n", wnigo);
                CAM_text = SalonString;

            // Shows the converted text and clears the progress bar.
            richTextBox2.Text = CAM_text;
            progressBar1.Value = 0;
        }


        /// <summary>
        /// Starts the C-axis range conversion. checkBox1 decides which box must hold text:
        /// richTextBox1 when unchecked, richTextBox2 when checked.
        /// </summary>
        private void button47_Click(object sender, EventArgs e) {
            if (richTextBox1.Text == ""
                && checkBox1.Checked == false)
                return;
            if (richTextBox2.Text == ""
                && checkBox1.Checked == true)
                return;

            LineCheckAndTextCopy();

            if (checkBox1.Checked == false) {
                // Only when checkBox1 is unchecked, the text is refused if any of the words
                // SECTION, HEADER or ENTITIES appears anywhere in CAM_text (comments included),
                // since those mark DXF drawing data rather than an NC program.
                if (System.Text.RegularExpressions.Regex.Match(CAM_text, "(SECTION|HEADER|ENTITIES)").Success == true) {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }
            // The conversion runs only after LineCheckAndTextCopy and the checks above.
            C360under();
        }




        /// <summary>
        /// Uses the same scanner as ConvertCamLines but recognises only comments, C words and
        /// newlines. Every other character, address letters and their digits included, passes
        /// through unchanged in etcout.
        /// </summary>
        private void C360under() {
            int g_count = countGyou;
            int g = 0;
            int k = 0;
            string[] wnigo = new string[countGyou];
            string m;
            string L = "";
            int o = 0;
            int q = CAM_text.Length;
            int t = 0;
            int kirikae = 0;
            int u;
            int w2 = 15;//一応、とぎれると考えて15（左上...カッタが左で形が上っていう。旋盤用語）
            bool w2Flag = false;
            float[,] xyz = new float[3, 4];
            xyz[0, 1] = 0; xyz[0, 2] = 0; xyz[0, 3] = 0;
            xyz[1, 1] = 0; xyz[1, 2] = 0; xyz[1, 3] = 0;
            xyz[2, 1] = 0; xyz[2, 2] = 0; xyz[2, 3] = 0;
            float ijrc;
            string xout = "";
            string yout = "";
            string zout = "";
            string iout = "";
            string jout = "";
            string kout = "";
            string rout = "";
            string cout = "";
            string Nout = "";
            string Mout = "";
            string Gout = "";
            string Fout = "";
            string Sout = "";
            string Tout = "";
            string Oout = "";
            string etcout = "";
            string comment_out = "";
            progressBar1.Maximum = g_count;

            while (t <= q - 1) {
                m = Mid_A(CAM_text, t, 1);
                kirikae = 0;
                switch (m) {
                    case "(":
                        u = t;
                        // Comment handling is identical to ConvertCamLines: an unclosed comment
                        // gets a ')' and leaves t on the newline.
                        int gyou_end = CAM_text.IndexOf('\n', t) < 0 ? q : CAM_text.IndexOf('\n', t);
                        if (CAM_text.IndexOf(')', t) < 0 || CAM_text.IndexOf(')', t) > gyou_end) {
                            t = gyou_end;
                            comment_out = "(" + Mid_A(CAM_text, u + 1, t - u - 1) + ")";
                        }
                        else {
                            t = CAM_text.IndexOf(')', t);
                            comment_out = "(" + Mid_A(CAM_text, u + 1, t - u);
                            t++;
                        }
                        kirikae = 1;
                        break;
                    case "C":
                        u = t;
                        t = moziNumberEnd(t);
                        L = Mid_A(CAM_text, u + 1, t - u);
                        if (L.IndexOf('.', 0) >= 0 || L == "0") k = 1;
                        t++;
                        try {
                            // The % operator keeps the sign of the value: C725.5 becomes C5.5,
                            // C-400 becomes C-40 and C720 becomes C0; exactly 360 or -360 is left
                            // as is. k still comes from the original text, so "C725.5" is
                            // formatted with k = 1.
                            if (float.Parse(L) > 360f) cout = "C" + numerical_check(k, (float.Parse(L) % 360f).ToString());
                            else if (float.Parse(L) < -360f) cout = "C" + numerical_check(k, (float.Parse(L) % 360f).ToString());
                            else cout = "C" + numerical_check(k, float.Parse(L).ToString());
                        }
                        catch {
                            // As in ConvertCamLines, a failed C word puts a bare "C" at the front
                            // of the row's entry.
                            MessageBox.Show(Convert.ToString(g + 1) + "行目の　C　に数値がありません");
                            wnigo[g] = wnigo[g] + "C";
                        }
                        k = 0;
                        kirikae = 1;
                        break;
                    case "\n":
                        // Empty rows become empty entries, exactly as in ConvertCamLines.
                        if (kirikae == 0) {
                            wnigo[g] = "";
                            t++;
                            g++;
                            progressBar1.Value = g;
                            m = Mid_A(CAM_text, t, 1);
                            while (m == "\n") {
                                g++;
                                progressBar1.Value = g;
                                wnigo[g] = "";
                                t++;
                                m = Mid_A(CAM_text, t, 1);
                            }
                            kirikae = 0;
                        }
                        break;
                    default:
                        // Since all other words are collected here and written after cout, the
                        // rewritten C word moves to the front of its row: "N10X5C400" becomes
                        // "C40N10X5".
                        etcout = etcout + Mid_A(CAM_text, t, 1);
                        t++;
                        kirikae = 1;
                        break;
                }
                o = CAM_text.IndexOf('\n', t);
                // A row is written only when the cursor stands on its newline; unlike
                // ConvertCamLines, this method has no branch for text after the last newline.
                if (o == t) {
                    // Only cout, etcout and comment_out can be non-empty here, so a row is always
                    // C word, then the remaining text, then the comment.
                    wnigo[g] = wnigo[g] + Oout + Nout + Tout + Gout + xout + zout + yout + iout + jout + kout + rout + cout + Sout + Mout + Fout + etcout + comment_out;
                    xout = "";
                    yout = "";
                    zout = "";
                    iout = "";
                    jout = "";
                    kout = "";
                    rout = "";
                    cout = "";
                    Oout = "";
                    Gout = "";
                    Nout = "";
                    Mout = "";
                    Sout = "";
                    Fout = "";
                    Tout = "";
                    etcout = "";
                    comment_out = "";
                    if (w2Flag)
                    {
                        if (w2 == 15) wnigo[g] = wnigo[g] + "M15";
                        else if (w2 == 16) wnigo[g] = wnigo[g] + "M16";
                        w2Flag = false;
                    }
                    t++;
                    g++;
                    progressBar1.Value = g;
                }
            }

            // Rows are rejoined with "\n" into CAM_text.
            string SalonString = string.Join("\n", wnigo);
            CAM_text = SalonString;

            // NormalizeGCodeText is applied to the rejoined text; this method does not write
            // richTextBox2 itself.
            NormalizeGCodeText();

            // The progress bar is cleared once the text has been handed on.
            progressBar1.Value = 0;
        }



    }
}
