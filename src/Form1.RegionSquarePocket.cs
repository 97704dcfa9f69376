/*
 * Builds a rectangular pocket-milling G-code program centred on (sx, sy) with size lx by ly, and
 * writes it to richTextBox2. Inputs are parsed with fallbacks: bad or out-of-range text is
 * replaced in its box by a default and parsed again. If tool_r is not smaller than both sides,
 * only a message is shown. Otherwise, for each Z layer stepped down from the R point to the finish
 * Z, the tool goes to the centre and cuts nested rectangles that grow outward by one pitch along
 * the shorter side until they reach the pocket wall. When the shorter side leaves room for no more
 * than one pitch, a single rectangle is cut instead. Branches chosen by lx >= ly, and by the F1t9
 * checkboxes for G00 and direction, differ only in axis order and move sequence.
 */
namespace WindowsFormsApplication1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no parameters and returns nothing. Its only output, apart from message boxes, is
        /// richTextBox2.Text, which is overwritten.
        /// </summary>
        private void RegionCat_S_pocket()
        {
            string g_t1 = "";            //各加工プログラム格納変数①
            string g_t2the = "";          //同格納変数②
            // The body starts as "G90", so the first positioning line appended to it reads
            // G90G00... or G90G01... on a single block.
            string g_t2 = "G90";            //同格納変数③

            //領域の基準のＸ
            float sx;//数値格納変数
            // If parsing fails, a message is shown, a literal default is written back into the box
            // and that literal is parsed, so every variable below is set whether or not the input
            // was valid.
            try
            {
                sx = float.Parse(F19textBox_SX.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("領域の基準 X（数値）を入力してください");
                F19textBox_SX.Text = "0.0";
                sx = float.Parse(F19textBox_SX.Text);
            }

            //領域の基準のＹ
            float sy;//数値格納変数
            try
            {
                sy = float.Parse(F19textBox_SY.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("領域の基準 Y（数値）を入力してください");
                F19textBox_SY.Text = "0.0";
                sy = float.Parse(F19textBox_SY.Text);
            }

            //Ｒ点Ｚ
            float z_h_r;//数値格納変数
            try
            {
                z_h_r = float.Parse(F19textBox_ReferencePointZ.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("R点 Z（数値）を入力してください");
                F19textBox_ReferencePointZ.Text = "5.0";
                z_h_r = float.Parse(F19textBox_ReferencePointZ.Text);
            }

            //領域加工面 X
            float lx;//数値格納変数
            try
            {
                // A non-positive width is replaced by 200.0 before the parse, so lx is positive
                // from here on. ly below follows the same rule with 100.0.
                if (float.Parse(F19textBox_AreaX.Text) <= 0.0f)
                {
                    System.Windows.Forms.MessageBox.Show("領域加工面 X（数値）0を超える数値を入力してください");
                    F19textBox_AreaX.Text = "200.0";
                }
                lx = float.Parse(F19textBox_AreaX.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("領域加工面 X（数値）を入力してください");
                F19textBox_AreaX.Text = "200.0";
                lx = float.Parse(F19textBox_AreaX.Text);
            }

            //領域加工面 Y
            float ly;//数値格納変数
            try
            {
                if (float.Parse(F19textBox_AreaY.Text) <= 0.0f)
                {
                    System.Windows.Forms.MessageBox.Show("領域加工面 Y（数値）0を超える数値を入力してください");
                    F19textBox_AreaY.Text = "100.0";
                }
                ly = float.Parse(F19textBox_AreaY.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("領域加工面 Y（数値）を入力してください");
                F19textBox_AreaY.Text = "100.0";
                ly = float.Parse(F19textBox_AreaY.Text);
            }

            //仕上げ面 Z
            float finish_z;//数値格納変数
            try
            {
                // The R point box is parsed again here, so it may already hold the "5.0" default
                // from its catch. A finish Z at or above it is replaced by 0.0.
                if (float.Parse(F19textBox_finishZ.Text) >= float.Parse(F19textBox_ReferencePointZ.Text))
                {
                    System.Windows.Forms.MessageBox.Show("仕上げ面 Z（数値）R点より小さな数値を入力してください");
                    F19textBox_finishZ.Text = "0.0";
                }
                finish_z = float.Parse(F19textBox_finishZ.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("仕上げ面 Z（数値）を入力してください");
                F19textBox_finishZ.Text = "0.0";
                finish_z = float.Parse(F19textBox_finishZ.Text);
            }

            //Z切込量
            float depth_z;//数値格納変数
            try
            {
                // depth_z must be positive because each layer subtracts it from z_p; at zero, z_p
                // could never reach finish_z.
                if (float.Parse(F19textBox_Depth1.Text) <= 0.0f)
                {
                    System.Windows.Forms.MessageBox.Show("Z切込み量(mm)（数値）0を超える数値を入力してください");
                    F19textBox_Depth1.Text = "1.0";
                }
                depth_z = float.Parse(F19textBox_Depth1.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Z切込み量(mm)（数値）0を超える数値を入力してください");
                F19textBox_Depth1.Text = "1.0";
                depth_z = float.Parse(F19textBox_Depth1.Text);
            }

            //工具径直径
            float tool_r;//数値格納変数
            try
            {
                // tool_r holds the tool diameter box value. It is subtracted whole from lx and ly,
                // and halving that difference gives the travel from the centre to where the tool
                // edge meets a wall.
                if (float.Parse(F19textBox_ToolDiameter.Text) <= 0.0f)
                {
                    System.Windows.Forms.MessageBox.Show("工具径(mm)（数値）0を超える数値を入力してください");
                    F19textBox_ToolDiameter.Text = "80.0";
                }
                tool_r = float.Parse(F19textBox_ToolDiameter.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("工具径(mm)（数値）0を超える数値を入力してください");
                F19textBox_ToolDiameter.Text = "80.0";
                tool_r = float.Parse(F19textBox_ToolDiameter.Text);
            }

            //切削ピッチ割合
            float rate;//数値格納変数
            try
            {
                // rate is a percentage. The outward pitch is tool_r * rate * 0.01, for example 80
                // at 70% gives 56.
                if (float.Parse(F19textBox_WidthRate.Text) <= 0.0f)
                {
                    System.Windows.Forms.MessageBox.Show("切削幅の割合(%)（数値）0を超える数値を入力してください");
                    F19textBox_WidthRate.Text = "70.0";
                }
                rate = float.Parse(F19textBox_WidthRate.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("切削幅の割合(%)（数値）0を超える数値を入力してください");
                F19textBox_WidthRate.Text = "70.0";
                rate = float.Parse(F19textBox_WidthRate.Text);
            }

            //Z方向の送り
            float f1;//数値格納変数
            try
            {
                // f1 feeds the plunges, f2 feeds the XY cutting, and f3 feeds positioning and
                // retracts when G00 is not checked.
                if (float.Parse(F19textBox_ProcessingFz.Text) <= 0.0f)
                {
                    System.Windows.Forms.MessageBox.Show("Z方向の送り速度（数値）0を超える数値を入力してください");
                    F19textBox_ProcessingFz.Text = "100";
                }
                f1 = float.Parse(F19textBox_ProcessingFz.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Z方向の送り速度（数値）0を超える数値を入力してください");
                F19textBox_ProcessingFz.Text = "100";
                f1 = float.Parse(F19textBox_ProcessingFz.Text);
            }

            //xy平面の送り
            float f2;//数値格納変数
            try
            {
                if (float.Parse(F19textBox_ProcessingFxy.Text) <= 0.0f)
                {
                    System.Windows.Forms.MessageBox.Show("XY方向の送り速度（数値）0を超える数値を入力してください");
                    F19textBox_ProcessingFxy.Text = "200";
                }
                f2 = float.Parse(F19textBox_ProcessingFxy.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("XY方向の送り速度（数値）0を超える数値を入力してください");
                F19textBox_ProcessingFxy.Text = "200";
                f2 = float.Parse(F19textBox_ProcessingFxy.Text);
            }

            //位置決めの送り
            float f3;//数値格納変数
            try
            {
                if (float.Parse(F19textBox_PositioningF.Text) <= 0.0f)
                {
                    System.Windows.Forms.MessageBox.Show("位置決めの送り速度（数値）0を超える数値を入力してください");
                    F19textBox_PositioningF.Text = "2000";
                }
                f3 = float.Parse(F19textBox_PositioningF.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("位置決めの送り速度（数値）0を超える数値を入力してください");
                F19textBox_PositioningF.Text = "2000";
                f3 = float.Parse(F19textBox_PositioningF.Text);
            }

            //処理条件判定用
            //①
            if (tool_r >= lx)
            {
                // A tool equal to either side is also rejected, and then richTextBox2 is left
                // unchanged.
                System.Windows.Forms.MessageBox.Show("ポケット幅 X よりも工具径が大きいです。" + "\n" + "　　　　　（計算できません。）");
            }
            //②
            else if (tool_r >= ly)
            {
                System.Windows.Forms.MessageBox.Show("ポケット幅 Y よりも工具径が大きいです。" + "\n" + "　　　　　（計算できません。）");
            }
            else//計算OKであるとき
            {
                //矩形中心位置、グラフ・切削範囲のコメント文作成
                g_t1 = "(POCKET-MILL CENTER X" + numerical_check(1, sx.ToString()) + "Y" + numerical_check(1, sy.ToString()) + " AREA X" + numerical_check(1, (sx - lx * 0.5f).ToString()) + "Y" + numerical_check(1, (sy - ly * 0.5f).ToString()) + " - X" + numerical_check(1, (sx + lx * 0.5f).ToString()) + "Y" + numerical_check(1, (sy + ly * 0.5f).ToString()) + ")\n";

                //①
                //良く使う変数変換説明用多用
                float z_p = z_h_r;//R点Z値を一時的に格納する変数

                // Each iteration is one Z layer. It repositions to the centre and the R point
                // every time, and unlike the circular pocket it does this on every layer, not just
                // the first. Example: R 5, depth 2, finish 0 cuts at 3, 1, then 0.
                do//Z方向ループ//ここから
                {

                    //矩形斜め下降位置決め（切削開始Z値に下降しない切削開始ポイントに移動）
                    if (F1t9_checkBox_G00.Checked)
                    {
                        g_t2 = g_t2 + "G00X" + numerical_check(1, sx.ToString()) + "Y" + numerical_check(1, sy.ToString()) + "\n";
                        g_t2 = g_t2 + "Z" + numerical_check(1, z_h_r.ToString()) + "\n";
                    }
                    else
                    {
                        g_t2 = g_t2 + "G01X" + numerical_check(1, sx.ToString()) + "Y" + numerical_check(1, sy.ToString()) + "F" + numerical_check(0, f3.ToString()) + "\n";
                        g_t2 = g_t2 + "Z" + numerical_check(1, z_h_r.ToString()) + "\n";
                    }

                    // z_p carries the current layer depth between iterations and is what the outer
                    // while compares with finish_z.
                    z_p = z_p - depth_z;

                    //切削開始Zまで降下
                    if (F1t9_checkBox_G00.Checked)
                    {
                        // If the next step would reach or pass finish_z, the layer is cut at
                        // finish_z instead. Setting z_p to finish_z makes this the last layer.
                        if (finish_z >= z_p)
                        {
                            g_t2 = g_t2 + "G01Z" + numerical_check(1, finish_z.ToString()) + "F" + numerical_check(0, f1.ToString()) + "\n";
                            z_p = finish_z;
                        }
                        else
                        {
                            g_t2 = g_t2 + "G01Z" + numerical_check(1, z_p.ToString()) + "F" + numerical_check(0, f1.ToString()) + "\n";
                        }
                    }
                    else
                    {
                        // The Z line has no G code here because G01 is already active from the
                        // positioning move.
                        if (finish_z >= z_p)
                        {
                            g_t2 = g_t2 + "Z" + numerical_check(1, finish_z.ToString()) + "F" + numerical_check(0, f1.ToString()) + "\n";
                            z_p = finish_z;
                        }
                        else
                        {
                            g_t2 = g_t2 + "Z" + numerical_check(1, z_p.ToString()) + "F" + numerical_check(0, f1.ToString()) + "\n";
                        }
                    }

                    // A pocket that is wider in X, or square, steps outward along Y; a taller
                    // pocket uses the else branch, which steps along X. Either way the growth
                    // follows the shorter side.
                    if (lx >= ly)//ここから
                    {
                        // The half travel across the short side is compared with one pitch.
                        // Example: ly 100, tool 80, rate 70 gives (100 - 80) * 0.5 = 10 <= 56, so
                        // a single rectangle is cut.
                        if ((ly - tool_r) * 0.5f <= tool_r * rate * 0.01f)//微小変数条件分岐//①
                        {
                            //XY加工
                            if (F1t9_checkBox_CCW.Checked == false)
                            {
                                // In the single-rectangle path, the tool moves to sy - 10 and out
                                // to sx + (lx - tool_r)/2 at 40% of f2. It then goes up and back
                                // to sx at the full f2, cuts to the other end at 40% of f2, goes
                                // down, and returns to sx at f2, ending at (sx, sy - 10).
                                g_t2 = g_t2 + "G01Y" + numerical_check(1, (sy - (ly - tool_r) * 0.5f).ToString()) + "F" + numerical_check(0, (f2 * 0.4f).ToString()) + "\nX" + numerical_check(1, (sx + (lx - tool_r) * 0.5f).ToString()) + "\nY" + numerical_check(1, (sy + (ly - tool_r) * 0.5f).ToString()) + "\nX" + numerical_check(1, sx.ToString()) + "F" + numerical_check(0, f2.ToString()) + "\nX" + numerical_check(1, (sx - (lx - tool_r) * 0.5f).ToString()) + "F" + numerical_check(0, (f2 * 0.4f).ToString()) + "\nY" + numerical_check(1, (sy - (ly - tool_r) * 0.5f).ToString()) + "\nX" + numerical_check(1, sx.ToString()) + "F" + numerical_check(0, f2.ToString()) + "\n";
                            }
                            else
                            {
                                // This is the same rectangle with the X ends swapped, so the first
                                // move runs toward -X and the loop is traced in the opposite
                                // direction.
                                g_t2 = g_t2 + "G01Y" + numerical_check(1, (sy - (ly - tool_r) * 0.5f).ToString()) + "F" + numerical_check(0, (f2 * 0.4f).ToString()) + "\nX" + numerical_check(1, (sx - (lx - tool_r) * 0.5f).ToString()) + "\nY" + numerical_check(1, (sy + (ly - tool_r) * 0.5f).ToString()) + "\nX" + numerical_check(1, sx.ToString()) + "F" + numerical_check(0, f2.ToString()) + "\nX" + numerical_check(1, (sx + (lx - tool_r) * 0.5f).ToString()) + "F" + numerical_check(0, (f2 * 0.4f).ToString()) + "\nY" + numerical_check(1, (sy - (ly - tool_r) * 0.5f).ToString()) + "\nX" + numerical_check(1, sx.ToString()) + "F" + numerical_check(0, f2.ToString()) + "\n";
                            }
                        }
                        else
                        {
                            // oy is the Y half-size of the current rectangle and dz its X
                            // half-size. Both start from rt, the smaller of 20% of the tool and
                            // the short-side half travel, and dz adds half the side difference.
                            // Example: lx 300, ly 200, tool 80 gives oy 16 and dz 66.
                            float oy = System.Math.Min(tool_r * 0.2f, (ly - tool_r) * 0.5f);//地点d,e
                            float rt = System.Math.Min(tool_r * 0.2f, (ly - tool_r) * 0.5f);//加工開始XY原点
                            float cc = rate * 0.01f;//回り込みピッチ
                            float dz = (lx - ly) * 0.5f + rt;//回り加工ダブり分とaとの差

                            if (F1t9_checkBox_CCW.Checked == false)
                            {
                                // The first rectangle is cut entirely at f2 * cc, which is tagged
                                // with the percent comment, until the final return to sx at f2. It
                                // ends at (sx, sy - oy), directly below the centre, ready to step
                                // further out along -Y.
                                g_t2 = g_t2 + "G01Y" + numerical_check(1, (sy - oy).ToString()) + "F" + numerical_check(0, (f2 * cc).ToString()) + "(" + rate.ToString() + "PERCENT)" + "\nX" + numerical_check(1, (sx + dz).ToString()) + "\nY" + numerical_check(1, (sy + oy).ToString()) + "\nX" + numerical_check(1, sx.ToString()) + "\nX" + numerical_check(1, (sx - dz).ToString()) + "\nY" + numerical_check(1, (sy - oy).ToString()) + "\nX" + numerical_check(1, sx.ToString()) + "F" + numerical_check(0, f2.ToString()) + "\n";//開始XYに戻る発動
                            }
                            else
                            {
                                g_t2 = g_t2 + "G01Y" + numerical_check(1, (sy - oy).ToString()) + "F" + numerical_check(0, (f2 * cc).ToString()) + "(" + rate.ToString() + "PERCENT)" + "\nX" + numerical_check(1, (sx - dz).ToString()) + "\nY" + numerical_check(1, (sy + oy).ToString()) + "\nX" + numerical_check(1, sx.ToString()) + "\nX" + numerical_check(1, (sx + dz).ToString()) + "\nY" + numerical_check(1, (sy - oy).ToString()) + "\nX" + numerical_check(1, sx.ToString()) + "F" + numerical_check(0, f2.ToString()) + "\n";//開始XYに戻る発動
                            }

                            ///////
                            do//while値がtrue要求ループ
                            {//////ここから

                                //半径回り用ベース変数設定
                                oy = oy + tool_r * rate * 0.01f;
                                // cc is reassigned each pass but keeps the same value, rate *
                                // 0.01.
                                cc = rate * 0.01f;

                                //aが半径と等しいときではないときif-else
                                if ((ly - tool_r) * 0.5f > oy)//まだ大きい
                                {
                                    // While there is still room, dz grows by the same pitch as oy,
                                    // so dz - oy stays (lx - ly) * 0.5 and every rectangle keeps
                                    // the pocket's side difference.
                                    dz = dz + tool_r * rate * 0.01f;
                                }
                                else//回りきったら停止
                                {
                                    // Once the pitch reaches or passes the wall, both half-sizes
                                    // snap to the wall positions. Continuing the example with rate
                                    // 50: oy goes 16, 56, then 96 clamps to 60 with dz 110, and oy
                                    // equalling 60 ends the loop.
                                    oy = (ly - tool_r) * 0.5f;
                                    dz = (lx - tool_r) * 0.5f;
                                }

                                // In each loop rectangle, only the outward Y step runs at the
                                // reduced feed f2 * cc. The F on the first X move restores f2 for
                                // the rest of the perimeter.
                                if (F1t9_checkBox_CCW.Checked == false)
                                {
                                    //変数ｂの再設定
                                    g_t2 = g_t2 + "G01Y" + numerical_check(1, (sy - oy).ToString()) + "F" + numerical_check(0, (f2 * cc).ToString()) + "\nX" + numerical_check(1, (sx + dz).ToString()) + "F" + numerical_check(0, f2.ToString()) + "\nY" + numerical_check(1, (sy + oy).ToString()) + "\nX" + numerical_check(1, sx.ToString()) + "\nX" + numerical_check(1, (sx - dz).ToString()) + "\nY" + numerical_check(1, (sy - oy).ToString()) + "\nX" + numerical_check(1, sx.ToString()) + "\n";
                                }
                                else
                                {
                                    //変数ｂの再設定
                                    g_t2 = g_t2 + "G01Y" + numerical_check(1, (sy - oy).ToString()) + "F" + numerical_check(0, (f2 * cc).ToString()) + "\nX" + numerical_check(1, (sx - dz).ToString()) + "F" + numerical_check(0, f2.ToString()) + "\nY" + numerical_check(1, (sy + oy).ToString()) + "\nX" + numerical_check(1, sx.ToString()) + "\nX" + numerical_check(1, (sx + dz).ToString()) + "\nY" + numerical_check(1, (sy - oy).ToString()) + "\nX" + numerical_check(1, sx.ToString()) + "\n";
                                }

                            } while (oy != (ly - tool_r) * 0.5f);//変数ｂの半径と同じになったら回りきったとみなして終了。///d,eが座標d,eと同値か判定

                        }

                    }
                    else
                    {
                        // This is the X-narrow counterpart of the small-case test. Example: lx
                        // 100, tool 80, rate 70 gives 10 <= 56, so one rectangle is cut.
                        if ((lx - tool_r) * 0.5f <= tool_r * rate * 0.01f)//微小変数条件分岐//①
                        {
                            // od2 and oy2 are the full travels from the centre to the X and Y
                            // walls, so this single rectangle reaches both walls at once.
                            float od2 = (lx - tool_r) * 0.5f;//区別用増加x値保存先
                            float oy2 = (ly - tool_r) * 0.5f;//区別用増加y値保存先
                            float cc = 0.4f;//閉じた矩形なのでレート最小化
                            // With CCW checked, the tool goes to sx - od2 and up to sy + oy2,
                            // across to +X, back down through sy to sy - oy2, across to -X, and
                            // finally to sy at f2. It ends at (sx - od2, sy).
                            if (F1t9_checkBox_CCW.Checked)
                            {
                                //odは回転方向に関係なし
                                g_t2 = g_t2 + "G01X" + numerical_check(1, (sx - od2).ToString()) + "F" + numerical_check(0, (f2 * cc).ToString()) + "\nY" + numerical_check(1, (sy + oy2).ToString()) + "\nX" + numerical_check(1, (sx + od2).ToString()) + "\nY" + numerical_check(1, sy.ToString()) + "\nY" + numerical_check(1, (sy - oy2).ToString()) + "\nX" + numerical_check(1, (sx - od2).ToString()) + "\nY" + numerical_check(1, sy.ToString()) + "F" + numerical_check(0, f2.ToString()) + "\n";
                            }
                            else
                            {
                                // This mirrors the previous path in Y: it goes down first and
                                // finishes through sy + oy2 before returning to sy.
                                g_t2 = g_t2 + "G01X" + numerical_check(1, (sx - od2).ToString()) + "F" + numerical_check(0, (f2 * cc).ToString()) + "\nY" + numerical_check(1, (sy - oy2).ToString()) + "\nX" + numerical_check(1, (sx + od2).ToString()) + "\nY" + numerical_check(1, sy.ToString()) + "\nY" + numerical_check(1, (sy + oy2).ToString()) + "\nX" + numerical_check(1, (sx - od2).ToString()) + "\nY" + numerical_check(1, sy.ToString()) + "F" + numerical_check(0, f2.ToString()) + "\n";
                            }


                        }
                        else
                        {
                            // rt is the X half-size and Linkage the Y half-size of the current
                            // rectangle, and Linkage adds half the side difference. Example: lx
                            // 200, ly 300, tool 80 gives rt 16 and Linkage 66.
                            float rt = System.Math.Min(tool_r * 0.2f, (lx - tool_r) * 0.5f);//加工開始XY原点
                            float XYtmp = rate * 0.01f;//回り込みピッチ
                            float Linkage = (ly - lx) * 0.5f + rt;//回り加工ダブり分とaとの差

                            if (F1t9_checkBox_CCW.Checked)
                            {
                                // The first rectangle's first half runs at f2 * XYtmp up to the
                                // return to sy at f2. Its second half drops back to the reduced
                                // feed and then returns to sy at f2, ending at (sx - rt, sy) ready
                                // to step outward along -X.
                                g_t2 = g_t2 + "G01X" + numerical_check(1, (sx - rt).ToString()) + "F" + numerical_check(0, (f2 * XYtmp).ToString()) + "(" + rate.ToString() + "PERCENT)" + "\nY" + numerical_check(1, (sy + Linkage).ToString()) + "\nX" + numerical_check(1, (sx + rt).ToString()) + "\nY" + numerical_check(1, sy.ToString()) + "F" + numerical_check(0, f2.ToString()) + "\nY" + numerical_check(1, (sy - Linkage).ToString()) + "F" + numerical_check(0, (f2 * XYtmp).ToString()) + "\nX" + numerical_check(1, (sx - rt).ToString()) + "\nY" + numerical_check(1, sy.ToString()) + "F" + numerical_check(0, f2.ToString()) + "\n";
                            }
                            else
                            {
                                g_t2 = g_t2 + "G01X" + numerical_check(1, (sx - rt).ToString()) + "F" + numerical_check(0, (f2 * XYtmp).ToString()) + "(" + rate.ToString() + "PERCENT)" + "\nY" + numerical_check(1, (sy - Linkage).ToString()) + "\nX" + numerical_check(1, (sx + rt).ToString()) + "\nY" + numerical_check(1, sy.ToString()) + "F" + numerical_check(0, f2.ToString()) + "\nY" + numerical_check(1, (sy + Linkage).ToString()) + "F" + numerical_check(0, (f2 * XYtmp).ToString()) + "\nX" + numerical_check(1, (sx - rt).ToString()) + "\nY" + numerical_check(1, sy.ToString()) + "F" + numerical_check(0, f2.ToString()) + "\n";
                            }


                            ///////
                            do//while値がtrue要求ループ
                            {//////ここから

                                //半径回り用ベース変数設定
                                rt = rt + tool_r * rate * 0.01f;
                                // XYtmp is reassigned each pass with an unchanged value, rate *
                                // 0.01.
                                XYtmp = rate * 0.01f;

                                //aが半径と等しいときではないときif-else
                                if ((lx - tool_r) * 0.5f > rt)//まだ大きい
                                {
                                    // Linkage grows by the same pitch as rt, so Linkage - rt stays
                                    // (ly - lx) * 0.5.
                                    Linkage = Linkage + tool_r * rate * 0.01f;
                                }
                                else//回りきったら停止
                                {
                                    // When the pitch reaches the X wall, both half-sizes snap to
                                    // the walls. With rate 50 in the example, rt goes 16, 56, then
                                    // 96 clamps to 60 with Linkage 110, which ends the loop.
                                    rt = (lx - tool_r) * 0.5f;
                                    Linkage = (ly - tool_r) * 0.5f;
                                }


                                //変数ｂ加工の判定
                                if (F1t9_checkBox_CCW.Checked)
                                {
                                    //変数ｂの再設定
                                    g_t2 = g_t2 + "G01X" + numerical_check(1, (sx - rt).ToString()) + "F" + numerical_check(0, (f2 * XYtmp).ToString()) + "\nY" + numerical_check(1, (sy + Linkage).ToString()) + "F" + numerical_check(0, f2.ToString()) + "\nX" + numerical_check(1, (sx + rt).ToString()) + "\nY" + numerical_check(1, sy.ToString()) + "\nY" + numerical_check(1, (sy - Linkage).ToString()) + "\nX" + numerical_check(1, (sx - rt).ToString()) + "\nY" + numerical_check(1, sy.ToString()) + "\n";
                                }
                                else
                                {
                                    // Only the outward X step runs at f2 * XYtmp. The following Y
                                    // move restores f2, and the rectangle is traced toward -Y
                                    // first.
                                    g_t2 = g_t2 + "G01X" + numerical_check(1, (sx - rt).ToString()) + "F" + numerical_check(0, (f2 * XYtmp).ToString()) + "\nY" + numerical_check(1, (sy - Linkage).ToString()) + "F" + numerical_check(0, f2.ToString()) + "\nX" + numerical_check(1, (sx + rt).ToString()) + "\nY" + numerical_check(1, sy.ToString()) + "\nY" + numerical_check(1, (sy + Linkage).ToString()) + "\nX" + numerical_check(1, (sx - rt).ToString()) + "\nY" + numerical_check(1, sy.ToString()) + "\n";
                                }


                            } while (rt != (lx - tool_r) * 0.5f);//変数ｂの半径と同じになったら回りきったとみなして終了。///d値が座標d値と同値か判定

                        }

                    }//ここまで

                    // Each layer ends with a retract to the R point, rapid or at f3, before the
                    // next layer repositions to the centre.
                    if (F1t9_checkBox_G00.Checked)
                    {
                        g_t2 = g_t2 + "G00Z" + numerical_check(1, z_h_r.ToString()) + "\n";
                    }
                    else
                    {
                        g_t2 = g_t2 + "G01Z" + numerical_check(1, z_h_r.ToString()) + "F" + numerical_check(0, f3.ToString()) + "\n";
                    }
                } while (z_p != finish_z);//Z方向ループ。変数ｂの半径と同じになったら回りきったとみなして終了。///zｐｂが座標finish_z値と同値か判定

                //終端コメント文作成
                g_t2the = "(POCKET-MILL END)\n";

                // The three parts are joined and passed through Modality_B, and the result
                // replaces the whole of richTextBox2's text.
                richTextBox2.Text = Modality_B((g_t1 + g_t2 + g_t2the)) + "\n";  //保存
            }
        }
    }
}
