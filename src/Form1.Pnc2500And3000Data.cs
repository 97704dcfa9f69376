/*
 * Converts G-code text held in Send_Receive_Text into output for two machine types, and sends
 * prepared text over serialPort1 one line at a time. NcData_PNC2500out_Chenge strips "(...)"
 * comments from Send_Receive_Text and tags each address letter with a "⇒" marker. It then turns
 * each line's move into a "Z" step in hundredths and leaves the result in stNextStepOut.
 * Arrangement_PNC3000 rewrites each line with scaled coordinates, a G92 origin, a capped feed and
 * filtered G and M words, shows it in richTextBox1, and leaves it in Send_Receive_Text with a "行"
 * line after every line. SendCAMM3_PNC2500 turns newlines into CR LF, resets the send index and
 * enables Timer1. Loop_PNC2500 reads that index and writes characters until one newline has gone
 * out, highlights the sent line in red and, after the last line, stops the loop and restores the
 * text boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace WindowsFormsApplication1
{
    /// <summary>
    /// CAMM-3制御
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// CAM-情報/NCData
        /// </summary>
        private void NcData_PNC2500out_Chenge()//CAM-情報データ生成
        {
            int count = 0;
            string MOZI;
            string string_susu = "";
            int bangou = 0;
            int bangou_end = 0;
            string hairetu = "";
            // One row per axis (0 X, 1 Y, 2 Z). Column 0 is the position at the start of the
            // current line and column 1 its end point. Parsed X/Y/Z values overwrite column 1, and
            // column 1 is copied into column 0 after each move line.
            float[,] K = new float[3, 2];
            K[0, 0] = 0.0f; K[1, 0] = 0.0f; K[2, 0] = 0.0f;
            K[0, 1] = 0.0f; K[1, 1] = 0.0f; K[2, 1] = 0.0f;
            float sI = 0.0f;//Ｉの相対値保存
            float sJ = 0.0f;//Ｊの相対値保存
            float gR = 0.0f;//Ｒの値仮貯め

            float FmaxOut;
            float gS = 0.0f;//S0000格納用
            float gM = 0.0f;//M値格納用
            bool bAbusolut = true;//絶対値true、相対値false
            float G = 0.0f;
            // Holds the last G0–G3 motion code. Like GPlane and bAbusolut, it stays in force on
            // later lines until another G word changes it.
            int GD = 0;
            int GPlane = 17;//平面指定(G17～G19)
            bool bXYZ = false;
            bool bIJ = false;
            bool bR = false;
            bool bX = false;
            bool bY = false;
            bool bZ = false;
            bool bEnter = false;


            int startcho = 0;//(小カッコ開始場所保存
            int endcho = 0;//(小カッコ終了場所保存
            int kaigyou = 0;//改行位置保存
            // Scratch values for the R-form arc centre; ffg is reused afterwards as the end angle.
            float dIR = 0.0f;
            float dJR = 0.0f;
            float ffIJR = 0.0f;
            // ffxx and ffxy receive the arc centre X and Y, while ffzz and ffyy receive the line's
            // X and Y change.
            float ffxx = 0.0f;
            float ffyy = 0.0f;
            float ffzz = 0.0f;
            float ffxy = 0.0f;//円弧中心Y
            float ffk = 0.0f;
            float ffg = 0.0f;//終了角度・度
            float ffh = 0.0f;//開始角度・度

            // Each pass removes one comment starting at "(": up to and including ")" when it
            // closes before the next newline or on the last line, or up to and including that newline when no ")"
            // exists anywhere after it. Any other layout shows a message and leaves the method
            // before stNextStepOut is built, so nothing is converted.
            for (int index = 0; index > -1; index = startcho)//(小カッコを削除しループする
            {
                // startcho is also the loop index, so the next search starts where the removed
                // comment began, because the text after it has shifted left.
                startcho = Send_Receive_Text.IndexOf("(", index);
                if (startcho < 0) { break; }
                endcho = Send_Receive_Text.IndexOf(")", startcho + 1);
                kaigyou = Send_Receive_Text.IndexOf("\n", startcho + 1);
                // A ")" that only appears after the next newline counts as unbalanced. A ")"
                // missing on the last line with no trailing newline
                // also ends here, because kaigyou is -1.
                if (endcho > 0 && (endcho < kaigyou || kaigyou < 0)) { index = endcho; }
                else if (endcho < 0 && kaigyou > 0) { index = kaigyou; }
                else
                {
                    MessageBox.Show("　(　カッコの終わりがわかりません");
                    return;//メッセージボックス表示して終了
                }
                // Example: in "G1(feed)X5\n", "(" is at 2 and ")" at 7, so 6 characters are
                // removed, leaving "G1X5\n". When the comment runs to a newline with no ")", that
                // newline is removed too, which joins the line to the next one.
                Send_Receive_Text = Send_Receive_Text.Remove(startcho, index - startcho + 1);
            }
            bangou = 0;
            // Spaces are removed so that the only spaces left are the ones inserted below, which
            // the scan uses to find where each number ends.
            hairetu = Send_Receive_Text.Replace(" ", "");
            if (!hairetu.EndsWith("\n")) { hairetu += "\n"; }
            // The line array is sized by the newline count after comments are removed. A newline
            // is added when the last line has none, so every line has a slot.
            countGyou = CountChar(hairetu, '\n');
            string[] line_hairetu = new string[countGyou];
            // Any "⇒" already in the text is dropped, because the scan below treats that character
            // as the start of a word.
            hairetu = hairetu.Replace("⇒", "");
            // Each listed letter and symbol gets a space in front, which ends the number before
            // it. F, G, I, J, K, M, R, S, X, Y, Z, 行 and the newline also get the "⇒" marker. For
            // example "G01X12.5Y-3\n" becomes " ⇒G01 ⇒X12.5 ⇒Y-3 ⇒\n".
            hairetu = hairetu.Replace("%", " %"); hairetu = hairetu.Replace("#", " #");
            hairetu = hairetu.Replace("$", " $"); hairetu = hairetu.Replace("=", " =");
            hairetu = hairetu.Replace("!", " !"); hairetu = hairetu.Replace("*", " *");
            hairetu = hairetu.Replace("+", " +");
            hairetu = hairetu.Replace("A", " A"); hairetu = hairetu.Replace("B", " B");
            hairetu = hairetu.Replace("C", " C"); hairetu = hairetu.Replace("D", " D");
            hairetu = hairetu.Replace("E", " E"); hairetu = hairetu.Replace("F", " ⇒F");
            hairetu = hairetu.Replace("G", " ⇒G"); hairetu = hairetu.Replace("H", " H");
            hairetu = hairetu.Replace("I", " ⇒I"); hairetu = hairetu.Replace("J", " ⇒J");
            hairetu = hairetu.Replace("K", " ⇒K"); hairetu = hairetu.Replace("L", " L");
            hairetu = hairetu.Replace("M", " ⇒M"); hairetu = hairetu.Replace("N", " N");
            hairetu = hairetu.Replace("O", " O"); hairetu = hairetu.Replace("P", " P");
            hairetu = hairetu.Replace("Q", " Q"); hairetu = hairetu.Replace("R", " ⇒R");
            hairetu = hairetu.Replace("S", " ⇒S"); hairetu = hairetu.Replace("T", " T");
            hairetu = hairetu.Replace("U", " U"); hairetu = hairetu.Replace("V", " V");
            hairetu = hairetu.Replace("W", " W"); hairetu = hairetu.Replace("X", " ⇒X");
            hairetu = hairetu.Replace("Y", " ⇒Y"); hairetu = hairetu.Replace("Z", " ⇒Z");
            hairetu = hairetu.Replace("行", " ⇒行");
            hairetu = hairetu.Replace("\n", " ⇒\n");
            // The scan stops when bangou passes the tagged text's length or when no marker
            // remains.
            int CapsCount = hairetu.Length;
            while (CapsCount > bangou)
            {
                // bangou only moves forward: to the next marker here, then past the number for
                // value words, then by one more at the bottom of the loop.
                bangou = hairetu.IndexOf("⇒", bangou);
                if (bangou < 0) { break; }
                // The character after the marker selects the case. A marker with no matching case,
                // such as one before K, only advances the scan.
                MOZI = Mid_A(hairetu, bangou + 1, 1);
                switch (MOZI)
                {
                    case "X":
                        // The number runs from two characters after the marker (skipping "⇒" and
                        // the letter) up to the next inserted space. In " ⇒X12.5 ⇒Y-3" the marker
                        // is at 1 and the space at 7, so four characters, "12.5", are read from
                        // index 3.
                        bangou_end = bangou;
                        bangou = hairetu.IndexOf(" ", bangou_end);
                        string_susu = Mid_A(hairetu, bangou_end + 2, bangou - bangou_end - 2);
                        // X, Y and Z store end points in column 1. Under G91 they are offsets
                        // until the newline adds the start point.
                        K[0 , 1] = float.Parse(string_susu);

                        bXYZ = true;
                        bX = true;
                        break;
                    case "Y":
                        bangou_end = bangou;
                        bangou = hairetu.IndexOf(" ", bangou_end);
                        string_susu = Mid_A(hairetu, bangou_end + 2, bangou - bangou_end - 2);
                        K[1, 1] = float.Parse(string_susu);
                        bXYZ = true;
                        bY = true;
                        break;
                    case "Z":
                        bangou_end = bangou;
                        bangou = hairetu.IndexOf(" ", bangou_end);
                        string_susu = Mid_A(hairetu, bangou_end + 2, bangou - bangou_end - 2);
                        K[2, 1] = float.Parse(string_susu);
                        bXYZ = true;
                        bZ = true;
                        break;
                    case "I":
                        bangou_end = bangou;
                        bangou = hairetu.IndexOf(" ", bangou_end);
                        string_susu = Mid_A(hairetu, bangou_end + 2, bangou - bangou_end - 2);
                        sI = float.Parse(string_susu);
                        bXYZ = true;
                        bIJ = true;
                        break;
                    case "J":
                        bangou_end = bangou;
                        bangou = hairetu.IndexOf(" ", bangou_end);
                        string_susu = Mid_A(hairetu, bangou_end + 2, bangou - bangou_end - 2);
                        sJ = float.Parse(string_susu);
                        bXYZ = true;
                        bIJ = true;
                        break;
                    case "R":
                        bangou_end = bangou;
                        bangou = hairetu.IndexOf(" ", bangou_end);
                        string_susu = Mid_A(hairetu, bangou_end + 2, bangou - bangou_end - 2);
                        // R sets bR but not bXYZ, so an R alone makes no move. gR keeps its value
                        // across lines.
                        gR = float.Parse(string_susu);
                        bR = true;
                        break;
                    case "G"://G値格納
                        bangou_end = bangou;
                        bangou = hairetu.IndexOf(" ", bangou_end);
                        string_susu = Mid_A(hairetu, bangou_end + 2, bangou - bangou_end - 2);
                        G = float.Parse(string_susu);
                        // G90 and G91 switch between absolute and relative mode, G0–G3 set the
                        // motion mode and G17–G19 the plane. Other G numbers change none of these.
                        if (G == 90) { bAbusolut = true; }
                        else if (G == 91) { bAbusolut = false; }
                        else if (G >= 0 && G <= 3) { GD = (int)G; }
                        else if (G >= 17 && G <= 19) { GPlane = (int)G; }

                        // A G0 adds "V030" to the current output entry, ahead of any move text the
                        // newline appends later.
                        if (G == 0) { line_hairetu[count] += "V030"; }
                        break;
                    case "S":
                        bangou_end = bangou;
                        bangou = hairetu.IndexOf(" ", bangou_end);
                        string_susu = Mid_A(hairetu, bangou_end + 2, bangou - bangou_end - 2);
                        gS = float.Parse(string_susu);
                        break;
                    case "F":
                        bangou_end = bangou;
                        bangou = hairetu.IndexOf(" ", bangou_end);
                        string_susu = Mid_A(hairetu, bangou_end + 2, bangou - bangou_end - 2);
                        FmaxOut = float.Parse(string_susu);
                        // Every F word adds "V000" to the current entry; the parsed feed goes into
                        // FmaxOut.
                        line_hairetu[count] += "V000";
                        break;
                    case "M"://M値格納
                        bangou_end = bangou;
                        bangou = hairetu.IndexOf(" ", bangou_end);
                        string_susu = Mid_A(hairetu, bangou_end + 2, bangou - bangou_end - 2);
                        gM = float.Parse(string_susu);
                        break;
                    case "行":
                        bEnter = true;
                        break;
                    case "\n":
                        // Each newline advances count by exactly one, whichever branch runs, so
                        // count ends equal to the number of scanned lines.
                        if (bXYZ == true)
                        {
                            if (bAbusolut == false)
                            {
                                // Under G91 a named axis gets the start point added, which turns
                                // the offset into an end point; an unnamed axis keeps the start.
                                // For example, start X5 with "X2" gives end X7. Under G90 unnamed
                                // axes already hold the previous end point, because column 1 is
                                // copied to column 0 after each move.
                                if (bX == true) { K[0, 1] = K[0, 1] + K[0, 0]; } else { K[0, 1] = K[0, 0]; }
                                if (bY == true) { K[1, 1] = K[1, 1] + K[1, 0]; } else { K[1, 1] = K[1, 0]; }
                                if (bZ == true) { K[2, 1] = K[2, 1] + K[2, 0]; } else { K[2, 1] = K[2, 0]; }
                            }
                            // A line becomes a straight step "Z dx,dy,dz" in hundredths, rounded
                            // half away from zero, unless it is a G2 or G3 in G17 with no Z
                            // change. Example: from (1, 2, 0) to (2.5, 1.25, -0.5) the step is
                            // "Z150,-75,-50".
                            if (GD == 0 || GD == 1 || GPlane != 17 || K[2, 1] != K[2, 0])
                            {
                                line_hairetu[count] += "Z" + (Math.Round((K[0, 1] - K[0, 0]) * 100, MidpointRounding.AwayFromZero)).ToString() + "," +
                                 (Math.Round((K[1, 1] - K[1, 0]) * 100, MidpointRounding.AwayFromZero)).ToString() + "," +
                                  (Math.Round((K[2, 1] - K[2, 0]) * 100, MidpointRounding.AwayFromZero)).ToString();
                            }
                            else if (GD == 2)
                            {
                                // Arcs are computed only in the G17 plane. A G2 or G3 line in
                                // another plane, or one that moves Z, is written above as a
                                // straight step.
                                if (GPlane == 17)
                                {
                                    // For G2 (GD 2): ffzz and ffyy are the X and Y change of the
                                    // move.
                                    ffzz = K[0, 1] - K[0, 0];
                                    ffyy = K[1, 1] - K[1, 0];
                                    if (bIJ == true)
                                    {
                                        ffxx = K[0, 0] + sI;
                                        ffxy = K[1, 0] + sJ;
                                        ffIJR = (float)Math.Pow(Math.Pow(sI, 2) + Math.Pow(sJ, 2), (0.5));
                                    }
                                    else if (bR == true)
                                    {
                                        // With R, when the chord length rounded to two decimals
                                        // equals 2|R|, the centre is the chord midpoint. For
                                        // example, from (0,0) to (2,0) with R1 the centre is
                                        // (1,0).
                                        if ((Math.Abs(gR) * 2) == (float)Math.Round(Math.Pow(Math.Pow(ffzz, 2) + Math.Pow(ffyy, 2), (0.5)), 2))
                                        {
                                            ffxx = (float)Math.Round((0.5F) * ffzz + K[0, 0], 2);
                                            ffxy = (float)Math.Round((0.5F) * ffyy + K[1, 0], 2);
                                        }
                                        else if (gR > 0)
                                        {
                                            // Otherwise the centre lies off the midpoint by h =
                                            // sqrt(R² − (chord/2)²) along the chord's
                                            // perpendicular. ffk and ffg are the chord's X and Y
                                            // change scaled by h/chord. Example: from (0,0) to
                                            // (6,0) with R5, h is 4, ffk is 4 and ffg is 0, so the
                                            // centre is (3,−4).
                                            dIR = (float)Math.Pow(Math.Pow(ffzz, 2) + Math.Pow(ffyy, 2), (0.5));
                                            dJR = (float)Math.Pow(Math.Pow(gR, 2) - Math.Pow((0.5F) * dIR, 2), (0.5));
                                            ffk = ffzz * (dJR / dIR);
                                            ffg = ffyy * (dJR / dIR);
                                            ffxx = (float)Math.Round((0.5F) * ffzz + K[0, 0] + ffg, 2);
                                            ffxy = (float)Math.Round((0.5F) * ffyy + K[1, 0] - ffk, 2);
                                        }
                                        else
                                        {
                                            // A negative R puts the centre on the other side of
                                            // the chord. With the same points and R−5 the centre
                                            // is (3,4).
                                            dIR = (float)Math.Pow(Math.Pow(ffzz, 2) + Math.Pow(ffyy, 2), (0.5));
                                            dJR = (float)Math.Pow(Math.Pow(gR, 2) - Math.Pow((0.5F) * dIR, 2), (0.5));
                                            ffk = ffzz * (dJR / dIR);
                                            ffg = ffyy * (dJR / dIR);
                                            ffxx = (float)Math.Round((0.5F) * ffzz + K[0, 0] - ffg, 2);
                                            ffxy = (float)Math.Round((0.5F) * ffyy + K[1, 0] + ffk, 2);
                                        }
                                        ffIJR = gR;
                                    }
                                    // Start angle ffh and end angle ffg are taken about the centre
                                    // with Atan2, scaled by 180 over the constant, and moved into
                                    // 0–360. For the (3,−4) centre above, ffh is about 126.87 and
                                    // ffg about 53.13.
                                    ffh = (float)Math.Atan2(K[1, 0] - ffxy, K[0, 0] - ffxx) * 180.0F / 3.1415925F;
                                    ffg = (float)Math.Atan2(K[1, 1] - ffxy, K[0, 1] - ffxx) * 180.0F / 3.1415925F;
                                    if (ffh < 0) { ffh = 360 + ffh; }
                                    if (ffg < 0) { ffg = 360 + ffg; }
                                    // When both angles are 0 the start becomes 360. When the start
                                    // is not above the end, 360 is taken from the end, so ffh
                                    // minus ffg is the sweep in falling angle.
                                    if (ffh == 0 && ffg == 0)
                                    {
                                        ffh = 360;
                                    }
                                    if (ffh <= ffg)
                                    {
                                        ffg = ffg - 360;
                                    }
                                    // The G2 output holds only the X and Y change in hundredths,
                                    // with Z written as 0, and a zero X or Y is written "00".
                                    // Example: a move of (0, 1.5) gives "Z00,150,0".
                                    if (ffzz == 0 && ffyy == 0)
                                    {
                                        line_hairetu[count] += "Z00,00,0";
                                    }
                                    else
                                    {
                                        if (K[0, 1] - K[0, 0] == 0)
                                        {
                                            line_hairetu[count] += "Z00," +
                                             (Math.Round((K[1, 1] - K[1, 0]) * 100, MidpointRounding.AwayFromZero)).ToString() + ",0";

                                        }
                                        else if (K[1, 1] - K[1, 0] == 0)
                                        {
                                            line_hairetu[count] += "Z" +
                                             (Math.Round((K[0, 1] - K[0, 0]) * 100, MidpointRounding.AwayFromZero)).ToString() + ",00,0";
                                        }
                                        else
                                        {
                                            line_hairetu[count] += "Z" + (Math.Round((K[0, 1] - K[0, 0]) * 100, MidpointRounding.AwayFromZero)).ToString() + "," +
                                             (Math.Round((K[1, 1] - K[1, 0]) * 100, MidpointRounding.AwayFromZero)).ToString() + ",0";
                                        }
                                    }

                                }

                            }
                            else
                            {
                                // For G3 the steps are the same, except that the centre lies on
                                // the opposite side for R: from (0,0) to (6,0) with R5 the centre
                                // is (3,4).
                                if (GPlane == 17)
                                {
                                    ffzz = K[0, 1] - K[0, 0];
                                    ffyy = K[1, 1] - K[1, 0];
                                    if (bIJ == true)
                                    {
                                        ffxx = K[0, 0] + sI;
                                        ffxy = K[1, 0] + sJ;
                                        ffIJR = (float)Math.Pow(Math.Pow(sI, 2) + Math.Pow(sJ, 2), (0.5));
                                    }
                                    else if (bR == true)
                                    {
                                        if ((Math.Abs(gR) * 2) == (float)Math.Round(Math.Pow(Math.Pow(ffzz, 2) + Math.Pow(ffyy, 2), (0.5)), 2))
                                        {
                                            ffxx = (float)Math.Round((0.5F) * ffzz + K[0, 0], 2);
                                            ffxy = (float)Math.Round((0.5F) * ffyy + K[1, 0], 2);
                                        }
                                        else if (gR > 0)
                                        {
                                            dIR = (float)Math.Pow(Math.Pow(ffzz, 2) + Math.Pow(ffyy, 2), (0.5));
                                            dJR = (float)Math.Pow(Math.Pow(gR, 2) - Math.Pow((0.5F) * dIR, 2), (0.5));
                                            ffk = ffzz * (dJR / dIR);
                                            ffg = ffyy * (dJR / dIR);
                                            ffxx = (float)Math.Round((0.5F) * ffzz + K[0, 0] - ffg, 2);
                                            ffxy = (float)Math.Round((0.5F) * ffyy + K[1, 0] + ffk, 2);
                                        }
                                        else
                                        {
                                            dIR = (float)Math.Pow(Math.Pow(ffzz, 2) + Math.Pow(ffyy, 2), (0.5));
                                            dJR = (float)Math.Pow(Math.Pow(gR, 2) - Math.Pow((0.5F) * dIR, 2), (0.5));
                                            ffk = ffzz * (dJR / dIR);
                                            ffg = ffyy * (dJR / dIR);
                                            ffxx = (float)Math.Round((0.5F) * ffzz + K[0, 0] + ffg, 2);
                                            ffxy = (float)Math.Round((0.5F) * ffyy + K[1, 0] - ffk, 2);
                                        }
                                        ffIJR = gR;
                                    }
                                    // For the (3,4) centre, ffh is about 233.13 and ffg about
                                    // 306.87.
                                    ffh = (float)Math.Atan2(K[1, 0] - ffxy, K[0, 0] - ffxx) * 180.0F / 3.1415925F;
                                    ffg = (float)Math.Atan2(K[1, 1] - ffxy, K[0, 1] - ffxx) * 180.0F / 3.1415925F;
                                    if (ffh < 0) { ffh = 360 + ffh; }
                                    if (ffg < 0) { ffg = 360 + ffg; }
                                    // When both angles are 0 the end becomes 360. When the start
                                    // is not below the end, 360 is taken from the start, so ffg
                                    // minus ffh is the sweep in rising angle.
                                    if (ffh == 0 && ffg == 0)
                                    {
                                        ffg = 360;
                                    }
                                    if (ffh >= ffg)
                                    {
                                        ffh = ffh - 360;
                                    }
                                    if (ffzz == 0 && ffyy == 0)
                                    {
                                        line_hairetu[count] += "Z00,00,0";
                                    }
                                    else
                                    {
                                        if (K[0, 1] - K[0, 0] == 0)
                                        {
                                            line_hairetu[count] += "Z00," +
                                             (Math.Round((K[1, 1] - K[1, 0]) * 100, MidpointRounding.AwayFromZero)).ToString() + ",0";

                                        }
                                        else if (K[1, 1] - K[1, 0] == 0)
                                        {
                                            line_hairetu[count] += "Z" +
                                             (Math.Round((K[0, 1] - K[0, 0]) * 100, MidpointRounding.AwayFromZero)).ToString() + ",00,0";
                                        }
                                        else
                                        {
                                            line_hairetu[count] += "Z" + (Math.Round((K[0, 1] - K[0, 0]) * 100, MidpointRounding.AwayFromZero)).ToString() + "," +
                                             (Math.Round((K[1, 1] - K[1, 0]) * 100, MidpointRounding.AwayFromZero)).ToString() + ",0";
                                        }
                                    }
                                }
                            }
                            // The end point becomes the next line's start. I, J and the per-line
                            // flags are cleared so they do not carry into the next move.
                            K[0, 0] = K[0, 1];
                            K[1, 0] = K[1, 1]; K[2, 0] = K[2, 1];

                            sI = 0.0F;
                            sJ = 0.0F;
                            bX = false;
                            bY = false;
                            bZ = false;
                            bXYZ = false;
                            bIJ = false;
                            bR = false;
                            count += 1;
                        }
                        else if (bEnter == false)
                        {
                            count += 1;
                        }
                        else if (bEnter == true)
                        {
                            // The 行 marker replaces anything appended to this entry earlier on the
                            // line.
                            line_hairetu[count] = "行";
                            bEnter = false;
                            count += 1;
                        }
                        break;
                }
                // Steps past the marker, or past the space that ended a number.
                bangou += 1;
            }
            // Only the first count entries are joined, one per scanned line.
            hairetu = String.Join("\n", line_hairetu, 0, count);
            // A space goes before each Z and V word, and every line after the first gets a 行
            // prefix. For example "V030Z100,0,0\nZ0,50,0" becomes " V030 Z100,0,0\n行 Z0,50,0".
            hairetu = hairetu.Replace("Z", " Z");
            hairetu = hairetu.Replace("V", " V");
            hairetu = hairetu.Replace("\n", "\n行");

            // The result ends with a "終行" line. Send_Receive_Text keeps only the comment removal
            // made above.
            stNextStepOut = hairetu + "\n終行";
        }//CAM-情報データ生成　終わり


        /// <summary>
        /// CAM-XXバイト送信処理
        /// </summary>
        private void SendCAMM3_PNC2500()
        {
            // A newline is put in front and every LF becomes CR LF, so the first line Loop_PNC2500
            // sends is that empty one. For example "A\nB" becomes "\r\nA\r\nB".
            Send_Receive_Text = "\n" + Send_Receive_Text;
            Send_Receive_Text = Send_Receive_Text.Replace("\n", "\r\n");
            // These fields are the send state shared with Loop_PNC2500, which reads and advances
            // iSend_Receive_Loop and SRData01 and may disable Timer1.
            Timer1_processing_number = 1;
            iSend_Receive_Loop = 0;
            SRData01 = "";
            Timer1.Enabled = true;
        }

        /// <summary>
        /// CAM-3送信ループ(PNC2500)
        /// </summary>
        private void Loop_PNC2500()
        {

            // Each call writes characters one at a time from iSend_Receive_Loop and returns after
            // a newline, so one line goes out per call. The position stays in the field for the
            // next call.
            bool bNG_chk = true;

            try
            {
                while (bNG_chk)
                {
                    SRData01 = (Mid_A(Send_Receive_Text, iSend_Receive_Loop, 1));
                    //バイト配列にSRData01を格納
                    buf = System.Text.Encoding.ASCII.GetBytes(SRData01);
                    serialPort1.Write(buf, 0, 1);//文字をシリアルポートに送信
                    iSend_Receive_Loop = iSend_Receive_Loop + 1;

                    // Only LF ends a line; the CR before it went out on the previous pass of this
                    // loop.
                    if (SRData01 == "\n")
                    {
                        //送っている文字が改行だったら
                        SendCAMM3_NextStepOut();

                        //送信した行を赤で表示する（HOME点への送信は除く）
                        if (!bF17button_FarstStep)
                        {
                            // PNC_OUTmozi_cnt is where the next line to mark starts in
                            // richTextBox1. The caret moves there and the box scrolls to it before
                            // the line is selected.
                            richTextBox1.SelectionStart = PNC_OUTmozi_cnt;
                            richTextBox1.Focus();
                            richTextBox1.ScrollToCaret();
                            // Moves to just after the next newline. When none follows, IndexOf
                            // gives −1, PNC_OUTmozi_cnt becomes 0 and no new selection is made.
                            PNC_OUTmozi_cnt = richTextBox1.Text.IndexOf('\n', PNC_OUTmozi_cnt) + 1;
                            // Only a line that ends in a newline is highlighted.
                            if (PNC_OUTmozi_cnt > richTextBox1.SelectionStart)
                                richTextBox1.Select(richTextBox1.SelectionStart, PNC_OUTmozi_cnt - richTextBox1.SelectionStart - 1);
                            // The red background goes to the current selection, which is the line
                            // without its newline when one was selected above.
                            richTextBox1.SelectionBackColor = Color.Red;
                        }

                        // Ends this call after one line; the check below decides whether the whole
                        // text is done.
                        bNG_chk = false;
                        // The end of the text is only checked right after a newline, so text that
                        // does not end with one is never reported as finished here.
                        if (!(iSend_Receive_Loop < Send_Receive_Text.Length))
                        {
                            //全文字を送り終えた
                            Send_flag = false;
                            LoopStop();
                            // A normal run warns at the end unless single block is on. It then
                            // either clears richTextBox1 or puts back the text that
                            // Arrangement_PNC3000 saved in richTextBox2.
                            if (!bF17button_FarstStep)
                            {
                                if (!F17checkBoxPNC_singleblock.Checked)
                                {
                                    MessageBox.Show("送信が終わりました。\n----- 注意!! -----\n動作中に送信すると\n暴走する可能性があります。");
                                }
                                if (F17checkBoxPNC_Clear.Checked)
                                {
                                    richTextBox1.Text = "";
                                }
                                else
                                {
                                    //元のテキストを戻す
                                    richTextBox1.Text = richTextBox2.Text;
                                    richTextBox2.Text = "";
                                }
                            }
                            else
                            {
                                // At the end of a HOME return it only shows the notice and clears
                                // bF17button_FarstStep, leaving the text boxes as they are.
                                MessageBox.Show("----- 注意!! -----\nＨＯＭＥ点に復帰しました。\n\n加工点の再調整が必要な場合は\n加工基準(HOMEとZ0)を設定してください。");
                                bF17button_FarstStep = false;
                            }
                            F17button_CAMM3Send_singlestep.Visible = false;//送信が終わったので消す
                        }

                        // In single-block mode Timer1 is stopped after every line except during
                        // the HOME return.
                        if (F17checkBoxPNC_singleblock.Checked && bF17button_FarstStep == false)//シングルブロック時は1行ごとに停止
                        {
                            Timer1.Enabled = false;
                        }
                    }
                }
            }
            catch
            {
                // Any exception, for example from the serial write, shows this message;
                // iSend_Receive_Loop and Timer1 are left as they were.
                MessageBox.Show("エラー（PNC2500送信）");
            }
        }
        /// <summary>
        /// CAM-xx送信整理(PNC3000)
        /// </summary>
        private void Arrangement_PNC3000()//受信したテキストを送信用に整列する
        {
            // The unchanged input is kept in CAM_text, and Send_Receive_Text is then rewritten
            // line by line.
            CAM_text = Send_Receive_Text;//送信テキストをCAM_textに保存
            int LeadlinesCount = 0;
            if (!bF17button_FarstStep)
            {
                // The output array gets one slot per line of the source box: richTextBox1, or
                // F17textBox_FarstStep for the HOME return.
                LeadlinesCount = richTextBox1.Lines.Length;
            }
            else
            {
                LeadlinesCount = F17textBox_FarstStep.Lines.Length;
            }
            int count = 0;

            string zensuu_check_string;
            // zensuu_check is 1 when the number has a decimal point (or, for X, Y, Z, I, J and R,
            // is exactly "0"), and 0 otherwise. It is reset after each word.
            int zensuu_check = 0;
            string[] line_hairetu = new string[LeadlinesCount];
            string strMoji;
            int IIkaisu = 0;
            int Sendtext_length = Send_Receive_Text.Length;
            int IP_IZ = 0;
            int strOutput = 0;
            // Only row 1 is used: K[1,1], K[1,2] and K[1,3] hold the latest X, Y and Z after
            // scaling and after the G92 origin is taken off.
            float[,] K = new float[4, 4];
            K[1, 1] = 0.0F; K[1, 2] = 0.0F; K[1, 3] = 0.0F;
            float sI = 0.0F;//Ｉの値保存
            float sJ = 0.0F;//Ｊの値保存
            float gR = 0.0F;//Ｒの値保存
            float G = 0.0F;
            // sG starts at 4, outside 0–3, so the first G0–G3 is always written, and a repeated
            // motion code on later lines is dropped.
            float sG = 4.0F;//前回G値保存（同じG値なら再送信処理やめる）
            float glM = 0.0F;//M値
            // gF starts at the scrollbar maximum. It is the feed written with the first G1–G3
            // after a G0, until an F word replaces it.
            float gF = F17hScrollBar_Fmax.Value;//F送り量格納
            float sF = 0.0F;//前回F値保存
            float gS = 0.0F;//S0000格納用

            string ox = "";
            string oy = "";
            string oz = "";
            string output_siki_s = "";
            string output_siki_e = "";
            string o = "";
            string moji_a = "";
            string moji_Gc = "";
            string kotei1 = "";
            string kotei2 = "";
            string moziOutput3 = "";
            // camResetOn (set by G92) and bG54 (set by G15 or G54–G59) are used up when their line
            // is assembled. bNG_Ho becomes true once a feed has been added for G1–G3, and G0
            // clears it.
            bool camResetOn = false;
            bool bNG_Ho = false;
            bool bAbusolute = true;
            bool bG54 = false;

            // The G92 origin: the X, Y and Z in force when the G92 line ended, taken off later
            // absolute X, Y and Z.
            float sHXmae = 0.0F;
            float sHYmae = 0.0F;
            float sHZmae = 0.0F;


            // IP_IZ moves through the text: value words jump past their number, and the line is
            // assembled whenever IP_IZ lands on a newline.
            while (!(Sendtext_length - 1 < IP_IZ))
            {
                strMoji = Mid_A(Send_Receive_Text, IP_IZ, 1);
                switch (strMoji)
                {
                    // A "(" comment or a "/" block skip jumps to the line end, which the "\n" case
                    // then handles. On the last line with no newline the scan moves to the end of
                    // the text.
                    case "(":
                        IIkaisu = IP_IZ;
                        IP_IZ = Send_Receive_Text.IndexOf('\n', IP_IZ);
                        if (IP_IZ < 0) { IP_IZ = Sendtext_length; }
                        break;
                    case "/":
                        IIkaisu = IP_IZ;
                        IP_IZ = Send_Receive_Text.IndexOf('\n', IP_IZ);
                        if (IP_IZ < 0) { IP_IZ = Sendtext_length; }
                        break;
                    case "X":
                        IIkaisu = IP_IZ;
                        // The number is the text from after the letter up to the index
                        // moziNumberEnd returns, inclusive. With Input1 checked a whole number is
                        // read in thousandths: X1500 gives 1.5, while X1.5 and X0 stay as written.
                        IP_IZ = moziNumberEnd(IP_IZ);
                        zensuu_check_string = Mid_A(Send_Receive_Text, IIkaisu + 1, IP_IZ - IIkaisu);
                        if (zensuu_check_string.IndexOf('.', 0) >= 0 || zensuu_check_string == "0") zensuu_check = 1;
                        IP_IZ += 1;
                        try
                        {
                            if (F17checkBoxPNC_Input1.Checked && zensuu_check == 0)
                            {
                                K[1, 1] = float.Parse(zensuu_check_string) * 0.001F;
                            }
                            else
                            {
                                K[1, 1] = float.Parse(zensuu_check_string);
                            }
                            // Under G90 the G92 origin is subtracted. For example, after "G92X10"
                            // a later X20 leaves K[1,1] at 10.
                            if(bAbusolute)
                            {
                                K[1, 1] -= sHXmae;
                            }

                            ox = "X" + numerical_check(1, K[1, 1].ToString());
                        }
                        catch
                        {
                            // A value that fails to parse shows the line number (count + 1) and
                            // leaves ox as it was for this line.
                            MessageBox.Show(Convert.ToString((count + 1)) + "行目の　X　に数値がありません");
                        }
                        zensuu_check = 0;
                        break;
                    case "Y":
                        IIkaisu = IP_IZ;
                        IP_IZ = moziNumberEnd(IP_IZ);
                        zensuu_check_string = Mid_A(Send_Receive_Text, IIkaisu + 1, IP_IZ - IIkaisu);
                        if (zensuu_check_string.IndexOf('.', 0) >= 0 || zensuu_check_string == "0") zensuu_check = 1;
                        IP_IZ += 1;
                        try
                        {
                            if (F17checkBoxPNC_Input1.Checked && zensuu_check == 0)
                            {
                                // Y座標を取っている //
                                K[1, 2] = float.Parse(zensuu_check_string) * 0.001F;
                            }
                            else
                            {
                                K[1, 2] = float.Parse(zensuu_check_string);
                            }
                            if (bAbusolute)
                            {
                                K[1, 2] -= sHYmae;
                            }

                            oy = "Y" + numerical_check(1, K[1, 2].ToString());
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString((count + 1)) + "行目の　Y　に数値がありません");
                        }
                        zensuu_check = 0;
                        break;
                    case "Z":
                        IIkaisu = IP_IZ;
                        IP_IZ = moziNumberEnd(IP_IZ);
                        zensuu_check_string = Mid_A(Send_Receive_Text, IIkaisu + 1, IP_IZ - IIkaisu);
                        if (zensuu_check_string.IndexOf('.', 0) >= 0 || zensuu_check_string == "0") zensuu_check = 1;
                        IP_IZ += 1;
                        try
                        {
                            if (F17checkBoxPNC_Input1.Checked && zensuu_check == 0)
                            {
                                K[1, 3] = float.Parse(zensuu_check_string) * 0.001F;
                            }
                            else
                            {
                                K[1, 3] = float.Parse(zensuu_check_string);
                            }
                            if (bAbusolute)
                            {
                                K[1, 3] -= sHZmae;
                            }

                            oz = "Z" + numerical_check(1, K[1, 3].ToString());
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString((count + 1)) + "行目の　Z　に数値がありません");
                        }
                        zensuu_check = 0;
                        break;
                    case "I":
                        IIkaisu = IP_IZ;
                        IP_IZ = moziNumberEnd(IP_IZ);
                        zensuu_check_string = Mid_A(Send_Receive_Text, IIkaisu + 1, IP_IZ - IIkaisu);
                        if (zensuu_check_string.IndexOf('.', 0) >= 0 || zensuu_check_string == "0") zensuu_check = 1;
                        IP_IZ += 1;
                        try
                        {
                            sI = float.Parse(zensuu_check_string);
                            // I, J and R are neither shifted by the G92 origin nor affected by
                            // G90/G91. Zero is written as "I0", and with Input1 checked a whole
                            // number is scaled by 0.001 as for X.
                            if (sI == 0.0F)
                            {
                                kotei1 = "I0";
                            }
                            else if (F17checkBoxPNC_Input1.Checked && zensuu_check == 1)
                            {
                                kotei1 = "I" + numerical_check((zensuu_check), sI.ToString());
                            }
                            else if (F17checkBoxPNC_Input1.Checked && zensuu_check == 0)
                            {
                                sI = sI * 0.001F;
                                kotei1 = "I" + numerical_check((1), sI.ToString());
                            }
                            else
                            {
                                kotei1 = "I" + numerical_check((zensuu_check), sI.ToString());
                            }

                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString((count + 1)) + "行目の　I　に数値がありません");
                        }
                        zensuu_check = 0;
                        break;
                    case "J":
                        IIkaisu = IP_IZ;
                        IP_IZ = moziNumberEnd(IP_IZ);
                        zensuu_check_string = Mid_A(Send_Receive_Text, IIkaisu + 1, IP_IZ - IIkaisu);
                        if (zensuu_check_string.IndexOf('.', 0) >= 0 || zensuu_check_string == "0") zensuu_check = 1;
                        IP_IZ += 1;
                        try
                        {
                            sJ = float.Parse(zensuu_check_string);

                            if (sJ == 0.0F)
                            {
                                kotei2 = "J0";
                            }
                            else if (F17checkBoxPNC_Input1.Checked && zensuu_check == 1)
                            {
                                kotei2 = "J" + numerical_check((zensuu_check), sJ.ToString());
                            }
                            else if (F17checkBoxPNC_Input1.Checked && zensuu_check == 0)
                            {
                                sJ = sJ * 0.001F;
                                kotei2 = "J" + numerical_check((1), sJ.ToString());
                            }
                            else
                            {
                                kotei2 = "J" + numerical_check((zensuu_check), sJ.ToString());
                            }

                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString((count + 1)) + "行目の　J　に数値がありません");
                        }
                        zensuu_check = 0;
                        break;
                    case "R":
                        IIkaisu = IP_IZ;
                        IP_IZ = moziNumberEnd(IP_IZ);
                        zensuu_check_string = Mid_A(Send_Receive_Text, IIkaisu + 1, IP_IZ - IIkaisu);
                        if (zensuu_check_string.IndexOf('.', 0) >= 0 || zensuu_check_string == "0") zensuu_check = 1;
                        IP_IZ += 1;
                        try
                        {
                            gR = float.Parse(zensuu_check_string);
                            if (gR == 0.0F)
                            {
                                output_siki_e = "R0";
                            }
                            else if (F17checkBoxPNC_Input1.Checked && zensuu_check == 1)
                            {
                                output_siki_e = "R" + numerical_check((zensuu_check), gR.ToString());
                            }
                            else if (F17checkBoxPNC_Input1.Checked && zensuu_check == 0)
                            {
                                gR = gR * 0.001F;
                                output_siki_e = "R" + numerical_check((1), gR.ToString());
                            }
                            else
                            {
                                output_siki_e = "R" + numerical_check((zensuu_check), gR.ToString());
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString((count + 1)) + "行目の　R　に数値がありません");
                        }
                        zensuu_check = 0;
                        break;
                    case "G"://G値格納
                        IIkaisu = IP_IZ;
                        IP_IZ = moziNumberEnd(IP_IZ);
                        zensuu_check_string = Mid_A(Send_Receive_Text, IIkaisu + 1, IP_IZ - IIkaisu);
                        if (zensuu_check_string.IndexOf('.', 0) >= 0) zensuu_check = 1;
                        IP_IZ += 1;
                        try
                        {
                            G = float.Parse(zensuu_check_string);
                            // G0–G3 are written only when they change. G00 clears bNG_Ho, and the
                            // first G1–G3 after it also sets the F word from gF, so each cutting
                            // run starts with a feed. Example: "G0X0", "G1X5", "G1X6" gives G00 on
                            // the first line, F plus the G1 word on the second, and no G word on
                            // the third.
                            if (G >= 0 && G <= 3)
                            {
                                if (G != sG)
                                {
                                    if (G == 0)
                                    {
                                        o += "G00";
                                        bNG_Ho = false;
                                    }
                                    else
                                    {
                                        if (!bNG_Ho) { output_siki_s = "F" + numerical_check((zensuu_check), gF.ToString()); bNG_Ho = true; }
                                        o += "G0" + numerical_check((zensuu_check), G.ToString());
                                    }
                                    sG = G;
                                }
                            }
                            else if (G == 90 || G == 91)
                            {
                                // G90 and G91 are always written, and they decide whether X, Y and
                                // Z have the G92 origin taken off.
                                o += "G" + numerical_check((zensuu_check), G.ToString());
                                if (G == 90) { bAbusolute = true; } else { bAbusolute = false; }
                            }
                            else if (G == 15 || G >= 54 && G <= 59)
                            {
                                //座標系指定
                                bG54 = true;
                            } else if (G == 92)
                            {
                                //G92位置を原点とする処理
                                o += "G92";
                                // G92 zeroes K when it is read, so it must come before the X, Y
                                // and Z on its line. Axes not named on that line get an origin of
                                // 0.
                                K[1, 1] = 0.0F; K[1, 2] = 0.0F; K[1, 3] = 0.0F;
                                camResetOn = true;
                            }
                            else if(G == 28)
                            {
                                //ホーム位置まで戻ってこいよ
                                if(bF17button_FarstStep)
                                {
                                    o += "G28";
                                }
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString((count + 1)) + "行目の　G　に数値がありません");
                        }
                        zensuu_check = 0;
                        break;
                    case "M"://M値格納
                        IIkaisu = IP_IZ;
                        IP_IZ = moziNumberEnd(IP_IZ);
                        zensuu_check_string = Mid_A(Send_Receive_Text, IIkaisu + 1, IP_IZ - IIkaisu);
                        IP_IZ += 1;
                        try
                        {
                            glM = float.Parse(zensuu_check_string);
                            // M0–M3 and M5 become an M0n word, and M30 becomes "M30". Each is
                            // wrapped in newlines so it stands on its own line, and other M codes
                            // are dropped.
                            if (glM >= 0 && glM <= 3 || glM == 5)
                            {
                                moziOutput3 = "\n" + moziOutput3 + "M0" + numerical_check(0, glM.ToString()) + "\n";
                            }
                            else if (glM == 30)//M30プログラム終了処理
                            {
                                moziOutput3 = "\n" + moziOutput3 + "M30\n";
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString((count + 1)) + "行目の　M　に数値がありません");
                        }
                        zensuu_check = 0;
                        break;
                    case "F":
                        IIkaisu = IP_IZ;
                        IP_IZ = moziNumberEnd(IP_IZ);
                        zensuu_check_string = Mid_A(Send_Receive_Text, IIkaisu + 1, IP_IZ - IIkaisu);
                        if (zensuu_check_string.IndexOf('.', 0) >= 0) zensuu_check = 1;
                        IP_IZ += 1;
                        try
                        {
                            gF = float.Parse(zensuu_check_string);
                            // An F equal to the last accepted feed, as written, is ignored.
                            if (sF != gF)
                            {
                                if (F17hScrollBar_Fmax.Value == 0)//速度がゼロの時の緊急停止用
                                {
                                    output_siki_s = "F0.5"; gF = 0;
                                }
                                else
                                {
                                    // The feed is converted from per minute to per second and
                                    // capped at the scrollbar value. For example, F600 with a
                                    // maximum of 20 gives 10; F60000 gives 20; and F30 rounds down
                                    // to 0 and is raised to 0.5, which is written as "F0.5".
                                    if (gF >= F17hScrollBar_Fmax.Value * 60) { gF = F17hScrollBar_Fmax.Value; output_siki_s = "F" + (int)gF; }
                                    else { gF = (int)(gF / 60); if (gF == 0) { gF = 0.5F; output_siki_s = "F0.5"; } else { output_siki_s = "F" + (int)gF; } }
                                }
                                sF = float.Parse(zensuu_check_string);
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString((count + 1)) + "行目の　F　に数値がありません");
                        }
                        zensuu_check = 0;
                        break;
                    case "S":
                        IIkaisu = IP_IZ;
                        IP_IZ = moziNumberEnd(IP_IZ);
                        zensuu_check_string = Mid_A(Send_Receive_Text, IIkaisu + 1, IP_IZ - IIkaisu);
                        if (zensuu_check_string.IndexOf('.', 0) >= 0) zensuu_check = 1;
                        IP_IZ += 1;
                        try
                        {
                            gS = float.Parse(zensuu_check_string);
                            // The S word goes on its own line. When F17checkBoxPNC25_30 is
                            // unchecked, it carries a note to change the speed by hand.
                            if (F17checkBoxPNC25_30.Checked == true)
                            { moji_Gc = "\nS" + numerical_check((zensuu_check), gS.ToString()); }
                            else
                            { moji_Gc = "\nS" + numerical_check((zensuu_check), gS.ToString()) + "(手動で変えてください。)\n"; }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString((count + 1)) + "行目の　S　に数値がありません");
                        }

                        zensuu_check = 0;
                        break;
                    case "\n":
                        // A newline reaches this case only when it starts a line (a blank line or
                        // the first character), because other newlines are consumed when a line is
                        // assembled. Each newline consumed here advances count by one.
                        line_hairetu[count] = "";
                        IP_IZ = IP_IZ + 1;
                        count += 1;
                        strMoji = Mid_A(Send_Receive_Text, IP_IZ, 1);
                        while (strMoji == "\n")
                        {
                            count += 1;
                            line_hairetu[count] = "";
                            IP_IZ = IP_IZ + 1;
                            strMoji = Mid_A(Send_Receive_Text, IP_IZ, 1);
                        }
                        break;
                    default:
                        IP_IZ = IP_IZ + 1;
                        break;
                }

                // strOutput equals IP_IZ only when IP_IZ sits on a newline. The line is then built
                // in the fixed order S, F, M, G words, X, Y, Z, R, I, J, and all parts are
                // cleared. A last line with no newline after it is never assembled.
                strOutput = Send_Receive_Text.IndexOf('\n', IP_IZ);
                if (strOutput == IP_IZ)
                {
                    if (camResetOn == true)
                    {
                        // After a G92 line, its final X, Y and Z become the new origin, and the
                        // line is replaced by "(G92X0Y0Z0)".
                        sHXmae = K[1, 1]; sHYmae = K[1, 2]; sHZmae = K[1, 3];
                        camResetOn = false;
                        line_hairetu[count] = "(G92X0Y0Z0)";
                    }
                    else if(bG54)
                    {
                        bG54 = false;
                        line_hairetu[count] = "(G54～機械座標系指定？)\n" + moji_Gc + output_siki_s + moziOutput3 + o + ox + oy + oz + output_siki_e + kotei1 + kotei2;
                    }
                    else
                    {
                        line_hairetu[count] = moji_Gc + output_siki_s + moziOutput3 + o + ox + oy + oz + output_siki_e + kotei1 + kotei2;
                    }
                    o = "";
                    moji_Gc = "";
                    output_siki_s = "";
                    moziOutput3 = "";
                    ox = "";
                    oy = "";
                    oz = "";
                    kotei1 = "";
                    kotei2 = "";
                    output_siki_e = "";
                    IP_IZ = IP_IZ + 1;
                    count += 1;
                }
            }
            // Empty slots become empty lines when joined. The replacements shrink runs of newlines
            // (three in a row become one), and a leading newline is removed.
            moji_a = String.Join("\n", line_hairetu);
            moji_a = moji_a.Replace("\n\n\n\n\n\n", "\n");
            moji_a = moji_a.Replace("\n\n\n\n\n", "\n");
            moji_a = moji_a.Replace("\n\n\n\n", "\n");
            moji_a = moji_a.Replace("\n\n\n", "\n");
            moji_a = moji_a.Replace("\n\n", "\n");
            if (Mid_A(moji_a, 0, 1) == "\n")
            {
                moji_a = Mid_A(moji_a, 1, moji_a.Length - 1);
            }
            // Except during the HOME return, the old text is kept in richTextBox2, which
            // Loop_PNC2500 puts back when sending ends, and richTextBox1 shows the converted
            // lines.
            if (!bF17button_FarstStep)
            {
                richTextBox2.Text = richTextBox1.Text;
                richTextBox1.Text = moji_a;
            }
            // A "行" line follows every line, and a newline is added at the end. For example
            // "G00X1\nM30" becomes "G00X1\n行\nM30\n".
            moji_a = moji_a.Replace("\n", "\n行\n");
            Send_Receive_Text = moji_a + "\n";

        }//CAM-xx送信整理　終わり

    }
}
