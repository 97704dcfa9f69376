/*
 * Turns NC program text held in Send_Receive_Text into a device command stream, then sends that
 * stream out the serial port one block at a time. NcData_CammGL1_Chenge must run first. It strips
 * parenthesized comments and splits the text into G, M, X, Y, Z, I, J, R and F words. It turns
 * each line's motion into moves or arc commands scaled by 100, rewrites Send_Receive_Text with the
 * result, and writes a parallel preview text to stNextStepOut. SendCAMM3_PNC3000 then wraps the
 * command text in a header and footer, resets the send index and enables Timer1. Loop_PNC3000
 * sends characters up to and including the next 行 block marker, and at each marker
 * SendCAMM3_NextStepOut reads the next block of stNextStepOut, resuming at iNextStepOutCnt, into
 * the next-move labels.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Converts the NC text line by line, keeping modal state across lines. It fills one
        /// CAMM3_TEXT entry and one final_OUT_TEXT entry per source newline, then joins them back
        /// into Send_Receive_Text and stNextStepOut. It shows a message and returns without
        /// changing anything else if a comment bracket cannot be matched.
        /// </summary>
        private void NcData_CammGL1_Chenge()
        {   // カメレス・ツール含む円弧対応          2007/8/11
            // Ｇ２８（原点復帰）        の対応     2007/8/16

            int Gyou = 0;
            // Index of the output entry for the current source line; every newline handled by the
            // scan advances it by exactly one.
            int iOutGyou = 0;
            string SPdata = "";
            string SPchr1 = "";
            int ichr1, icount;

            // Row 0 is X, row 1 is Y and row 2 is Z. Column 0 holds the position before the
            // current line and column 1 the target being built from the current line. Column 1 is
            // not cleared between lines, so in absolute mode an axis missing from a line keeps its
            // previous value.
            float[,] HairetuKakou = new float[3, 2];    // XYZ
            HairetuKakou[0, 0] = 0f; HairetuKakou[0, 1] = 0f;
            HairetuKakou[1, 0] = 0f; HairetuKakou[1, 1] = 0f;
            HairetuKakou[2, 0] = 0f; HairetuKakou[2, 1] = 0f;

            // 入力データ格納数値
            float sData_I = 0f, sData_J = 0f, sData_R = 0f, sData_G = 0f, sData_S = 0f;
            float sData_F = 0f, sData_M = 0f;

            // Modal state that survives line ends: absolute mode is the default, the motion mode
            // (G0 to G3) stays as last set, and the plane defaults to 17.
            bool bG90_Flag = true;
            int iG17181922_Flag = 0;
            int iNext_G17181922_Flag = 17;
            // Set when an M word is read; it is cleared only when a line without coordinate words
            // emits the M token, so an M on a motion line waits for the next such line.
            bool bZ_onry_Flag = false;

            // Per-line flags, all cleared after a line with coordinate or I/J words is emitted;
            // bUpdate_flag decides whether a line produces a move.
            bool bUpdate_flag = false, bX_Chack_Flag = false, bY_Chack_Flag = false, bZ_Chack_Flag = false;
            bool bI_flag = false, bKan_Sen_Flag = false, bG54_Flag = false;
            float X0 = 0f, Y0 = 0f, fArcR = 0f;
            float sData_Next_X = 0f, sData_Next_Y = 0f;
            float fST = 0f, fEN = 0f;

            int iLoop = 0;
            int SubBegin_Index = 0;
            int SubEnd_Index = 0;
            int LineEnd_Index = 0;
            // Removes each "(...)" comment from the text. After a removal the search restarts at
            // the same index, because the text after the comment has shifted into that position.
            for (; iLoop > -1; iLoop = SubBegin_Index)
            {
                SubBegin_Index = Send_Receive_Text.IndexOf("(", iLoop);
                // (のポジション検出
                if (SubBegin_Index < 0)
                {
                    break;
                }
                SubEnd_Index = Send_Receive_Text.IndexOf(")", SubBegin_Index + 1);
                // )のポジション検出
                LineEnd_Index = Send_Receive_Text.IndexOf("\n", SubBegin_Index + 1);
                // Example: in "G01(abc)X1\n" the ")" comes before the newline, so "(abc)" is
                // removed. If there is no ")" at all but a newline follows, the removal runs
                // through that newline instead.
                if (SubEnd_Index > 0 && (SubEnd_Index < LineEnd_Index || LineEnd_Index < 0))
                {
                    iLoop = SubEnd_Index;
                }
                else if (SubEnd_Index < 0 && LineEnd_Index > 0)
                {
                    iLoop = LineEnd_Index;
                }
                else
                {
                    // Reached when a ")" exists only after the line end, or when neither ")" nor a
                    // newline follows the "(".
                    MessageBox.Show("　(　カッコの終わりがわかりません");
                    return;
                }

                Send_Receive_Text = Send_Receive_Text.Remove(SubBegin_Index, iLoop - SubBegin_Index + 1);
            }

            Gyou = 0;

            // Spaces are removed before tokenizing, because a space is later used as the end
            // marker for every value.
            Send_Receive_Text = Send_Receive_Text.Replace(" ", "");
            // One output entry is reserved per newline, so the arrays below hold exactly one slot
            // per source line.
            countGyou = CountChar(Send_Receive_Text, '\n');

            //NCデータの行数分の配列を確保
            float fBuff1, fBuff2, fShiftX, fShiftY;
            string[] CAMM3_TEXT = new string[countGyou];    // CAMM3出力用テキスト
            string[] final_OUT_TEXT = new string[countGyou];  // 送信以外の使用

            // Any "⇒" already in the input is removed, because that character is used below as the
            // marker for words this method parses.
            Send_Receive_Text = Send_Receive_Text.Replace("⇒", "");  // 変数名 ⇒ データ への整合性

            //データの整理
            Send_Receive_Text = Send_Receive_Text.Replace("%", " %");
            Send_Receive_Text = Send_Receive_Text.Replace("#", " #");
            Send_Receive_Text = Send_Receive_Text.Replace("$", " $");
            Send_Receive_Text = Send_Receive_Text.Replace("=", " =");
            Send_Receive_Text = Send_Receive_Text.Replace("!", " !");
            Send_Receive_Text = Send_Receive_Text.Replace("*", " *");

            Send_Receive_Text = Send_Receive_Text.Replace("+", " +");
            Send_Receive_Text = Send_Receive_Text.Replace("A", " A");
            Send_Receive_Text = Send_Receive_Text.Replace("B", " B");
            Send_Receive_Text = Send_Receive_Text.Replace("C", " C");
            Send_Receive_Text = Send_Receive_Text.Replace("D", " D");
            Send_Receive_Text = Send_Receive_Text.Replace("E", " E");

            Send_Receive_Text = Send_Receive_Text.Replace("F", " ⇒F");
            Send_Receive_Text = Send_Receive_Text.Replace("G", " ⇒G");
            Send_Receive_Text = Send_Receive_Text.Replace("H", " H");
            Send_Receive_Text = Send_Receive_Text.Replace("I", " ⇒I");
            Send_Receive_Text = Send_Receive_Text.Replace("J", " ⇒J");
            Send_Receive_Text = Send_Receive_Text.Replace("K", " ⇒K");
            Send_Receive_Text = Send_Receive_Text.Replace("L", " L");
            Send_Receive_Text = Send_Receive_Text.Replace("M", " ⇒M");

            Send_Receive_Text = Send_Receive_Text.Replace("N", " N");
            Send_Receive_Text = Send_Receive_Text.Replace("O", " O");
            Send_Receive_Text = Send_Receive_Text.Replace("P", " P");
            Send_Receive_Text = Send_Receive_Text.Replace("Q", " Q");

            Send_Receive_Text = Send_Receive_Text.Replace("R", " ⇒R");
            Send_Receive_Text = Send_Receive_Text.Replace("S", " ⇒S");
            Send_Receive_Text = Send_Receive_Text.Replace("T", " T");
            Send_Receive_Text = Send_Receive_Text.Replace("U", " U");
            Send_Receive_Text = Send_Receive_Text.Replace("V", " V");
            Send_Receive_Text = Send_Receive_Text.Replace("W", " W");

            Send_Receive_Text = Send_Receive_Text.Replace("X", " ⇒X");
            Send_Receive_Text = Send_Receive_Text.Replace("Y", " ⇒Y");
            Send_Receive_Text = Send_Receive_Text.Replace("Z", " ⇒Z");

            Send_Receive_Text = Send_Receive_Text.Replace("行", " ⇒行");

            // Send_Receive_Textに改行があれば半角SPと"⇒"を
            // 貼り付ける。そうしないと行数分区切りの情報が貼り付け時に消える。

            Send_Receive_Text = Send_Receive_Text.Replace("\n", " ⇒\n") + " ";

            icount = Send_Receive_Text.Length;
            // Jumps from one "⇒" marker to the next, dispatching on the character just after it;
            // words whose letter has no case, such as K, are skipped.
            while (icount > Gyou)
            {
                Gyou = Send_Receive_Text.IndexOf("⇒", Gyou);
                if (Gyou < 0)
                {
                    break;
                }
                // Reads the single character after the marker, which picks the word type.
                SPchr1 = Mid_A(Send_Receive_Text, Gyou + 1, 1);
                switch (SPchr1)
                {
                    case "X":
                        // Every value word uses the same slice, from two characters past the
                        // marker up to the next space. Example: marker at 5 and next space at 11
                        // gives a start of 7 and a length of 4.
                        ichr1 = Gyou;
                        Gyou = Send_Receive_Text.IndexOf(" ", ichr1);
                        SPdata = Mid_A(Send_Receive_Text, ichr1 + 2, Gyou - ichr1 - 2);
                        // In G91 this value is an offset; it becomes an absolute target only when
                        // the line ends.
                        HairetuKakou[0, 1] = float.Parse(SPdata);
                        bUpdate_flag = true;
                        bX_Chack_Flag = true;
                        break;

                    case "Y":
                        ichr1 = Gyou;
                        Gyou = Send_Receive_Text.IndexOf(" ", ichr1);
                        SPdata = Mid_A(Send_Receive_Text, ichr1 + 2, Gyou - ichr1 - 2);
                        HairetuKakou[1, 1] = float.Parse(SPdata);
                        bUpdate_flag = true;
                        bY_Chack_Flag = true;
                        break;

                    case "Z":
                        ichr1 = Gyou;
                        Gyou = Send_Receive_Text.IndexOf(" ", ichr1);
                        SPdata = Mid_A(Send_Receive_Text, ichr1 + 2, Gyou - ichr1 - 2);
                        HairetuKakou[2, 1] = float.Parse(SPdata);
                        bUpdate_flag = true;
                        bZ_Chack_Flag = true;
                        break;

                    case "I":
                        ichr1 = Gyou;
                        Gyou = Send_Receive_Text.IndexOf(" ", ichr1);
                        SPdata = Mid_A(Send_Receive_Text, ichr1 + 2, Gyou - ichr1 - 2);
                        sData_I = float.Parse(SPdata);
                        bUpdate_flag = true;
                        bI_flag = true;
                        break;

                    case "J":
                        ichr1 = Gyou;
                        Gyou = Send_Receive_Text.IndexOf(" ", ichr1);
                        SPdata = Mid_A(Send_Receive_Text, ichr1 + 2, Gyou - ichr1 - 2);
                        sData_J = float.Parse(SPdata);
                        bUpdate_flag = true;
                        bI_flag = true;
                        break;

                    // R does not set bUpdate_flag, so a line carrying R with no coordinate or I/J
                    // word produces no move; an R-defined arc also needs its end point on the same
                    // line.
                    case "R":
                        ichr1 = Gyou;
                        Gyou = Send_Receive_Text.IndexOf(" ", ichr1);
                        SPdata = Mid_A(Send_Receive_Text, ichr1 + 2, Gyou - ichr1 - 2);
                        sData_R = float.Parse(SPdata);
                        bKan_Sen_Flag = true;
                        break;

                    case "G":
                        ichr1 = Gyou;
                        Gyou = Send_Receive_Text.IndexOf(" ", ichr1);
                        SPdata = Mid_A(Send_Receive_Text, ichr1 + 2, Gyou - ichr1 - 2);
                        sData_G = float.Parse(SPdata);
                        // 90 and 91 switch between absolute and incremental input. G0 to G3 set
                        // the motion mode and G17 to G19 set the plane; all of these persist to
                        // later lines.
                        if (sData_G == 90)
                        {
                            bG90_Flag = true;
                        }
                        else if (sData_G == 91)
                        {
                            bG90_Flag = false;
                        }
                        else if ((sData_G >= 0) && (sData_G <= 3))
                        {
                            iG17181922_Flag = (int)sData_G;
                        }
                        else if ((sData_G >= 17) && (sData_G <= 19))
                        {
                            iNext_G17181922_Flag = (int)sData_G;
                        }
                        // G0 emits the scrollbar's maximum as a V speed token in both outputs,
                        // before the line's move is appended.
                        if (sData_G == 0)
                        {
                            CAMM3_TEXT[iOutGyou] += "V" + F17hScrollBar_F0max.Value.ToString() + "\n";
                            final_OUT_TEXT[iOutGyou] += "V" + F17hScrollBar_F0max.Value.ToString();
                        }
                        else if (sData_G == 28)
                        {
                            CAMM3_TEXT[iOutGyou] += "e.R:@0,0\nH\n@0,0\n";
                        }
                        break;

                    case "S":
                        ichr1 = Gyou;
                        Gyou = Send_Receive_Text.IndexOf(" ", ichr1);
                        SPdata = Mid_A(Send_Receive_Text, ichr1 + 2, Gyou - ichr1 - 2);
                        sData_S = float.Parse(SPdata);
                        break;

                    case "F":
                        ichr1 = Gyou;
                        Gyou = Send_Receive_Text.IndexOf(" ", ichr1);
                        SPdata = Mid_A(Send_Receive_Text, ichr1 + 2, Gyou - ichr1 - 2);
                        sData_F = float.Parse(SPdata);
                        // The feed is truncated to an integer and emitted as both a V and an F
                        // command, and as a V token in the preview. Example: F12.7 gives
                        // "V12\nF12\n".
                        CAMM3_TEXT[iOutGyou] += "V" + ((int)sData_F).ToString() + "\nF" + ((int)sData_F).ToString() + "\n";
                        final_OUT_TEXT[iOutGyou] += "V" + ((int)sData_F).ToString();
                        break;

                    case "M":
                        ichr1 = Gyou;
                        Gyou = Send_Receive_Text.IndexOf(" ", ichr1);
                        SPdata = Mid_A(Send_Receive_Text, ichr1 + 2, Gyou - ichr1 - 2);
                        sData_M = float.Parse(SPdata);
                        bZ_onry_Flag = true;
                        break;

                    case "行":
                        // Marks the line so that, if it carries no coordinates, its whole output
                        // is replaced by a 行 block marker.
                        bG54_Flag = true;
                        break;

                    case "\n":
                        // End of a source line. A line with coordinate or I/J words becomes a
                        // move; otherwise it may become an M token or a block marker.
                        if (bUpdate_flag)
                        {
                            // Incremental mode: a given axis value is added to the previous
                            // position. An absent axis is set to the previous position, which
                            // means zero movement.
                            if (bG90_Flag == false)
                            {
                                if (bX_Chack_Flag)
                                {
                                    HairetuKakou[0, 1] = HairetuKakou[0, 1] + HairetuKakou[0, 0];
                                }
                                else
                                {
                                    HairetuKakou[0, 1] = HairetuKakou[0, 0];
                                }
                                if (bY_Chack_Flag)
                                {
                                    HairetuKakou[1, 1] = HairetuKakou[1, 1] + HairetuKakou[1, 0];
                                }
                                else
                                {
                                    HairetuKakou[1, 1] = HairetuKakou[1, 0];
                                }
                                if (bZ_Chack_Flag)
                                {
                                    HairetuKakou[2, 1] = HairetuKakou[2, 1] + HairetuKakou[2, 0];
                                }
                                else
                                {
                                    HairetuKakou[2, 1] = HairetuKakou[2, 0];
                                }
                            }
                            // Linear moves (G0 and G1) are written as deltas in hundredths,
                            // rounded away from zero. Example: moving from X1 to X11.505 gives
                            // 1000.5, which rounds to "Z1001,0,0".
                            if (iG17181922_Flag == 0 || iG17181922_Flag == 1)
                            {
                                CAMM3_TEXT[iOutGyou] += "Z" + Math.Round((double)((HairetuKakou[0, 1] - HairetuKakou[0, 0]) * 100f), MidpointRounding.AwayFromZero).ToString() + "," +
                                Math.Round((double)((HairetuKakou[1, 1] - HairetuKakou[1, 0]) * 100f), MidpointRounding.AwayFromZero).ToString() + "," +
                                Math.Round((double)((HairetuKakou[2, 1] - HairetuKakou[2, 0]) * 100f), MidpointRounding.AwayFromZero).ToString();
                                // A nonzero Z delta also updates the running Z step total, which
                                // is clamped so it never goes above 0, and the total is appended
                                // as an "@" command. Example: Z 0 to -1 gives "@-100,0", and back
                                // to 0 gives "@0,0". ZStepCount is not reset here, so it carries
                                // over from earlier conversions.
                                if (HairetuKakou[2, 1] - HairetuKakou[2, 0] != 0)
                                {
                                    ZStepCount = ZStepCount + (int)Math.Round((double)((HairetuKakou[2, 1] - HairetuKakou[2, 0]) * 100f), MidpointRounding.AwayFromZero);
                                    if (ZStepCount >= 0)
                                    {
                                        ZStepCount = 0;
                                    }
                                    CAMM3_TEXT[iOutGyou] += "\n@" + ZStepCount.ToString() + ",0";
                                }
                                // The preview gets the same three deltas without the "@" line, for
                                // the next-move labels.
                                final_OUT_TEXT[iOutGyou] += "Z" + Math.Round((double)((HairetuKakou[0, 1] - HairetuKakou[0, 0]) * 100f), MidpointRounding.AwayFromZero).ToString() + "," +
                                Math.Round((double)((HairetuKakou[1, 1] - HairetuKakou[1, 0]) * 100f), MidpointRounding.AwayFromZero).ToString() + "," +
                                Math.Round((double)((HairetuKakou[2, 1] - HairetuKakou[2, 0]) * 100f), MidpointRounding.AwayFromZero).ToString();

                            }
                            else if (iG17181922_Flag == 2)
                            {
                                // Arcs are produced only in the XY plane (G17). In G18 or G19 the
                                // line emits nothing, but the position still advances.
                                if (iNext_G17181922_Flag == 17)
                                {
                                    sData_Next_X = HairetuKakou[0, 1] - HairetuKakou[0, 0];    // ずれ量演算
                                    sData_Next_Y = HairetuKakou[1, 1] - HairetuKakou[1, 0];
                                    if (bI_flag)
                                    {
                                        X0 = HairetuKakou[0, 0] + sData_I;
                                        Y0 = HairetuKakou[1, 0] + sData_J;
                                        fArcR = (float)Math.Pow(Math.Pow((double)sData_I, 2.0) + Math.Pow((double)sData_J, 2.0), 0.5);
                                    }
                                    else if (bKan_Sen_Flag)
                                    {
                                        // If twice the radius equals the chord length (rounded to
                                        // 2 decimals), the arc is a half circle and its center is
                                        // the chord midpoint. Example: (0,0) to (10,0) with R5
                                        // gives a center of (5,0).
                                        if (Math.Abs(sData_R) * 2f == (float)Math.Round(Math.Pow(Math.Pow((double)sData_Next_X, 2.0) + Math.Pow((double)sData_Next_Y, 2.0), 0.5), 2))
                                        {
                                            X0 = (float)Math.Round((double)(0.5f * sData_Next_X + HairetuKakou[0, 0]), 2);
                                            Y0 = (float)Math.Round((double)(0.5f * sData_Next_Y + HairetuKakou[1, 0]), 2);
                                        }
                                        else if (sData_R > 0)
                                        {
                                            // For R > 0 the center lies at the chord midpoint,
                                            // moved along the chord's perpendicular by sqrt(R² −
                                            // (chord/2)²). Example: (0,0) to (6,0), R5: chord 6,
                                            // offset 4, shift (4,0), giving a center of (3,−4).
                                            fBuff1 = (float)Math.Pow(Math.Pow((double)sData_Next_X, 2.0) + Math.Pow((double)sData_Next_Y, 2.0), 0.5);
                                            fBuff2 = (float)Math.Pow(Math.Pow((double)sData_R, 2.0) - Math.Pow((double)(0.5f * fBuff1), 2.0), 0.5);
                                            fShiftX = sData_Next_X * (fBuff2 / fBuff1);
                                            fShiftY = sData_Next_Y * (fBuff2 / fBuff1);
                                            X0 = (float)Math.Round((double)(0.5f * sData_Next_X + HairetuKakou[0, 0] + fShiftY), 2);
                                            Y0 = (float)Math.Round((double)(0.5f * sData_Next_Y + HairetuKakou[1, 0] - fShiftX), 2);
                                        }
                                        else
                                        {
                                            // A negative R places the center on the other side of
                                            // the chord, the longer of the two arcs.
                                            fBuff1 = (float)Math.Pow(Math.Pow((double)sData_Next_X, 2.0) + Math.Pow((double)sData_Next_Y, 2.0), 0.5);
                                            fBuff2 = (float)Math.Pow(Math.Pow((double)sData_R, 2.0) - Math.Pow((double)(0.5f * fBuff1), 2.0), 0.5);
                                            fShiftX = sData_Next_X * (fBuff2 / fBuff1);
                                            fShiftY = sData_Next_Y * (fBuff2 / fBuff1);
                                            X0 = (float)Math.Round((double)(0.5f * sData_Next_X + HairetuKakou[0, 0] - fShiftY), 2);
                                            Y0 = (float)Math.Round((double)(0.5f * sData_Next_Y + HairetuKakou[1, 0] + fShiftX), 2);
                                        }
                                        fArcR = sData_R;
                                    }
                                    // Start and end angles of the arc, measured from the center
                                    // and converted to degrees, then moved into the range 0 to
                                    // 360.
                                    fST = (float)Math.Atan2((double)(HairetuKakou[1, 0] - Y0), (double)(HairetuKakou[0, 0] - X0)) * 180f / 3.1415925f;
                                    fEN = (float)Math.Atan2((double)(HairetuKakou[1, 1] - Y0), (double)(HairetuKakou[0, 1] - X0)) * 180f / 3.1415925f;
                                    if (fST < 0)
                                    {
                                        fST = 360 + fST;
                                    }
                                    if (fEN < 0)
                                    {
                                        fEN = 360 + fEN;
                                    }
                                    // Clockwise sweep. If both angles are 0, the start is raised
                                    // to 360 so a full circle runs from 360 down to 0. Otherwise
                                    // the end is pushed below the start. Example: start 126.87 and
                                    // end 53.13 stay as they are, giving "E500,127,53". Equal
                                    // angles of 90 become 90 to −270.
                                    if (fST == 0 && fEN == 0)
                                    {
                                        fST = 360;
                                    }
                                    if (fST <= fEN)
                                    {
                                        fEN = fEN - 360;
                                    }
                                    // The command text always gets the arc, followed by "相", which
                                    // is later replaced with a compensation-cancel command. In the
                                    // preview, a zero component of an arc move is written "00"
                                    // rather than "0", so the label shows it in blue instead of
                                    // red.
                                    if (sData_Next_X == 0 && sData_Next_Y == 0)
                                    {
                                        CAMM3_TEXT[iOutGyou] += "E" + Math.Round(fArcR * 100f, MidpointRounding.AwayFromZero).ToString() + "," + Math.Round(fST, MidpointRounding.AwayFromZero).ToString() + "," + Math.Round(fEN, MidpointRounding.AwayFromZero).ToString() + "\n相";
                                        final_OUT_TEXT[iOutGyou] += "Z00,00,0";
                                    }
                                    else
                                    {
                                        CAMM3_TEXT[iOutGyou] += "E" + Math.Round(fArcR * 100f, MidpointRounding.AwayFromZero).ToString() + "," + Math.Round(fST, MidpointRounding.AwayFromZero).ToString() + "," + Math.Round(fEN, MidpointRounding.AwayFromZero).ToString() + "\n相";
                                        if (HairetuKakou[0, 1] - HairetuKakou[0, 0] == 0)
                                        {
                                            final_OUT_TEXT[iOutGyou] += "Z00," + Math.Round((double)((HairetuKakou[1, 1] - HairetuKakou[1, 0]) * 100f), MidpointRounding.AwayFromZero).ToString() + ",0";
                                        }
                                        else if (HairetuKakou[1, 1] - HairetuKakou[1, 0] == 0)
                                        {
                                            final_OUT_TEXT[iOutGyou] += "Z" + Math.Round((double)((HairetuKakou[0, 1] - HairetuKakou[0, 0]) * 100f), MidpointRounding.AwayFromZero).ToString() + ",00,0";
                                        }
                                        else
                                        {
                                            final_OUT_TEXT[iOutGyou] += "Z" + Math.Round((double)((HairetuKakou[0, 1] - HairetuKakou[0, 0]) * 100f), MidpointRounding.AwayFromZero).ToString() + "," +
                                                Math.Round((double)((HairetuKakou[1, 1] - HairetuKakou[1, 0]) * 100f), MidpointRounding.AwayFromZero).ToString() + ",0";
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Counterclockwise case. It mirrors the block above, with the
                                // perpendicular shift signs swapped and the sweep normalized
                                // upward.
                                if (iNext_G17181922_Flag == 17)
                                {
                                    sData_Next_X = HairetuKakou[0, 1] - HairetuKakou[0, 0];    // ずれ量演算
                                    sData_Next_Y = HairetuKakou[1, 1] - HairetuKakou[1, 0];
                                    if (bI_flag)
                                    {
                                        X0 = HairetuKakou[0, 0] + sData_I;
                                        Y0 = HairetuKakou[1, 0] + sData_J;
                                        fArcR = (float)Math.Pow(Math.Pow((double)sData_I, 2.0) + Math.Pow((double)sData_J, 2.0), 0.5);
                                    }
                                    else if (bKan_Sen_Flag)
                                    {
                                        if (Math.Abs(sData_R) * 2f == (float)Math.Round(Math.Pow(Math.Pow((double)sData_Next_X, 2.0) + Math.Pow((double)sData_Next_Y, 2.0), 0.5), 2))
                                        {
                                            X0 = (float)Math.Round((double)(0.5f * sData_Next_X + HairetuKakou[0, 0]), 2);
                                            Y0 = (float)Math.Round((double)(0.5f * sData_Next_Y + HairetuKakou[1, 0]), 2);
                                        }
                                        else if (sData_R > 0)
                                        {
                                            fBuff1 = (float)Math.Pow(Math.Pow((double)sData_Next_X, 2.0) + Math.Pow((double)sData_Next_Y, 2.0), 0.5);
                                            fBuff2 = (float)Math.Pow(Math.Pow((double)sData_R, 2.0) - Math.Pow((double)(0.5f * fBuff1), 2.0), 0.5);
                                            fShiftX = sData_Next_X * (fBuff2 / fBuff1);
                                            fShiftY = sData_Next_Y * (fBuff2 / fBuff1);
                                            X0 = (float)Math.Round((double)(0.5f * sData_Next_X + HairetuKakou[0, 0] - fShiftY), 2);
                                            Y0 = (float)Math.Round((double)(0.5f * sData_Next_Y + HairetuKakou[1, 0] + fShiftX), 2);
                                        }
                                        else
                                        {
                                            fBuff1 = (float)Math.Pow(Math.Pow((double)sData_Next_X, 2.0) + Math.Pow((double)sData_Next_Y, 2.0), 0.5);
                                            fBuff2 = (float)Math.Pow(Math.Pow((double)sData_R, 2.0) - Math.Pow((double)(0.5f * fBuff1), 2.0), 0.5);
                                            fShiftX = sData_Next_X * (fBuff2 / fBuff1);
                                            fShiftY = sData_Next_Y * (fBuff2 / fBuff1);
                                            X0 = (float)Math.Round((double)(0.5f * sData_Next_X + HairetuKakou[0, 0] + fShiftY), 2);
                                            Y0 = (float)Math.Round((double)(0.5f * sData_Next_Y + HairetuKakou[1, 0] - fShiftX), 2);
                                        }
                                        fArcR = sData_R;
                                    }
                                    fST = (float)Math.Atan2((double)(HairetuKakou[1, 0] - Y0), (double)(HairetuKakou[0, 0] - X0)) * 180f / 3.1415925f;
                                    fEN = (float)Math.Atan2((double)(HairetuKakou[1, 1] - Y0), (double)(HairetuKakou[0, 1] - X0)) * 180f / 3.1415925f;
                                    if (fST < 0)
                                    {
                                        fST = 360 + fST;            // 0~360-0.1が取り扱い範囲内
                                    }
                                    if (fEN < 0)
                                    {
                                        fEN = 360 + fEN;
                                    }
                                    // If both angles are 0, the end becomes 360 for a full circle
                                    // from 0 to 360. Otherwise the start is pushed below the end,
                                    // so the sweep always increases. Example: start 53 and end 127
                                    // stay as they are.
                                    if (fST == 0 && fEN == 0)
                                    {
                                        fEN = 360;
                                    }
                                    if (fST >= fEN)
                                    {
                                        fST = fST - 360;
                                    }
                                    if (sData_Next_X == 0 && sData_Next_Y == 0)
                                    {
                                        CAMM3_TEXT[iOutGyou] += "E" + Math.Round(fArcR * 100f, MidpointRounding.AwayFromZero).ToString() + "," + Math.Round(fST, MidpointRounding.AwayFromZero).ToString() + "," + Math.Round(fEN, MidpointRounding.AwayFromZero).ToString() + "\n相";
                                        final_OUT_TEXT[iOutGyou] += "Z00,00,0";
                                    }
                                    else
                                    {
                                        CAMM3_TEXT[iOutGyou] += "E" + Math.Round(fArcR * 100f, MidpointRounding.AwayFromZero).ToString() + "," + Math.Round(fST, MidpointRounding.AwayFromZero).ToString() + "," + Math.Round(fEN, MidpointRounding.AwayFromZero).ToString() + "\n相";
                                        if (HairetuKakou[0, 1] - HairetuKakou[0, 0] == 0)
                                        {
                                            final_OUT_TEXT[iOutGyou] += "Z00," + Math.Round((double)((HairetuKakou[1, 1] - HairetuKakou[1, 0]) * 100f), MidpointRounding.AwayFromZero).ToString() + ",0";
                                        }
                                        else if (HairetuKakou[1, 1] - HairetuKakou[1, 0] == 0)
                                        {
                                            final_OUT_TEXT[iOutGyou] += "Z" + Math.Round((double)((HairetuKakou[0, 1] - HairetuKakou[0, 0]) * 100f), MidpointRounding.AwayFromZero).ToString() + ",00,0";
                                        }
                                        else
                                        {
                                            final_OUT_TEXT[iOutGyou] += "Z" + Math.Round((double)((HairetuKakou[0, 1] - HairetuKakou[0, 0]) * 100f), MidpointRounding.AwayFromZero).ToString() + "," +
                                                Math.Round((double)((HairetuKakou[1, 1] - HairetuKakou[1, 0]) * 100f), MidpointRounding.AwayFromZero).ToString() + ",0";
                                        }
                                    }
                                }
                            }
                            // Commits the target as the new start point and clears the per-line
                            // words. sData_R is left as it is and is used again only when a later
                            // line supplies R.
                            HairetuKakou[0, 0] = HairetuKakou[0, 1];
                            HairetuKakou[1, 0] = HairetuKakou[1, 1];
                            HairetuKakou[2, 0] = HairetuKakou[2, 1];
                            sData_I = 0f;
                            sData_J = 0f;
                            bX_Chack_Flag = false;
                            bY_Chack_Flag = false;
                            bZ_Chack_Flag = false;
                            bUpdate_flag = false;
                            bI_flag = false;
                            bKan_Sen_Flag = false;
                            iOutGyou = iOutGyou + 1;
                        }
                        else if (bG54_Flag == false)
                        {
                            // A line without coordinates emits its pending M code. M3 gives "!1";
                            // M2 or below, M5 and M30 give "!0"; any other M emits nothing but
                            // still clears the pending flag.
                            if (bZ_onry_Flag)
                            {
                                if (sData_M == 3)
                                {
                                    CAMM3_TEXT[iOutGyou] += "!1";
                                }
                                else if (sData_M <= 2 || sData_M == 5 || sData_M == 30)
                                {
                                    CAMM3_TEXT[iOutGyou] += "!0";
                                }
                                bZ_onry_Flag = false;
                            }
                            ++iOutGyou;
                        }
                        else if (bG54_Flag)
                        {
                            // A 行 line with no coordinates replaces both entries with the block
                            // marker. This marker later splits sending into blocks and lines the
                            // preview up with them.
                            final_OUT_TEXT[iOutGyou] = "行";
                            CAMM3_TEXT[iOutGyou] = "行";
                            bG54_Flag = false;
                            ++iOutGyou;
                        }
                        break;
                }
                Gyou++;
            }

            //出力データを再編して出力する
            string SPbuff;
            // Joins only the used entries; entries that were never written come out as empty
            // lines.
            SPbuff = String.Join("\n", CAMM3_TEXT, 0, iOutGyou);                // string[]配列を指定した区分への文字列連結
            // Collapses each doubled newline, such as the one left when a "V..\n" entry is joined
            // with "\n", into one.
            SPbuff = SPbuff.Replace("\n\n", "\n");                        // 改行1つ
            Send_Receive_Text = SPbuff;                                 // 送信データを上書き
            SPbuff = String.Join("\n", final_OUT_TEXT, 0, iOutGyou);
            // Spaces before Z and V let SendCAMM3_NextStepOut find where a V value ends.
            SPbuff = SPbuff.Replace("Z", " Z");                   //数値処理用に変更 2007/08/12
            SPbuff = SPbuff.Replace("V", " V");
            SPbuff = SPbuff.Replace("行\n\n行", "行");                // 規定終了砲
            // Empty blocks between consecutive markers are merged. The preview then ends with "終"
            // and a final marker, which clears the labels when reached.
            stNextStepOut = SPbuff + "終\n行";
        }

        private void SendCAMM3_PNC3000()
        {
            string sTextbuff;
            // Each "e" here is sent as an escape byte by Loop_PNC3000.
            sTextbuff = "e.R:";                            // PNC3000用バックアップ初期化
            sTextbuff = sTextbuff + "e.M0;;;13:";
            sTextbuff = sTextbuff + "I0,0\n";             // 工具径設定クリア
            sTextbuff += "V" + F17hScrollBar_F0max.Value.ToString() + "\n";
            sTextbuff += "行";                            // バックアップ終了

            // In end-stop or first-step mode the footer also sends "!0", the same token the
            // converter emits for M5 and similar codes.
            if (F17checkBoxPNC_EndStop.Checked || bF17button_FarstStep)
            {
                Send_Receive_Text = sTextbuff + Send_Receive_Text + "e.R:@0,0\n!0行";
            }
            else
            {
                Send_Receive_Text = sTextbuff + Send_Receive_Text + "e.R:@0,0\n行";		// 原点復帰用
            }
            // Every arc line's "相" becomes "I0,0" in the sent text.
            Send_Receive_Text = Send_Receive_Text.Replace("相", "I0,0");                // 工具径補正キャンセル
            // Every line is sent with a CR LF ending.
            Send_Receive_Text = Send_Receive_Text.Replace("\n", "\r\n");

            // The sending loop restarts from the first character with an empty last-character
            // buffer.
            Timer1_processing_number = 2;                   // 送信ルーチン割り込みタイマーの「リセット処理」のループ開始
            iSend_Receive_Loop = 0;
            SRData01 = "";
            Timer1.Enabled = true;                          // 送信ルーチン割り込みタイマーを開始させます
        }

        /// <summary>
        /// Sends one block: characters from iSend_Receive_Loop up to and including the next 行. The
        /// footer added by SendCAMM3_PNC3000 ends in 行, so the loop always reaches a stop.
        /// </summary>
        private void Loop_PNC3000()
        {
            bool Flag_A = true;
            try
            {
                while (Flag_A)
                {

                    SRData01 = Mid_A(Send_Receive_Text, iSend_Receive_Loop, 1);
                    if (SRData01 != "e")              // SRDataが"e"でない時枠
                    {
                        // Non-ASCII characters, including the 行 marker itself, are turned into "?"
                        // by the ASCII encoder's default replacement.
                        buf = System.Text.Encoding.ASCII.GetBytes(SRData01);
                        serialPort1.Write(buf, 0, 1);
                    }
                    else if (SRData01 == "e")          // SRDataが"e"である時枠
                    {
                        // BitConverter gives the four bytes of the int 27; on little-endian
                        // platforms the first byte, the only one sent, is the ESC code.
                        buf = BitConverter.GetBytes(27);
                        serialPort1.Write(buf, 0, 1);
                    }
                    iSend_Receive_Loop++;
                    // After a block marker, and when not in first-step mode, the labels are
                    // refreshed with the next block and the next line of richTextBox1 is
                    // highlighted.
                    if (SRData01 == "行")
                    {
                        if (!bF17button_FarstStep)
                        {
                            SendCAMM3_NextStepOut();

                            // PNC_OUTmozi_cnt is the start of the next line to highlight; it then
                            // moves to just past that line's newline.
                            richTextBox1.SelectionStart = PNC_OUTmozi_cnt;

                            richTextBox1.Focus();
                            richTextBox1.ScrollToCaret();

                            PNC_OUTmozi_cnt = richTextBox1.Text.IndexOf('\n', PNC_OUTmozi_cnt) + 1;
                            // Only a line that ends in a newline is highlighted.
                            if (PNC_OUTmozi_cnt > richTextBox1.SelectionStart)
                                richTextBox1.Select(richTextBox1.SelectionStart, PNC_OUTmozi_cnt - richTextBox1.SelectionStart - 1);
                            richTextBox1.SelectionBackColor = System.Drawing.Color.Red;

                        }
                        Flag_A = false;
                        // Once the whole text has been sent, sending stops, the user is notified,
                        // and the first-step state and its button are reset.
                        if (iSend_Receive_Loop >= Send_Receive_Text.Length)
                        {
                            Send_flag = false;
                            LoopStop();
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
                                    richTextBox1.Text = richTextBox2.Text;
                                    richTextBox2.Text = "";
                                }
                            }
                            else
                            {
                                MessageBox.Show("----- 注意!! -----\n原点復帰+工具アプローチします。\n\n加工点を調整後\n加工基準(Z0)を設定してください。");
                            }
                            bF17button_FarstStep = false;
                            F17button_CAMM3Send_singlestep.Visible = false;
                        }
                        // In single-block mode the timer is switched off after each block, so
                        // nothing more is sent until it is enabled again.
                        if (F17checkBoxPNC_singleblock.Checked && !bF17button_FarstStep)
                        {
                            Timer1.Enabled = false;
                        }
                    }
                }


            }
            catch
            {
                // Any exception during sending, whether from the serial write or the text
                // handling, ends this block with a message and leaves the send index where it
                // stopped.
                MessageBox.Show("エラー（PNC3000送信）");
            }
        }

        /// <summary>
        /// Reads stNextStepOut from iNextStepOutCnt up to the next 行 and shows the moves found
        /// there in the next-move labels. Because iNextStepOutCnt persists, each call continues
        /// after the previous marker; the header's marker therefore shows the first converted
        /// block.
        /// </summary>
        private void SendCAMM3_NextStepOut()
        {
            bool Flag_A = true;
            string mozi = "";
            string text_view = "";
            int Pt1;
            bool bFlag_T = false;
            while (Flag_A)
            {
                mozi = Mid_A(stNextStepOut, iNextStepOutCnt, 1);
                switch (mozi)
                {
                    case "Z":
                        Pt1 = iNextStepOutCnt + 1; iNextStepOutCnt = stNextStepOut.IndexOf(",", Pt1);
                        text_view = Mid_A(stNextStepOut, Pt1, iNextStepOutCnt - Pt1);
                        // "0" is an axis with no movement and is shown in red; "00" is a zero
                        // component of an arc and is shown in blue. Any other value is in
                        // hundredths, so 1050 shows as "10.50".
                        if (text_view == "0")
                        {
                            label_NextToGo_X.ForeColor = System.Drawing.Color.Red;
                            label_NextToGo_X.Text = "0.00";
                        }
                        else
                        {
                            if (text_view == "00")
                            {
                                label_NextToGo_X.ForeColor = System.Drawing.Color.Blue;
                                label_NextToGo_X.Text = "0.00";
                            }
                            else
                            {
                                label_NextToGo_X.ForeColor = System.Drawing.Color.Blue;
                                label_NextToGo_X.Text = (float.Parse(text_view) * 0.01f).ToString("F2");
                            }
                        }

                        Pt1 = iNextStepOutCnt + 1; iNextStepOutCnt = stNextStepOut.IndexOf(",", Pt1);
                        text_view = Mid_A(stNextStepOut, Pt1, iNextStepOutCnt - Pt1);
                        if (text_view == "0")
                        {
                            label_NextToGo_Y.ForeColor = System.Drawing.Color.Red;
                            label_NextToGo_Y.Text = "0.00";
                        }
                        else
                        {
                            if (text_view == "00")
                            {
                                label_NextToGo_Y.ForeColor = System.Drawing.Color.Blue;
                                label_NextToGo_Y.Text = "0.00";
                            }
                            else
                            {
                                label_NextToGo_Y.ForeColor = System.Drawing.Color.Blue;
                                label_NextToGo_Y.Text = (float.Parse(text_view) * 0.01f).ToString("F2");
                            }
                        }

                        // The Z value ends at the line's newline, not at a comma.
                        Pt1 = iNextStepOutCnt + 1; iNextStepOutCnt = stNextStepOut.IndexOf("\n", Pt1);
                        text_view = Mid_A(stNextStepOut, Pt1, iNextStepOutCnt - Pt1);
                        if (text_view == "0")
                        {
                            label_NextToGo_Z.ForeColor = System.Drawing.Color.Red;
                            label_NextToGo_Z.Text = "0.00";
                        }
                        else
                        {
                            label_NextToGo_Z.ForeColor = System.Drawing.Color.Blue;
                            label_NextToGo_Z.Text = (float.Parse(text_view) * 0.01f).ToString("F2");
                        }

                        bFlag_T = true;
                        break;

                    case "V":
                        // The V value runs to the next space. "0", "000" and "030" map to fixed
                        // label texts, and any other value is shown as is.
                        Pt1 = iNextStepOutCnt + 1; iNextStepOutCnt = stNextStepOut.IndexOf(" ", Pt1);
                        text_view = Mid_A(stNextStepOut, Pt1, iNextStepOutCnt - Pt1);
                        if (text_view == "0") label_NextToGo_F.Text = "0.5";
                        else if (text_view == "000")label_NextToGo_F.Text = "切削";
                        else if (text_view == "030")label_NextToGo_F.Text = "早送";
                        else label_NextToGo_F.Text = text_view;
                        bFlag_T = true;
                        break;

                    // The end of a block stops the read; a block with no Z or V token resets every
                    // label to a zero, red state.
                    case "行":
                        Flag_A = false;
                        if (!bFlag_T)
                        {
                            label_NextToGo_X.ForeColor = System.Drawing.Color.Red;
                            label_NextToGo_X.Text = "0.00";
                            label_NextToGo_Y.ForeColor = System.Drawing.Color.Red;
                            label_NextToGo_Y.Text = "0.00";
                            label_NextToGo_Z.ForeColor = System.Drawing.Color.Red;
                            label_NextToGo_Z.Text = "0.00";
                            label_NextToGo_F.Text = "0";
                            bFlag_T = false;
                        }

                        break;

                    // The end marker appended by the converter resets all labels. Reading
                    // continues to the marker that follows it.
                    case "終":
                        label_NextToGo_X.ForeColor = System.Drawing.Color.Red;
                        label_NextToGo_X.Text = "0.00";
                        label_NextToGo_Y.ForeColor = System.Drawing.Color.Red;
                        label_NextToGo_Y.Text = "0.00";
                        label_NextToGo_Z.ForeColor = System.Drawing.Color.Red;
                        label_NextToGo_Z.Text = "0.00";
                        label_NextToGo_F.Text = "0";
                        break;

                    default:
                        break;
                }

                // Reading also stops at the end of the preview text, even if no marker was found.
                iNextStepOutCnt++;
                if (iNextStepOutCnt >= stNextStepOut.Length)
                {
                    Flag_A = false;
                }
            }
        }
    }
}
