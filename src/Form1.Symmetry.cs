/*
 * Mirrors an NC program's toolpath across a line chosen in the dialog and returns the rewritten
 * program text. The dialog part turns two points, a point and an angle, or a preset axis into an
 * axis crossing to shift by, a rotation angle and an axis number for PointSymmetry, and shows the
 * crossing and angle on labels. A single loop then scans the text one character at a time. It
 * gathers address words into modal state and pending output strings, and when the next character
 * is a newline it mirrors the line's end point and any arc center (shift, rotate, PointSymmetry,
 * then the inverse steps) and assembles the output line. G02/G03 and G41/G42 are swapped, arc
 * centers are rebuilt from R when needed, and errors write marker lines and stop the scan.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads the dialog controls and the whole program text and returns the mirrored text;
        /// along the way it writes label213, label214, label215 and progressBar1 and may switch the
        /// plane radio buttons. The dialog numbers go through float.Parse outside any try, so a
        /// non-numeric entry there throws out of this method, while a bad number in the program
        /// only raises a message box.
        /// </summary>
        string NC_Symmetry(string NCtext)
        {
            //正規表現を使用すると、余分な引数がGコードに紛れ、都度Gコードの大文字を調べて変換しなければならなくなるため、
            //random_charで返還させていただいております。

            NCtext = NCtext.Replace("G28", "鰐");     //G28追加
                                                    //改行異常コードの除去
            NCtext = NCtext.Replace("\n\n\n\n\n\n\n", "\n");
            // Runs of newlines are shrunk starting from the longest pattern, so empty lines mostly
            // lose their own slot; for example four newlines in a row become one at the
            // four-newline step. Any adjacent newlines that remain are handled by the newline case
            // in the scan loop.
            NCtext = NCtext.Replace("\n\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n", "\n");

            // The number of newlines after collapsing, plus one, sets the size of the output line array. Each
            // output line, and each error marker line, consumes one slot.
            int N_count_max = NCtext.Length - NCtext.Replace("\n", "").Length + 1; //改行のカウント用変数を用意
            // Index of the next output slot in N_array; it also serves, plus one, as the line
            // number in parse messages and as the progress bar value, and each arc error advances
            // it by two.
            int N_count = 0;            //改行数の変数を用意
            // 1 when the number text just read holds a decimal point or is exactly "0", meaning
            // the value is taken as written; 0 means the digits are thousandths. Each address case
            // resets it after use.
            int XYZ_setumei = 0;        //数値に小数点が有れば1
            // One slot per line of the collapsed text; assembled lines and error markers are
            // written in order at N_count.
            string[] N_array = new string[N_count_max];  //改行の数の配列数を確保
            string text_array;          //1文字分を入れる文字列

            // Characters that no case recognises, such as N, F, S, M or T words and spaces, gather
            // here in their order and are placed after the coordinate words of the output line.
            string Buff = "";                 //アドレス以外の文字を入れる文字列
            // Position of the first newline at or after search_point; equality with search_point
            // means the token just read ends its line.
            int N_end_point = 0;        //次にある改行の位置
            // Scan position; each case leaves it on the first character after the token it
            // consumed, or on the line's newline for comments and G28.
            int search_point = 0;       //文字列の探索位置
            // Loop bound; error paths set it equal to search_point, which both ends the while loop
            // and skips assembling the current line.
            int NC_end_point = NCtext.Length;      //NCのテキストの長さを入れておく
            // Reset to 0 at the start of each pass; every case except the newline case sets it to
            // 1.
            int G_flag = 0;     //Gのフラグが立ったら１になるフラグ
            // Index of the address letter or opening bracket of the token being read; the token's
            // text starts at the character after it.
            int token_start;            //アドレス文字の位置

            string NC_after = "";         //最終的に出来上がる文字列の定義

            // Current tool position in program coordinates, before mirroring; values carry over
            // between lines, so an axis not named on a line keeps its last value.
            float x = 0;                     //X
            float y = 0;                     //Y
            float z = 0;                     //Z
            // Arc center offsets read on the current line; they are cleared after each assembled
            // line so a later arc never reuses them.
            float i_tyokuryu = 0, j_tyokuryu = 0, k_tyokuryu = 0; //IJKの値
            // Signed arc radius; its sign picks the side of the chord on which the center lies. It
            // is not cleared between lines, but R_flag is.
            float r_point = 0;               //R
            float G_num;
            // Unmirrored end of the previous assembled line, which is the start point of an arc on
            // the current line.
            float old_point_X = 0;           //前回の変換前座標
            float old_point_Y = 0;
            float old_point_Z = 0;
            // Mirrored end of the previous assembled line; output I, J and K are measured from it,
            // and axes whose mirrored value equals it can be omitted.
            float MD_focus_point_X = 0;      //前回の変換後座標
            float MD_focus_point_Y = 0;
            float MD_focus_point_Z = 0;

            //鏡像変換関数用の変数
            float X_I_point = 0, Y_J_point = 0, Z_K_point = 0;  //移動後の座標を格納する為の変数

            string comm_x = "";        //X+数値　の文字列
            string comm_y = "";        //Y+数値　の文字列
            string comm_z = "";        //Z+数値　の文字列
            string comm_i = "";        //I+数値　の文字列
            string comm_j = "";        //J+数値　の文字列
            string comm_k = "";        //K+数値　の文字列
            // G words for this line after any swaps, such as G03 written for a G02.
            string Gtext = "";
            // Program number word, or its bracketed form, placed first on the output line.
            string comm_O = "";
            // The line's bracketed comment, or for a G28 line the G28 and everything after it;
            // only the last one read on a line is kept.
            string comm_G = "";        //括弧の中の文

            // Modal: set by G92, G54 to G59 and G15, cleared by G00 to G03. While set, every axis
            // named on a line is written even if its mirrored value did not change.
            bool D_move_change = false;     //G92 G54～G59 G15 の指定中ならtrue
            // Read at the moment each X, Y or Z word is parsed, so a G91 placed after X on the
            // same line does not affect that X.
            bool D_absolute_flag = true;  //定義値が絶対値ならTrue , それ以外ならfalse.
            // Passed by reference to G90_Again, which keeps it from line to line.
            bool G90_again = false;
            bool X_flag = false;        //X+数値が有ったかどうか
            bool Y_flag = false;        //Y+数値が有ったかどうか
            bool Z_flag = false;        //Z+数値が有ったかどうか
            // Each stays true until an assembled line has named that axis; the omission rule at
            // the line end reads them.
            bool X_first = true, Y_first = true, Z_first = true;
            bool IJ_flag = false;       //I又はJ+数値が有ったかどうか
            bool JK_flag = false;       //J又はK+数値が有ったかどうか
            bool KI_flag = false;       //K又はI+数値が有ったかどうか
            bool R_flag = false;        //R+数値が有ったかどうか
            // Holds the program's own motion code; for G02 and G03 it keeps 2 and 3 even though
            // the written code is swapped, because the center calculation needs the original
            // direction.
            int circle_sc_flag = 0;       //G00なら0 , G01なら1 , G02なら2 , G03なら3
            // Plane from the program, 17 until a G17, G18 or G19 is read, so a program with no
            // plane word is treated as G17.
            int Gpi = 17;                 //G17 G18 G19 の平面指定

            // Unmirrored arc center in the plane's own axis order: G17 gives (X, Y), G18 gives (Z,
            // X), G19 gives (Y, Z).
            float s_syuu_cyl_1 = 0;  //円弧の中心 1
            float s_syuu_cyl_2 = 0;  //円弧の中心 2
            float buff_Z = 0;
            // For an R arc: buff_X is the chord length, buff_Y the distance from the chord
            // midpoint to the center, and i_cyylpoint, j_cyylpoint the chord vector scaled by
            // buff_Y / buff_X, which swapped with one sign flipped gives the offset from the
            // midpoint to the center.
            float buff_X, buff_Y, i_cyylpoint, j_cyylpoint;  //計算用変数
            // Arc center rebuilt in X, Y, Z order and sent through the same mirror steps as the
            // end point.
            float s_hen_cyl_1 = 0;   //変換後の円弧の中心
            float s_hen_cyl_2 = 0;
            float s_hen_cyl_3 = 0;
            // Amounts by which points are shifted before mirroring and shifted back after; when
            // all three are zero the shift steps are skipped.
            float X_intersection = 0; //X軸との交点座標
            float Y_intersection = 0; //Y軸との交点座標
            float Z_intersection = 0; //Z軸との交点座標
            // Rotation in degrees about X, Y or Z applied before the symmetry step and undone
            // after it; zero skips both rotations.
            float tyokuryuYZY_rad = 0;
            float tyokuryuZXZ_rad = 0;
            float tyokuryuXZZ_rad = 0;
            // Axis number passed to PointSymmetry; in two-point mode each block below that stores
            // an X crossing sets 2, a Y crossing 3 and a Z crossing 1.
            int axis_num_I = 2;       //鏡像変換の軸番号

            //始点と終点の座標と角度 (ダイアログからの入力)
            float P1x = 0, P1y = 0;   //始点の座標
            // P2x and P2yorA: in line mode the second point; in angle mode P2yorA first holds the
            // angle and both are then replaced by a point 100 units along it.
            float P2x = 0;            //終点の座標
            float P2yorA = 0;         //終点のY座標又はA角度
            // Crossing of the mirror line with the relevant axis, shown on label214.
            float selectComRad = 0;   //交点の座標
            // Mirror line angle in degrees, folded into [0, 180) and shown on label213.
            float rad = 0;            //変換角度（鏡像対称の傾き）


            //原点始点のX座標
            if (F116checkBoxAxisType.Checked)
            {
                P1x = float.Parse(F116textBoxP1x.Text);
                P1y = float.Parse(F116textBoxP1y.Text);
                P2x = float.Parse(F116textBoxP2x.Text);
                P2yorA = float.Parse(P2YOrAngleTextBox.Text);

                // Angle mode: a second point is built 100 units from P1 along the angle so both
                // modes go on with two points; for 30 degrees P2 = P1 + (86.6, 50).
                if (!F116checkBoxLINEtype.Checked)
                {
                    rad = P2yorA;  //P2yorAが角度数値の場合

                    // Math.Cos and Math.Sin take radians, hence the degree-to-radian factor.
                    P2x = P1x + 100 * (float)Math.Cos(rad * (Math.PI / 180));
                    P2yorA = P1y + 100 * (float)Math.Sin(rad * (Math.PI / 180));
                }
                // A line within 0.0001 of horizontal takes angle 0 without calling Atan2.
                if (Math.Abs(P2yorA - P1y) < 0.0001f)
                {
                    rad = 0;
                }
                else if (Math.Abs(P2x - P1x) < 0.0001f)
                {
                    // Vertical line: angle 90, and the crossing is P1x.
                    rad = 90;
                    selectComRad = P1x;
                    if (F116radioButtonG17.Checked)
                    {
                        Y_intersection = selectComRad;
                        axis_num_I = 3;
                        label215.Text = "Y軸との交点";
                    }
                    if (F116radioButtonG18.Checked)
                    {
                        X_intersection = selectComRad;
                        axis_num_I = 2;
                        label215.Text = "X軸との交点";
                    }
                    if (F116radioButtonG19.Checked)
                    {
                        Z_intersection = selectComRad;
                        axis_num_I = 1;
                        label215.Text = "Z軸との交点";
                    }
                }
                else
                {
                    // Atan2 gives degrees in (-180, 180]; for P1 (0, 0) and P2 (-1, 1) this is
                    // 135.
                    rad = (float)(180 / Math.PI *(Math.Atan2((P2yorA - P1y),(P2x - P1x))));
                }



                // Lines at θ and θ + 180 are the same line, so the angle is folded into [0, 180):
                // -45 becomes 135, and an input angle of 200 gives Atan2 -160, which becomes 20.
                if (rad < 0)
                {
                    rad = 180 + rad;
                }
                else if (rad >= 180)
                {
                    rad = rad - 180;
                }
                //変換角度からX軸との交点座標を求める
                if (rad != 0)
                {
                    // For a sloped line selectComRad becomes the point where it crosses the
                    // dialog's y = 0: P1x when P1 lies there or the line is vertical, P2x when P2
                    // does.
                    if (P1y == 0 || rad == 90)
                    {
                        selectComRad = P1x;
                    }
                    else if (P2yorA == 0)
                    {
                        selectComRad = P2x;
                    }
                    else if (rad != 90)
                    {
                        // Otherwise the crossing is P1x - P1y / m with slope m; for P1 (2, 2) and
                        // P2 (4, 6), m = 2 and the crossing is 2 - 2 / 2 = 1.
                        selectComRad = (((P2yorA - P1y) / (P2x - P1x)) * P1x - P1y) / ((P2yorA - P1y) / (P2x - P1x));
                    }
                }
                else
                {
                    // A horizontal line has no such crossing, so its y value P1y is stored instead
                    // and used below as a shift along the other axis.
                    selectComRad = P1y;
                }

                // G17: a sloped line is shifted along X by its crossing and turned about Z by 90 -
                // rad, for example 60 degrees for a 30 degree line, with axis number 2; a
                // horizontal line is shifted along Y by P1y with axis number 3 and no rotation.
                if (F116radioButtonG17.Checked)
                {
                    if (rad != 0)
                    {
                        //交点のX座標を入力してあげる
                        X_intersection = selectComRad;    //X軸との交点
                        // Near 90 degrees the rotation 90 - rad would be almost zero, so it stays
                        // 0 and the rotation steps are skipped.
                        if (!(rad > 89.999f && rad < 90.001f))
                        {
                            tyokuryuXZZ_rad = 90 - rad;
                        }
                        axis_num_I = 2;
                        label215.Text = "X軸との交点";
                    }
                    else
                    {
                        Y_intersection = selectComRad;    //Y軸との交点
                        axis_num_I = 3;
                        label215.Text = "Y軸との交点";
                    }
                }

                // G18 follows the same rules with the crossing on Z, rotation about Y and axis
                // number 1, and for a horizontal line a shift along X with axis number 2.
                if (F116radioButtonG18.Checked)
                {
                    if (rad != 0)
                    {
                        Z_intersection = selectComRad;    //Z軸との交点
                        if (!(rad > 89.999f && rad < 90.001f))
                        {
                            tyokuryuZXZ_rad = 90 - rad;
                        }
                        axis_num_I = 1;
                        label215.Text = "Z軸との交点";
                    }
                    else
                    {
                        X_intersection = selectComRad;    //X軸との交点
                        axis_num_I = 2;
                        label215.Text = "X軸との交点";
                    }
                }

                // G19: crossing on Y, rotation about X, axis number 3; a horizontal line shifts
                // along Z with axis number 1.
                if (F116radioButtonG19.Checked)
                {
                    if (rad != 0)
                    {
                        Y_intersection = selectComRad;    //Y軸との交点
                        if (!(rad > 89.999f && rad < 90.001f))
                        {
                            tyokuryuYZY_rad = 90 - rad;
                        }
                        axis_num_I = 3;
                        label215.Text = "Y軸との交点";
                    }
                    else
                    {
                        Z_intersection = selectComRad;    //Z軸との交点
                        axis_num_I = 1;
                        label215.Text = "Z軸との交点";
                    }
                }
            }
            else
            {
                // Preset-axis mode uses no shift. Choosing the plane's first-named axis button (X
                // for G17, Z for G18, Y for G19) sets a 90 degree rotation about the plane's
                // normal axis; otherwise rad is set to 90, which here only feeds the angle label.
                if (F116radioButtonG17.Checked)
                {
                    if(F116radioButtonXaxis.Checked)
                    {
                        tyokuryuXZZ_rad = 90;
                    } else
                    {
                        rad = 90;
                    }
                    axis_num_I = 2;
                }
                else if (F116radioButtonG18.Checked)
                {
                    if (F116radioButtonZaxis.Checked)
                    {
                        tyokuryuZXZ_rad = 90;
                    }
                    else
                    {
                        rad = 90;
                    }
                    axis_num_I = 1;
                }
                else
                {
                    if (F116radioButtonYaxis.Checked)
                    {
                        tyokuryuYZY_rad = 90;
                    }
                    else
                    {
                        rad = 90;
                    }
                    axis_num_I = 3;
                }
            }


            // Shows the crossing and the angle with three decimals each, for example 1.000 and
            // 135.000°.
            label214.Text = string.Format("{0:0.000}", selectComRad);//X軸
            label213.Text = string.Format("{0:0.000}", rad) + "°";
            // The progress bar counts output line slots, so its maximum is the slot count.
            progressBar1.Maximum = N_count_max;

            // Each pass reads the character at search_point and lets one case consume a whole
            // token; the check after the switch then finishes the line when the next character is
            // a newline. The loop ends at the end of the text or when an error path pulls
            // NC_end_point back to search_point.
            while (NC_end_point - 1 >= search_point)
            {   //処理が終わるまでの探索点がテキストの長さを超えたら停止
                // Mid_A reads one character as a string, which the cases below compare.
                text_array = Mid_A(NCtext, search_point, 1);       //1文字を調べていく
                G_flag = 0;                               //Gフラグをゼロ(初期)にしておく  

                switch (text_array)
                {
                    // A bracketed comment is copied rather than parsed, so letters inside it never
                    // reach the address cases.
                    case "(":
                        token_start = search_point;
                        //(があったら)まで探索してcomm_Gに入れる。)が行の外だったら改行までを括弧で閉じる

                        if (NCtext.IndexOf(')', search_point) < 0 || NCtext.IndexOf(')', search_point) > NCtext.IndexOf('\n', search_point))
                        {
                            // No closing bracket before the line's newline: the comment runs to
                            // the end of the line and a bracket is added, so "(ABC" becomes
                            // "(ABC)". search_point is left on the newline so the line is finished
                            // below.
                            search_point = NCtext.IndexOf('\n', search_point);
                            comm_G = "(" + Mid_A(NCtext, token_start + 1, search_point - token_start - 1) + ")";
                        }
                        else
                        {
                            // Closed on this line: the text through the closing bracket is copied
                            // and the scan continues after it; for "(ABC)" comm_G is "(ABC)".
                            search_point = NCtext.IndexOf(')', search_point);
                            comm_G = "(" + Mid_A(NCtext, token_start + 1, search_point - token_start);
                            search_point++;
                        }
                        G_flag = 1;
                        break;

                    // The placeholder set at the start of the method marks G28: the rest of the
                    // line is kept word for word, so its coordinates are neither read nor mirrored
                    // and set no axis flag.
                    case "鰐":
                        token_start = search_point;
                        search_point = NCtext.IndexOf('\n', search_point);
                        comm_G = "G28" + Mid_A(NCtext, token_start + 1, search_point - token_start - 1);
                        // A G28 read under G91 keeps its G91, as its words are copied unchanged.
                        if (!D_absolute_flag) Gtext = Gtext.Replace("G90", "") + "G91";
                        G_flag = 1;
                        break;

                    // The index from moziNumberEnd_B is treated as the number's last character,
                    // since pro_num runs from the character after the letter through it;
                    // search_point then steps past it. Without a decimal point the value is in
                    // thousandths: X1500 and X1.5 both give 1.5. Under G90 the value replaces x,
                    // under G91 it is added.
                    case "X":
                        token_start = search_point;
                        search_point = moziNumberEnd_B(search_point, NCtext);
                        pro_num = Mid_A(NCtext, token_start + 1, search_point - token_start);
                        // "0" is counted as written with a point, which gives 0 either way.
                        if (pro_num.IndexOf('.', 0) >= 0 || (pro_num == "0")) XYZ_setumei = 1;
                        search_point++;
                        try
                        {
                            if (D_absolute_flag)
                            {
                                if (XYZ_setumei == 0)
                                {
                                    x = float.Parse(pro_num) * 0.001f;
                                }
                                else { x = float.Parse(pro_num); }
                            }
                            else
                            {
                                if (XYZ_setumei == 0)
                                {
                                    x += float.Parse(pro_num) * 0.001f;
                                }
                                else { x += float.Parse(pro_num); }
                            }
                        }
                        catch
                        {
                            // A non-numeric value leaves x unchanged but X_flag is still set, so
                            // the line is written with the previous X.
                            MessageBox.Show(Convert.ToString(N_count + 1) + "行目の　X　に数値がありません");
                        }
                        // Reset so the next word starts again from the thousandths rule.
                        XYZ_setumei = 0;
                        G_flag = 1;
                        X_flag = true;
                        break;
                    // U adds to x in either mode, with the same thousandths rule as X.
                    case "U":
                        token_start = search_point;
                        search_point = moziNumberEnd_B(search_point, NCtext);
                        pro_num = Mid_A(NCtext, token_start + 1, search_point - token_start);
                        if (pro_num.IndexOf('.', 0) >= 0 || (pro_num == "0")) XYZ_setumei = 1;
                        search_point++;
                        try
                        {
                            if (XYZ_setumei == 0)
                            {
                                x += float.Parse(pro_num) * 0.001f;
                            }
                            else { x += float.Parse(pro_num); }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(N_count + 1) + "行目の　U　に数値がありません");
                        }
                        XYZ_setumei = 0;
                        G_flag = 1;
                        X_flag = true;
                        break;
                    // Same handling as X, for y.
                    case "Y":
                        token_start = search_point;
                        search_point = moziNumberEnd_B(search_point, NCtext);
                        pro_num = Mid_A(NCtext, token_start + 1, search_point - token_start);
                        if (pro_num.IndexOf('.', 0) >= 0 || (pro_num == "0")) XYZ_setumei = 1;
                        search_point++;
                        try
                        {
                            if (D_absolute_flag)
                            {
                                if (XYZ_setumei == 0)
                                {
                                    y = float.Parse(pro_num) * 0.001f;
                                }
                                else { y = float.Parse(pro_num); }
                            }
                            else
                            {
                                if (XYZ_setumei == 0)
                                {
                                    y += float.Parse(pro_num) * 0.001f;
                                }
                                else { y += float.Parse(pro_num); }
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(N_count + 1) + "行目の　Y　に数値がありません");
                        }
                        XYZ_setumei = 0;
                        G_flag = 1;
                        Y_flag = true;
                        break;

                    // V adds to y in either mode.
                    case "V":
                        token_start = search_point;
                        search_point = moziNumberEnd_B(search_point, NCtext);
                        pro_num = Mid_A(NCtext, token_start + 1, search_point - token_start);
                        if (pro_num.IndexOf('.', 0) >= 0 || (pro_num == "0")) XYZ_setumei = 1;
                        search_point++;
                        try
                        {
                            if (XYZ_setumei == 0)
                            {
                                y += float.Parse(pro_num) * 0.001f;
                            }
                            else { y += float.Parse(pro_num); }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(N_count + 1) + "行目の　V　に数値がありません");
                        }
                        XYZ_setumei = 0;
                        G_flag = 1;
                        Y_flag = true;
                        break;

                    // Same handling as X, for z.
                    case "Z":
                        token_start = search_point;
                        search_point = moziNumberEnd_B(search_point, NCtext);
                        pro_num = Mid_A(NCtext, token_start + 1, search_point - token_start);
                        if (pro_num.IndexOf('.', 0) >= 0 || (pro_num == "0")) XYZ_setumei = 1;
                        search_point++;
                        try
                        {
                            if (D_absolute_flag)
                            {
                                if (XYZ_setumei == 0)
                                {
                                    z = float.Parse(pro_num) * 0.001f;
                                }
                                else { z = float.Parse(pro_num); }
                            }
                            else
                            {
                                if (XYZ_setumei == 0)
                                {
                                    z += float.Parse(pro_num) * 0.001f;
                                }
                                else { z += float.Parse(pro_num); }
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(N_count + 1) + "行目の　Z　に数値がありません");
                        }
                        XYZ_setumei = 0;
                        G_flag = 1;
                        Z_flag = true;
                        break;

                    // W adds to z in either mode.
                    case "W":
                        token_start = search_point;
                        search_point = moziNumberEnd_B(search_point, NCtext);
                        pro_num = Mid_A(NCtext, token_start + 1, search_point - token_start);
                        if (pro_num.IndexOf('.', 0) >= 0 || (pro_num == "0")) XYZ_setumei = 1;
                        search_point++;
                        try
                        {
                            if (XYZ_setumei == 0)
                            {
                                z += float.Parse(pro_num) * 0.001f;
                            }
                            else { z += float.Parse(pro_num); }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(N_count + 1) + "行目の　W　に数値がありません");
                        }
                        XYZ_setumei = 0;
                        G_flag = 1;
                        Z_flag = true;
                        break;

                    case "I":
                        token_start = search_point;
                        search_point = moziNumberEnd_B(search_point, NCtext);
                        pro_num = Mid_A(NCtext, token_start + 1, search_point - token_start);
                        if (pro_num.IndexOf('.', 0) >= 0 || (pro_num == "0")) XYZ_setumei = 1;
                        search_point++;
                        try
                        {
                            if (XYZ_setumei == 0)
                            {
                                i_tyokuryu = float.Parse(pro_num) * 0.001f;
                            }
                            else { i_tyokuryu = float.Parse(pro_num); }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(N_count + 1) + "行目の　I　に数値がありません");
                        }
                        XYZ_setumei = 0;
                        G_flag = 1;
                        IJ_flag = true;
                        KI_flag = true;
                        break;

                    // J belongs to G17 and G19, so it sets IJ_flag and JK_flag.
                    case "J":
                        token_start = search_point;
                        search_point = moziNumberEnd_B(search_point, NCtext);
                        pro_num = Mid_A(NCtext, token_start + 1, search_point - token_start);
                        if (pro_num.IndexOf('.', 0) >= 0 || (pro_num == "0")) XYZ_setumei = 1;
                        search_point++;
                        try
                        {
                            if (XYZ_setumei == 0)
                            {
                                j_tyokuryu = float.Parse(pro_num) * 0.001f;
                            }
                            else { j_tyokuryu = float.Parse(pro_num); }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(N_count + 1) + "行目の　J　に数値がありません");
                        }
                        XYZ_setumei = 0;
                        G_flag = 1;
                        IJ_flag = true;
                        JK_flag = true;
                        break;
                    // K belongs to G19 and G18, so it sets JK_flag and KI_flag.
                    case "K":
                        token_start = search_point;
                        search_point = moziNumberEnd_B(search_point, NCtext);
                        pro_num = Mid_A(NCtext, token_start + 1, search_point - token_start);
                        if (pro_num.IndexOf('.', 0) >= 0 || (pro_num == "0")) XYZ_setumei = 1;
                        search_point++;
                        try
                        {
                            if (XYZ_setumei == 0)
                            {
                                k_tyokuryu = float.Parse(pro_num) * 0.001f;
                            }
                            else { k_tyokuryu = float.Parse(pro_num); }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(N_count + 1) + "行目の　K　に数値がありません");
                        }
                        XYZ_setumei = 0;
                        G_flag = 1;
                        JK_flag = true;
                        KI_flag = true;
                        break;


                    // R keeps its sign; a negative R selects the center on the other side of the
                    // chord below.
                    case "R":
                        token_start = search_point;
                        search_point = moziNumberEnd_B(search_point, NCtext);
                        pro_num = Mid_A(NCtext, token_start + 1, search_point - token_start);
                        if (pro_num.IndexOf('.', 0) >= 0 || (pro_num == "0")) XYZ_setumei = 1;
                        search_point++;
                        try
                        {
                            if (XYZ_setumei == 0)
                            {
                                r_point = float.Parse(pro_num) * 0.001f;
                            }
                            else { r_point = float.Parse(pro_num); }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(N_count + 1) + "行目の　R　に数値がありません");
                        }
                        XYZ_setumei = 0;
                        G_flag = 1;
                        R_flag = true;
                        break;

                    // A mirror image runs the other way, so G02 is written as G03 and G03 as G02,
                    // and cutter compensation G41 and G42 are swapped as well; circle_sc_flag
                    // keeps the program's own code.
                    case "G":
                        token_start = search_point;
                        search_point = moziNumberEnd_B(search_point, NCtext);    //文字が終わる場所を調べる     
                        pro_num = Mid_A(NCtext, token_start + 1, search_point - token_start);
                        // Only a decimal point sets the flag here, unlike the coordinate words; it
                        // is passed on to numerical_check for codes without their own case.
                        if (pro_num.IndexOf('.', 0) >= 0) XYZ_setumei = 1;
                        search_point++;
                        // A G number that fails to parse is dropped without a message.
                        try
                        {
                            G_num = float.Parse(pro_num);
                            // G00 to G03 end any G92, G54 to G59 or G15 state.
                            if (G_num == 0)
                            {
                                Gtext = Gtext + "G00";
                                circle_sc_flag = 0;
                                D_move_change = false;
                            }
                            else if (G_num == 1)
                            {
                                Gtext = Gtext + "G01";
                                circle_sc_flag = 1;
                                D_move_change = false;
                            }
                            else if (G_num == 2)
                            {
                                // G02 read: written as G03 while circle_sc_flag records 2.
                                Gtext = Gtext + "G03";
                                circle_sc_flag = 2;
                                D_move_change = false;
                            }
                            else if (G_num == 3)
                            {
                                Gtext = Gtext + "G02";
                                circle_sc_flag = 3;
                                D_move_change = false;
                            }
                            else if (G_num == 41)
                            {
                                Gtext = Gtext + "G42";
                            }
                            else if (G_num == 42)
                            {
                                Gtext = Gtext + "G41";
                            }
                            else if (G_num == 17)
                            {
                                // The plane read here is checked against the selected plane radio
                                // button at the line end.
                                Gtext = Gtext + "G17";
                                Gpi = 17;
                            }
                            else if (G_num == 18)
                            {
                                Gtext = Gtext + "G18";
                                Gpi = 18;
                            }
                            else if (G_num == 19)
                            {
                                Gtext = Gtext + "G19";
                                Gpi = 19;
                            }
                            else if (G_num == 92)
                            {
                                // G92, G54 to G59 and G15 make every named axis be written until
                                // the next G00 to G03.
                                Gtext = Gtext + "G92";
                                D_move_change = true;
                            }
                            else if (G_num >= 54 && G_num <= 59)
                            {
                                Gtext = Gtext + "G" + G_num.ToString();
                                D_move_change = true;
                            }
                            else if (G_num == 15)
                            {
                                Gtext = Gtext + "G15";
                                D_move_change = true;
                            }
                            else
                            {
                                // Any other code is written through numerical_check; G90 and G91
                                // also switch how later X, Y and Z words are taken.
                                if (G_num == 90)
                                {
                                    D_absolute_flag = true;
                                }
                                else if (G_num == 91)//増加
                                {
                                    // The mirrored coordinates written out are absolute positions
                                    // accumulated in x, y and z, so G91 is written with the number
                                    // 90.
                                    D_absolute_flag = false;
                                    G_num = 90;
                                }
                                Gtext = Gtext + "G" + numerical_check(XYZ_setumei, G_num.ToString());
                            }
                        }
                        catch
                        {
                        }
                        XYZ_setumei = 0;
                        G_flag = 1;
                        break;

                    // Program number: written as a bracketed comment when both copy check boxes
                    // are ticked, otherwise as an O word; the parse only checks that the text is
                    // numeric.
                    case "O":
                        token_start = search_point;
                        search_point = moziNumberEnd_B(search_point, NCtext);    //文字が終わる場所を調べる     
                        pro_num = Mid_A(NCtext, token_start + 1, search_point - token_start);
                        search_point++;
                        try
                        {
                            G_num = float.Parse(pro_num);
                            if (F116checkBoxCopySEcomm.Checked && F116checkBoxCopy.Checked)
                            {
                                comm_O = "(O" + pro_num + ")";
                            } else
                            {
                                comm_O = "O" + pro_num ;
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(N_count + 1) + "行目の　O　に数値がありません");
                            // On a non-numeric number the line's G words are replaced by "(O)".
                            Gtext = "(O)";
                        }
                        XYZ_setumei = 0;
                        G_flag = 1;
                        break;

                    // Reached when the scan lands on a newline itself, such as at the very start
                    // of the text: that line and each following newline get an empty slot, and no
                    // line is assembled.
                    case "\n":
                        if (G_flag == 0)
                        {
                            N_array[N_count] = "";//歯抜けの場合は何もしない。
                            search_point++;               //探索の場所++
                            N_count++;                    //改行カウントの値
                            progressBar1.Value = N_count;
                            text_array = Mid_A(NCtext, search_point, 1);
                            // Each further newline takes its own empty slot, keeping N_count in
                            // step with the line count behind N_count_max.
                            while (text_array == "\n")   //もし次の行が改行ならば、その行をスルーする。
                            {
                                N_count++;
                                progressBar1.Value = N_count;
                                N_array[N_count] = "";
                                search_point++;
                                text_array = Mid_A(NCtext, search_point, 1);  //次の文字を調べる
                            }
                            G_flag = 0;
                        }
                        break;

                    // Any other character goes to Buff unchanged. For "N10 G01 X1. F100" the N10,
                    // the F100 and the spaces end up in Buff, so they follow the X word on the
                    // output line.
                    default:
                        Buff = Buff + Mid_A(NCtext, search_point, 1);
                        search_point++;
                        G_flag = 1;
                        break;
                }

                //数値終了文字がもし改行だったら行を抜ける
                N_end_point = NCtext.IndexOf('\n', search_point);

                // The token just read ends its line: compute the mirrored words, then assemble the
                // line unless an error stopped the scan.
                if (N_end_point == search_point)
                {
                    // Lines without axis or center words skip the geometry; their output holds
                    // only G words, Buff and comments.
                    if (X_flag || Y_flag || Z_flag || IJ_flag || KI_flag || JK_flag)
                    {
                        // The plane in effect in the program must match the selected plane radio
                        // button; otherwise the last branch below reports it.
                        if (Gpi == 17 && F116radioButtonG17.Checked)    //-----------------------------------
                        {
                            if (circle_sc_flag >= 2)
                            {
                                if (x == old_point_X && y == old_point_Y && IJ_flag)
                                {
                                    s_syuu_cyl_1 = old_point_X + i_tyokuryu;
                                    s_syuu_cyl_2 = old_point_Y + j_tyokuryu;
                                }
                                else if (x == old_point_X && y == old_point_Y && !IJ_flag)
                                {
                                    // Two marker lines are written and the scan stops; the line
                                    // itself is not assembled.
                                    N_array[N_count] = "(!!! ERROR !!!)";
                                    N_count++;
                                    N_array[N_count] = "(IJの値がないため計算出来ません。)";
                                    N_count++;
                                    NC_end_point = search_point;
                                }
                                else
                                {
                                    if (IJ_flag)
                                    {
                                        s_syuu_cyl_1 = old_point_X + i_tyokuryu;
                                        s_syuu_cyl_2 = old_point_Y + j_tyokuryu;
                                    }
                                    else if (R_flag)
                                    {
                                        // |R| is enlarged by 0.0005, so a radius equal to half the
                                        // chord to within that amount still gives a real square
                                        // root below.
                                        if (r_point < 0) { r_point = r_point - 0.0005f; }
                                        else { r_point = r_point + 0.0005f; }

                                        buff_Z = r_point;
                                        // circle_sc_flag 2 is the program's G02; the G03 branch
                                        // below uses the opposite sides.
                                        if (circle_sc_flag == 2)
                                        {
                                            // When twice |R| equals the chord length rounded to
                                            // hundredths, the center is the chord midpoint.
                                            if (Math.Abs(r_point) * 2 == (float)(Math.Round(Math.Pow(Math.Pow((x - old_point_X), 2) + Math.Pow((y - old_point_Y), 2), 0.5), 2)))
                                            {
                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (x - old_point_X) + old_point_X), 2));
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (y - old_point_Y) + old_point_Y), 2));
                                            }
                                            else if (r_point > 0)
                                            {
                                                // The center lies buff_Y from the chord midpoint on
                                                // a perpendicular to the chord. For start (0, 0),
                                                // end (10, 0) and G02 R13: buff_X = 10, buff_Y ≈ 12,
                                                // i_cyylpoint ≈ 12, j_cyylpoint = 0, and the center
                                                // rounds to (5, -12), 13 from both ends; a positive
                                                // R under G02 puts it at (dy, -dx) from the
                                                // midpoint.
                                                buff_X = (float)Math.Pow(Math.Pow((x - old_point_X), 2) + Math.Pow((y - old_point_Y), 2), 0.5);  //バッファ利用
                                                buff_Y = (float)Math.Pow(Math.Pow(r_point, 2) - Math.Pow(0.5f * buff_X, 2), 0.5);  //バッファ利用

                                                i_cyylpoint = ((float)(x - old_point_X) * (buff_Y / buff_X)); //右回りと左回り    //バッファ利用
                                                j_cyylpoint = ((float)(y - old_point_Y) * (buff_Y / buff_X)); //右回りと左回り
                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (x - old_point_X) + old_point_X + j_cyylpoint), 2)); //右回りと左回り
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (y - old_point_Y) + old_point_Y - i_cyylpoint), 2)); //右回りと左回り
                                            }
                                            else
                                            {
                                                // A negative R under G02 takes the other side, (5,
                                                // 12) in the same example.
                                                buff_X = (float)Math.Pow(Math.Pow((x - old_point_X), 2) + Math.Pow((y - old_point_Y), 2), 0.5);  //バッファ利用
                                                buff_Y = (float)Math.Pow(Math.Pow(r_point, 2) - Math.Pow(0.5f * buff_X, 2), 0.5);  //バッファ利用

                                                i_cyylpoint = ((float)(x - old_point_X) * (buff_Y / buff_X)); //右回りと左回り    //バッファ利用
                                                j_cyylpoint = ((float)(y - old_point_Y) * (buff_Y / buff_X)); //右回りと左回り
                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (x - old_point_X) + old_point_X - j_cyylpoint), 2)); //右回りと左回り
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (y - old_point_Y) + old_point_Y + i_cyylpoint), 2)); //右回りと左回り
                                                buff_Z = buff_Z * -1;
                                            }
                                        }
                                        else
                                        {
                                            // G03 reverses the G02 sides: a positive R takes the
                                            // (-dy, dx) side, so the same example gives (5, 12).
                                            if (Math.Abs(r_point) * 2 == (float)(Math.Round(Math.Pow(Math.Pow((x - old_point_X), 2) + Math.Pow((y - old_point_Y), 2), 0.5), 2)))
                                            {
                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (x - old_point_X) + old_point_X), 2));
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (y - old_point_Y) + old_point_Y), 2));
                                            }
                                            else if (r_point > 0)
                                            {
                                                buff_X = (float)Math.Pow(Math.Pow((x - old_point_X), 2) + Math.Pow((y - old_point_Y), 2), 0.5);  //バッファ利用
                                                buff_Y = (float)Math.Pow(Math.Pow(r_point, 2) - Math.Pow(0.5f * buff_X, 2), 0.5);  //バッファ利用
                                                i_cyylpoint = ((float)(x - old_point_X) * (buff_Y / buff_X));  //バッファ利用
                                                j_cyylpoint = ((float)(y - old_point_Y) * (buff_Y / buff_X));
                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (x - old_point_X) + old_point_X - j_cyylpoint), 2)); //右回りと左回り
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (y - old_point_Y) + old_point_Y + i_cyylpoint), 2)); //右回りと左回り
                                            }
                                            else
                                            {
                                                buff_X = (float)Math.Pow(Math.Pow((x - old_point_X), 2) + Math.Pow((y - old_point_Y), 2), 0.5);  //バッファ利用
                                                buff_Y = (float)Math.Pow(Math.Pow(r_point, 2) - Math.Pow(0.5f * buff_X, 2), 0.5);  //バッファ利用
                                                i_cyylpoint = ((float)(x - old_point_X) * (buff_Y / buff_X));  //バッファ利用
                                                j_cyylpoint = ((float)(y - old_point_Y) * (buff_Y / buff_X));
                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (x - old_point_X) + old_point_X + j_cyylpoint), 2)); //右回りと左回り
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (y - old_point_Y) + old_point_Y - i_cyylpoint), 2)); //右回りと左回り
                                            }
                                        }


                                        // A radius shorter than half the chord makes the square
                                        // root NaN, for example R3 over a chord of 10; two marker
                                        // lines are written and the scan stops.
                                        if (double.IsNaN(s_syuu_cyl_1) || double.IsNaN(s_syuu_cyl_2))
                                        {
                                            N_array[N_count] = "(!!! ERROR !!!)";
                                            N_count++;
                                            N_array[N_count] = "(R？ 円弧の中心が計算できません。)";
                                            N_count++;
                                            NC_end_point = search_point;
                                        }
                                    }
                                    else
                                    {
                                        // An arc whose end differs from its start, with neither I,
                                        // J nor R, cannot be computed, and the scan stops.
                                        N_array[N_count] = "(!!! ERROR !!!)";
                                        N_count++;
                                        N_array[N_count] = "(RIJの値がないため計算できません。)";
                                        N_count++;
                                        NC_end_point = search_point;
                                    }
                                }

                            }


                            // The end point is shifted so the mirror line meets the origin,
                            // rotated, passed to PointSymmetry, then rotated and shifted back by
                            // the negated amounts in reverse order; a zero shift or angle skips
                            // its steps.
                            X_I_point = x;
                            Y_J_point = y;
                            Z_K_point = z;

                            //X軸の傾きを変更する関数郡
                            if (X_intersection != 0 || Y_intersection != 0 || Z_intersection != 0)
                            { PointAffine_move(ref X_I_point, ref Y_J_point, ref Z_K_point, -1 * X_intersection, -1 * Y_intersection, -1 * Z_intersection); }
                            if (tyokuryuXZZ_rad != 0)
                            { PointAffine_Zrote(ref X_I_point, ref Y_J_point, ref Z_K_point, tyokuryuXZZ_rad); }
                            // axis_num_I was fixed by the dialog part and is the same for every
                            // line.
                            PointSymmetry(ref X_I_point, ref Y_J_point, ref Z_K_point, axis_num_I);
                            if (tyokuryuXZZ_rad != 0)
                            { PointAffine_Zrote(ref X_I_point, ref Y_J_point, ref Z_K_point, -1 * tyokuryuXZZ_rad); }
                            if (X_intersection != 0 || Y_intersection != 0 || Z_intersection != 0)
                            { PointAffine_move(ref X_I_point, ref Y_J_point, ref Z_K_point, X_intersection, Y_intersection, Z_intersection); }
                            // The arc center goes through the same steps, with the end point's z
                            // as its third coordinate.
                            if (circle_sc_flag >= 2)
                            {
                                s_hen_cyl_1 = s_syuu_cyl_1;
                                s_hen_cyl_2 = s_syuu_cyl_2;
                                s_hen_cyl_3 = z;

                                if (X_intersection != 0 || Y_intersection != 0 || Z_intersection != 0)
                                { PointAffine_move(ref s_hen_cyl_1, ref s_hen_cyl_2, ref s_hen_cyl_3, -1 * X_intersection, -1 * Y_intersection, -1 * Z_intersection); }
                                if (tyokuryuXZZ_rad != 0)
                                { PointAffine_Zrote(ref s_hen_cyl_1, ref s_hen_cyl_2, ref s_hen_cyl_3, tyokuryuXZZ_rad); }
                                PointSymmetry(ref s_hen_cyl_1, ref s_hen_cyl_2, ref s_hen_cyl_3, axis_num_I);
                                if (tyokuryuXZZ_rad != 0)
                                { PointAffine_Zrote(ref s_hen_cyl_1, ref s_hen_cyl_2, ref s_hen_cyl_3, -1 * tyokuryuXZZ_rad); }
                                if (X_intersection != 0 || Y_intersection != 0 || Z_intersection != 0)
                                { PointAffine_move(ref s_hen_cyl_1, ref s_hen_cyl_2, ref s_hen_cyl_3, X_intersection, Y_intersection, Z_intersection); }

                                if (s_hen_cyl_1 - MD_focus_point_X > 0.0005f || s_hen_cyl_1 - MD_focus_point_X < -0.0005f) comm_i = "I" + numerical_check(1, (s_hen_cyl_1 - MD_focus_point_X).ToString());
                                if (s_hen_cyl_2 - MD_focus_point_Y > 0.0005f || s_hen_cyl_2 - MD_focus_point_Y < -0.0005f) comm_j = "J" + numerical_check(1, (s_hen_cyl_2 - MD_focus_point_Y).ToString());
                            }
                        }
                        else if (Gpi == 18 && F116radioButtonG18.Checked) //-----------------------------------
                        {
                            // G18: the center pair is (Z, X) from K and I, and the R formulas are
                            // the same with Z as the first coordinate.
                            if (circle_sc_flag >= 2)
                            {
                                if (z == old_point_Z && x == old_point_X && KI_flag)
                                {
                                    s_syuu_cyl_1 = old_point_Z + k_tyokuryu;
                                    s_syuu_cyl_2 = old_point_X + i_tyokuryu;
                                }
                                else if (z == old_point_Z && x == old_point_X && !KI_flag)
                                {
                                    N_array[N_count] = "(!!! ERROR !!!)";
                                    N_count++;
                                    N_array[N_count] = "(KIの値がないため計算出来ません。)";
                                    N_count++;
                                    NC_end_point = search_point;
                                }
                                else
                                {
                                    if (KI_flag)
                                    {
                                        s_syuu_cyl_1 = old_point_Z + k_tyokuryu;
                                        s_syuu_cyl_2 = old_point_X + i_tyokuryu;
                                    }
                                    else if (R_flag)
                                    {
                                        if (r_point < 0) { r_point = r_point - 0.0005f; }
                                        else { r_point = r_point + 0.0005f; }
                                        
                                        buff_Z = r_point;
                                        // Sides of the center follow the G17 rules with (Z, X) in
                                        // place of (X, Y).
                                        if (circle_sc_flag == 2)
                                        {
                                            if (Math.Abs(r_point) * 2 == (float)(Math.Round(Math.Pow(Math.Pow((z - old_point_Z), 2) + Math.Pow((x - old_point_X), 2), 0.5), 2)))
                                            {
                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (z - old_point_Z) + old_point_Z), 2));
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (x - old_point_X) + old_point_X), 2));
                                            }
                                            else if (r_point > 0)
                                            {
                                                buff_X = (float)Math.Pow(Math.Pow((z - old_point_Z), 2) + Math.Pow((x - old_point_X), 2), 0.5);  //バッファ利用
                                                buff_Y = (float)Math.Pow(Math.Pow(r_point, 2) - Math.Pow(0.5f * buff_X, 2), 0.5);  //バッファ利用

                                                i_cyylpoint = ((float)(z - old_point_Z) * (buff_Y / buff_X)); //右回りと左回り    //バッファ利用
                                                j_cyylpoint = ((float)(x - old_point_X) * (buff_Y / buff_X)); //右回りと左回り
                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (z - old_point_Z) + old_point_Z + j_cyylpoint), 2)); //右回りと左回り
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (x - old_point_X) + old_point_X - i_cyylpoint), 2)); //右回りと左回り
                                            }
                                            else
                                            {
                                                buff_X = (float)Math.Pow(Math.Pow((z - old_point_Z), 2) + Math.Pow((x - old_point_X), 2), 0.5);  //バッファ利用
                                                buff_Y = (float)Math.Pow(Math.Pow(r_point, 2) - Math.Pow(0.5f * buff_X, 2), 0.5);  //バッファ利用

                                                i_cyylpoint = ((float)(z - old_point_Z) * (buff_Y / buff_X)); //右回りと左回り    //バッファ利用
                                                j_cyylpoint = ((float)(x - old_point_X) * (buff_Y / buff_X)); //右回りと左回り
                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (z - old_point_Z) + old_point_Z - j_cyylpoint), 2)); //右回りと左回り
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (x - old_point_X) + old_point_X + i_cyylpoint), 2)); //右回りと左回り
                                                buff_Z = buff_Z * -1;
                                            }
                                        }
                                        else
                                        {
                                            if (Math.Abs(r_point) * 2 == (float)(Math.Round(Math.Pow(Math.Pow((z - old_point_Z), 2) + Math.Pow((x - old_point_X), 2), 0.5), 2)))
                                            {
                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (z - old_point_Z) + old_point_Z), 2));
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (x - old_point_X) + old_point_X), 2));
                                            }
                                            else if (r_point > 0)
                                            {
                                                buff_X = (float)Math.Pow(Math.Pow((z - old_point_Z), 2) + Math.Pow((x - old_point_X), 2), 0.5);  //バッファ利用
                                                buff_Y = (float)Math.Pow(Math.Pow(r_point, 2) - Math.Pow(0.5f * buff_X, 2), 0.5);  //バッファ利用
                                                i_cyylpoint = ((float)(z - old_point_Z) * (buff_Y / buff_X));  //バッファ利用
                                                j_cyylpoint = ((float)(x - old_point_X) * (buff_Y / buff_X));
                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (z - old_point_Z) + old_point_Z - j_cyylpoint), 2)); //右回りと左回り
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (x - old_point_X) + old_point_X + i_cyylpoint), 2)); //右回りと左回り
                                            }
                                            else
                                            {
                                                buff_X = (float)Math.Pow(Math.Pow((z - old_point_Z), 2) + Math.Pow((x - old_point_X), 2), 0.5);  //バッファ利用
                                                buff_Y = (float)Math.Pow(Math.Pow(r_point, 2) - Math.Pow(0.5f * buff_X, 2), 0.5);  //バッファ利用
                                                i_cyylpoint = ((float)(z - old_point_Z) * (buff_Y / buff_X));  //バッファ利用
                                                j_cyylpoint = ((float)(x - old_point_X) * (buff_Y / buff_X));
                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (z - old_point_Z) + old_point_Z + j_cyylpoint), 2)); //右回りと左回り
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (x - old_point_X) + old_point_X - i_cyylpoint), 2)); //右回りと左回り
                                            }
                                        }


                                        if (double.IsNaN(s_syuu_cyl_1) || double.IsNaN(s_syuu_cyl_2))
                                        {
                                            N_array[N_count] = "(!!! ERROR !!!)";
                                            N_count++;
                                            N_array[N_count] = "(R？ 円弧の中心が計算できません。)";
                                            N_count++;
                                            NC_end_point = search_point;
                                        }
                                    }
                                    else
                                    {
                                        N_array[N_count] = "(!!! ERROR !!!)";
                                        N_count++;
                                        N_array[N_count] = "(RKIの値がないため計算できません。)";
                                        N_count++;
                                        NC_end_point = search_point;
                                    }
                                }

                            }

                            // The end point is mirrored with a rotation about Y.
                            X_I_point = x;
                            Y_J_point = y;
                            Z_K_point = z;
                            //Y軸の傾きを変更する関数郡
                            if (X_intersection != 0 || Y_intersection != 0 || Z_intersection != 0)
                            { PointAffine_move(ref X_I_point, ref Y_J_point, ref Z_K_point, -1 * X_intersection, -1 * Y_intersection, -1 * Z_intersection); }
                            if (tyokuryuZXZ_rad != 0)
                            { PointAffine_Yrote(ref X_I_point, ref Y_J_point, ref Z_K_point, tyokuryuZXZ_rad); }
                            PointSymmetry(ref X_I_point, ref Y_J_point, ref Z_K_point, axis_num_I);                           
                            if (tyokuryuZXZ_rad != 0)
                            {PointAffine_Yrote(ref X_I_point, ref Y_J_point, ref Z_K_point, -1 * tyokuryuZXZ_rad);}
                            if (X_intersection != 0 || Y_intersection != 0 || Z_intersection != 0)
                            { PointAffine_move(ref X_I_point, ref Y_J_point, ref Z_K_point, X_intersection, Y_intersection, Z_intersection); }
                            if (circle_sc_flag >= 2)
                            {
                                // The (Z, X) center is put back into X, Y, Z order, with y of the
                                // end point in the middle.
                                s_hen_cyl_1 = s_syuu_cyl_2;
                                s_hen_cyl_2 = y;
                                s_hen_cyl_3 = s_syuu_cyl_1;

                                if (X_intersection != 0 || Y_intersection != 0 || Z_intersection != 0)
                                { PointAffine_move(ref s_hen_cyl_1, ref s_hen_cyl_2, ref s_hen_cyl_3, -1 * X_intersection, -1 * Y_intersection, -1 * Z_intersection); }
                                if (tyokuryuZXZ_rad != 0)
                                { PointAffine_Yrote(ref s_hen_cyl_1, ref s_hen_cyl_2, ref s_hen_cyl_3, tyokuryuZXZ_rad); }
                                PointSymmetry(ref s_hen_cyl_1, ref s_hen_cyl_2, ref s_hen_cyl_3, axis_num_I);
                                if (tyokuryuZXZ_rad != 0)
                                { PointAffine_Yrote(ref s_hen_cyl_1, ref s_hen_cyl_2, ref s_hen_cyl_3, -1 * tyokuryuZXZ_rad); }
                                if (X_intersection != 0 || Y_intersection != 0 || Z_intersection != 0)
                                { PointAffine_move(ref s_hen_cyl_1, ref s_hen_cyl_2, ref s_hen_cyl_3, X_intersection, Y_intersection, Z_intersection); }

                                if (s_hen_cyl_1 - MD_focus_point_X > 0.0005f || s_hen_cyl_1 - MD_focus_point_X < -0.0005f) comm_i = "I" + numerical_check(1, (s_hen_cyl_1 - MD_focus_point_X).ToString());
                                if (s_hen_cyl_3 - MD_focus_point_Z > 0.0005f || s_hen_cyl_3 - MD_focus_point_Z < -0.0005f) comm_k = "K" + numerical_check(1, (s_hen_cyl_3 - MD_focus_point_Z).ToString());
                            }
                        }
                        else if (Gpi == 19 && F116radioButtonG19.Checked) //-----------------------------------
                        {
                            // G19: the center pair is (Y, Z) from J and K, with the same rules in
                            // that order.
                            if (circle_sc_flag >= 2)
                            {
                                if (y == old_point_Y && z == old_point_Z && JK_flag)
                                {
                                    s_syuu_cyl_1 = old_point_Y + j_tyokuryu;
                                    s_syuu_cyl_2 = old_point_Z + k_tyokuryu;
                                }
                                else if (y == old_point_Y && z == old_point_Z && !JK_flag)
                                {
                                    N_array[N_count] = "(!!! ERROR !!!)";
                                    N_count++;
                                    N_array[N_count] = "(JKの値がないため計算出来ません。)";
                                    N_count++;
                                    NC_end_point = search_point;
                                }
                                else
                                {
                                    if (JK_flag)
                                    {
                                        s_syuu_cyl_1 = old_point_Y + j_tyokuryu;
                                        s_syuu_cyl_2 = old_point_Z + k_tyokuryu;
                                    }
                                    else if (R_flag)
                                    {
                                        if (r_point < 0) { r_point = r_point - 0.0005f; }
                                        else { r_point = r_point + 0.0005f; }
                                        buff_Z = r_point;
                                        if (circle_sc_flag == 2)
                                        {
                                            if (Math.Abs(r_point) * 2 == (float)(Math.Round(Math.Pow(Math.Pow((y - old_point_Y), 2) + Math.Pow((z - old_point_Z), 2), 0.5), 2)))
                                            {
                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (y - old_point_Y) + old_point_Y), 2));
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (z - old_point_Z) + old_point_Z), 2));
                                            }
                                            else if (r_point > 0)
                                            {
                                                buff_X = (float)Math.Pow(Math.Pow((y - old_point_Y), 2) + Math.Pow((z - old_point_Z), 2), 0.5);  //バッファ利用
                                                buff_Y = (float)Math.Pow(Math.Pow(r_point, 2) - Math.Pow(0.5f * buff_X, 2), 0.5);  //バッファ利用

                                                i_cyylpoint = ((float)(y - old_point_Y) * (buff_Y / buff_X)); //右回りと左回り    //バッファ利用
                                                j_cyylpoint = ((float)(z - old_point_Z) * (buff_Y / buff_X)); //右回りと左回り

                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (y - old_point_Y) + old_point_Y + j_cyylpoint), 2)); //右回りと左回り
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (z - old_point_Z) + old_point_Z - i_cyylpoint), 2)); //右回りと左回り
                                            }
                                            else
                                            {
                                                buff_X = (float)Math.Pow(Math.Pow((y - old_point_Y), 2) + Math.Pow((z - old_point_Z), 2), 0.5);  //バッファ利用
                                                buff_Y = (float)Math.Pow(Math.Pow(r_point, 2) - Math.Pow(0.5f * buff_X, 2), 0.5);  //バッファ利用

                                                i_cyylpoint = ((float)(y - old_point_Y) * (buff_Y / buff_X)); //右回りと左回り    //バッファ利用
                                                j_cyylpoint = ((float)(z - old_point_Z) * (buff_Y / buff_X)); //右回りと左回り

                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (y - old_point_Y) + old_point_Y - j_cyylpoint), 2)); //右回りと左回り
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (z - old_point_Z) + old_point_Z + i_cyylpoint), 2)); //右回りと左回り
                                                buff_Z = buff_Z * -1;
                                            }
                                        }
                                        else
                                        {
                                            if (Math.Abs(r_point) * 2 == (float)(Math.Round(Math.Pow(Math.Pow((y - old_point_Y), 2) + Math.Pow((z - old_point_Z), 2), 0.5), 2)))
                                            {
                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (y - old_point_Y) + old_point_Y), 2));
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (z - old_point_Z) + old_point_Z), 2));
                                            }
                                            else if (r_point > 0)
                                            {
                                                buff_X = (float)Math.Pow(Math.Pow((y - old_point_Y), 2) + Math.Pow((z - old_point_Z), 2), 0.5);  //バッファ利用
                                                buff_Y = (float)Math.Pow(Math.Pow(r_point, 2) - Math.Pow(0.5f * buff_X, 2), 0.5);  //バッファ利用
                                                i_cyylpoint = ((float)(y - old_point_Y) * (buff_Y / buff_X));  //バッファ利用
                                                j_cyylpoint = ((float)(z - old_point_Z) * (buff_Y / buff_X));
                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (y - old_point_Y) + old_point_Y - j_cyylpoint), 2)); //右回りと左回り
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (z - old_point_Z) + old_point_Z + i_cyylpoint), 2)); //右回りと左回り
                                            }
                                            else
                                            {
                                                buff_X = (float)Math.Pow(Math.Pow((y - old_point_Y), 2) + Math.Pow((z - old_point_Z), 2), 0.5);  //バッファ利用
                                                buff_Y = (float)Math.Pow(Math.Pow(r_point, 2) - Math.Pow(0.5f * buff_X, 2), 0.5);  //バッファ利用
                                                i_cyylpoint = ((float)(y - old_point_Y) * (buff_Y / buff_X));  //バッファ利用
                                                j_cyylpoint = ((float)(z - old_point_Z) * (buff_Y / buff_X));
                                                s_syuu_cyl_1 = (float)(Math.Round((0.5f * (y - old_point_Y) + old_point_Y + j_cyylpoint), 2)); //右回りと左回り
                                                s_syuu_cyl_2 = (float)(Math.Round((0.5f * (z - old_point_Z) + old_point_Z - i_cyylpoint), 2)); //右回りと左回り
                                            }
                                        }

                                        if (double.IsNaN(s_syuu_cyl_1) || double.IsNaN(s_syuu_cyl_2))
                                        {
                                            N_array[N_count] = "(!!! ERROR !!!)";
                                            N_count++;
                                            N_array[N_count] = "(R？ 円弧の中心が計算できません。)";
                                            N_count++;
                                            NC_end_point = search_point;
                                        }
                                    }
                                    else
                                    {
                                        N_array[N_count] = "(!!! ERROR !!!)";
                                        N_count++;
                                        N_array[N_count] = "(RJKの値がないため計算できません。)";
                                        N_count++;
                                        NC_end_point = search_point;
                                    }
                                }

                            }
                            // The end point is mirrored with a rotation about X.
                            X_I_point = x;
                            Y_J_point = y;
                            Z_K_point = z;

                            //X軸回りの傾きを変更する関数郡
                            if (X_intersection != 0 || Y_intersection != 0 || Z_intersection != 0)
                            { PointAffine_move(ref X_I_point, ref Y_J_point, ref Z_K_point, -1 * X_intersection, -1 * Y_intersection, -1 * Z_intersection); }
                            if (tyokuryuYZY_rad != 0)
                            { PointAffine_Xrote(ref X_I_point, ref Y_J_point, ref Z_K_point, tyokuryuYZY_rad); }
                            PointSymmetry(ref X_I_point, ref Y_J_point, ref Z_K_point, axis_num_I);
                            if (tyokuryuYZY_rad != 0)
                            { PointAffine_Xrote(ref X_I_point, ref Y_J_point, ref Z_K_point, -1 * tyokuryuYZY_rad); }
                            if (X_intersection != 0 || Y_intersection != 0 || Z_intersection != 0)
                            { PointAffine_move(ref X_I_point, ref Y_J_point, ref Z_K_point, X_intersection, Y_intersection, Z_intersection); }

                            if (circle_sc_flag >= 2)
                            {
                                // The (Y, Z) center is put back into X, Y, Z order, with x of the
                                // end point first.
                                s_hen_cyl_1 = x;
                                s_hen_cyl_2 = s_syuu_cyl_1;
                                s_hen_cyl_3 = s_syuu_cyl_2;
                                if (X_intersection != 0 || Y_intersection != 0 || Z_intersection != 0)
                                { PointAffine_move(ref s_hen_cyl_1, ref s_hen_cyl_2, ref s_hen_cyl_3, -1 * X_intersection, -1 * Y_intersection, -1 * Z_intersection); }
                                if (tyokuryuYZY_rad != 0)
                                { PointAffine_Xrote(ref s_hen_cyl_1, ref s_hen_cyl_2, ref s_hen_cyl_3, tyokuryuYZY_rad); }
                                PointSymmetry(ref s_hen_cyl_1, ref s_hen_cyl_2, ref s_hen_cyl_3, axis_num_I);
                                if (tyokuryuYZY_rad != 0)
                                { PointAffine_Xrote(ref s_hen_cyl_1, ref s_hen_cyl_2, ref s_hen_cyl_3, -1 * tyokuryuYZY_rad); }
                                if (X_intersection != 0 || Y_intersection != 0 || Z_intersection != 0)
                                { PointAffine_move(ref s_hen_cyl_1, ref s_hen_cyl_2, ref s_hen_cyl_3, X_intersection, Y_intersection, Z_intersection); }

                                // A G19 arc writes J and K only.
                                if (s_hen_cyl_2 - MD_focus_point_Y > 0.0005f || s_hen_cyl_2 - MD_focus_point_Y < -0.0005f) comm_j = "J" + numerical_check(1, (s_hen_cyl_2 - MD_focus_point_Y).ToString());
                                if (s_hen_cyl_3 - MD_focus_point_Z > 0.0005f || s_hen_cyl_3 - MD_focus_point_Z < -0.0005f) comm_k = "K" + numerical_check(1, (s_hen_cyl_3 - MD_focus_point_Z).ToString());
                            }
                        }
                        else
                        {
                            // The program's plane differs from the selected one: a marker with
                            // three leading newlines goes into the current slot, a message names
                            // the selected plane and the program's code, and the scan stops with
                            // N_count not advanced.
                            if (F116radioButtonG17.Checked)
                            {
                                N_array[N_count] = "\n\n\n(-- G" + Gpi.ToString() + "   X-Y G17 ERROR --)\n";
                                MessageBox.Show("X-Y G17 平面指定で　G" + Gpi.ToString() + " のプログラムは変換できません");

                            }
                            else if (F116radioButtonG18.Checked)
                            {
                                N_array[N_count] = "\n\n\n(-- G" + Gpi.ToString() + "   Z-X G18 ERROR --)\n";
                                MessageBox.Show("Z-X G18 平面指定で　G" + Gpi.ToString() + " のプログラムは変換できません");

                            }
                            else
                            {
                                N_array[N_count] = "\n\n\n(-- G" + Gpi.ToString() + "   Y-Z G19 ERROR --)\n";
                                MessageBox.Show("Y-Z G19 平面指定で　G" + Gpi.ToString() + " のプログラムは変換できません");
                            }
                            // The radio button for the program's plane is selected, so running the
                            // conversion again uses that plane.
                            if (Gpi==17) F116radioButtonG17.Checked = true; else if(Gpi == 18) F116radioButtonG18.Checked=true;else F116radioButtonG19.Checked = true;
                            NC_end_point = search_point;
                        }
                        // Under G92, G54 to G59 or G15 an axis named on the line is always
                        // written, plus any axis whose mirrored value changed.
                        if (D_move_change) //歯抜けを補てんする関数
                        {
                            if (X_flag || X_I_point != MD_focus_point_X) comm_x = "X" + numerical_check(1, X_I_point.ToString());
                            if (Y_flag || Y_J_point != MD_focus_point_Y) comm_y = "Y" + numerical_check(1, Y_J_point.ToString());
                            if (Z_flag || Z_K_point != MD_focus_point_Z) comm_z = "Z" + numerical_check(1, Z_K_point.ToString());
                        }
                        else
                        {
                            // Axes whose mirrored value differs from the previous mirrored point
                            // are written, and an axis the line names until it has been written
                            // once; a modal axis that mirroring does not move stays omitted.
                            if (X_I_point != MD_focus_point_X || (X_flag && X_first)) comm_x = "X" + numerical_check(1, X_I_point.ToString());
                            if (Y_J_point != MD_focus_point_Y || (Y_flag && Y_first)) comm_y = "Y" + numerical_check(1, Y_J_point.ToString());
                            if (Z_K_point != MD_focus_point_Z || (Z_flag && Z_first)) comm_z = "Z" + numerical_check(1, Z_K_point.ToString());
                        }
                    }

                    // Skipped when an error on this line moved NC_end_point to search_point.
                    if (NC_end_point != search_point) //1行分の文字列を組み立てる
                    {
                        // G90_Again receives the shared flag by reference and whether the line
                        // names an axis, and its result replaces Gtext.
                        Gtext = G90_Again(ref G90_again, X_flag || Y_flag || Z_flag, Gtext);
                        // Output order is fixed whatever the input order was: program number, G
                        // words, X Y Z, I J K, the other characters, then the comment.
                        N_array[N_count] = comm_O + Gtext + comm_x + comm_y + comm_z + comm_i + comm_j + comm_k + Buff + comm_G;
                        comm_O = "";
                        Gtext = "";
                        comm_x = "";
                        comm_y = "";
                        comm_z = "";
                        comm_i = "";
                        comm_j = "";
                        comm_k = "";
                        Buff = "";
                        comm_G = "";
                        // Steps over the newline that ended the line.
                        search_point++;
                        N_count++;                    //改行カウントの値

                        // The unmirrored end becomes the next arc start, and the mirrored end the
                        // base for the next I, J, K and for omitting unchanged axes.
                        old_point_X = x;
                        old_point_Y = y;
                        old_point_Z = z;
                        MD_focus_point_X = X_I_point;
                        MD_focus_point_Y = Y_J_point;
                        MD_focus_point_Z = Z_K_point;
                        progressBar1.Value = N_count;
                        // An axis named on this line is no longer counted as first.
                        X_first &= !X_flag;
                        Y_first &= !Y_flag;
                        Z_first &= !Z_flag;
                        X_flag = false;
                        Y_flag = false;
                        Z_flag = false;
                        IJ_flag = false;
                        JK_flag = false;
                        KI_flag = false;
                        R_flag = false;
                        // Offsets are cleared so the next line starts without I, J or K; r_point
                        // keeps its value but R_flag is cleared, so it is not used without a new
                        // R.
                        i_tyokuryu = 0;
                        j_tyokuryu = 0;
                        k_tyokuryu = 0;
                    }
                }
            }
            // The line slots, one a newline and any error line the last line adds, are joined with
            // newlines to form the result. Slots never written,
            // such as those left behind when an error stops the loop, join as empty strings, so
            // they appear as blank lines.
            NC_after = String.Join("\n", N_array, 0, Math.Max(N_count, N_count_max - 1));
            // Brackets that meet are joined: a line "(O1234)(PART)" becomes "(O1234 - PART)".
            NC_after = NC_after.Replace(")(", " - ");

            // The bar is cleared before returning.
            progressBar1.Value = 0;
            return NC_after;

        }
    }

}
