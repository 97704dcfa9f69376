using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        //
        //  領域加工 ( ｸﾞﾙｸﾞﾙ )
        //
        private void RegionCat_GURUGURU()
        {
            string t_str0 = "", t_str1 = "", t_str2 = "";
            float t_x, t_y, t_z, t_rz, t_toldia, t_area_y, t_widthrate, t_F, t_Fz, t_Fxy, t_Foff, t_overX;
            bool Flag_first = false;
            int i;
            int i_int;
            string t_word;
            float t1, t2;
            int defi, index_s;
            int defi_mae;
            float yieldAmountX;

            //
            //  数値が未入力の場合、初期値を入力
            //
            try
            {
                t_x = float.Parse(F19textBox_SX.Text);
            }
            catch
            {
                MessageBox.Show("領域の基準 X（数値）を入力してください");
                F19textBox_SX.Text = "0.0";
                t_x = float.Parse(F19textBox_SX.Text);
            }
            try
            {
                t_y = float.Parse(F19textBox_SY.Text);
            }
            catch
            {
                MessageBox.Show("領域の基準 Y（数値）を入力してください");
                F19textBox_SY.Text = "0.0";
                t_y = float.Parse(F19textBox_SY.Text);
            }
            try
            {
                t_overX = float.Parse(F19textBox_OverX.Text);
            }
            catch
            {
                MessageBox.Show("X方向の延長距離（数値）を入力してください");
                F19textBox_OverX.Text = "5.0";
                t_overX = float.Parse(F19textBox_OverX.Text);
            }
            try
            {
                t_rz = float.Parse(F19textBox_ReferencePointZ.Text);
            }
            catch
            {
                MessageBox.Show("R点 Z（数値）を入力してください");
                F19textBox_ReferencePointZ.Text = "5.0";
                t_rz = float.Parse(F19textBox_ReferencePointZ.Text);
            }
            try
            {
                // Each entry that must be positive is checked first, and the default is written
                // back into its text box. The operator sees the value actually used, and the same
                // text is parsed again below.
                if (float.Parse(F19textBox_AreaY.Text) <= 0)
                {
                    MessageBox.Show("領域加工面 D（数値）0を超える数値を入力してください");
                    F19textBox_AreaY.Text = "100.0";
                }
                t_area_y = float.Parse(F19textBox_AreaY.Text);
            }
            catch
            {
                MessageBox.Show("領域加工面 Y（数値）を入力してください");
                F19textBox_AreaY.Text = "100.0";
                t_area_y = float.Parse(F19textBox_AreaY.Text);
            }
            try
            {
                // The finish Z must lie below the R point. If it doesn't, it is reset to 0.0, and
                // the plunge steps from the R point down to it.
                if (float.Parse(F19textBox_finishZ.Text) >= float.Parse(F19textBox_ReferencePointZ.Text))
                {
                    MessageBox.Show("仕上げ面 Z（数値）R点より小さな数値を入力してください");
                    F19textBox_finishZ.Text = "0.0";
                }
                t_z = float.Parse(F19textBox_finishZ.Text);
            }
            catch
            {
                MessageBox.Show("仕上げ面 Z（数値）を入力してください");
                F19textBox_finishZ.Text = "0.0";
                t_z = float.Parse(F19textBox_finishZ.Text);
            }
            try
            {
                if (float.Parse(F19textBox_Depth1.Text) <= 0)
                {
                    MessageBox.Show("Z切込み量(mm)（数値）0を超える数値を入力してください");
                    F19textBox_Depth1.Text = "1.0";
                }
                t_F = float.Parse(F19textBox_Depth1.Text);
            }
            catch
            {
                MessageBox.Show("Z切込み量(mm)（数値）0を超える数値を入力してください");
                F19textBox_Depth1.Text = "1.0";
                t_F = float.Parse(F19textBox_Depth1.Text);
            }
            try
            {
                if (float.Parse(F19textBox_ToolDiameter.Text) <= 0)
                {
                    MessageBox.Show("工具径(mm)（数値）0を超える数値を入力してください");
                    F19textBox_ToolDiameter.Text = "20.0";
                }
                t_toldia = float.Parse(F19textBox_ToolDiameter.Text);
            }
            catch
            {
                MessageBox.Show("工具径(mm)（数値）0を超える数値を入力してください");
                F19textBox_ToolDiameter.Text = "20.0";
                t_toldia = float.Parse(F19textBox_ToolDiameter.Text);
            }
            try
            {
                if (float.Parse(F19textBox_WidthRate.Text) <= 0)
                {
                    MessageBox.Show("切削幅の割合(%)（数値）0を超える数値を入力してください");
                    F19textBox_WidthRate.Text = "70.0";
                }
                t_widthrate = float.Parse(F19textBox_WidthRate.Text);
            }
            catch
            {
                MessageBox.Show("切削幅の割合(%)（数値）0を超える数値を入力してください");
                F19textBox_WidthRate.Text = "70.0";
                t_widthrate = float.Parse(F19textBox_WidthRate.Text);
            }
            try
            {
                if (float.Parse(F19textBox_ProcessingFz.Text) <= 0)
                {
                    MessageBox.Show("Z方向の送り速度（数値）0を超える数値を入力してください");
                    F19textBox_ProcessingFz.Text = "100";
                }
                t_Fz = float.Parse(F19textBox_ProcessingFz.Text);
            }
            catch
            {
                MessageBox.Show("Z方向の送り速度（数値）0を超える数値を入力してください");
                F19textBox_ProcessingFz.Text = "100";
                t_Fz = float.Parse(F19textBox_ProcessingFz.Text);
            }
            try
            {
                if (float.Parse(F19textBox_ProcessingFxy.Text) <= 0)
                {
                    MessageBox.Show("XY方向の送り速度（数値）0を超える数値を入力してください");
                    F19textBox_ProcessingFxy.Text = "200";
                }
                t_Fxy = float.Parse(F19textBox_ProcessingFxy.Text);
            }
            catch
            {
                MessageBox.Show("XY方向の送り速度（数値）0を超える数値を入力してください");
                F19textBox_ProcessingFxy.Text = "200";
                t_Fxy = float.Parse(F19textBox_ProcessingFxy.Text);
            }
            try
            {
                if (float.Parse(F19textBox_PositioningF.Text) <= 0)
                {
                    MessageBox.Show("位置決めの送り速度（数値）0を超える数値を入力してください");
                    F19textBox_PositioningF.Text = "2000";
                }
                t_Foff = float.Parse(F19textBox_PositioningF.Text);
            }
            catch
            {
                MessageBox.Show("位置決めの送り速度（数値）0を超える数値を入力してください");
                F19textBox_PositioningF.Text = "2000";
                t_Foff = float.Parse(F19textBox_PositioningF.Text);
            }
            // The header comment records the reference point and the width D, before any shifting.
            t_str0 = "(GURUGURU-MILL X" + numerical_check(1, t_x.ToString()) +
                "Y" + numerical_check(1, t_y.ToString()) + " D" +
                numerical_check(1, t_area_y.ToString()) + ")\n";
            // The start X lies outside the area by half the tool plus the extension, so the tool
            // plunges clear of the material. Example: D 100, tool 20, over 5 gives 50+10+5 = 65.
            yieldAmountX = t_area_y * 0.5f + t_toldia * 0.5f + t_overX;
            //
            //  ｸﾞﾙｸﾞﾙ加工 part1
            //
            t1 = t_rz;
            do
            {
                // The radius is reset at each depth level, so every Z pass cuts the full spiral
                // from the outside in.
                t2 = t_area_y * 0.5f + t_toldia * 0.5f + t_overX;
                // The first pass writes the G90 and positioning mode. Later passes only repeat the
                // start XY, because the mode stays in effect.
                if (!Flag_first)
                {
                    if (F1t9_checkBox_G00.Checked)
                    {
                        t_str1 = "G90G00X" + numerical_check(1, yieldAmountX.ToString()) + "Y0\n";
                        t_str1 = t_str1 + "Z" + numerical_check(1, t_rz.ToString()) + "\n";
                    }
                    else
                    {
                        t_str1 = "G90G01X" + numerical_check(1, yieldAmountX.ToString()) + "Y0F" + numerical_check(0, t_Foff.ToString()) + "\n";
                        t_str1 = t_str1 + "Z" + numerical_check(1, t_rz.ToString()) + "\n";
                    }
                    Flag_first = true;
                }
                else
                {
                    t_str1 = t_str1 + "X" + numerical_check(1, yieldAmountX.ToString()) + "Y0\n";
                }
                // The depth steps down from the R point by the cut depth. The last step is clamped
                // to the finish Z. Example: R 5, depth 1, finish 0 gives passes at 4, 3, 2, 1, 0.
                t1 = t1 - t_F;
                if (F1t9_checkBox_G00.Checked)
                {
                    if (t_z >= t1)
                    {
                        t_str1 = t_str1 + "G01Z" + numerical_check(1, t_z.ToString()) + "F" + numerical_check(0, t_Fz.ToString()) + "\n";
                        // t1 is set exactly to t_z here, so the float equality test at the loop
                        // end can become true. Without the clamp, the repeated subtractions could
                        // step past t_z and the loop would not stop.
                        t1 = t_z;
                    }
                    else
                    {
                        t_str1 = t_str1 + "G01Z" + numerical_check(1, t1.ToString()) + "F" + numerical_check(0, t_Fz.ToString()) + "\n";
                    }
                }
                else
                {
                    if (t_z >= t1)
                    {
                        t_str1 = t_str1 + "Z" + numerical_check(1, t_z.ToString()) + "F" + numerical_check(0, t_Fz.ToString()) + "\n";
                        t1 = t_z;
                    }
                    else
                    {
                        t_str1 = t_str1 + "Z" + numerical_check(1, t1.ToString()) + "F" + numerical_check(0, t_Fz.ToString()) + "\n";
                    }
                }
                if (F1t9_checkBox_CCW.Checked)
                {
                    t_str1 += "G02";
                }
                else
                {
                    t_str1 += "G03";
                }
                // The spiral arcs run only when the area width plus both extensions is at least
                // one tool diameter. Otherwise the spiral is skipped, and only the feed word and
                // the closing arcs are written.
                if (t_area_y + t_overX * 2 >= t_toldia)
                { // Ｙ面の領域で工具径が欠けないように加工
                    do
                    {
                        // Each half-turn moves inward by half the tool diameter times the width
                        // rate. Example: tool 20, rate 70, D 100, over 5 gives t2 = 50+10+5 = 65
                        // and a step of 7. This arc ends at X-58 with I-61.5, so its centre is at
                        // X3.5.
                        t_str1 = t_str1 + "X" + numerical_check(1, (-1.0f * (t2 - t_toldia * 0.5f * t_widthrate * 0.01f)).ToString()) + "I-" +
                        numerical_check(1, (t2 - t_toldia * 0.25f * t_widthrate * 0.01f).ToString()) + "F" +
                        numerical_check(0, t_Fxy.ToString()) + "\n";
                        t2 = t2 - t_toldia * 0.5f * t_widthrate * 0.01f;
                        // The return half-turn mirrors the first. With t2 = 58 it ends at X51 with
                        // I54.5, putting the centre at. Each half-turn ends 7 closer to the
                        // middle.
                        t_str1 = t_str1 + "X" + numerical_check(1, (t2 - t_toldia * 0.5f * t_widthrate * 0.01f).ToString()) + "I" +
                        numerical_check(1, (t2 - t_toldia * 0.25f * t_widthrate * 0.01f).ToString()) +
                        "\n";
                        // The spiral repeats while the remaining radius t2 is still at least one
                        // tool diameter. The arcs at 271 then close the spiral onto X0.
                        t2 = t2 - t_toldia * 0.5f * t_widthrate * 0.01f;
                    } while (t2 >= t_toldia);
                }
                else
                {
                    t_str1 = t_str1 + "F" + numerical_check(0, t_Fxy.ToString());
                }
                // The last two arcs run from the current t2 to -tool/2 and then to X0, so the
                // centre of the area is cut even when t2 has shrunk below a full tool width.
                t_str1 = t_str1 + "X" + numerical_check(1, (-1.0f * t_toldia * 0.5f).ToString()) + "I" + numerical_check(1, (((-1.0f * t_toldia * 0.5f) - t2) * 0.5f).ToString()) + "\nX0I" +
                numerical_check(1, (t_toldia * 0.25f).ToString()) + "\n";
                // Retract to the R point after each depth level, either in rapid or at the
                // positioning feed, depending on the G00 checkbox.
                if (F1t9_checkBox_G00.Checked)
                {
                    t_str1 = t_str1 + "G00Z" + numerical_check(1, t_rz.ToString()) + "\n";
                }
                else
                {
                    t_str1 = t_str1 + "G01Z" + numerical_check(1, t_rz.ToString()) + "F" + numerical_check(0, t_Foff.ToString()) + "\n";
                }
            } while (t1 != t_z);
            //
            // G-CODE完成
            //
            t_str2 = "(GURUGURU-MILL END)\n";
            // The header, the path and the end comment are joined and passed through Modality_B
            // before the reference point shift is applied.
            t_str0 = Modality_B(t_str0 + t_str1 + t_str2) + "\n";
            //
            // ここから先は計算専用 ///////////////////////////////////////////////////////////////
            //
            t2 = t_str0.Length;
            // The output array gets one slot per newline in t_str0. The index i moves forward on
            // every line break, so the array must never hold fewer slots than there are lines.
            i_int = t_str0.Length - t_str0.Replace("\n", "").Length;
            string[] t_array = new string[i_int];
            i = 0;
            index_s = 0;
            defi = 0;
            t1 = 0;
            while (i <= i_int)
            {
                while (t2 - 1 >= index_s)
                {
                    // Scan the text one character at a time. X, Y and "(" each start a token that
                    // is rebuilt, and every other character is copied through as it is.
                    t_word = Mid(t_str0, index_s + 1, 1);
                    defi = 0;
                    switch (t_word)
                    {
                        case "X":
                            defi_mae = index_s;
                            index_s += 1;
                            t_word = Mid(t_str0, index_s + 1, 1);
                            // A coordinate is the run of digits, "." and "-" after the letter. The
                            // scan stops at the next letter or newline, so the number needs no
                            // separator after it.
                            while (t_word == "0" | t_word == "1" | t_word == "2" | t_word == "3" | t_word == "4" | t_word == "5" | t_word == "6" | t_word == "7" | t_word == "8" | t_word == "9" | t_word == "." | t_word == "-")
                            {
                                index_s += 1;
                                t_word = Mid(t_str0, index_s + 1, 1);
                            }
                            // The number starts one character after the letter. Example: for
                            // "X-58.0" at index 10, the scan ends at 16, so Mid takes 5
                            // characters, "-58.0". Then t_x is added.
                            t1 = float.Parse(Mid(t_str0, defi_mae + 2, index_s - defi_mae - 1)) + t_x;
                            t_array[i] = t_array[i] + "X" + numerical_check(1, t1.ToString());
                            defi = 1;
                            break;
                        case "Y":
                            defi_mae = index_s;
                            index_s++;
                            t_word = Mid(t_str0, index_s + 1, 1);
                            while (t_word == "0" | t_word == "1" | t_word == "2" | t_word == "3" | t_word == "4" | t_word == "5" | t_word == "6" | t_word == "7" | t_word == "8" | t_word == "9" | t_word == "." | t_word == "-")
                            {
                                index_s++;
                                t_word = Mid(t_str0, index_s + 1, 1);
                            }
                            t1 = float.Parse(Mid(t_str0, defi_mae + 2, index_s - defi_mae - 1)) + t_y;
                            t_array[i] = t_array[i] + "Y" + numerical_check(1, t1.ToString());
                            defi = 1;
                            break;
                        case "(":
                            defi_mae = index_s;
                            index_s++;
                            t_word = Mid(t_str0, index_s + 1, 1);
                            // Comment text is copied up to ")" and not parsed, so letters inside
                            // the header are not shifted as coordinates.
                            while (t_word != ")")
                            {
                                index_s++;
                                t_word = Mid(t_str0, index_s + 1, 1);
                            }
                            t_str1 = Mid(t_str0, defi_mae + 2, index_s - defi_mae - 1);
                            t_array[i] = t_array[i] + "(" + t_str1;
                            defi = 1;
                            break;
                        case "\n":
                            if (defi == 0)
                            {
                                t_array[i] = "";
                                index_s++;
                                i++;
                                t_word = Mid(t_str0, index_s + 1, 1);
                                while (t_word == "\n")
                                {
                                    i++;
                                    progressBar1.Value = i;
                                    t_array[i] = "";
                                    index_s++;
                                    t_word = Mid(t_str0, index_s + 1, 1);
                                }
                                defi = 0;
                            }
                            break;
                        default:
                            t_array[i] = t_array[i] + Mid(t_str0, index_s + 1, 1);
                            index_s++;
                            defi = 1;
                            break;
                    }
                    // If the character just reached is a newline, move to the next array slot and
                    // skip past it, so each G-code line lands in its own element.
                    t1 = t_str0.IndexOf('\n', index_s);
                    if (t1 == index_s)
                    {
                        i++;
                        index_s++;
                    }
                }
                i++;
            }
            // Lines are joined back with "\n", and a trailing newline is added to match the text
            // before the rewrite.
            richTextBox2.Text = string.Join("\n", t_array)+"\n" ;
        }
        //
        //  領域加工 ( 輪郭 )
        //
        private void RegionCat_S_Contour()
        {
            string t_str0, t_str1;
            float t_x, t_y, t_z, t_rz, t_toldia, t_area_x, t_area_y, t_widthrate, t_F, t_Fz, t_Fxy, t_Foff, t_overX;
            //
            //  数値が未入力の場合、初期値を入力
            //
            try
            {
                t_x = float.Parse(F19textBox_SX.Text);
            }
            catch
            {
                MessageBox.Show("領域の基準 X（数値）を入力してください");
                F19textBox_SX.Text = "0.0";
                t_x = float.Parse(F19textBox_SX.Text);
            }
            try
            {
                t_y = float.Parse(F19textBox_SY.Text);
            }
            catch
            {
                MessageBox.Show("領域の基準 Y（数値）を入力してください");
                F19textBox_SY.Text = "0.0";
                t_y = float.Parse(F19textBox_SY.Text);
            }
            try
            {
                t_overX = float.Parse(F19textBox_OverX.Text);
            }
            catch
            {
                MessageBox.Show("D方向の延長距離（数値）を入力してください");
                F19textBox_OverX.Text = "5.0";
                t_overX = float.Parse(F19textBox_OverX.Text);
            }
            try
            {
                t_rz = float.Parse(F19textBox_ReferencePointZ.Text);
            }
            catch
            {
                MessageBox.Show("R点 Z（数値）を入力してください");
                F19textBox_ReferencePointZ.Text = "5.0";
                t_rz = float.Parse(F19textBox_ReferencePointZ.Text);
            }
            try
            {
                if (float.Parse(F19textBox_AreaX.Text) <= 0)
                {
                    MessageBox.Show("領域加工面 X（数値）0を超える数値を入力してください");
                    F19textBox_AreaX.Text = "100.0";
                }
                t_area_x = float.Parse(F19textBox_AreaX.Text);
            }
            catch
            {
                MessageBox.Show("領域加工面 X（数値）を入力してください");
                F19textBox_AreaX.Text = "100.0";
                t_area_x = float.Parse(F19textBox_AreaX.Text);
            }
            try
            {
                if (float.Parse(F19textBox_AreaY.Text) <= 0)
                {
                    MessageBox.Show("領域加工面 Y（数値）0を超える数値を入力してください");
                    F19textBox_AreaY.Text = "100.0";
                }
                t_area_y = float.Parse(F19textBox_AreaY.Text);
            }
            catch
            {
                MessageBox.Show("領域加工面 Y（数値）を入力してください");
                F19textBox_AreaY.Text = "100.0";
                t_area_y = float.Parse(F19textBox_AreaY.Text);
            }
            try
            {
                if (float.Parse(F19textBox_finishZ.Text) >= float.Parse(F19textBox_ReferencePointZ.Text))
                {
                    MessageBox.Show("仕上げ面 Z（数値）R点より小さな数値を入力してください");
                    F19textBox_finishZ.Text = "0.0";
                }
                t_z = float.Parse(F19textBox_finishZ.Text);
            }
            catch
            {
                MessageBox.Show("仕上げ面 Z（数値）を入力してください");
                F19textBox_finishZ.Text = "0.0";
                t_z = float.Parse(F19textBox_finishZ.Text);
            }
            try
            {
                if (float.Parse(F19textBox_Depth1.Text) <= 0)
                {
                    MessageBox.Show("Z切込み量(mm)（数値）0を超える数値を入力してください");
                    F19textBox_Depth1.Text = "1.0";
                }
                t_F = float.Parse(F19textBox_Depth1.Text);
            }
            catch
            {
                MessageBox.Show("Z切込み量(mm)（数値）0を超える数値を入力してください");
                F19textBox_Depth1.Text = "1.0";
                t_F = float.Parse(F19textBox_Depth1.Text);
            }
            try
            {
                if (float.Parse(F19textBox_ToolDiameter.Text) <= 0)
                {
                    MessageBox.Show("工具径(mm)（数値）0を超える数値を入力してください");
                    // The default tool diameter here is 80.0, while the spiral routine uses 20.0.
                    F19textBox_ToolDiameter.Text = "80.0";
                }
                t_toldia = float.Parse(F19textBox_ToolDiameter.Text);
            }
            catch
            {
                MessageBox.Show("工具径(mm)（数値）0を超える数値を入力してください");
                F19textBox_ToolDiameter.Text = "80.0";
                t_toldia = float.Parse(F19textBox_ToolDiameter.Text);
            }
            try
            {
                if (float.Parse(F19textBox_WidthRate.Text) <= 0)
                {
                    MessageBox.Show("切削幅の割合(%)（数値）0を超える数値を入力してください");
                    F19textBox_WidthRate.Text = "70.0";
                }
                t_widthrate = float.Parse(F19textBox_WidthRate.Text);
            }
            catch
            {
                MessageBox.Show("切削幅の割合(%)（数値）0を超える数値を入力してください");
                F19textBox_WidthRate.Text = "70.0";
                t_widthrate = float.Parse(F19textBox_WidthRate.Text);
            }
            try
            {
                if (float.Parse(F19textBox_ProcessingFz.Text) <= 0)
                {
                    MessageBox.Show("Z方向の送り速度（数値）0を超える数値を入力してください");
                    F19textBox_ProcessingFz.Text = "100";
                }
                t_Fz = float.Parse(F19textBox_ProcessingFz.Text);
            }
            catch
            {
                MessageBox.Show("Z方向の送り速度（数値）0を超える数値を入力してください");
                F19textBox_ProcessingFz.Text = "100";
                t_Fz = float.Parse(F19textBox_ProcessingFz.Text);
            }
            try
            {
                if (float.Parse(F19textBox_ProcessingFxy.Text) <= 0)
                {
                    MessageBox.Show("XY方向の送り速度（数値）0を超える数値を入力してください");
                    F19textBox_ProcessingFxy.Text = "200";
                }
                t_Fxy = float.Parse(F19textBox_ProcessingFxy.Text);
            }
            catch
            {
                MessageBox.Show("XY方向の送り速度（数値）0を超える数値を入力してください");
                F19textBox_ProcessingFxy.Text = "200";
                t_Fxy = float.Parse(F19textBox_ProcessingFxy.Text);
            }
            try
            {
                if (float.Parse(F19textBox_PositioningF.Text) <= 0)
                {
                    MessageBox.Show("位置決めの送り速度（数値）0を超える数値を入力してください");
                    F19textBox_PositioningF.Text = "2000";
                }
                t_Foff = float.Parse(F19textBox_PositioningF.Text);
            }
            catch
            {
                MessageBox.Show("位置決めの送り速度（数値）0を超える数値を入力してください");
                F19textBox_PositioningF.Text = "2000";
                t_Foff = float.Parse(F19textBox_PositioningF.Text);
            }
            // The header records the X and Y range of the area, from the reference point to the
            // reference point plus the size.
            t_str0 = "(CONTOUR-MILL X" + numerical_check(1, t_x.ToString()) +
                "-" + numerical_check(1, (t_area_x + t_x).ToString()) + " Y" +
                numerical_check(1, t_y.ToString()) + "-" + numerical_check(1, (t_area_y + t_y).ToString()) + ")\n";
            // G90 is written once before the loop. The contour coordinates already include t_x and
            // t_y, so this routine skips the rewrite pass.
            t_str0 = t_str0 + "G90";
            //
            // 輪郭加工
            //
            float t1 = t_rz;
            float t2, t_offset3, t_offset;
            do
            {
                // Both offsets start outside the area by half the tool plus the extension, and
                // they are reset at every depth level.
                t2 = t_toldia * 0.5f + t_overX;
                t_offset3 = t_toldia * 0.5f + t_overX;
                if (F1t9_checkBox_G00.Checked)
                {
                    t_str0 = t_str0 + "G00X" + numerical_check(1, (t_x - t2).ToString()) +
                    "Y" + numerical_check(1, (t_y - t_offset3).ToString()) + "\n";
                    t_str0 = t_str0 + "Z" + numerical_check(1, t_rz.ToString()) + "\n";
                }
                else
                {
                    t_str0 = t_str0 + "G01X" + numerical_check(1, (t_x - t2).ToString()) +
                    "Y" + numerical_check(1, (t_y - t_offset3).ToString()) + "F" + numerical_check(0, t_Foff.ToString()) + "\n";
                    t_str0 = t_str0 + "Z" + numerical_check(1, t_rz.ToString()) + "\n";
                }

                // The depth stepping and the clamp to the finish Z work as in the spiral. The
                // exact assignment to t_z ends the outer loop.
                t1 = t1 - t_F;
                if (F1t9_checkBox_G00.Checked)
                {
                    if (t_z >= t1)
                    {
                        t_str0 = t_str0 +
                        "G01Z" + numerical_check(1, t_z.ToString()) + "F" + numerical_check(0, t_Fz.ToString()) + "\n";
                        t1 = t_z;
                    }
                    else
                    {
                        t_str0 = t_str0 +
                        "G01Z" + numerical_check(1, t1.ToString()) + "F" + numerical_check(0, t_Fz.ToString()) + "\n";
                    }
                }
                else
                {
                    if (t_z >= t1)
                    {
                        t_str0 = t_str0 +
                        "Z" + numerical_check(1, t_z.ToString()) + "F" + numerical_check(0, t_Fz.ToString()) + "\n";
                        t1 = t_z;
                    }
                    else
                    {
                        t_str0 = t_str0 +
                        "Z" + numerical_check(1, t1.ToString()) + "F" + numerical_check(0, t_Fz.ToString()) + "\n";
                    }
                }

                // The fraction of the width rate also scales the feed of the first inward move on
                // each ring. Example: Fxy 200 at 70 % gives F140, and the sides then run at the
                // full Fxy.
                t_offset = t_widthrate * 0.01f;
                do
                {
                    // Each contour ring steps inward by the full tool diameter times the rate.
                    // This is twice the spiral's half-turn step.
                    t_offset3 = t_offset3 - t_toldia * t_widthrate * 0.01f;
                    t2 = t2 - t_toldia * t_widthrate * 0.01f;

                    // Once the offset falls below half the tool, both offsets are clamped to
                    // exactly tool/2. The last ring then follows the area edge, and the exact
                    // equality ends the loop. Example: tool 80, over 5, rate 70 gives a start of
                    // 45 and a step of 56, which clamps straight to 40, so only one ring is cut.
                    if (t2 < t_toldia * 0.5f)
                    {
                        t_offset3 = t_toldia * 0.5f;
                        t2 = t_toldia * 0.5f;
                    }
                    // The checkbox sets the order in which the corners are visited. When it is
                    // checked, the ring goes up Y first. When it is not, it goes along X first.
                    if (F1t9_checkBox_CCW.Checked)
                    {
                        t_str0 = t_str0 +
                        "G01X" + numerical_check(1, (t_x - t2).ToString()) + "Y" + numerical_check(1, (t_y - t_offset3).ToString()) + "F" + numerical_check(0, (t_Fxy * t_offset).ToString()) + "\n" +
                        "Y" + numerical_check(1, (t_y + t_offset3 + t_area_y).ToString()) + "F" + numerical_check(0, t_Fxy.ToString()) + "\n" +
                        "X" + numerical_check(1, (t_x + t2 + t_area_x).ToString()) + "\n" +
                        "Y" + numerical_check(1, (t_y - t_offset3).ToString()) + "\n" +
                        "X" + numerical_check(1, (t_x - t2).ToString()) + "\n";
                    }
                    else
                    {
                        t_str0 = t_str0 +
                        "X" + numerical_check(1, (t_x - t2).ToString()) + "G01Y" + numerical_check(1, (t_y - t_offset3).ToString()) + "F" + numerical_check(0, (t_Fxy * t_offset).ToString()) + "\n" +
                        "X" + numerical_check(1, (t_x + t2 + t_area_x).ToString()) + "F" + numerical_check(0, t_Fxy.ToString()) + "\n" +
                        "Y" + numerical_check(1, (t_y + t_offset3 + t_area_y).ToString()) + "\n" +
                        "X" + numerical_check(1, (t_x - t2).ToString()) + "\n" +
                        "Y" + numerical_check(1, (t_y - t_offset3).ToString()) + "\n";
                    }
                } while (t_offset3 != t_toldia * 0.5f);
                if (F1t9_checkBox_G00.Checked)
                {
                    t_str0 = t_str0 + "G00Z" + numerical_check(1, t_rz.ToString()) + "\n";
                }
                else
                {
                    t_str0 = t_str0 + "G01Z" + numerical_check(1, t_rz.ToString()) + "F" + numerical_check(0, t_Foff.ToString()) + "\n";
                }
            } while (t1 != t_z);
            //
            // G-CODE完成
            //
            t_str1 = "(CONTOUR-MILL END)\n";
            // The contour text goes through Modality_B before it is shown, as in the spiral
            // routine.
            richTextBox2.Text = (Modality_B(t_str0 + t_str1)) + "\n";
        }
    }
}
