/*
 * Builds a circular pocket-milling G-code program from the form's text boxes and writes it to
 * richTextBox2. Each numeric input is parsed with a fallback: text that cannot be parsed, or is
 * out of range, is replaced in its box by a default and parsed again after a message box. If
 * tool_r is not smaller than the pocket diameter, only a message is shown. Otherwise an outer loop
 * steps Z down from the R point by the cut depth until it reaches the finish Z. For each layer, an
 * inner loop cuts full circles around (sx, sy) that grow by one pitch until the outermost ring.
 * F1t9_checkBox_G00 chooses rapid or feed moves for positioning, and F1t9_checkBox_CCW chooses G02
 * or G03 arcs.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no parameters and returns nothing. All input comes from form controls, and apart
        /// from message boxes the only output is richTextBox2.Text, which is overwritten rather
        /// than appended to.
        /// </summary>
        private void RegionCat_C_pocket()
        {
            // The three strings are concatenated in the order g_t1, g_t2, g_t2the just before
            // output: a header comment, the motion body and an end comment.
            string g_t1 = "";            //各加工プログラム格納変数①
            string g_t2the = "";          //同格納変数②
            string g_t2 = ""; ;            //同格納変数③

            float sx;//数値格納変数
            // The same pattern repeats for every input. If the parse throws, the catch writes a
            // literal default back into the box so the user sees the value actually used, and the
            // re-parse of that literal gives the number.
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

            float sd;//数値格納変数
            try
            {
                // The pocket diameter sd is read from the AreaY box. A value at or below zero is
                // replaced by 100.0 before parsing, so sd is always positive afterwards.
                if (float.Parse(F19textBox_AreaY.Text) <= 0.0f)
                {
                    System.Windows.Forms.MessageBox.Show("領域加工面 D（数値）0を超える数値を入力してください");
                    F19textBox_AreaY.Text = "100.0";
                }
                sd = float.Parse(F19textBox_AreaY.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("領域加工面 Y（数値）を入力してください");
                F19textBox_AreaY.Text = "100.0";
                sd = float.Parse(F19textBox_AreaY.Text);
            }

            float finish_z;//数値格納変数
            try
            {
                // The R point box is parsed again here, so if the earlier catch reset it, this
                // check compares against "5.0". A finish Z at or above the R point is replaced by
                // 0.0.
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

            float depth_z;//数値格納変数
            try
            {
                // A positive depth is required because the Z loop subtracts depth_z once per
                // layer; with zero, z_p would never move toward finish_z and the loop would not
                // end.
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

            float tool_r;//数値格納変数
            try
            {
                // tool_r is taken from the tool diameter box and is used directly as the full
                // width: it is compared with sd and subtracted whole in (sd - tool_r) * 0.5.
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

            float rate;    //数値格納変数
            try
            {
                // rate is a percentage, and the radial pitch is tool_r * rate * 0.01. A positive
                // rate is required so that the ring radius grows on each pass.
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
                // f1 is the feed for the plunge to each layer's Z. f2 (below) feeds the circles,
                // and f3 feeds positioning and retract moves when G00 is not selected.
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
            if (tool_r >= sd)
            {
                // Equal sizes are rejected as well. In this case richTextBox2 is left unchanged
                // and no program is built.
                System.Windows.Forms.MessageBox.Show("ポケット径よりも工具径が大きいです。");
            }
            else
            {

                // 矩形中心位置、グラフ・切削範囲のコメント文作成
                g_t1 = "(POCKET-MILL X" + numerical_check(1, sx.ToString()) + "Y" + numerical_check(1, sy.ToString()) + " D" + numerical_check(1, sd.ToString()) + ")\n";

                //①
                //良く使う変数変換説明用多用
                float z_p = z_h_r;//R点Z値を一時的に格納する変数
                //ココから
                bool check_once = false;
                // Each pass cuts one Z layer. Example: R point 5, depth 2, finish 0 gives z_p
                // values 3, 1 and then -1, which is clamped to 0, so there are three layers and
                // the loop ends when z_p equals finish_z.
                do//Z方向ループ//ここから
                {
                    /*１ループ*/

                    float ox = sx;//直接中心を指定する値

                    // Only the first layer emits G90 with the positioning mode and the move to the
                    // R point. Later layers start from the R point left by the retract at the end
                    // of the previous layer.
                    if (check_once == false)
                    {
                        //矩形斜め下降位置決め（切削開始Z値に下降しない切削開始ポイントに移動）
                        if (F1t9_checkBox_G00.Checked)
                        {
                            // With G00 checked, positioning is rapid. The following Z line carries
                            // no G word, so it stays rapid as well.
                            g_t2 = "G90G00X" + numerical_check(1, ox.ToString()) + "Y" + numerical_check(1, sy.ToString()) + "\n";
                            g_t2 = g_t2 + "Z" + numerical_check(1, z_h_r.ToString()) + "\n";
                        }
                        else
                        {
                            // Without G00, positioning uses G01 at the positioning feed f3, and
                            // the Z move to the R point inherits that mode and feed.
                            g_t2 = "G90G01X" + numerical_check(1, ox.ToString()) + "Y" + numerical_check(1, sy.ToString()) + "F" + numerical_check(0, f3.ToString()) + "\n";
                            g_t2 = g_t2 + "Z" + numerical_check(1, z_h_r.ToString()) + "\n";
                        }
                        check_once = true;
                    }
                    else
                    {
                        // On later layers only the XY return to the centre is written. It relies
                        // on whatever motion mode the previous retract line left active.
                        g_t2 = g_t2 + "X" + numerical_check(1, ox.ToString()) + "Y" + numerical_check(1, sy.ToString()) + "\n";
                    }

                    // z_p stays the running layer depth across iterations and is the value that
                    // the outer while tests.
                    z_p = z_p - depth_z;

                    //切削開始Zまで降下
                    if (F1t9_checkBox_G00.Checked)
                    {
                        // When a step would reach or pass finish_z, the layer is cut at finish_z
                        // instead. Setting z_p to finish_z here is what makes this the last layer.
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
                        // Here the Z line omits G01 because the positioning move already set G01
                        // as the active mode.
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

                    // From here ox is the ring radius around the centre sx: the first ring is one
                    // pitch from the centre, so each ring overlaps the cut inside it.
                    ox = 0;//※※①位置変更
                    do//ショポケ反復加工//ポケット内XY平面半径方向ループ///from①
                    {
                        // Each pass moves outward by one pitch. Example: tool 80, rate 70 gives
                        // 56, then 112.
                        ox = ox + tool_r * rate * 0.01f;

                        //CCW CW分岐
                        if (F1t9_checkBox_CCW.Checked)//ここから
                        {
                            // The step is clamped to (sd - tool_r) * 0.5, the last radius at which
                            // the tool edge still stays on the diameter. The inner while compares
                            // against that same expression, so the clamp is what ends the loop.
                            // With sd 200 and tool 80, the rings are 56 and then 60, as
                            // 112 * 2 >= 120.
                            if (ox * 2 >= sd - tool_r)
                            {
                                ox = (sd - tool_r) * 0.5f;
                            }
                            // The G01 step outward along +X to sx + ox runs at the reduced feed f2
                            // * rate * 0.01 (200 at 70% gives 140). The arc's I-ox places its
                            // centre back at sx, and because it has no end point it closes a full
                            // circle at the start point, at feed f2.
                            g_t2 = g_t2 + "G01X" + numerical_check(1, (sx + ox).ToString()) + "F" + numerical_check(0, (f2 * rate * 0.01f).ToString()) + "\nG02I-" + numerical_check(1, ox.ToString()) + "F" + numerical_check(0, f2.ToString()) + "\n";
                        }
                        else
                        {
                            if (ox * 2 >= sd - tool_r)
                            {
                                ox = (sd - tool_r) * 0.5f;
                            }
                            // This is the same as the other branch except that G03 is emitted, so
                            // the arc runs the opposite way.
                            g_t2 = g_t2 + "G01X" + numerical_check(1, (sx + ox).ToString()) + "F" + numerical_check(0, (f2 * rate * 0.01f).ToString()) + "\nG03I-" + numerical_check(1, ox.ToString()) + "F" + numerical_check(0, f2.ToString()) + "\n";
                        }//はここまで

                    } while (ox != (sd - tool_r) * 0.5f);//①終わり///to①

                    // Every layer ends with a retract to the R point, rapid or at f3. The next
                    // layer's plunge starts from there.
                    if (F1t9_checkBox_G00.Checked)
                    {
                        g_t2 = g_t2 + "G00Z" + numerical_check(1, z_h_r.ToString()) + "\n";
                    }
                    else
                    {
                        g_t2 = g_t2 + "G01Z" + numerical_check(1, z_h_r.ToString()) + "F" + numerical_check(0, f3.ToString()) + "\n";
                    }
                } while (z_p != finish_z);//Z方向ループ。変数ｂの半径と同じになったら回りきったとみなして終了。///zｐｂが座標finish_z値と同値か判定
                //ここまで

                //終端コメント文作成
                g_t2the = "(POCKET-MILL END)\n";

                // The joined program is passed through Modality_B, and the result with a trailing
                // newline replaces the contents of richTextBox2.
                richTextBox2.Text = Modality_B((g_t1 + g_t2 + g_t2the)) + "\n";  //保存
            }
        }
    }
}
