/*
 * Builds an NC milling program and shows it in richTextBox2. The program cuts a closed outline
 * (sharp rectangle, rounded rectangle, obround or circle) in up to three depth passes and leaves
 * uncut joints on the last pass. One click handler validates each F1t6_textBox field, writes a
 * default or clamped limit into any rejected box, and re-parses the boxes so the path math uses
 * the repaired values. Check boxes select the header and footer, the sizes give tool-centre
 * coordinates, and rotation direction, corner radius and zero joint widths pick one contour
 * branch. The pieces are joined in a fixed order, optionally converted by strINC_Chenge or
 * strINC_Chenge_G90Z, and the lowercase g91 markers are stripped last.
 */
using System;

namespace WindowsFormsApplication1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Validation runs in a fixed order because later limits depend on earlier values. X and Y
        /// must be settled before the corner radius, whose ceiling is half the smaller side. The
        /// tool diameter and radius must be settled before the joint widths, whose ceilings use
        /// both. A rejected entry shows a message box but the click carries on, so one click can
        /// raise several messages and still produce a program from the repaired values. The result
        /// goes only into richTextBox2.
        /// </summary>
        private void button_UsuitaCut_Click(object sender, EventArgs e)
        {
            // Every numeric local starts at 0 and gets its working value from a float.Parse of its
            // box placed after that box's validation. The path math therefore uses whatever text
            // is left in the box, whether the user typed it or the validation wrote it.
            float T_D = 0;
            float Size_Y = 0, Size_X = 0;
            float Size_R = 0;
            float Size_ZA = 0, Size_Z1 = 0, Size_Z2 = 0, Size_Z3 = 0;
            float Rapid = 0, Feed_Z = 0, Feed_1 = 0, Feed_2 = 0, Feed_3 = 0;
            float Gap_X = 0, Gap_Y = 0;

            // tskiz holds the rapid approach to the start point, strCut1 to strCut3 the three
            // depth passes, str1 the header and str2 the footer. A string that its branch does not
            // assign stays empty and simply drops out of the final concatenation.
            string tskiz = "";
            string strCut1 = "";
            string strCut2 = "";
            string strCut3 = "";
            string str1 = "";
            string str2 = "";

            // Clears the red highlight that a previous click may have set when it clamped the
            // corner radius. The highlight is set again further down only if this click clamps the
            // radius too.
            F1t6_textBox_sizeR.BackColor = System.Drawing.Color.White;

            //工具径
            try
            {
                // The test is < 0, so a tool diameter of 0 is accepted. With D = 0 every offset
                // below collapses onto the bare outline; for example XX becomes exactly Size_X /
                // 2.
                if (float.Parse(F1t6_textBox_toolD.Text) < (float)0.0)
                {
                    System.Windows.Forms.MessageBox.Show("工具径（D）\n 0以上の数値を入力してください");
                    // The default is written into the box, not into T_D, and that is what makes it
                    // take effect: T_D is parsed from the box text after this try/catch, and that
                    // parse needs text it can read.
                    F1t6_textBox_toolD.Text = "4";
                }
            }
            catch
            {
                // Reached when the text is empty or not a number, since float.Parse throws on
                // either. The same message and default are used as for a negative diameter.
                System.Windows.Forms.MessageBox.Show("工具径（D）\n 0以上の数値を入力してください");
                F1t6_textBox_toolD.Text = "4";
            }
            // T_D now holds the validated or default diameter. Half of it is added to the outline
            // sizes below so that the tool centre runs outside the finished edge.
            T_D = float.Parse(F1t6_textBox_toolD.Text);

            //矩形加工領域 Y
            try
            {
                // The height must be strictly greater than 0. A zero, negative or non-numeric
                // value is replaced by 60.
                if (float.Parse(F1t6_textBox_sizeY.Text) <= (float)0.0)
                {
                    System.Windows.Forms.MessageBox.Show("加工領域Y（縦）\n 0を超える数値を入力してください");
                    F1t6_textBox_sizeY.Text = "60";
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("加工領域Y（縦）\n 0を超える数値を入力してください");
                F1t6_textBox_sizeY.Text = "60";
            }

            //矩形加工領域 X
            try
            {
                // Same rule as the height, with 120 as the default width. Both sizes are validated
                // before either is parsed, because the radius check that follows needs both of
                // them.
                if (float.Parse(F1t6_textBox_sizeX.Text) <= (float)0.0)
                {
                    System.Windows.Forms.MessageBox.Show("加工領域X（横）\n 0を超える数値を入力してください");
                    F1t6_textBox_sizeX.Text = "120";
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("加工領域X（横）\n 0を超える数値を入力してください");
                F1t6_textBox_sizeX.Text = "120";
            }
            // X and Y are read here, after both boxes are settled, because the corner-radius
            // ceiling below compares against whichever of them is smaller.
            Size_X = float.Parse(F1t6_textBox_sizeX.Text);
            Size_Y = float.Parse(F1t6_textBox_sizeY.Text);

            //矩形加工領域 R
            try
            {
                // A negative radius is replaced by 5 before the width test in the same try, so the
                // default itself is then checked against half the smaller side. With X = 8 and Y =
                // 60, for example, 5 exceeds 4 and the box is rewritten again with
                // numerical_check(1, "4").
                if (float.Parse(F1t6_textBox_sizeR.Text) < (float)0.0)
                {
                    System.Windows.Forms.MessageBox.Show("コーナーR \n 0以上の数値を入力してください");
                    F1t6_textBox_sizeR.Text = "5";
                }

                // The ceiling is half the smaller side, which at most turns two corners into one
                // semicircle. Example: X = 120, Y = 60, R = 40 takes the else branch because X >
                // Y. Since 40 > 30, the box turns red and receives numerical_check(1, "30"). With
                // X = Y the first branch is taken and X / 2 is used.
                if (Size_X <= Size_Y)
                {
                    if (float.Parse(F1t6_textBox_sizeR.Text) > Size_X * (float)0.5)
                    {
                        System.Windows.Forms.MessageBox.Show("コーナーR \n Xの幅以下の数値を入力してください");
                        // The red background marks the box whose value was replaced by the
                        // ceiling. It stays red until the next click resets it at the start of the
                        // handler.
                        F1t6_textBox_sizeR.BackColor = System.Drawing.Color.Red;
                        F1t6_textBox_sizeR.Text = numerical_check(1, (Size_X * (float)0.5).ToString());
                    }
                }
                else
                {
                    if (float.Parse(F1t6_textBox_sizeR.Text) > Size_Y * (float)0.5)
                    {
                        System.Windows.Forms.MessageBox.Show("コーナーR \n Yの幅以下の数値を入力してください");
                        F1t6_textBox_sizeR.BackColor = System.Drawing.Color.Red;
                        F1t6_textBox_sizeR.Text = numerical_check(1, (Size_Y * (float)0.5).ToString());
                    }
                }
            }
            catch
            {
                // Reached when the radius text does not parse. The box receives 5 and is not
                // highlighted.
                System.Windows.Forms.MessageBox.Show("コーナーR \n 0以上の数値を入力してください");
                F1t6_textBox_sizeR.Text = "5";
            }
            // A radius of exactly 0 later selects the sharp-corner branches. Any other value
            // selects one of the four rounded layouts.
            Size_R = float.Parse(F1t6_textBox_sizeR.Text);

            //アプローチZ
            try
            {
                // Depths are checked only for being numbers; any sign or order is accepted. A
                // failed parse leaves Size_ZA at 0 here, which is why all four depths are parsed
                // again after validation. That second read picks up the default written into the
                // box.
                Size_ZA = float.Parse(F1t6_textBox_Z0.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("アプローチZ 数値を入力してください");
                F1t6_textBox_Z0.Text = "1.0";
            }

            //深さZ1
            try
            {
                // Z1 is the floor of the first pass. That pass is emitted only when Z1 differs
                // from the approach height, so Z1 equal to ZA skips it.
                Size_Z1 = float.Parse(F1t6_textBox_Z1.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("深さZ1 数値を入力してください");
                F1t6_textBox_Z1.Text = "-3.0";
            }

            //深さZ2
            try
            {
                // Z2 is the floor of the second pass. It also sets the lift height used over the
                // joints in the last pass, which is Z2 + 0.1.
                Size_Z2 = float.Parse(F1t6_textBox_Z2.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("深さZ2 数値を入力してください");
                F1t6_textBox_Z2.Text = "-4.5";
            }

            //深さZ3
            try
            {
                // Z3 is the final floor and the only pass where joints are left uncut. If it
                // equals Z2, no joint pass is produced.
                Size_Z3 = float.Parse(F1t6_textBox_Z3.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("深さZ3 数値を入力してください");
                F1t6_textBox_Z3.Text = "-5.2";
            }

            //繋ぎ目 GX
            try
            {
                // Exact float equality tests whether the corner radius is half the width, the
                // layout where the X-direction joints sit on a semicircular end rather than a
                // straight edge. There the ceiling is X / 2; for example X = 20, R = 10 allows 0
                // to 10. That keeps (Gap_X + D) / 2 within R + D / 2, so the square root for WY
                // below stays real.
                if (Size_X * (float)0.5 == Size_R)
                {
                    if (float.Parse(F1t6_textBox_GX.Text) > Size_X * (float)0.5 || float.Parse(F1t6_textBox_GX.Text) < (float)0.0)
                    {
                        System.Windows.Forms.MessageBox.Show("繋ぎ目　横幅（X） \n 0 以上 ～ " + (Size_X * (float)0.5).ToString() + " 以下の数値を入力してください");
                        F1t6_textBox_GX.Text = numerical_check(1, (Size_X * (float)0.5).ToString());
                    }
                }
                else
                {
                    // On a straight edge the joint plus one tool diameter must fit between the two
                    // corner arcs, so the ceiling is X − 2R − D. Example: X = 120, R = 5, D = 4
                    // gives 106. At that width TX = (106 + 4) / 2 = 55, which is exactly X_end,
                    // where the top edge meets the corner arc.
                    if (float.Parse(F1t6_textBox_GX.Text) > Size_X - Size_R * (float)2.0 - T_D || float.Parse(F1t6_textBox_GX.Text) < (float)0.0)
                    {
                        System.Windows.Forms.MessageBox.Show("繋ぎ目　横幅（X） \n 0 以上 ～ " + (Size_X - Size_R * (float)2.0 - T_D).ToString() + " 以下の数値を入力してください");
                        F1t6_textBox_GX.Text = numerical_check(1, (Size_X - Size_R * (float)2.0 - T_D).ToString());
                    }
                }
            }
            catch
            {
                // A non-numeric entry is replaced by the ceiling itself, not by 0, so a bad entry
                // produces the widest allowed joint. The ceiling is recomputed with the same two
                // cases as in the try block.
                if (Size_X * (float)0.5 == Size_R)
                {
                    System.Windows.Forms.MessageBox.Show("繋ぎ目　横幅（X） \n 0 以上 ～ " + (Size_X * (float)0.5).ToString() + " 以下の数値を入力してください");
                    F1t6_textBox_GX.Text = numerical_check(1, (Size_X * (float)0.5).ToString());
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("繋ぎ目　横幅（X） \n 0 以上 ～ " + (Size_X - Size_R * (float)2.0 - T_D).ToString() + " 以下の数値を入力してください");
                    F1t6_textBox_GX.Text = numerical_check(1, (Size_X - Size_R * (float)2.0 - T_D).ToString());
                }
            }

            // A value of 0 means no joints on the top and bottom of the outline. The last pass
            // picks its branch from whether Gap_X and Gap_Y are zero.
            Gap_X = float.Parse(F1t6_textBox_GX.Text);

            //繋ぎ目 GY
            try
            {
                // Same rule as the X joint, measured along Y. With Y = 60, R = 5 and D = 4 the
                // ceiling is 46. When R equals Y / 2 the ceiling is Y / 2, which keeps WY1 below
                // real.
                if (Size_Y * (float)0.5 == Size_R)
                {
                    if (float.Parse(F1t6_textBox_GY.Text) > Size_Y * (float)0.5 || float.Parse(F1t6_textBox_GY.Text) < (float)0.0)
                    {
                        System.Windows.Forms.MessageBox.Show("繋ぎ目　縦幅（Y） \n 0 以上 ～ " + (Size_Y * (float)0.5).ToString() + " 以下の数値を入力してください");
                        F1t6_textBox_GY.Text = numerical_check(1, (Size_Y * (float)0.5).ToString());
                    }
                }
                else
                {
                    if (float.Parse(F1t6_textBox_GY.Text) > Size_Y - Size_R * (float)2.0 - T_D || float.Parse(F1t6_textBox_GY.Text) < (float)0.0)
                    {
                        System.Windows.Forms.MessageBox.Show("繋ぎ目　縦幅（Y） \n 0 以上 ～ " + (Size_Y - Size_R * (float)2.0 - T_D).ToString() + " 以下の数値を入力してください");
                        F1t6_textBox_GY.Text = numerical_check(1, (Size_Y - Size_R * (float)2.0 - T_D).ToString());
                    }
                }
            }
            catch
            {
                // As for X, unreadable text becomes the ceiling for the current layout.
                if (Size_Y * (float)0.5 == Size_R)
                {
                    System.Windows.Forms.MessageBox.Show("繋ぎ目　縦幅（Y） \n 0 以上 ～ " + (Size_Y * (float)0.5).ToString() + " 以下の数値を入力してください");
                    F1t6_textBox_GY.Text = numerical_check(1, (Size_Y * (float)0.5).ToString());
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("繋ぎ目　縦幅（Y） \n 0 以上 ～ " + (Size_Y - Size_R * (float)2.0 - T_D).ToString() + " 以下の数値を入力してください");
                    F1t6_textBox_GY.Text = numerical_check(1, (Size_Y - Size_R * (float)2.0 - T_D).ToString());
                }
            }

            // Gap_Y controls the joints on the left and right sides of the outline.
            Gap_Y = float.Parse(F1t6_textBox_GY.Text);

            //回転数
            try
            {
                // Spindle speed must be above 0, default 3000. The main header copies the box text
                // after S rather than a formatted number.
                if (float.Parse(F1t6_textBox_S.Text) <= (float)0.0)
                {
                    System.Windows.Forms.MessageBox.Show("回転数\n 0を超える数値を入力してください");
                    F1t6_textBox_S.Text = "3000";
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("回転数\n 0を超える数値を入力してください");
                F1t6_textBox_S.Text = "3000";
            }

            //下送り速度
            try
            {
                // Plunge feed, default 100. It is written on the downward Z move that opens each
                // pass.
                if (float.Parse(F1t6_textBox_FZ.Text) <= (float)0.0)
                {
                    System.Windows.Forms.MessageBox.Show("下送り速度\n 0を超える数値を入力してください");
                    F1t6_textBox_FZ.Text = "100";
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("下送り速度\n 0を超える数値を入力してください");
                F1t6_textBox_FZ.Text = "100";
            }

            //深さZ1加工送り速度
            try
            {
                // Cutting feed of the Z1 pass, default 300. It is written once, on the first
                // contour move of that pass, and the following moves carry no F word.
                if (float.Parse(F1t6_textBox_F1.Text) <= (float)0.0)
                {
                    System.Windows.Forms.MessageBox.Show("深さZ1の送り速度\n 0を超える数値を入力してください");
                    F1t6_textBox_F1.Text = "300";
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("深さZ1の送り速度\n 0を超える数値を入力してください");
                F1t6_textBox_F1.Text = "300";
            }

            //深さZ2加工送り速度
            try
            {
                // Cutting feed of the Z2 pass, default 150. Some joint-pass branches also write
                // this value on the raised arc that crosses a joint.
                if (float.Parse(F1t6_textBox_F2.Text) <= (float)0.0)
                {
                    System.Windows.Forms.MessageBox.Show("深さZ2の送り速度\n 0を超える数値を入力してください");
                    F1t6_textBox_F2.Text = "150";
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("深さZ2の送り速度\n 0を超える数値を入力してください");
                F1t6_textBox_F2.Text = "150";
            }

            //深さZ3加工送り速度
            try
            {
                // Cutting feed of the Z3 joint pass, default 100. It is written on that pass's
                // first contour move.
                if (float.Parse(F1t6_textBox_F3.Text) <= (float)0.0)
                {
                    System.Windows.Forms.MessageBox.Show("深さZ3の送り速度\n 0を超える数値を入力してください");
                    F1t6_textBox_F3.Text = "100";
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("深さZ3の送り速度\n 0を超える数値を入力してください");
                F1t6_textBox_F3.Text = "100";
            }

            // Second read of the depths. Inside their try blocks a failed parse only wrote a
            // default into the box, so without these lines a bad entry would leave its depth at 0
            // instead of the default.
            Size_ZA = float.Parse(F1t6_textBox_Z0.Text);
            Size_Z1 = float.Parse(F1t6_textBox_Z1.Text);
            Size_Z2 = float.Parse(F1t6_textBox_Z2.Text);
            Size_Z3 = float.Parse(F1t6_textBox_Z3.Text);

            Rapid = float.Parse(F1t6_textBox_S.Text);
            // Feeds go into the program through plain ToString, while every coordinate and depth
            // goes through numerical_check(1, …).
            Feed_Z = float.Parse(F1t6_textBox_FZ.Text);
            Feed_1 = float.Parse(F1t6_textBox_F1.Text);
            Feed_2 = float.Parse(F1t6_textBox_F2.Text);
            Feed_3 = float.Parse(F1t6_textBox_F3.Text);

            //ヘッダ出力

            if (F1t6_checkBox_SubMain.Checked == true)
            {
                // Subprogram layout: program number O3001, a label picked by the ABS and CCW
                // boxes, and a trailing G90 with no line break. The first block that follows,
                // normally the G00 approach, therefore shares a line with G90. The footer ends the
                // subprogram with M99 when F1t6_checkBox_FANUC is checked, or RTS otherwise.
                if (F1t6_checkBox_ABS.Checked == true)
                {
                    if (F1t6_checkBox_CCW.Checked == true)
                    {
                        str1 = "%\nO3001(SUB-INC-CCW)\nG90";
                    }
                    else
                    {
                        str1 = "%\nO3001(SUB-INC-CW)\nG90";
                    }
                }
                else
                {
                    if (F1t6_checkBox_CCW.Checked == true)
                    {
                        str1 = "%\nO3001(SUB-ABS-CCW)\nG90";
                    }
                    else
                    {
                        str1 = "%\nO3001(SUB-ABS-CW)\nG90";
                    }
                }

                //フッタ
                if (F1t6_checkBox_FANUC.Checked == true)
                    str2 = "M99\n%\n"; //ファナック
                else
                    str2 = "RTS\n%\n";
            }
            else //メイン方向
            {
                // Main-program layout: O2001 and a header ending in a bare G. Below, that G is
                // completed by the text of F1t6comboBoxGenten and followed by the tool change,
                // modal resets, a move to X0Y0, a tool-length offset at Z50., an optional stop and
                // the spindle start.
                if (F1t6_checkBox_ABS.Checked == true)
                {
                    if (F1t6_checkBox_CCW.Checked == true)
                    {
                        str1 = "%\nO2001(MAIN-INC-CCW)\nG";
                    }
                    else
                    {
                        str1 = "%\nO2001(MAIN-INC-CW)\nG";
                    }
                }
                else
                {
                    if (F1t6_checkBox_CCW.Checked == true)
                    {
                        str1 = "%\nO2001(MAIN-ABS-CCW)\nG";
                    }
                    else
                    {
                        str1 = "%\nO2001(MAIN-ABS-CW)\nG";
                    }
                }

                // The coolant box adds M08 after the spindle start. The main footers rapid to
                // Z50., then M05 stops the spindle and M30 ends the program.
                if (F1t6checkBoxCool.Checked == true)
                {
                    if (F1t6_checkBox_FANUC.Checked == true)
                    {
                        // With F1t6_checkBox_FANUC checked, the combo text follows G directly and
                        // the tool change is a block-delete /T…M6 line. G17G40G80G90 resets the
                        // plane, cutter compensation, canned cycle and absolute mode, and G43 with
                        // the H number applies the tool-length offset at Z50.
                        str1 = str1 + F1t6comboBoxGenten.Text + "\n/T" + F1t6ToolNum.Text + "M6\nG17G40G80G90\nG00X0Y0\nG43Z50.H" + F1t6ToolHNum.Text +
                        "\nM01\n" + "S" + F1t6_textBox_S.Text + "M03\nM08\n";
                        str2 = "G00Z50.M09\nM05\nM30\n%\n";  //ファナック
                    }
                    else
                    {
                        // In the other format, 15H is inserted between G and the combo text, and
                        // G56 carries the H number where the other header uses G43.
                        str1 = str1 + "15H" + F1t6comboBoxGenten.Text + "\n/T" + F1t6ToolNum.Text + "M6\nG17G40G80G90\nG00X0Y0\nG56Z50.H" + F1t6ToolHNum.Text +
                        "\nM01\n" + "S" + F1t6_textBox_S.Text + "M03\nM08\n";
                        str2 = "G00Z50.M09\nM05\nM30\n%\n";
                    }
                }
                else
                {
                    if (F1t6_checkBox_FANUC.Checked == true)
                    {
                        // Without coolant, the F1t6_checkBox_FANUC header has no M08 and its
                        // footer no M09. The other footer below keeps M09 either way.
                        str1 = str1 + F1t6comboBoxGenten.Text + "\n/T" + F1t6ToolNum.Text + "M6\nG17G40G80G90\nG00X0Y0\nG43Z50.H" + F1t6ToolHNum.Text +
                        "\nM01\n" + "S" + F1t6_textBox_S.Text + "M03\n";
                        str2 = "G00Z50.M05\nM30\n%\n";  //ファナック
                    }
                    else
                    {
                        str1 = str1 + "15H" + F1t6comboBoxGenten.Text + "\n/T" + F1t6ToolNum.Text + "M6\nG17G40G80G90\nG00X0Y0\nG56Z50.H" + F1t6ToolHNum.Text +
                        "\nM01\n" + "S" + F1t6_textBox_S.Text + "M03\n";
                        str2 = "G00Z50.M09\nM05\nM30\n%\n";
                    }
                }
            }


            //座標計算
            float WX = (Gap_X + T_D) * (float)0.5;
            // WX is half the joint plus the tool radius, the X at which the tool centre leaves and
            // rejoins the contour. WY is the height above the arc centre where a circle of radius
            // R + D / 2 reaches that X. Example: R = 10, D = 4, Gap_X = 10 gives WX = 7 and WY =
            // √(144 − 49) ≈ 9.75. Math.Pow of a negative base to 0.5 gives NaN, but only the
            // branches where the radius spans the width read WY.
            float WY = (float)Math.Pow((Math.Pow((Size_R + T_D * (float)0.5), 2) - Math.Pow(WX, 2)), (float)0.5);

            // The same construction for the Y joint. In the layouts whose ends are rounded along
            // X, the two values swap roles: WX1 is the Y offset of the joint edge and WY1 its X
            // distance from the arc centre.
            float WX1 = (Gap_Y + T_D) * (float)0.5;
            float WY1 = (float)Math.Pow((Math.Pow((Size_R + T_D * (float)0.5), 2) - Math.Pow(WX1, 2)), (float)0.5);

            // XX and YY are the outline half-sizes plus the tool radius. The tool centre runs D /
            // 2 outside the finished edge, so the part keeps Size_X by Size_Y. Example: X = 120, Y
            // = 60, D = 4 gives XX = 62 and YY = 32. All X and Y words below are positions around
            // the outline centre at X0 Y0.
            float XX = (Size_X + T_D) * (float)0.5;
            float YY = (Size_Y + T_D) * (float)0.5;

            //交点および接点
            float X_end = Size_X * (float)0.5 - Size_R;
            // X_end and Y_end are the corner-arc centres, where the straight edges end. With X =
            // 120, Y = 60, R = 5 they are 55 and 25. X_end is 0 when R is X / 2, so those arc
            // centres sit on the Y axis.
            float Y_end = Size_Y * (float)0.5 - Size_R;

            // TX and TY are where the tool centre stops and restarts around a joint on a straight
            // edge. The tool covers D / 2 on each side, so lifting from −TX to TX leaves exactly
            // Gap_X uncut. Example: Gap_X = 10, D = 4 gives TX = 7, with the cutter edges at ±5.
            float TX = (Gap_X + T_D) * (float)0.5;
            float TY = (Gap_Y + T_D) * (float)0.5;

            float TW = T_D * (float)0.5 + Size_R;


            //左回転
            if (F1t6_checkBox_CCW.Checked == true)
            {
                if (Size_R != (float)0.0)
                {
                    // Here the radius spans the full width, so the top and bottom are semicircles
                    // centred at (0, ±Y_end), joined by straight sides at X ±XX. Passes start on
                    // the top arc at (−WX, WY + Y_end) when Gap_X is nonzero, or at its apex (0,
                    // YY) when it is zero. For this layout tskiz is assigned inside the Z3 block.
                    if (Size_R * (float)2.0 >= Size_X && Size_R * (float)2.0 < Size_Y)
                    {
                        // Trace with X = 20, Y = 60, R = 10, D = 4, Gap_X = 10, giving XX = 12,
                        // Y_end = 20, WX = 7 and WY ≈ 9.75. The pass arcs from (−7, 29.75) about
                        // (0, 20) to (−12, 20), runs down to (−12, −20), cuts the lower semicircle
                        // to (12, −20), runs up to (12, 20), and arcs back to (−7, 29.75), closing
                        // the loop.
                        if (Size_Z1 - Size_ZA != (float)0.0)
                        {
                            if (Gap_X != (float)0.0)
                            {
                                strCut1 =
                                "(CUT Z1 = " + numerical_check(1, Size_Z1.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z1.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "I" + numerical_check(1, WX.ToString()) + "J" + numerical_check(1, (-1f * WY).ToString()) + "F" + Feed_1.ToString() +
                                "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG03X" + numerical_check(1, XX.ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                                "\nG03X" + numerical_check(1, (-1f * WX).ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\n";
                            }
                            else
                            {
                                // With no X joint the loop starts and ends at the apex (0, YY). J
                                // = −XX points straight down to the arc centre, because XX equals
                                // YY − Y_end when R is half the width.
                                strCut1 =
                                "(CUT Z1 = " + numerical_check(1, Size_Z1.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z1.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * XX).ToString()) + "F" + Feed_1.ToString() +
                                "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG03X" + numerical_check(1, XX.ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                                "\nG03X" + numerical_check(1, (-1f * Gap_X).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\n";
                            }
                        }

                        // The Z2 pass repeats the Z1 loop at the new floor and feed. Each full
                        // loop ends where it began, so the plunge to Z2 happens at the start point
                        // with no retract in between.
                        if (Size_Z2 - Size_Z1 != (float)0.0)
                        {
                            if (Gap_X != (float)0.0)
                            {
                                strCut2 =
                                "(CUT Z2 = " + numerical_check(1, Size_Z2.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z2.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "I" + numerical_check(1, WX.ToString()) + "J" + numerical_check(1, (-1f * WY).ToString()) + "F" + Feed_2.ToString() +
                                "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG03X" + numerical_check(1, XX.ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                                "\nG03X" + numerical_check(1, (-1f * WX).ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\n";
                            }
                            else
                            {
                                strCut2 =
                                "(CUT Z2 = " + numerical_check(1, Size_Z2.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z2.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * XX).ToString()) + "F" + Feed_2.ToString() +
                                "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG03X" + numerical_check(1, XX.ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                                "\nG03X" + numerical_check(1, (-1f * Gap_X).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\n";
                            }
                        }

                        if (Size_Z3 - Size_Z2 != (float)0.0)
                        {
                            // Side joints only. After the first arc the tool goes down the left
                            // side only as far as Y = TY, lifts to Z2 + 0.1, moves to −TY, plunges
                            // back to Z3 and continues. The right side repeats this upward,
                            // leaving two joints of width Gap_Y.
                            if (Gap_X == (float)0.0 && Gap_Y != (float)0.0)
                            {
                                // The approach for side-only joints is the apex of the top arc,
                                // followed by a rapid Z move down to the approach height ZA.
                                tskiz = "G00X" + numerical_check(1, (-1f * Gap_X).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * XX).ToString()) + "F" + Feed_3.ToString() +
                                "\nG01Y" + numerical_check(1, TY.ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nY" + numerical_check(1, (-1f * TY).ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nY" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG03X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\nG01Y" + numerical_check(1, (-1f * TY).ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nY" + numerical_check(1, TY.ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nY" + numerical_check(1, Y_end.ToString()) +
                                "\nG03X" + numerical_check(1, (-1f * Gap_X).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\nG01";
                            }
                            else if (Gap_X != (float)0.0 && Gap_Y == (float)0.0)
                            {
                                // Top and bottom joints only. The loop cuts round the left side
                                // and the lower arc to (−WX, −WY − Y_end), lifts, and crosses the
                                // bottom joint on a raised arc to (WX, −WY − Y_end). It then
                                // plunges and ends at (WX, WY + Y_end) before lifting. The span
                                // between that end point and the start is the top joint.
                                tskiz = "G00X" + numerical_check(1, (-1f * WX).ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "I" + numerical_check(1, WX.ToString()) + "J" + numerical_check(1, (-1f * WY).ToString()) + "F" + Feed_3.ToString() +
                                "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG03X" + numerical_check(1, (-1f * WX).ToString()) + "Y" + numerical_check(1, (-1f * WY - Y_end).ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG03X" + numerical_check(1, WX.ToString()) + "I" + numerical_check(1, WX.ToString()) + "J" + numerical_check(1, WY.ToString()) + "F" + Feed_2.ToString() +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG03X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "I" + numerical_check(1, (-1f * WX).ToString()) + "J" + numerical_check(1, WY.ToString()) +
                                "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                                "\nG03X" + numerical_check(1, WX.ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\n";
                            }
                            else if (Gap_X == (float)0.0 && Gap_Y == (float)0.0)
                            {
                                // With both joint widths 0, the last pass is a plain closed loop
                                // from the apex, like the earlier passes.
                                tskiz = "G00X" + numerical_check(1, (-1f * Gap_X).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * XX).ToString()) + "F" + Feed_3.ToString() +
                                "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG03X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                                "\nG03X" + numerical_check(1, (-1f * Gap_X).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\nG01";
                            }
                            else
                            {
                                // Both kinds of joint: side joints at ±TY and top and bottom
                                // joints at ±WX. Three are crossed raised, and the top one is left
                                // between the end and the start of the pass.
                                tskiz = "G00X" + numerical_check(1, (-1f * WX).ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "I" + numerical_check(1, WX.ToString()) + "J" + numerical_check(1, (-1f * WY).ToString()) + "F" + Feed_3.ToString() +
                                "\nG01Y" + numerical_check(1, TY.ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nY" + numerical_check(1, (-1f * TY).ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nY" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG03X" + numerical_check(1, (-1f * WX).ToString()) + "Y" + numerical_check(1, (-1f * WY - Y_end).ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG03X" + numerical_check(1, WX.ToString()) + "I" + numerical_check(1, WX.ToString()) + "J" + numerical_check(1, WY.ToString()) + "F" + Feed_2.ToString() +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG03X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "I" + numerical_check(1, (-1f * WX).ToString()) + "J" + numerical_check(1, WY.ToString()) +
                                "\nG01Y" + numerical_check(1, (-1f * TY).ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nY" + numerical_check(1, TY.ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nY" + numerical_check(1, Y_end.ToString()) +
                                "\nG03X" + numerical_check(1, WX.ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\n";
                            }
                        }
                    }
                    else if (Size_R * (float)2.0 >= Size_Y && Size_R * (float)2.0 < Size_X)
                    {
                        // The radius spans the full height, so the left and right ends are
                        // semicircles centred at (±X_end, 0), joined by straight edges at Y ±YY.
                        // Passes start on the top edge at (−TX, YY).
                        if (Size_Z1 - Size_ZA != (float)0.0)
                        {
                            // Trace with X = 120, Y = 60, R = 30, D = 4, giving YY = 32 and X_end
                            // = 30. The tool runs left to (−30, 32), round the left end about
                            // (−30, 0) to (−30, −32), along the bottom to (30, −32), round the
                            // right end to (30, 32), and back along the top. The closing X uses
                            // −TX when Gap_X is nonzero and −Gap_X, that is 0, otherwise.
                            strCut1 =
                            "(CUT Z1 = " + numerical_check(1, Size_Z1.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z1.ToString()) + "F" + Feed_Z.ToString() +
                            "g91\nX" + numerical_check(1, (-1f * X_end).ToString()) + "F" + Feed_1.ToString() +
                            "\nG03Y" + numerical_check(1, (-1f * YY).ToString()) + "J" + numerical_check(1, (-1f * YY).ToString()) +
                            "\nG01X" + numerical_check(1, X_end.ToString()) +
                            "\nG03Y" + numerical_check(1, YY.ToString()) + "J" + numerical_check(1, YY.ToString()) +
                            "\nG01X" + (Gap_X != (float)0.0 ? numerical_check(1, (-1f * TX).ToString()) : numerical_check(1, (-1f * Gap_X).ToString())) +
                            "\n";
                        }

                        // The Z2 block starts with a bare Z, so it moves in whatever mode the
                        // previous block left. After the Z1 pass that mode is G01.
                        if (Size_Z2 - Size_Z1 != (float)0.0)
                        {
                            strCut2 =
                            "(CUT Z2 = " + numerical_check(1, Size_Z2.ToString()) + " )\nZ" + numerical_check(1, Size_Z2.ToString()) + "F" + Feed_Z.ToString() +
                            "g91\nX" + numerical_check(1, (-1f * X_end).ToString()) + "F" + Feed_2.ToString() +
                            "\nG03Y" + numerical_check(1, (-1f * YY).ToString()) + "J" + numerical_check(1, (-1f * YY).ToString()) +
                            "\nG01X" + numerical_check(1, X_end.ToString()) +
                            "\nG03Y" + numerical_check(1, YY.ToString()) + "J" + numerical_check(1, YY.ToString()) +
                            "\nG01X" + (Gap_X != (float)0.0 ? numerical_check(1, (-1f * TX).ToString()) : numerical_check(1, (-1f * Gap_X).ToString())) +
                            "\n";
                        }

                        if (Size_Z3 - Size_Z2 != (float)0.0)
                        {
                            // In this layout the approach is set whenever a joint pass is
                            // produced. It is the same top-edge point (−TX, YY) for every joint
                            // combination.
                            tskiz = "G00X" + numerical_check(1, (-1f * TX).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                            // End joints only. Each semicircle is cut up to the joint edge at
                            // (−X_end − WY1, ±WX1) or its mirror, crossed on a raised arc about
                            // the same centre, and then resumed. The final X move returns to
                            // −Gap_X on the top edge.
                            if (Gap_X == (float)0.0 && Gap_Y != (float)0.0)
                            {
                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nZ" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nX" + numerical_check(1, (-1f * X_end).ToString()) + "F" + Feed_3.ToString() +
                                "\nG03X" + numerical_check(1, (-1f * X_end - WY1).ToString()) + "Y" + numerical_check(1, WX1.ToString()) + "J" + numerical_check(1, (-1f * YY).ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG03Y" + numerical_check(1, (-1f * WX1).ToString()) + "I" + numerical_check(1, WY1.ToString()) + "J" + numerical_check(1, (-1f * WX1).ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG03X" + numerical_check(1, (-1f * X_end).ToString()) + "Y" + numerical_check(1, (-1f * YY).ToString()) + "I" + numerical_check(1, WY1.ToString()) + "J" + numerical_check(1, WX1.ToString()) +
                                "\nG01X" + numerical_check(1, X_end.ToString()) +
                                "\nG03X" + numerical_check(1, (WY1 + X_end).ToString()) + "Y" + numerical_check(1, (-1f * WX1).ToString()) + "J" + numerical_check(1, YY.ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG03Y" + numerical_check(1, WX1.ToString()) + "I" + numerical_check(1, (-1f * WY1).ToString()) + "J" + numerical_check(1, WX1.ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG03X" + numerical_check(1, X_end.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, (-1f * WY1).ToString()) + "J" + numerical_check(1, (-1f * WX1).ToString()) +
                                "\nG01X" + numerical_check(1, (-1f * Gap_X).ToString()) +
                                "\n";
                            }
                            else if (Gap_X != (float)0.0 && Gap_Y == (float)0.0)
                            {
                                // Top and bottom joints only. The bottom edge stops at −TX, the
                                // tool lifts, moves to TX and plunges. The pass ends at TX on the
                                // top edge, so the top joint is the span back to the start at −TX.
                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nZ" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nX" + numerical_check(1, (-1f * X_end).ToString()) + "F" + Feed_3.ToString() +
                                "\nG03Y" + numerical_check(1, (-1f * YY).ToString()) + "J" + numerical_check(1, (-1f * YY).ToString()) +
                                "\nG01X" + numerical_check(1, (-1f * TX).ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nX" + numerical_check(1, TX.ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nX" + numerical_check(1, X_end.ToString()) +
                                "\nG03Y" + numerical_check(1, YY.ToString()) + "J" + numerical_check(1, YY.ToString()) +
                                "\nG01X" + numerical_check(1, TX.ToString()) +
                                "\n";
                            }
                            else if (Gap_X == (float)0.0 && Gap_Y == (float)0.0)
                            {
                                // No joints: the same closed loop as the earlier passes.
                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nZ" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nX" + numerical_check(1, (-1f * X_end).ToString()) + "F" + Feed_3.ToString() +
                                "\nG03Y" + numerical_check(1, (-1f * YY).ToString()) + "J" + numerical_check(1, (-1f * YY).ToString()) +
                                "\nG01X" + numerical_check(1, X_end.ToString()) +
                                "\nG03Y" + numerical_check(1, YY.ToString()) + "J" + numerical_check(1, YY.ToString()) +
                                "\nG01X" + numerical_check(1, (-1f * Gap_X).ToString()) +
                                "\n";
                            }
                            else
                            {
                                // Four joints, combining the raised crossings on both end arcs
                                // with the bottom straight crossing. The top joint is left between
                                // the end at TX and the start at −TX.
                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nZ" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nX" + numerical_check(1, (-1f * X_end).ToString()) + "F" + Feed_3.ToString() +
                                "\nG03X" + numerical_check(1, (-1f * X_end - WY1).ToString()) + "Y" + numerical_check(1, WX1.ToString()) + "J" + numerical_check(1, (-1f * YY).ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG03Y" + numerical_check(1, (-1f * WX1).ToString()) + "I" + numerical_check(1, WY1.ToString()) + "J" + numerical_check(1, (-1f * WX1).ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG03X" + numerical_check(1, (-1f * X_end).ToString()) + "Y" + numerical_check(1, (-1f * YY).ToString()) + "I" + numerical_check(1, WY1.ToString()) + "J" + numerical_check(1, WX1.ToString()) +
                                "\nG01X" + numerical_check(1, (-1f * TX).ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nX" + numerical_check(1, TX.ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nX" + numerical_check(1, X_end.ToString()) +
                                "\nG03X" + numerical_check(1, (WY1 + X_end).ToString()) + "Y" + numerical_check(1, (-1f * WX1).ToString()) + "J" + numerical_check(1, YY.ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG03Y" + numerical_check(1, WX1.ToString()) + "I" + numerical_check(1, (-1f * WY1).ToString()) + "J" + numerical_check(1, WX1.ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG03X" + numerical_check(1, X_end.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, (-1f * WY1).ToString()) + "J" + numerical_check(1, (-1f * WX1).ToString()) +
                                "\nG01X" + numerical_check(1, TX.ToString()) +
                                "\n";
                            }
                        }
                    }
                    else if (Size_R * (float)2.0 >= Size_X && Size_R * (float)2.0 >= Size_Y)
                    {
                        // Both sides are reached by 2R. With the radius limited to half the
                        // smaller side, this is the case X = Y = 2R: a circle centred at X0 Y0
                        // with Y_end = 0 and XX = YY = R + D / 2.
                        if (Size_Z1 - Size_ZA != (float)0.0)
                        {
                            if (Gap_X != (float)0.0)
                            {
                                // Three arcs make one full circle: from (−WX, WY) to (−XX, 0), the
                                // lower half to (XX, 0), and back over the top to the start. The
                                // second and third arcs carry no G03 because the arc mode stays in
                                // effect.
                                strCut1 =
                                "(CUT Z1 = " + numerical_check(1, Size_Z1.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z1.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "I" + numerical_check(1, WX.ToString()) + "J" + numerical_check(1, (-1f * WY).ToString()) + "F" + Feed_1.ToString() +
                                "\nX" + numerical_check(1, XX.ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\nX" + numerical_check(1, (-1f * WX).ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\n";
                            }
                            else
                            {
                                // With no X joint the circle starts at its top (0, YY), and J =
                                // −YY points down to the centre.
                                strCut1 =
                                "(CUT Z1 = " + numerical_check(1, Size_Z1.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z1.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * YY).ToString()) + "F" + Feed_1.ToString() +
                                "\nX" + numerical_check(1, XX.ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\nX" + numerical_check(1, (-1f * Gap_X).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\n";
                            }
                        }

                        // The same circle at the Z2 floor, starting from the point where the Z1
                        // circle ended.
                        if (Size_Z2 - Size_Z1 != (float)0.0)
                        {
                            if (Gap_X != (float)0.0)
                            {
                                strCut2 =
                                "(CUT Z2 = " + numerical_check(1, Size_Z2.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z2.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "I" + numerical_check(1, WX.ToString()) + "J" + numerical_check(1, (-1f * WY).ToString()) + "F" + Feed_2.ToString() +
                                "\nX" + numerical_check(1, XX.ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\nX" + numerical_check(1, (-1f * WX).ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\n";
                            }
                            else
                            {
                                strCut2 =
                                "(CUT Z2 = " + numerical_check(1, Size_Z2.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z2.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * YY).ToString()) + "F" + Feed_2.ToString() +
                                "\nX" + numerical_check(1, XX.ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\nX" + numerical_check(1, (-1f * Gap_X).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\n";
                            }
                        }

                        if (Size_Z3 - Size_Z2 != (float)0.0)
                        {
                            // Side joints only. The tool cuts from the top to the left joint edge
                            // (−WY1, WX1) and crosses the left joint raised. It then cuts the
                            // lower half to the right joint edge (WY1, −WX1), crosses raised
                            // again, and returns to the top.
                            if (Gap_X == (float)0.0 && Gap_Y != (float)0.0)
                            {
                                tskiz = "G00X" + numerical_check(1, (-1f * Gap_X).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG03X" + numerical_check(1, (-1f * WY1).ToString()) + "Y" + numerical_check(1, WX1.ToString()) + "J" + numerical_check(1, (-1f * YY).ToString()) + "F" + Feed_3.ToString() +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG03Y" + numerical_check(1, (-1f * WX1).ToString()) + "I" + numerical_check(1, WY1.ToString()) + "J" + numerical_check(1, (-1f * WX1).ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG03X" + numerical_check(1, WY1.ToString()) + "Y" + numerical_check(1, (-1f * WX1).ToString()) + "I" + numerical_check(1, WY1.ToString()) + "J" + numerical_check(1, WX1.ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG03Y" + numerical_check(1, WX1.ToString()) + "I" + numerical_check(1, (-1f * WY1).ToString()) + "J" + numerical_check(1, WX1.ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG03X" + numerical_check(1, (-1f * Gap_X).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, (-1f * WY1).ToString()) + "J" + numerical_check(1, (-1f * WX1).ToString()) +
                                "\nG01";
                            }
                            else if (Gap_X != (float)0.0 && Gap_Y == (float)0.0)
                            {
                                // Top and bottom joints only. The tool cuts from the top joint
                                // edge down the left half to the bottom joint edge, crosses it
                                // raised, and cuts up the right half to (WX, WY), leaving the top
                                // joint between the end and the start.
                                tskiz = "G00X" + numerical_check(1, (-1f * WX).ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG03X" + numerical_check(1, (-1f * WX).ToString()) + "Y" + numerical_check(1, (-1f * WY - Y_end).ToString()) + "I" + numerical_check(1, WX.ToString()) + "J" + numerical_check(1, (-1f * WY).ToString()) + "F" + Feed_3.ToString() +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG03X" + numerical_check(1, WX.ToString()) + "I" + numerical_check(1, WX.ToString()) + "J" + numerical_check(1, WY.ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG03X" + numerical_check(1, WX.ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "I" + numerical_check(1, (-1f * WX).ToString()) + "J" + numerical_check(1, WY.ToString()) +
                                "\nG01";
                            }
                            else if (Gap_X == (float)0.0 && Gap_Y == (float)0.0)
                            {
                                // No joints: a single G03 with only J = −YY draws the full circle,
                                // because its start and end coincide at the top.
                                tskiz = "G00X" + numerical_check(1, (-1f * Gap_X).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG03J" + numerical_check(1, (-1f * YY).ToString()) + "F" + Feed_3.ToString() +
                                "\nG01";
                            }
                            else
                            {
                                // All four joints round the circle: raised crossings at the left,
                                // bottom and right, with the top joint left between the end and
                                // the start of the pass.
                                tskiz = "G00X" + numerical_check(1, (-1f * WX).ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG03X" + numerical_check(1, (-1f * WY1).ToString()) + "Y" + numerical_check(1, WX1.ToString()) + "I" + numerical_check(1, WX.ToString()) + "J" + numerical_check(1, (-1f * WY).ToString()) + "F" + Feed_3.ToString() +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG03Y" + numerical_check(1, (-1f * WX1).ToString()) + "I" + numerical_check(1, WY1.ToString()) + "J" + numerical_check(1, (-1f * WX1).ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG03X" + numerical_check(1, (-1f * WX).ToString()) + "Y" + numerical_check(1, (-1f * WY - Y_end).ToString()) + "I" + numerical_check(1, WY1.ToString()) + "J" + numerical_check(1, WX1.ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG03X" + numerical_check(1, WX.ToString()) + "I" + numerical_check(1, WX.ToString()) + "J" + numerical_check(1, WY.ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG03X" + numerical_check(1, WY1.ToString()) + "Y" + numerical_check(1, (-1f * WX1).ToString()) + "I" + numerical_check(1, (-1f * WX).ToString()) + "J" + numerical_check(1, WY.ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG03Y" + numerical_check(1, WX1.ToString()) + "I" + numerical_check(1, (-1f * WY1).ToString()) + "J" + numerical_check(1, WX1.ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG03X" + numerical_check(1, WX.ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "I" + numerical_check(1, (-1f * WY1).ToString()) + "J" + numerical_check(1, (-1f * WX1).ToString()) +
                                "\nG01";
                            }
                        }
                    }
                    else
                    {
                        // Four corner arcs of radius TW centred at (±X_end, ±Y_end). Every pass
                        // starts and ends on the top edge at (−TX, YY).
                        tskiz = "G00X" + numerical_check(1, (-1f * TX).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                        if (Size_Z1 - Size_ZA != (float)0.0)
                        {
                            // Trace with X = 120, Y = 60, R = 5, D = 4, giving XX = 62, YY = 32,
                            // X_end = 55, Y_end = 25 and TW = 7. Path: (−TX, 32) → (−55, 32) → arc
                            // about (−55, 25) to (−62, 25) → (−62, −25) → arc to (−55, −32) → (55,
                            // −32) → arc to (62, −25) → (62, 25) → arc to (55, 32) → (−TX, 32).
                            strCut1 =
                            "(CUT Z1 = " + numerical_check(1, Size_Z1.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z1.ToString()) + "F" + Feed_Z.ToString() +
                            "g91\nX" + numerical_check(1, (-1f * X_end).ToString()) + "F" + Feed_1.ToString() +
                            "\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * TW).ToString()) +
                            "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                            "\nG03X" + numerical_check(1, (-1f * X_end).ToString()) + "Y" + numerical_check(1, (-1f * YY).ToString()) + "I" + numerical_check(1, TW.ToString()) +
                            "\nG01X" + numerical_check(1, X_end.ToString()) +
                            "\nG03X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "J" + numerical_check(1, TW.ToString()) +
                            "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                            "\nG03X" + numerical_check(1, X_end.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, (-1f * TW).ToString()) +
                            "\nG01X" + numerical_check(1, (-1f * TX).ToString()) +
                            "\n";
                        }

                        // The same loop at Z2. It begins and ends at (−TX, YY), so the plunge
                        // needs no repositioning.
                        if (Size_Z2 - Size_Z1 != (float)0.0)
                        {
                            strCut2 =
                            "(CUT Z2 = " + numerical_check(1, Size_Z2.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z2.ToString()) + "F" + Feed_Z.ToString() +
                            "g91\nX" + numerical_check(1, (-1f * X_end).ToString()) + "F" + Feed_2.ToString() +
                            "\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * TW).ToString()) +
                            "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                            "\nG03X" + numerical_check(1, (-1f * X_end).ToString()) + "Y" + numerical_check(1, (-1f * YY).ToString()) + "I" + numerical_check(1, TW.ToString()) +
                            "\nG01X" + numerical_check(1, X_end.ToString()) +
                            "\nG03X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "J" + numerical_check(1, TW.ToString()) +
                            "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                            "\nG03X" + numerical_check(1, X_end.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, (-1f * TW).ToString()) +
                            "\nG01X" + numerical_check(1, (-1f * TX).ToString()) +
                            "\n";
                        }

                        if (Size_Z3 - Size_Z2 != (float)0.0)
                        {
                            // Side joints only. The left side stops at Y = TY, the tool lifts to
                            // Z2 + 0.1, moves to −TY, plunges back to Z3 and continues. The right
                            // side repeats this upward, and the loop then closes on the top edge.
                            if (Gap_X == (float)0.0 && Gap_Y != (float)0.0)
                            {
                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nX" + numerical_check(1, (-1f * X_end).ToString()) + "F" + Feed_3.ToString() +
                                "\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * TW).ToString()) +
                                "\nG01Y" + numerical_check(1, TY.ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nY" + numerical_check(1, (-1f * TY).ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nY" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG03X" + numerical_check(1, (-1f * X_end).ToString()) + "Y" + numerical_check(1, (-1f * YY).ToString()) + "I" + numerical_check(1, TW.ToString()) +
                                "\nG01X" + numerical_check(1, X_end.ToString()) +
                                "\nG03X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "J" + numerical_check(1, TW.ToString()) +
                                "\nG01Y" + numerical_check(1, (-1f * TY).ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nY" + numerical_check(1, TY.ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nY" + numerical_check(1, Y_end.ToString()) +
                                "\nG03X" + numerical_check(1, X_end.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, (-1f * TW).ToString()) +
                                "\nG01X" + numerical_check(1, (-1f * TX).ToString()) +
                                "\n";
                            }
                            else if (Gap_X != (float)0.0 && Gap_Y == (float)0.0)
                            {
                                // Top and bottom joints only. The bottom edge is interrupted
                                // between −TX and TX, and the pass ends at TX on the top edge,
                                // leaving the top joint up to the start at −TX.
                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nX" + numerical_check(1, (-1f * X_end).ToString()) + "F" + Feed_3.ToString() +
                                "\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * TW).ToString()) +
                                "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG03X" + numerical_check(1, (-1f * X_end).ToString()) + "Y" + numerical_check(1, (-1f * YY).ToString()) + "I" + numerical_check(1, TW.ToString()) +
                                "\nG01X" + numerical_check(1, (-1f * TX).ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nX" + numerical_check(1, TX.ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nX" + numerical_check(1, X_end.ToString()) +
                                "\nG03X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "J" + numerical_check(1, TW.ToString()) +
                                "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                                "\nG03X" + numerical_check(1, X_end.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, (-1f * TW).ToString()) +
                                "\nG01X" + numerical_check(1, TX.ToString()) +
                                "\n";
                            }
                            else if (Gap_X == (float)0.0 && Gap_Y == (float)0.0)
                            {
                                // No joints: identical to the Z1 and Z2 loops.
                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nX" + numerical_check(1, (-1f * X_end).ToString()) + "F" + Feed_3.ToString() +
                                "\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * TW).ToString()) +
                                "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG03X" + numerical_check(1, (-1f * X_end).ToString()) + "Y" + numerical_check(1, (-1f * YY).ToString()) + "I" + numerical_check(1, TW.ToString()) +
                                "\nG01X" + numerical_check(1, X_end.ToString()) +
                                "\nG03X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "J" + numerical_check(1, TW.ToString()) +
                                "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                                "\nG03X" + numerical_check(1, X_end.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, (-1f * TW).ToString()) +
                                "\nG01X" + numerical_check(1, (-1f * TX).ToString()) +
                                "\n";
                            }
                            else
                            {
                                // Four joints. The left, bottom and right crossings each lift to
                                // Z2 + 0.1 and plunge back to Z3. The top joint is left between
                                // the end at TX and the start at −TX.
                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nX" + numerical_check(1, (-1f * X_end).ToString()) + "F" + Feed_3.ToString() +
                                "\nG03X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * TW).ToString()) +
                                "\nG01Y" + numerical_check(1, TY.ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nY" + numerical_check(1, (-1f * TY).ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nY" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG03X" + numerical_check(1, (-1f * X_end).ToString()) + "Y" + numerical_check(1, (-1f * YY).ToString()) + "I" + numerical_check(1, TW.ToString()) +
                                "\nG01X" + numerical_check(1, (-1f * TX).ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nX" + numerical_check(1, TX.ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nX" + numerical_check(1, X_end.ToString()) +
                                "\nG03X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "J" + numerical_check(1, TW.ToString()) +
                                "\nG01Y" + numerical_check(1, (-1f * TY).ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nY" + numerical_check(1, TY.ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nY" + numerical_check(1, Y_end.ToString()) +
                                "\nG03X" + numerical_check(1, X_end.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, (-1f * TW).ToString()) +
                                "\nG01X" + numerical_check(1, TX.ToString()) +
                                "\n";
                            }
                        }
                    }
                }
                else //コーナーRなし
                {
                    // Sharp corners: the tool-centre path is the rectangle with corners (±XX,
                    // ±YY), for example (±62, ±32) for 120 × 60 with D = 4. The approach goes to
                    // (−TX, YY) on the top edge.
                    tskiz = "G00X" + numerical_check(1, (-1f * TX).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                    if (Size_Z1 - Size_ZA != (float)0.0)
                    {
                        // One loop of four straight moves. The G01 set by the plunge stays modal,
                        // so the X and Y words carry no G code.
                        strCut1 =
                        "(CUT Z1 = " + numerical_check(1, Size_Z1.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z1.ToString()) + "F" + Feed_Z.ToString() +
                        "g91\nX" + numerical_check(1, (-1f * XX).ToString()) + "F" + Feed_1.ToString() +
                        "\nY" + numerical_check(1, (-1f * YY).ToString()) +
                        "\nX" + numerical_check(1, XX.ToString()) +
                        "\nY" + numerical_check(1, YY.ToString()) +
                        "\nX" + numerical_check(1, (-1f * TX).ToString()) +
                        "\n";
                    }

                    // The plunge to Z2 is a bare Z in the G01 mode left by the Z1 loop, which ends
                    // back at the start point.
                    if (Size_Z2 - Size_Z1 != (float)0.0)
                    {
                        strCut2 =
                        "(CUT Z2 = " + numerical_check(1, Size_Z2.ToString()) + " )\nZ" + numerical_check(1, Size_Z2.ToString()) + "F" + Feed_Z.ToString() +
                        "g91\nX" + numerical_check(1, (-1f * XX).ToString()) + "F" + Feed_2.ToString() +
                        "\nY" + numerical_check(1, (-1f * YY).ToString()) +
                        "\nX" + numerical_check(1, XX.ToString()) +
                        "\nY" + numerical_check(1, YY.ToString()) +
                        "\nX" + numerical_check(1, (-1f * TX).ToString()) +
                        "\n";
                    }

                    if (Size_Z3 - Size_Z2 != (float)0.0)
                    {
                        // Side joints: each vertical side is interrupted between −TY and TY.
                        if (Gap_X == (float)0.0 && Gap_Y != (float)0.0)
                        {
                            strCut3 =
                            "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nZ" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                            "g91\nX" + numerical_check(1, (-1f * XX).ToString()) + "F" + Feed_3.ToString() +
                            "\nY" + numerical_check(1, TY.ToString()) +
                            "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                            "(UP)g91\nY" + numerical_check(1, (-1f * TY).ToString()) +
                            "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                            "g91\nY" + numerical_check(1, (-1f * YY).ToString()) +
                            "\nX" + numerical_check(1, XX.ToString()) +
                            "\nY" + numerical_check(1, (-1f * TY).ToString()) +
                            "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                            "(UP)g91\nY" + numerical_check(1, TY.ToString()) +
                            "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                            "g91\nY" + numerical_check(1, YY.ToString()) +
                            "\nX" + numerical_check(1, (-1f * TX).ToString()) +
                            "\n";
                        }
                        else if (Gap_X != (float)0.0 && Gap_Y == (float)0.0)
                        {
                            // Top and bottom joints: the bottom is interrupted between −TX and TX,
                            // and the pass stops at TX on the top edge, short of the start at −TX.
                            strCut3 =
                            "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nZ" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                            "g91\nX" + numerical_check(1, (-1f * XX).ToString()) + "F" + Feed_3.ToString() +
                            "\nY" + numerical_check(1, (-1f * YY).ToString()) +
                            "\nX" + numerical_check(1, (-1f * TX).ToString()) +
                            "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                            "(UP)g91\nX" + numerical_check(1, TX.ToString()) +
                            "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                            "g91\nX" + numerical_check(1, XX.ToString()) +
                            "\nY" + numerical_check(1, YY.ToString()) +
                            "\nX" + numerical_check(1, TX.ToString()) +
                            "\n";
                        }
                        else if (Gap_X == (float)0.0 && Gap_Y == (float)0.0)
                        {
                            // No joints: the same rectangle as the earlier passes.
                            strCut3 =
                            "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nZ" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                            "g91\nX" + numerical_check(1, (-1f * XX).ToString()) + "F" + Feed_3.ToString() +
                            "\nY" + numerical_check(1, (-1f * YY).ToString()) +
                            "\nX" + numerical_check(1, XX.ToString()) +
                            "\nY" + numerical_check(1, YY.ToString()) +
                            "\nX" + numerical_check(1, (-1f * TX).ToString()) +
                            "\n";
                        }
                        else
                        {
                            // Four joints: the side and bottom crossings, with the top span left
                            // between the end at TX and the start at −TX.
                            strCut3 =
                            "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nZ" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                            "g91\nX" + numerical_check(1, (-1f * XX).ToString()) + "F" + Feed_3.ToString() +
                            "\nY" + numerical_check(1, TY.ToString()) +
                            "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                            "(UP)g91\nY" + numerical_check(1, (-1f * TY).ToString()) +
                            "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                            "g91\nY" + numerical_check(1, (-1f * YY).ToString()) +
                            "\nX" + numerical_check(1, (-1f * TX).ToString()) +
                            "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                            "(UP)g91\nX" + numerical_check(1, TX.ToString()) +
                            "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                            "g91\nX" + numerical_check(1, XX.ToString()) +
                            "\nY" + numerical_check(1, (-1f * TY).ToString()) +
                            "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                            "(UP)g91\nY" + numerical_check(1, TY.ToString()) +
                            "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                            "g91\nY" + numerical_check(1, YY.ToString()) +
                            "\nX" + numerical_check(1, TX.ToString()) +
                            "\n";
                        }
                    }
                }
            }
            //右回転
            else
            {
                if (Size_R != (float)0.0)
                {
                    // The radius spans the width. The top arc is entered from (WX, WY + Y_end) and
                    // cut clockwise down the right side first.
                    if (Size_R * (float)2.0 >= Size_X && Size_R * (float)2.0 < Size_Y)
                    {
                        if (Size_Z1 - Size_ZA != (float)0.0)
                        {
                            if (Gap_X != (float)0.0)
                            {
                                // With the same numbers as the counter-clockwise trace (X = 20, Y
                                // = 60, R = 10, D = 4, Gap_X = 10), the loop runs (7, 29.75) →
                                // (12, 20) → (12, −20) → (−12, −20) → (−12, 20) → back to (7,
                                // 29.75).
                                strCut1 =
                                "(CUT Z1 = " + numerical_check(1, Size_Z1.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z1.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "I" + numerical_check(1, (-1f * WX).ToString()) + "J" + numerical_check(1, (-1f * WY).ToString()) + "F" + Feed_1.ToString() +
                                "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * XX).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                                "\nG02X" + numerical_check(1, WX.ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\n";
                            }
                            else
                            {
                                strCut1 =
                                "(CUT Z1 = " + numerical_check(1, Size_Z1.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z1.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * XX).ToString()) + "F" + Feed_1.ToString() +
                                "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * XX).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                                "\nG02X" + numerical_check(1, Gap_X.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\n";
                            }
                        }

                        // The Z2 loop follows the Z1 loop from the same start point. It is skipped
                        // when Z2 equals Z1.
                        if (Size_Z2 - Size_Z1 != (float)0.0)
                        {
                            if (Gap_X != (float)0.0)
                            {
                                strCut2 =
                                "(CUT Z2 = " + numerical_check(1, Size_Z2.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z2.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "I" + numerical_check(1, (-1f * WX).ToString()) + "J" + numerical_check(1, (-1f * WY).ToString()) + "F" + Feed_2.ToString() +
                                "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * XX).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                                "\nG02X" + numerical_check(1, WX.ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\n";
                            }
                            else
                            {
                                strCut2 =
                                "(CUT Z2 = " + numerical_check(1, Size_Z2.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z2.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * XX).ToString()) + "F" + Feed_2.ToString() +
                                "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * XX).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                                "\nG02X" + numerical_check(1, Gap_X.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\n";
                            }
                        }

                        // Joint pass for this layout. Its four sub-branches match the
                        // counter-clockwise ones, with the joints mirrored about the Y axis.
                        if (Size_Z3 - Size_Z2 != (float)0.0)
                        {
                            if (Gap_X == (float)0.0 && Gap_Y != (float)0.0)
                            {
                                tskiz = "G00X" + numerical_check(1, Gap_X.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * XX).ToString()) + "F" + Feed_3.ToString() +
                                "\nG01Y" + numerical_check(1, TY.ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nY" + numerical_check(1, (-1f * TY).ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nY" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\nG01Y" + numerical_check(1, (-1f * TY).ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nY" + numerical_check(1, TY.ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nY" + numerical_check(1, Y_end.ToString()) +
                                "\nG02X" + numerical_check(1, Gap_X.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\nG01";
                            }
                            else if (Gap_X != (float)0.0 && Gap_Y == (float)0.0)
                            {
                                // The approach is to the right of the top joint, where the pass
                                // also starts. The pass ends at (−WX, WY + Y_end), and the top
                                // joint is the span between the two.
                                tskiz = "G00X" + numerical_check(1, WX.ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "I" + numerical_check(1, (-1f * WX).ToString()) + "J" + numerical_check(1, (-1f * WY).ToString()) + "F" + Feed_3.ToString() +
                                "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG02X" + numerical_check(1, WX.ToString()) + "Y" + numerical_check(1, (-1f * WY - Y_end).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG02X" + numerical_check(1, (-1f * WX).ToString()) + "I" + numerical_check(1, (-1f * WX).ToString()) + "J" + numerical_check(1, WY.ToString()) + "F" + Feed_2.ToString() +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG02X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "I" + numerical_check(1, WX.ToString()) + "J" + numerical_check(1, WY.ToString()) +
                                "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * WX).ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\n";
                            }
                            else if (Gap_X == (float)0.0 && Gap_Y == (float)0.0)
                            {
                                tskiz = "G00X" + numerical_check(1, Gap_X.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * XX).ToString()) + "F" + Feed_3.ToString() +
                                "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                                "\nG02X" + numerical_check(1, Gap_X.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\nG01";
                            }
                            else
                            {
                                tskiz = "G00X" + numerical_check(1, WX.ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "I" + numerical_check(1, (-1f * WX).ToString()) + "J" + numerical_check(1, (-1f * WY).ToString()) + "F" + Feed_3.ToString() +
                                "\nG01Y" + numerical_check(1, TY.ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nY" + numerical_check(1, (-1f * TY).ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nY" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG02X" + numerical_check(1, WX.ToString()) + "Y" + numerical_check(1, (-1f * WY - Y_end).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG02X" + numerical_check(1, (-1f * WX).ToString()) + "I" + numerical_check(1, (-1f * WX).ToString()) + "J" + numerical_check(1, WY.ToString()) + "F" + Feed_2.ToString() +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG02X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "I" + numerical_check(1, WX.ToString()) + "J" + numerical_check(1, WY.ToString()) +
                                "\nG01Y" + numerical_check(1, (-1f * TY).ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nY" + numerical_check(1, TY.ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nY" + numerical_check(1, Y_end.ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * WX).ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\n";
                            }
                        }
                    }
                    else if (Size_R * (float)2.0 >= Size_Y && Size_R * (float)2.0 < Size_X)
                    {
                        // The radius spans the height. The tool runs right along the top to X_end,
                        // then clockwise round the right end about (X_end, 0).
                        if (Size_Z1 - Size_ZA != (float)0.0)
                        {
                            strCut1 =
                            "(CUT Z1 = " + numerical_check(1, Size_Z1.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z1.ToString()) + "F" + Feed_Z.ToString() +
                            "g91\nX" + numerical_check(1, X_end.ToString()) + "F" + Feed_1.ToString() +
                            "\nG02Y" + numerical_check(1, (-1f * YY).ToString()) + "J" + numerical_check(1, (-1f * YY).ToString()) +
                            "\nG01X" + numerical_check(1, (-1f * X_end).ToString()) +
                            "\nG02Y" + numerical_check(1, YY.ToString()) + "J" + numerical_check(1, YY.ToString()) +
                            "\nG01X" + (Gap_X != (float)0.0 ? numerical_check(1, TX.ToString()) : numerical_check(1, Gap_X.ToString())) +
                            "\n";
                        }

                        // The Z2 block starts with a bare Z, moving in the mode left by the
                        // previous block, as in the counter-clockwise layout.
                        if (Size_Z2 - Size_Z1 != (float)0.0)
                        {
                            strCut2 =
                            "(CUT Z2 = " + numerical_check(1, Size_Z2.ToString()) + " )\nZ" + numerical_check(1, Size_Z2.ToString()) + "F" + Feed_Z.ToString() +
                            "g91\nX" + numerical_check(1, X_end.ToString()) + "F" + Feed_2.ToString() +
                            "\nG02Y" + numerical_check(1, (-1f * YY).ToString()) + "J" + numerical_check(1, (-1f * YY).ToString()) +
                            "\nG01X" + numerical_check(1, (-1f * X_end).ToString()) +
                            "\nG02Y" + numerical_check(1, YY.ToString()) + "J" + numerical_check(1, YY.ToString()) +
                            "\nG01X" + (Gap_X != (float)0.0 ? numerical_check(1, TX.ToString()) : numerical_check(1, Gap_X.ToString())) +
                            "\n";
                        }

                        if (Size_Z3 - Size_Z2 != (float)0.0)
                        {
                            // For this layout the approach is (TX, YY) for every joint
                            // combination, and it is assigned only when a joint pass is produced.
                            tskiz = "G00X" + numerical_check(1, TX.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                            // End joints only. The right end is cut to the joint edge (X_end +
                            // WY1, WX1) and crossed raised to (X_end + WY1, −WX1). The left end is
                            // handled the same way at −X_end − WY1.
                            if (Gap_X == (float)0.0 && Gap_Y != (float)0.0)
                            {
                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nZ" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nX" + numerical_check(1, X_end.ToString()) + "F" + Feed_3.ToString() +
                                "\nG02X" + numerical_check(1, (X_end + WY1).ToString()) + "Y" + numerical_check(1, WX1.ToString()) + "J" + numerical_check(1, (-1f * YY).ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG02Y" + numerical_check(1, (-1f * WX1).ToString()) + "I" + numerical_check(1, (-1f * WY1).ToString()) + "J" + numerical_check(1, (-1f * WX1).ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG02X" + numerical_check(1, X_end.ToString()) + "Y" + numerical_check(1, (-1f * YY).ToString()) + "I" + numerical_check(1, (-1f * WY1).ToString()) + "J" + numerical_check(1, WX1.ToString()) +
                                "\nG01X" + numerical_check(1, (-1f * X_end).ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * WY1 - X_end).ToString()) + "Y" + numerical_check(1, (-1f * WX1).ToString()) + "J" + numerical_check(1, YY.ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG02Y" + numerical_check(1, WX1.ToString()) + "I" + numerical_check(1, WY1.ToString()) + "J" + numerical_check(1, WX1.ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG02X" + numerical_check(1, (-1f * X_end).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, WY1.ToString()) + "J" + numerical_check(1, (-1f * WX1).ToString()) +
                                "\nG01X" + numerical_check(1, Gap_X.ToString()) +
                                "\n";
                            }
                            else if (Gap_X != (float)0.0 && Gap_Y == (float)0.0)
                            {
                                // Top and bottom joints only, mirrored. The bottom edge stops at
                                // TX, the tool lifts over to −TX, and the pass ends at −TX on the
                                // top edge.
                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nZ" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nX" + numerical_check(1, X_end.ToString()) + "F" + Feed_3.ToString() +
                                "\nG02Y" + numerical_check(1, (-1f * YY).ToString()) + "J" + numerical_check(1, (-1f * YY).ToString()) +
                                "\nG01X" + numerical_check(1, TX.ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nX" + numerical_check(1, (-1f * TX).ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nX" + numerical_check(1, (-1f * X_end).ToString()) +
                                "\nG02Y" + numerical_check(1, YY.ToString()) + "J" + numerical_check(1, YY.ToString()) +
                                "\nG01X" + numerical_check(1, (-1f * TX).ToString()) +
                                "\n";
                            }
                            else if (Gap_X == (float)0.0 && Gap_Y == (float)0.0)
                            {
                                // No joints: a closed loop ending at X = Gap_X, which is 0 here.
                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nZ" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nX" + numerical_check(1, X_end.ToString()) + "F" + Feed_3.ToString() +
                                "\nG02Y" + numerical_check(1, (-1f * YY).ToString()) + "J" + numerical_check(1, (-1f * YY).ToString()) +
                                "\nG01X" + numerical_check(1, (-1f * X_end).ToString()) +
                                "\nG02Y" + numerical_check(1, YY.ToString()) + "J" + numerical_check(1, YY.ToString()) +
                                "\nG01X" + numerical_check(1, Gap_X.ToString()) +
                                "\n";
                            }
                            else
                            {
                                // Four joints: raised crossings on both end arcs plus the bottom
                                // straight crossing. The top joint is left between the end at −TX
                                // and the start at TX.
                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nZ" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nX" + numerical_check(1, X_end.ToString()) + "F" + Feed_3.ToString() +
                                "\nG02X" + numerical_check(1, (X_end + WY1).ToString()) + "Y" + numerical_check(1, WX1.ToString()) + "J" + numerical_check(1, (-1f * YY).ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG02Y" + numerical_check(1, (-1f * WX1).ToString()) + "I" + numerical_check(1, (-1f * WY1).ToString()) + "J" + numerical_check(1, (-1f * WX1).ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG02X" + numerical_check(1, X_end.ToString()) + "Y" + numerical_check(1, (-1f * YY).ToString()) + "I" + numerical_check(1, (-1f * WY1).ToString()) + "J" + numerical_check(1, WX1.ToString()) +
                                "\nG01X" + numerical_check(1, TX.ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nX" + numerical_check(1, (-1f * TX).ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nX" + numerical_check(1, (-1f * X_end).ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * WY1 - X_end).ToString()) + "Y" + numerical_check(1, (-1f * WX1).ToString()) + "J" + numerical_check(1, YY.ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG02Y" + numerical_check(1, WX1.ToString()) + "I" + numerical_check(1, WY1.ToString()) + "J" + numerical_check(1, WX1.ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG02X" + numerical_check(1, (-1f * X_end).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, WY1.ToString()) + "J" + numerical_check(1, (-1f * WX1).ToString()) +
                                "\nG01X" + numerical_check(1, (-1f * TX).ToString()) +
                                "\n";
                            }
                        }
                    }
                    else if (Size_R * (float)2.0 >= Size_X && Size_R * (float)2.0 >= Size_Y)
                    {
                        // Circle layout, clockwise. The loop starts at (WX, WY), or at (0, YY)
                        // when there is no X joint, and runs down the right half first.
                        if (Size_Z1 - Size_ZA != (float)0.0)
                        {
                            if (Gap_X != (float)0.0)
                            {
                                strCut1 =
                                "(CUT Z1 = " + numerical_check(1, Size_Z1.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z1.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "I" + numerical_check(1, (-1f * WX).ToString()) + "J" + numerical_check(1, (-1f * WY).ToString()) + "F" + Feed_1.ToString() +
                                "\nX" + numerical_check(1, (-1f * XX).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\nX" + numerical_check(1, WX.ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\n";
                            }
                            else
                            {
                                strCut1 =
                                "(CUT Z1 = " + numerical_check(1, Size_Z1.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z1.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * XX).ToString()) + "F" + Feed_1.ToString() +
                                "\nX" + numerical_check(1, (-1f * XX).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\nX" + numerical_check(1, Gap_X.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\n";
                            }
                        }

                        // The same circle at Z2. The continuation arcs again rely on G02 staying
                        // in effect.
                        if (Size_Z2 - Size_Z1 != (float)0.0)
                        {
                            if (Gap_X != (float)0.0)
                            {
                                strCut2 =
                                "(CUT Z2 = " + numerical_check(1, Size_Z2.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z2.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "I" + numerical_check(1, (-1f * WX).ToString()) + "J" + numerical_check(1, (-1f * WY).ToString()) + "F" + Feed_2.ToString() +
                                "\nX" + numerical_check(1, (-1f * XX).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\nX" + numerical_check(1, WX.ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\n";
                            }
                            else
                            {
                                strCut2 =
                                "(CUT Z2 = " + numerical_check(1, Size_Z2.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z2.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * XX).ToString()) + "F" + Feed_2.ToString() +
                                "\nX" + numerical_check(1, (-1f * XX).ToString()) + "I" + numerical_check(1, (-1f * XX).ToString()) +
                                "\nX" + numerical_check(1, Gap_X.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, XX.ToString()) +
                                "\n";
                            }
                        }

                        if (Size_Z3 - Size_Z2 != (float)0.0)
                        {
                            if (Gap_X == (float)0.0 && Gap_Y != (float)0.0)
                            {
                                // Side joints only. The first clockwise arc ends at the right
                                // joint edge (WY1, WX1), which is crossed raised. The left joint
                                // is then crossed the same way before the loop returns to the top.
                                tskiz = "G00X" + numerical_check(1, Gap_X.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG02X" + numerical_check(1, WY1.ToString()) + "Y" + numerical_check(1, WX1.ToString()) + "J" + numerical_check(1, (-1f * YY).ToString()) + "F" + Feed_3.ToString() +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG02Y" + numerical_check(1, (-1f * WX1).ToString()) + "I" + numerical_check(1, (-1f * WY1).ToString()) + "J" + numerical_check(1, (-1f * WX1).ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG02X" + numerical_check(1, (-1f * WY1).ToString()) + "Y" + numerical_check(1, (-1f * WX1).ToString()) + "I" + numerical_check(1, (-1f * WY1).ToString()) + "J" + numerical_check(1, WX1.ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG02Y" + numerical_check(1, WX1.ToString()) + "I" + numerical_check(1, WY1.ToString()) + "J" + numerical_check(1, WX1.ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG02X" + numerical_check(1, Gap_X.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, WY1.ToString()) + "J" + numerical_check(1, (-1f * WX1).ToString()) +
                                "\nG01";
                            }
                            else if (Gap_X != (float)0.0 && Gap_Y == (float)0.0)
                            {
                                tskiz = "G00X" + numerical_check(1, WX.ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG02X" + numerical_check(1, WX.ToString()) + "Y" + numerical_check(1, (-1f * WY - Y_end).ToString()) + "I" + numerical_check(1, (-1f * WX).ToString()) + "J" + numerical_check(1, (-1f * WY).ToString()) + "F" + Feed_3.ToString() +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG02X" + numerical_check(1, (-1f * WX).ToString()) + "I" + numerical_check(1, (-1f * WX).ToString()) + "J" + numerical_check(1, WY.ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG02X" + numerical_check(1, (-1f * WX).ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "I" + numerical_check(1, WX.ToString()) + "J" + numerical_check(1, WY.ToString()) +
                                "\nG01";
                            }
                            else if (Gap_X == (float)0.0 && Gap_Y == (float)0.0)
                            {
                                // No joints: a single clockwise full circle from the top, whose
                                // start and end are the same point.
                                tskiz = "G00X" + numerical_check(1, Gap_X.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG02J" + numerical_check(1, (-1f * YY).ToString()) + "F" + Feed_3.ToString() +
                                "\nG01";
                            }
                            else
                            {
                                // Four joints round the circle, clockwise: raised crossings at the
                                // right, bottom and left. The top joint is left between the end at
                                // (−WX, WY) and the start at (WX, WY).
                                tskiz = "G00X" + numerical_check(1, WX.ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nG02X" + numerical_check(1, WY1.ToString()) + "Y" + numerical_check(1, WX1.ToString()) + "I" + numerical_check(1, (-1f * WX).ToString()) + "J" + numerical_check(1, (-1f * WY).ToString()) + "F" + Feed_3.ToString() +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG02Y" + numerical_check(1, (-1f * WX1).ToString()) + "I" + numerical_check(1, (-1f * WY1).ToString()) + "J" + numerical_check(1, (-1f * WX1).ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG02X" + numerical_check(1, WX.ToString()) + "Y" + numerical_check(1, (-1f * WY - Y_end).ToString()) + "I" + numerical_check(1, (-1f * WY1).ToString()) + "J" + numerical_check(1, WX1.ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG02X" + numerical_check(1, (-1f * WX).ToString()) + "I" + numerical_check(1, (-1f * WX).ToString()) + "J" + numerical_check(1, WY.ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG02X" + numerical_check(1, (-1f * WY1).ToString()) + "Y" + numerical_check(1, (-1f * WX1).ToString()) + "I" + numerical_check(1, WX.ToString()) + "J" + numerical_check(1, WY.ToString()) +
                                "\nG01Z" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nG02Y" + numerical_check(1, WX1.ToString()) + "I" + numerical_check(1, WY1.ToString()) + "J" + numerical_check(1, WX1.ToString()) +
                                "\nG01Z" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nG02X" + numerical_check(1, (-1f * WX).ToString()) + "Y" + numerical_check(1, (WY + Y_end).ToString()) + "I" + numerical_check(1, WY1.ToString()) + "J" + numerical_check(1, (-1f * WX1).ToString()) +
                                "\nG01";
                            }
                        }
                    }
                    else
                    {
                        // Four corner arcs, clockwise. The approach is at (TX, YY), the tool runs
                        // right along the top to X_end, and it goes round the top-right corner
                        // about (X_end, Y_end) with J = −TW.
                        tskiz = "G00X" + numerical_check(1, TX.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                        if (Size_Z1 - Size_ZA != (float)0.0)
                        {
                            // With X = 120, Y = 60, R = 5, D = 4 the loop runs (TX, 32) → (55, 32)
                            // → arc to (62, 25) → (62, −25) → arc to (55, −32) → (−55, −32) → arc
                            // to (−62, −25) → (−62, 25) → arc to (−55, 32) → (TX, 32).
                            strCut1 =
                            "(CUT Z1 = " + numerical_check(1, Size_Z1.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z1.ToString()) + "F" + Feed_Z.ToString() +
                            "g91\nX" + numerical_check(1, X_end.ToString()) + "F" + Feed_1.ToString() +
                            "\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * TW).ToString()) +
                            "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                            "\nG02X" + numerical_check(1, X_end.ToString()) + "Y" + numerical_check(1, (-1f * YY).ToString()) + "I" + numerical_check(1, (-1f * TW).ToString()) +
                            "\nG01X" + numerical_check(1, (-1f * X_end).ToString()) +
                            "\nG02X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "J" + numerical_check(1, TW.ToString()) +
                            "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                            "\nG02X" + numerical_check(1, (-1f * X_end).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, TW.ToString()) +
                            "\nG01X" + numerical_check(1, TX.ToString()) +
                            "\n";
                        }

                        // The Z2 loop repeats this path from (TX, YY) at the second floor and
                        // feed.
                        if (Size_Z2 - Size_Z1 != (float)0.0)
                        {
                            strCut2 =
                            "(CUT Z2 = " + numerical_check(1, Size_Z2.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z2.ToString()) + "F" + Feed_Z.ToString() +
                            "g91\nX" + numerical_check(1, X_end.ToString()) + "F" + Feed_2.ToString() +
                            "\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * TW).ToString()) +
                            "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                            "\nG02X" + numerical_check(1, X_end.ToString()) + "Y" + numerical_check(1, (-1f * YY).ToString()) + "I" + numerical_check(1, (-1f * TW).ToString()) +
                            "\nG01X" + numerical_check(1, (-1f * X_end).ToString()) +
                            "\nG02X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "J" + numerical_check(1, TW.ToString()) +
                            "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                            "\nG02X" + numerical_check(1, (-1f * X_end).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, TW.ToString()) +
                            "\nG01X" + numerical_check(1, TX.ToString()) +
                            "\n";
                        }

                        if (Size_Z3 - Size_Z2 != (float)0.0)
                        {
                            // Side joints only. The right side is interrupted between TY and −TY
                            // going down, and the left side between −TY and TY going up.
                            if (Gap_X == (float)0.0 && Gap_Y != (float)0.0)
                            {
                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nX" + numerical_check(1, X_end.ToString()) + "F" + Feed_3.ToString() +
                                "\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * TW).ToString()) +
                                "\nG01Y" + numerical_check(1, TY.ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nY" + numerical_check(1, (-1f * TY).ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nY" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG02X" + numerical_check(1, X_end.ToString()) + "Y" + numerical_check(1, (-1f * YY).ToString()) + "I" + numerical_check(1, (-1f * TW).ToString()) +
                                "\nG01X" + numerical_check(1, (-1f * X_end).ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "J" + numerical_check(1, TW.ToString()) +
                                "\nG01Y" + numerical_check(1, (-1f * TY).ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nY" + numerical_check(1, TY.ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nY" + numerical_check(1, Y_end.ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * X_end).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, TW.ToString()) +
                                "\nG01X" + numerical_check(1, TX.ToString()) +
                                "\n";
                            }
                            else if (Gap_X != (float)0.0 && Gap_Y == (float)0.0)
                            {
                                // Top and bottom joints. The bottom is interrupted between TX and
                                // −TX, and the pass ends at −TX on the top edge.
                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nX" + numerical_check(1, X_end.ToString()) + "F" + Feed_3.ToString() +
                                "\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * TW).ToString()) +
                                "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG02X" + numerical_check(1, X_end.ToString()) + "Y" + numerical_check(1, (-1f * YY).ToString()) + "I" + numerical_check(1, (-1f * TW).ToString()) +
                                "\nG01X" + numerical_check(1, TX.ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nX" + numerical_check(1, (-1f * TX).ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nX" + numerical_check(1, (-1f * X_end).ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "J" + numerical_check(1, TW.ToString()) +
                                "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * X_end).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, TW.ToString()) +
                                "\nG01X" + numerical_check(1, (-1f * TX).ToString()) +
                                "\n";
                            }
                            else if (Gap_X == (float)0.0 && Gap_Y == (float)0.0)
                            {
                                // No joints: the same loop as the earlier clockwise passes.
                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nX" + numerical_check(1, X_end.ToString()) + "F" + Feed_3.ToString() +
                                "\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * TW).ToString()) +
                                "\nG01Y" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG02X" + numerical_check(1, X_end.ToString()) + "Y" + numerical_check(1, (-1f * YY).ToString()) + "I" + numerical_check(1, (-1f * TW).ToString()) +
                                "\nG01X" + numerical_check(1, (-1f * X_end).ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "J" + numerical_check(1, TW.ToString()) +
                                "\nG01Y" + numerical_check(1, Y_end.ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * X_end).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, TW.ToString()) +
                                "\nG01X" + numerical_check(1, TX.ToString()) +
                                "\n";
                            }
                            else
                            {
                                // Four joints in clockwise order: right side, bottom, left side,
                                // with the top joint between −TX and TX.
                                strCut3 =
                                "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                                "g91\nX" + numerical_check(1, X_end.ToString()) + "F" + Feed_3.ToString() +
                                "\nG02X" + numerical_check(1, XX.ToString()) + "Y" + numerical_check(1, Y_end.ToString()) + "J" + numerical_check(1, (-1f * TW).ToString()) +
                                "\nG01Y" + numerical_check(1, TY.ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nY" + numerical_check(1, (-1f * TY).ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nY" + numerical_check(1, (-1f * Y_end).ToString()) +
                                "\nG02X" + numerical_check(1, X_end.ToString()) + "Y" + numerical_check(1, (-1f * YY).ToString()) + "I" + numerical_check(1, (-1f * TW).ToString()) +
                                "\nG01X" + numerical_check(1, TX.ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nX" + numerical_check(1, (-1f * TX).ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nX" + numerical_check(1, (-1f * X_end).ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * XX).ToString()) + "Y" + numerical_check(1, (-1f * Y_end).ToString()) + "J" + numerical_check(1, TW.ToString()) +
                                "\nG01Y" + numerical_check(1, (-1f * TY).ToString()) +
                                "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                                "(UP)g91\nY" + numerical_check(1, TY.ToString()) +
                                "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                                "g91\nY" + numerical_check(1, Y_end.ToString()) +
                                "\nG02X" + numerical_check(1, (-1f * X_end).ToString()) + "Y" + numerical_check(1, YY.ToString()) + "I" + numerical_check(1, TW.ToString()) +
                                "\nG01X" + numerical_check(1, (-1f * TX).ToString()) +
                                "\n";
                            }
                        }
                    }
                }
                else //コーナーRなし
                {
                    // Sharp-corner clockwise rectangle, starting at (TX, YY) and moving right to
                    // (XX, YY) first.
                    tskiz = "G00X" + numerical_check(1, TX.ToString()) + "Y" + numerical_check(1, YY.ToString()) + "\nZ" + numerical_check(1, Size_ZA.ToString()) + "\n";

                    if (Size_Z1 - Size_ZA != (float)0.0)
                    {
                        // Four straight moves round the corners (±XX, ±YY), ending back at the
                        // start point.
                        strCut1 =
                        "(CUT Z1 = " + numerical_check(1, Size_Z1.ToString()) + " )\nG01Z" + numerical_check(1, Size_Z1.ToString()) + "F" + Feed_Z.ToString() +
                        "g91\nX" + numerical_check(1, XX.ToString()) + "F" + Feed_1.ToString() +
                        "\nY" + numerical_check(1, (-1f * YY).ToString()) +
                        "\nX" + numerical_check(1, (-1f * XX).ToString()) +
                        "\nY" + numerical_check(1, YY.ToString()) +
                        "\nX" + numerical_check(1, TX.ToString()) +
                        "\n";
                    }

                    // When Z2 equals Z1 this pass is skipped, and the joint pass plunges straight
                    // from the end of the Z1 loop.
                    if (Size_Z2 - Size_Z1 != (float)0.0)
                    {
                        strCut2 =
                        "(CUT Z2 = " + numerical_check(1, Size_Z2.ToString()) + " )\nZ" + numerical_check(1, Size_Z2.ToString()) + "F" + Feed_Z.ToString() +
                        "g91\nX" + numerical_check(1, XX.ToString()) + "F" + Feed_2.ToString() +
                        "\nY" + numerical_check(1, (-1f * YY).ToString()) +
                        "\nX" + numerical_check(1, (-1f * XX).ToString()) +
                        "\nY" + numerical_check(1, YY.ToString()) +
                        "\nX" + numerical_check(1, TX.ToString()) +
                        "\n";
                    }

                    // Joint pass for the sharp rectangle. Its four sub-branches are chosen by
                    // which joint widths are zero, and each starts at (TX, YY) like the earlier
                    // passes.
                    if (Size_Z3 - Size_Z2 != (float)0.0)
                    {
                        // Side joints. The right side is interrupted between TY and −TY, and the
                        // left side between −TY and TY, each by a lift to Z2 + 0.1.
                        if (Gap_X == (float)0.0 && Gap_Y != (float)0.0)
                        {
                            strCut3 =
                            "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nZ" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                            "g91\nX" + numerical_check(1, XX.ToString()) + "F" + Feed_3.ToString() +
                            "\nY" + numerical_check(1, TY.ToString()) +
                            "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                            "(UP)g91\nY" + numerical_check(1, (-1f * TY).ToString()) +
                            "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                            "g91\nY" + numerical_check(1, (-1f * YY).ToString()) +
                            "\nX" + numerical_check(1, (-1f * XX).ToString()) +
                            "\nY" + numerical_check(1, (-1f * TY).ToString()) +
                            "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                            "(UP)g91\nY" + numerical_check(1, TY.ToString()) +
                            "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                            "g91\nY" + numerical_check(1, YY.ToString()) +
                            "\nX" + numerical_check(1, TX.ToString()) +
                            "\n";
                        }
                        else if (Gap_X != (float)0.0 && Gap_Y == (float)0.0)
                        {
                            // Top and bottom joints. The bottom edge is interrupted between TX and
                            // −TX, and the pass stops at −TX, leaving the top joint.
                            strCut3 =
                            "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nZ" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                            "g91\nX" + numerical_check(1, XX.ToString()) + "F" + Feed_3.ToString() +
                            "\nY" + numerical_check(1, (-1f * YY).ToString()) +
                            "\nX" + numerical_check(1, TX.ToString()) +
                            "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                            "(UP)g91\nX" + numerical_check(1, (-1f * TX).ToString()) +
                            "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                            "g91\nX" + numerical_check(1, (-1f * XX).ToString()) +
                            "\nY" + numerical_check(1, YY.ToString()) +
                            "\nX" + numerical_check(1, (-1f * TX).ToString()) +
                            "\n";
                        }
                        else if (Gap_X == (float)0.0 && Gap_Y == (float)0.0)
                        {
                            strCut3 =
                            "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nZ" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                            "g91\nX" + numerical_check(1, XX.ToString()) + "F" + Feed_3.ToString() +
                            "\nY" + numerical_check(1, (-1f * YY).ToString()) +
                            "\nX" + numerical_check(1, (-1f * XX).ToString()) +
                            "\nY" + numerical_check(1, YY.ToString()) +
                            "\nX" + numerical_check(1, TX.ToString()) +
                            "\n";
                        }
                        else
                        {
                            // Four joints, combining the side crossings, the bottom crossing and
                            // the top span between the end at −TX and the start at TX.
                            strCut3 =
                            "(CUT Z3 = " + numerical_check(1, Size_Z3.ToString()) + " )\nZ" + numerical_check(1, Size_Z3.ToString()) + "F" + Feed_Z.ToString() +
                            "g91\nX" + numerical_check(1, XX.ToString()) + "F" + Feed_3.ToString() +
                            "\nY" + numerical_check(1, TY.ToString()) +
                            "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                            "(UP)g91\nY" + numerical_check(1, (-1f * TY).ToString()) +
                            "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                            "g91\nY" + numerical_check(1, (-1f * YY).ToString()) +
                            "\nX" + numerical_check(1, TX.ToString()) +
                            "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                            "(UP)g91\nX" + numerical_check(1, (-1f * TX).ToString()) +
                            "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                            "g91\nX" + numerical_check(1, (-1f * XX).ToString()) +
                            "\nY" + numerical_check(1, (-1f * TY).ToString()) +
                            "\nZ" + numerical_check(1, (Size_Z2 + 0.1f).ToString()) +
                            "(UP)g91\nY" + numerical_check(1, TY.ToString()) +
                            "\nZ" + numerical_check(1, Size_Z3.ToString()) +
                            "g91\nY" + numerical_check(1, YY.ToString()) +
                            "\nX" + numerical_check(1, (-1f * TX).ToString()) +
                            "\n";
                        }
                    }
                }
            }

            // The program is assembled as header, approach, passes from shallow to deep, a final Z
            // move back to ZA marked (UP), and then the footer. The passes must stay in this order
            // because each begins with only a Z move at the point where the previous one ended.
            // Joint passes that end in "\nG01" fuse with this Z into one G01 feed move. The others
            // end with a line break, and the bare Z then runs in the mode their last move left.
            richTextBox2.Text = str1 + tskiz + strCut1 + strCut2 + strCut3 + "Z" + numerical_check(1, Size_ZA.ToString()) + "(UP)g91\n" + str2;

            // When the ABS box is checked, the conversion runs after richTextBox2 holds the whole
            // program and while the g91 markers are still present. The G90Z box picks
            // strINC_Chenge_G90Z instead of strINC_Chenge.
            if (F1t6_checkBox_ABS.Checked == true)
            {
                if (F1t6_checkBox_G90Z.Checked == true)
                {
                    strINC_Chenge_G90Z();
                }
                else
                {
                    strINC_Chenge();//インクレ変換
                }
            }

            // The lowercase "g91" tags written after Z moves have done their work; they are removed
            // here. Replace is case-sensitive, so a real "G91" stays.
            richTextBox2.Text = richTextBox2.Text.Replace("g91", "");

            // The handler ends with the finished program as the text of richTextBox2.
            return;
        }
    }
}
