/*
 * Reads the centre, size, Z, tool and feed settings from the F19 text boxes and builds a G-code
 * program that cuts around a circle centred at (X, Y), then shows the program in richTextBox2. Any
 * field that fails to parse or breaks its range check causes a message, and its default is written
 * back and parsed again, so generation always continues. An outer loop lowers Z from the R point
 * by the cut depth until it reaches the finish Z. At each level the code positions outside the
 * area, cuts diagonal corner passes, then runs full circles that step inward until the tool centre
 * lies on radius (d + z)/2. Two check boxes choose rapid (G00) or feed (G01 at the positioning
 * feed) repositioning, and which arc code and start side are used.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {

        //CONTOUR-MILL
        private void RegionCat_C_Contour()
        {
            // The message texts tie each variable to a field. X and Y are the centre, r is the
            // R-point Z, d is the region size D, h is the finish Z and t is the Z cut depth. z is
            // the tool diameter and WidthR is the cut-width percentage. P_F, K_F and H_F are the
            // Z, XY and positioning feeds, and OverLength is the extension in the D direction.
            float X, Y, r, d, h, t, z, WidthR, P_F, K_F, H_F, OverLength;
            string Line1, Line2, PL3;

            // PL3 starts with G90 and no newline, so the first positioning move is emitted on the
            // same block as G90.
            Line1 = ""; Line2 = ""; PL3 = "G90";
            // Every field is read the same way. If parsing throws, the catch shows a message,
            // writes the default into the text box and parses it again. The box then shows the
            // value that is actually used.
            try
            {
                X = float.Parse(F19textBox_SX.Text);
            }
            catch
            {
                MessageBox.Show("領域の基準 X（数値）を入力してください");
                F19textBox_SX.Text = "0.0";//指令値初期値を適用
                X = float.Parse(F19textBox_SX.Text);
            }

            try
            {
                Y = float.Parse(F19textBox_SY.Text);
            }
            catch
            {
                MessageBox.Show("領域の基準 Y（数値）を入力してください");
                F19textBox_SY.Text = "0.0";//指令値初期値を適用
                Y = float.Parse(F19textBox_SY.Text);
            }

            try
            {
                OverLength = float.Parse(F19textBox_OverX.Text);
            }
            catch
            {
                MessageBox.Show("D方向の延長距離（数値）を入力してください");
                F19textBox_OverX.Text = "5.0";//指令値初期値を適用
                OverLength = float.Parse(F19textBox_OverX.Text);
            }

            try
            {
                r = float.Parse(F19textBox_ReferencePointZ.Text);
            }
            catch
            {
                MessageBox.Show("R点 Z（数値）を入力してください");
                F19textBox_ReferencePointZ.Text = "5.0";//指令値初期値を適用
                r = float.Parse(F19textBox_ReferencePointZ.Text);
            }


            // A numeric value of 0 or less is replaced by 100.0 inside the try and parsed again on
            // the following line. The catch therefore only runs for text that does not parse.
            try
            {
                if (float.Parse(F19textBox_AreaY.Text) <= 0) //0以下ならエラー
                {
                    MessageBox.Show("領域加工面 D（数値）0を超える数値を入力してください");
                    F19textBox_AreaY.Text = "100.0"; //指令値初期値を適用
                }
                d = float.Parse(F19textBox_AreaY.Text);
            }
            catch
            {
                MessageBox.Show("領域加工面 D（数値）を入力してください");
                F19textBox_AreaY.Text = "100.0";//指令値初期値を適用
                d = float.Parse(F19textBox_AreaY.Text);
            }


            try
            {
                // The finish Z is compared with the R-point text, which already holds its default
                // if it was invalid. A finish at or above R is replaced with 0.0; for example, R 5
                // with finish 7 gives finish 0.0.
                if (float.Parse(F19textBox_finishZ.Text) >= float.Parse(F19textBox_ReferencePointZ.Text))
                {
                    MessageBox.Show("仕上げ面 Z（数値）R点より小さな数値を入力してください");
                    F19textBox_finishZ.Text = "0.0";//指令値初期値を適用
                }
                h = float.Parse(F19textBox_finishZ.Text);
            }
            catch
            {
                MessageBox.Show("仕上げ面 Z（数値）を入力してください");
                F19textBox_finishZ.Text = "0.0";//指令値初期値を適用
                h = float.Parse(F19textBox_finishZ.Text);
            }

            try
            {
                // The cut depth, tool diameter, width percentage and three feeds all follow this
                // rule: a value of 0 or less is replaced by its default (1.0, 80.0, 70.0, 100, 200
                // and 2000).
                if (float.Parse(F19textBox_Depth1.Text) <= 0) //0以下ならエラー
                {
                    MessageBox.Show("Z切込み量(mm)（数値）0を超える数値を入力してください");
                    F19textBox_Depth1.Text = "1.0"; //指令値初期値を適用
                }
                t = float.Parse(F19textBox_Depth1.Text);
            }
            catch
            {
                MessageBox.Show("Z切込み量(mm)（数値）0を超える数値を入力してください");
                F19textBox_Depth1.Text = "1.0";//指令値初期値を適用
                t = float.Parse(F19textBox_Depth1.Text);

            }

            try
            {
                if (float.Parse(F19textBox_ToolDiameter.Text) <= 0) //0以下ならエラー
                {
                    MessageBox.Show("工具径(mm)（数値）0を超える数値を入力してください");
                    F19textBox_ToolDiameter.Text = "80.0"; //指令値初期値を適用
                }
                z = float.Parse(F19textBox_ToolDiameter.Text);
            }
            catch
            {
                MessageBox.Show("工具径(mm)（数値）0を超える数値を入力してください");
                F19textBox_ToolDiameter.Text = "80.0";//指令値初期値を適用
                z = float.Parse(F19textBox_ToolDiameter.Text);

            }


            try
            {
                if (float.Parse(F19textBox_WidthRate.Text) <= 0) //0以下ならエラー
                {
                    MessageBox.Show("切削幅の割合(%)（数値）0を超える数値を入力してください");
                    F19textBox_WidthRate.Text = "70.0"; //指令値初期値を適用
                }
                WidthR = float.Parse(F19textBox_WidthRate.Text);
            }
            catch
            {
                MessageBox.Show("切削幅の割合(%)（数値）0を超える数値を入力してください");
                F19textBox_WidthRate.Text = "70.0";//指令値初期値を適用
                WidthR = float.Parse(F19textBox_WidthRate.Text);

            }

            try
            {
                if (float.Parse(F19textBox_ProcessingFz.Text) <= 0) //0以下ならエラー
                {
                    MessageBox.Show("Z方向の送り速度（数値）0を超える数値を入力してください");
                    F19textBox_ProcessingFz.Text = "100"; //指令値初期値を適用
                }
                P_F = float.Parse(F19textBox_ProcessingFz.Text);
            }
            catch
            {
                MessageBox.Show("Z方向の送り速度（数値）0を超える数値を入力してください");
                F19textBox_ProcessingFz.Text = "100";//指令値初期値を適用
                P_F = float.Parse(F19textBox_ProcessingFz.Text);

            }

            try
            {
                if (float.Parse(F19textBox_ProcessingFxy.Text) <= 0) //0以下ならエラー
                {
                    MessageBox.Show("XY方向の送り速度（数値）0を超える数値を入力してください");
                    F19textBox_ProcessingFxy.Text = "200"; //指令値初期値を適用
                }
                K_F = float.Parse(F19textBox_ProcessingFxy.Text);
            }
            catch
            {
                MessageBox.Show("XY方向の送り速度（数値）0を超える数値を入力してください");
                F19textBox_ProcessingFxy.Text = "200";//指令値初期値を適用
                K_F = float.Parse(F19textBox_ProcessingFxy.Text);

            }

            try
            {
                if (float.Parse(F19textBox_PositioningF.Text) <= 0) //0以下ならエラー
                {
                    MessageBox.Show("位置決めの送り速度（数値）0を超える数値を入力してください");
                    F19textBox_PositioningF.Text = "2000"; //指令値初期値を適用
                }
                H_F = float.Parse(F19textBox_PositioningF.Text);
            }
            catch
            {
                MessageBox.Show("位置決めの送り速度（数値）0を超える数値を入力してください");
                F19textBox_PositioningF.Text = "2000";//指令値初期値を適用
                H_F = float.Parse(F19textBox_PositioningF.Text);

            }


            // The header is a parenthesised comment block that records the centre and D.
            Line1 =
                 "(CONTOUR-MILL " +
                "X" + numerical_check(1, X.ToString()) + "Y" + numerical_check(1, Y.ToString()) +
                " - D" + numerical_check(1, d.ToString()) +
                ")\n";

            //下刃部加工の動作回数分繰返す-------------------------------------
            float criteria_r;
            // criteria_r holds the current cutting Z. It starts at R and is lowered by t before
            // each level's plunge.
            criteria_r = r;
            // Each iteration cuts one Z level. With r=5, t=1 and h=0 the levels are 4, 3, 2, 1 and
            // then 0, where h >= criteria_r clamps to h; the exact assignment criteria_r = h makes
            // the loop test false after five passes. With t=1.5 the levels are 3.5, 2, 0.5 and
            // then 0 instead of -1. The body runs at least once, so if r - t is already at or
            // below h, a single pass goes straight to h.
            do
            {
                float ClearPosition_delta, ClearPosition_delta2;
                // Both offsets are recomputed at every level because the ring loop below shrinks
                // one of them to (d + z)/2. Without this reset, the next level would start on the
                // inner ring. With d=100, z=80 and OverLength=5 both offsets are 95. delta is used
                // for X offsets and delta2 for Y offsets.
                ClearPosition_delta = (d + z) * 0.5f + OverLength;
                ClearPosition_delta2 = (d + z) * 0.5f + OverLength;

                // The tool moves to the lower-left clear corner (X-95, Y-95 in the example) and
                // then to the R point. In G00 mode both moves are rapid. Otherwise the XY move is
                // G01 at H_F, and the Z line that follows inherits that feed.
                if (F1t9_checkBox_G00.Checked)
                {
                    PL3 = PL3 + "G00X" + numerical_check(1, (X - ClearPosition_delta).ToString()) + "Y" +
                          numerical_check(1, (Y - ClearPosition_delta2).ToString()) + "\n";
                    PL3 = PL3 + "Z" + numerical_check(1, r.ToString()) + "\n";

                }
                else
                {
                    PL3 = PL3 + "G01X" + numerical_check(1, (X - ClearPosition_delta).ToString()) + "Y" +
                          numerical_check(1, (Y - ClearPosition_delta2).ToString()) + "F" + numerical_check(0, H_F.ToString()) + "\n";
                    PL3 = PL3 + "Z" + numerical_check(1, r.ToString()) + "\n";
                }

                //Z方向
                criteria_r = criteria_r - t;
                // The tool plunges to this level at P_F. The non-G00 branch omits G01 because the
                // previous moves already left G01 modal.
                if (F1t9_checkBox_G00.Checked)
                {
                    if (h >= criteria_r)
                    {
                        PL3 = PL3 + "G01Z" + numerical_check(1, h.ToString()) + "F" + numerical_check(0, P_F.ToString()) + "\n";
                        criteria_r = h;
                    }
                    else
                    {
                        PL3 = PL3 + "G01Z" + numerical_check(1, criteria_r.ToString()) + "F" +
                              numerical_check(0, P_F.ToString()) + "\n";
                    }
                }
                else
                {
                    //Z方向
                    if (h >= criteria_r)
                    {
                        PL3 = PL3 + "Z" + numerical_check(1, h.ToString()) + "F" + numerical_check(0, P_F.ToString()) + "\n";
                        criteria_r = h;
                    }
                    else
                    {
                        PL3 = PL3 + "Z" + numerical_check(1, criteria_r.ToString()) + "F" +
                              numerical_check(0, P_F.ToString()) + "\n";
                    }

                }



                //XY方向
                float WidthRate, clearDistance, OverCuttingL, ClearPositionX, CornerLimit;
                // WidthRate is the width percentage as a fraction (70 gives 0.7). It also scales
                // the feed of the inward ring steps: 200 × 0.7 = 140.
                WidthRate = (WidthR * 0.01f);
                // clearDistance is z/2·(2 − √2). For z=80 it is about 23.43.
                clearDistance = z * 0.5f * (2.0f - (float)Math.Sqrt(2f));
                // OverCuttingL is the step between successive corner diagonals: 80 × 0.7 × 1.414 ≈
                // 79.2 in the example.
                OverCuttingL = z * WidthR * 0.01f * (float)Math.Sqrt(2f);
                // The first diagonal offset starts clearDistance inside the clear position: 95 −
                // 23.43 ≈ 71.57. After one step, 71.57 − 79.2 is below CornerLimit (about 32.3),
                // so it is clamped and a single corner pass runs.
                ClearPositionX = (d + z) * 0.5f + OverLength - clearDistance;
                // A corner pass at CornerLimit runs its diagonal exactly one tool radius outside
                // the area: (d + z)/2·√2 minus the clear position, ≈ 32.3 with the values above.
                CornerLimit = (d + z) * 0.5f * (float)Math.Sqrt(2f) - ClearPosition_delta;

                // When checked, the corner passes start on the left side. Each pass cuts the
                // upper-left, upper-right, lower-right and lower-left diagonals and returns to (X
                // − delta, Y). G02 with I = delta then cuts a full circle about (X, Y) from that
                // point. The unchecked branch starts at the bottom instead and uses G03 with J.
                if (F1t9_checkBox_CCW.Checked)
                {
                    // Corner passes repeat while the offset exceeds CornerLimit. Each pass first
                    // subtracts OverCuttingL and is clamped to CornerLimit, so the last one runs
                    // at it and the exact equality ends the loop. The start is always above it,
                    // so at least one pass runs and ends where the ring starts.
                    while (ClearPositionX > CornerLimit)
                    {
                        ClearPositionX = ClearPositionX - OverCuttingL;
                        if (ClearPositionX < CornerLimit) ClearPositionX = CornerLimit;

                        // Each diagonal is a G01 at K_F from one side of the clear square, at
                        // offset ClearPositionX from the centre, to the adjacent side. Between
                        // diagonals the tool repositions along the square's edges. In this branch
                        // those moves are G00.
                        if (F1t9_checkBox_G00.Checked)
                        {
                            PL3 = PL3 + "G00Y" + numerical_check(1, Y.ToString()) + "\nY" + numerical_check(1, (Y + ClearPositionX).ToString());
                            PL3 = PL3 + "\nG01X" + numerical_check(1, (X - ClearPositionX).ToString()) + "Y" + numerical_check(1, (Y + ClearPosition_delta2).ToString()) + "F" +
                                  numerical_check(0, K_F.ToString()) + "\nG00X" + numerical_check(1, (X + ClearPositionX).ToString());
                            PL3 = PL3 + "\nG01X" + numerical_check(1, (X + ClearPosition_delta).ToString()) + "Y" + numerical_check(1, (Y + ClearPositionX).ToString()) + "F" + numerical_check(0, K_F.ToString()) + "\nG00Y" + numerical_check(1, (Y - ClearPositionX).ToString());
                            PL3 = PL3 + "\nG01X" + numerical_check(1, (X + ClearPositionX).ToString()) + "Y" + numerical_check(1, (Y - ClearPosition_delta2).ToString()) + "F" + numerical_check(0, K_F.ToString()) + "\nG00X" + numerical_check(1, (X - ClearPositionX).ToString());
                            PL3 = PL3 + "\nG01X" + numerical_check(1, (X - ClearPosition_delta).ToString()) + "Y" + numerical_check(1, (Y - ClearPositionX).ToString()) + "F" + numerical_check(0, K_F.ToString()) + "\nG00Y" + numerical_check(1, Y.ToString()) + "\n";
                        }
                        else
                        {
                            // This is the same path without G00. Repositioning lines carry F H_F
                            // and cutting lines carry F K_F, so every line restates its feed as
                            // the two alternate under modal G01.
                            PL3 = PL3 + "G01Y" + numerical_check(1, Y.ToString()) + "F" + numerical_check(0, H_F.ToString()) + "\nY" + numerical_check(1, (Y + ClearPositionX).ToString());
                            PL3 = PL3 + "\nX" + numerical_check(1, (X - ClearPositionX).ToString()) + "Y" + numerical_check(1, (Y + ClearPosition_delta2).ToString()) + "F" +
                                  numerical_check(0, K_F.ToString()) + "\nX" + numerical_check(1, (X + ClearPositionX).ToString()) + "F" +
                                  numerical_check(0, H_F.ToString());
                            PL3 = PL3 + "\nX" + numerical_check(1, (X + ClearPosition_delta).ToString()) + "Y" + numerical_check(1, (Y + ClearPositionX).ToString()) + "F" + numerical_check(0, K_F.ToString()) + "\nY" + numerical_check(1, (Y - ClearPositionX).ToString()) + "F" + numerical_check(0, H_F.ToString());
                            PL3 = PL3 + "\nX" + numerical_check(1, (X + ClearPositionX).ToString()) + "Y" + numerical_check(1, (Y - ClearPosition_delta2).ToString()) + "F" + numerical_check(0, K_F.ToString()) + "\nX" + numerical_check(1, (X - ClearPositionX).ToString()) + "F" +
                                  numerical_check(0, H_F.ToString());
                            PL3 = PL3 + "\nX" + numerical_check(1, (X - ClearPosition_delta).ToString()) + "Y" + numerical_check(1, (Y - ClearPositionX).ToString()) + "F" + numerical_check(0, K_F.ToString()) + "\nY" + numerical_check(1, Y.ToString()) + "F" +
                                  numerical_check(0, H_F.ToString()) + "\n";
                        }
                    }

                    //①
                    PL3 = PL3 + "G02I" + numerical_check(1, ClearPosition_delta.ToString()) + "F" + numerical_check(0, K_F.ToString()) + "\n";
                    // Each ring step moves inward by z·WidthR% (56 in the example) and then cuts a
                    // full circle. The radius is clamped to (d + z)/2, and the loop ends on exact
                    // equality with that same expression, so the last circle always has its centre
                    // on that radius. Example: 95 − 56 = 39 is clamped to 90, so circles are cut
                    // at 95 and 90.
                    do
                    {
                        ClearPosition_delta = ClearPosition_delta - z * WidthR * 0.01f;
                        if (ClearPosition_delta < (d + z) * 0.5f)
                        {
                            ClearPosition_delta = (d + z) * 0.5f;
                        }
                        PL3 = PL3 + "G01X" + numerical_check(1, (X - ClearPosition_delta).ToString()) + "F" + numerical_check(0, (K_F * WidthRate).ToString());
                        PL3 = PL3 + "\nG02I" + numerical_check(1, ClearPosition_delta.ToString()) + "F" + numerical_check(0, K_F.ToString()) + "\n";
                    } while (ClearPosition_delta != (d + z) * 0.5f);

                }
                else
                {
                    // The path first moves to the bottom of the square at X. Each pass cuts the
                    // lower-right, upper-right, upper-left and lower-left diagonals and returns to
                    // (X, Y − delta2), which is where the G03 ring with J = delta2 starts.
                    while (ClearPositionX > CornerLimit)
                    {
                        //X増分減算
                        ClearPositionX = ClearPositionX - OverCuttingL;
                        if (ClearPositionX < CornerLimit) ClearPositionX = CornerLimit;

                        if (F1t9_checkBox_G00.Checked)
                        {
                            //G00を使う
                            PL3 = PL3 + "G00X" + numerical_check(1, X.ToString());
                            PL3 = PL3 + "\nX" + numerical_check(1, (X + ClearPositionX).ToString());
                            PL3 = PL3 + "\nG01Y" + numerical_check(1, (Y - ClearPositionX).ToString()) + "X" + numerical_check(1, (X + ClearPosition_delta2).ToString()) + "F" +
                                  numerical_check(0, K_F.ToString());
                            PL3 = PL3 + "\nG00Y" + numerical_check(1, (Y + ClearPositionX).ToString());
                            PL3 = PL3 + "\nG01Y" + numerical_check(1, (Y + ClearPosition_delta2).ToString()) + "X" + numerical_check(1, (X + ClearPositionX).ToString()) + "F" + numerical_check(0, K_F.ToString());
                            PL3 = PL3 + "\nG00X" + numerical_check(1, (X - ClearPositionX).ToString());
                            PL3 = PL3 + "\nG01Y" + numerical_check(1, (Y + ClearPositionX).ToString()) + "X" + numerical_check(1, (X - ClearPosition_delta2).ToString()) + "F" + numerical_check(0, K_F.ToString());
                            PL3 = PL3 + "\nG00Y" + numerical_check(1, (Y - ClearPositionX).ToString());
                            PL3 = PL3 + "\nG01Y" + numerical_check(1, (Y - ClearPosition_delta2).ToString()) + "X" + numerical_check(1, (X - ClearPositionX).ToString()) + "F" + numerical_check(0, K_F.ToString());
                            PL3 = PL3 + "\nG00X" + numerical_check(1, X.ToString()) + "\n";
                        }
                        else
                        {
                            //G01を使う
                            PL3 = PL3 + "G01X" + numerical_check(1, X.ToString()) + "F" + numerical_check(0, H_F.ToString());
                            PL3 = PL3 + "\nX" + numerical_check(1, (X + ClearPositionX).ToString());
                            PL3 = PL3 + "\nY" + numerical_check(1, (Y - ClearPositionX).ToString()) + "X" + numerical_check(1, (X + ClearPosition_delta2).ToString()) + "F" + numerical_check(0, K_F.ToString());
                            PL3 = PL3 + "\nY" + numerical_check(1, (Y + ClearPositionX).ToString()) + "F" + numerical_check(0, H_F.ToString());
                            PL3 = PL3 + "\nY" + numerical_check(1, (Y + ClearPosition_delta2).ToString()) + "X" + numerical_check(1, (X + ClearPositionX).ToString()) + "F" + numerical_check(0, K_F.ToString());
                            PL3 = PL3 + "\nX" + numerical_check(1, (X - ClearPositionX).ToString()) + "F" + numerical_check(0, H_F.ToString());
                            PL3 = PL3 + "\nY" + numerical_check(1, (Y + ClearPositionX).ToString()) + "X" + numerical_check(1, (X - ClearPosition_delta2).ToString()) + "F" + numerical_check(0, K_F.ToString());
                            PL3 = PL3 + "\nY" + numerical_check(1, (Y - ClearPositionX).ToString()) + "F" + numerical_check(0, H_F.ToString());
                            PL3 = PL3 + "\nY" + numerical_check(1, (Y - ClearPosition_delta2).ToString()) + "X" + numerical_check(1, (X - ClearPositionX).ToString()) + "F" + numerical_check(0, K_F.ToString());
                            PL3 = PL3 + "\nX" + numerical_check(1, X.ToString()) + "F" + numerical_check(0, H_F.ToString()) + "\n";
                        }

                    }

                    //①
                    PL3 = PL3 + "G03J" + numerical_check(1, ClearPosition_delta2.ToString()) + "F" + numerical_check(0, K_F.ToString()) + "\n";
                    // This mirrors the checked branch along Y. Each inward G01 Y step keeps J
                    // equal to the current radius, so every circle stays centred on (X, Y).
                    do
                    {
                        ClearPosition_delta2 = ClearPosition_delta2 - z * WidthR * 0.01f;
                        if (ClearPosition_delta2 < (d + z) * 0.5f)
                        {
                            ClearPosition_delta2 = (d + z) * 0.5f;
                        }


                        PL3 = PL3 + "G01Y" + numerical_check(1, (Y - ClearPosition_delta2).ToString()) + "F" + numerical_check(0, (K_F * WidthRate).ToString());
                        PL3 = PL3 + "\nG03J" + numerical_check(1, ClearPosition_delta2.ToString()) + "F" + numerical_check(0, K_F.ToString()) + "\n";
                    } while (ClearPosition_delta2 != (d + z) * 0.5f);
                }

                // After each level the tool retracts to R, as a rapid or at H_F. The next level's
                // first XY move therefore travels at R height before the next plunge.
                if (F1t9_checkBox_G00.Checked)
                {
                    PL3 = PL3 + "G00Z" + numerical_check(1, r.ToString()) + "\n";//R点復帰
                }
                else
                {
                    PL3 = PL3 + "G01Z" + numerical_check(1, r.ToString()) + "F"
                          + numerical_check(0, H_F.ToString()) + "\n";
                }

            } while (criteria_r != h);//ループ判定

            // The closing comment block is appended after PL3. The combined text goes through
            // Modality_B, and the result plus a trailing newline replaces the contents of
            // richTextBox2.
            Line2 = "(CONTOUR-MILL END)" + "\n";


            //Output-----------------------------------------------
            richTextBox2.Text = Modality_B( //モーダル情報削除メソッド
                    Line1 +
                    PL3 +
                    Line2

                ) + "\n";



        }///end of RegionCat_C_Contour
    }
}
