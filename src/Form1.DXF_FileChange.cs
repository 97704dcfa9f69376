/*
 * Converts CNC G-code text from one of two rich text boxes into DXF text and writes the result
 * into richTextBox2. DXF_Changed first refuses text that already contains DXF section words or has
 * no G0 or G1 text. It then builds a fixed DXF header, a line-type table and an empty BLOCKS
 * section, and can add a circle at the origin. It scans the program one character at a time:
 * letters update a modal state (absolute or incremental mode, motion code, previous and current
 * X/Y/Z in bb, and either an R radius or I/J centre offsets), and each newline turns that state
 * into one LINE, ARC or CIRCLE entity stored per block in TEXT_B. The entities are joined, rapid
 * moves whose coordinates are all zero are removed, and the ENTITIES section and the file are
 * closed.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Configuration.Assemblies;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Input comes from richTextBox2 when checkBox1 is checked and from richTextBox1 otherwise,
        /// but the finished DXF text always goes into richTextBox2, so with checkBox1 checked the
        /// G-code is replaced in place. Every early return (refused input or an arc centre that
        /// cannot be computed) leaves richTextBox2 unchanged. Settings read along the way are the
        /// origin circle diameter, its layer and checkbox, the 2D/3D choice, the G00 output choice,
        /// the Z-only output choice and the layer names for each kind of entity.
        /// </summary>
        private void DXF_Changed() //CNC　生成NCデータ⇒DXF_2D変更
        {
            //G90:絶対値モード、G91:増分値モード  G90 G91
            //G17:X-Y平面、G18:Z-X平面、G19:Y-Z平面、G17.1:U-V平面、G18.1:W-U平面、G19.1:V-W平面
            //SECTION　HEADER　ENTITIES

            //G17,G18,G19 平面未対応
            string word = ""; //取り出した文字列
            // TEXT_A first holds the whole program, then the same text with G90/G91 replaced by
            // marker characters for the scan, and finally the complete DXF text that is shown.
            string TEXT_A = "";
            // TEXT_B has one slot per source line. Slot n receives the entity built when the nth
            // newline-terminated block ends. Blocks that produce no entity leave their slot null,
            // and string.Join later treats a null slot as an empty string.
            string[] TEXT_B;
            // TEXT_C is the joined entity text, kept apart so the zero-rapid filter can run on it
            // before the header and footer are added.
            string TEXT_C = "";
            // L sizes TEXT_B and, through I, limits the outer loop.
            int L = 0;//最終行番号

            // Both branches run the same two checks and differ only in which box supplies the text
            // and the line count.
            if (this.checkBox1.Checked == true) //CNCファイルを開く
            {
                TEXT_A = this.richTextBox2.Text; //CNC
                L = this.richTextBox2.Lines.Length;

                // This is a plain substring test over the whole text, remarks in parentheses
                // included, so a program that mentions any of these three words anywhere is
                // refused.
                if (Regex.Match(TEXT_A, "(SECTION|HEADER|ENTITIES)").Success == true)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。元データがdxfファイル？");
                    return; //終了
                }

                // G0 and G1 are alternatives in the pattern, so any text that contains G0 or G1
                // passes, including G02, G03 or G10. Text with only G2/G3 words, or with no G
                // words at all, is refused.
                if (Regex.Match(TEXT_A, "(G00|G0|G01|G1)").Success == false)
                {
                    MessageBox.Show("テキストに G0　G00  G1　G01 のいずれかが含まれいません。");
                    return; //終了
                }
            }
            else //CNC以外を開く
            {
                // richTextBox1 supplies the text for every conversion made with checkBox1 cleared,
                // but the result is still written to richTextBox2.
                TEXT_A = this.richTextBox1.Text;
                L = this.richTextBox1.Lines.Length;

                if (Regex.Match(TEXT_A, "(SECTION|HEADER|ENTITIES)").Success == true)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。元データがdxfファイル？");
                    return; //終了
                }

                if (Regex.Match(TEXT_A, "(G00|G0|G01|G1)").Success == false)
                {
                    MessageBox.Show("テキストに G0　G00  G1　G01 のいずれかが含まれいません。");
                    return; //終了
                }
            }

            // This only checks that the diameter text parses as a float, and tmp is discarded. If
            // parsing fails, the box is set to 50 and conversion goes on, so the parse that later
            // sets ORGlen reads 50 and cannot fail.
            try
            {
                float tmp = float.Parse(ORIGIN_circle.Text);
            }
            catch
            {
                MessageBox.Show("数値（直径）を入力してください");
                ORIGIN_circle.Text = "50";
            }

            int I = L;
            int J = 0;



            // A_Top is the fixed opening of the drawing: a HEADER section with insertion base,
            // extents and limits, a TABLES section that declares the line types CONTINUOUS,
            // HIDDEN, DASHED, CENTER, DOT and PHANTOM, an empty BLOCKS section, and the start of
            // ENTITIES. It ends with a group code 0 line. Every entity appended after it therefore
            // starts directly with its type name and ends with its own group code 0 line for
            // whatever follows.
            string A_Top = "  0\nSECTION\n  2\nHEADER\n  9" +
                                "\n$ACADVER\n  1\nAC1009\n  9" +
                                "\n$INSBASE\n 10\n0\n 20\n0\n 30\n0\n  9" +
                                "\n$EXTMIN\n 10\n0\n 20\n0\n  9" +
                                "\n$EXTMAX\n 10\n420\n 20\n297\n  9" + //A4
                                "\n$LIMMIN\n 10\n0\n 20\n0\n  9" +
                                "\n$LIMMAX\n 10\n420\n 20\n297\n  9" + //A4
                                "\n$LTSCALE\n 40\n1\n  0" +
                                "\nENDSEC" +
                              "\n  0\nSECTION\n  2\nTABLES" +
                                "\n  0\nTABLE\n  2\nLTYPE\n 70\n     6" +
                                "\n  0\nLTYPE\n  2\nCONTINUOUS\n 70\n    64\n  3\nSolid_Line\n 72\n    65\n 73\n     0\n 40\n0.0" +
                                "\n  0\nLTYPE\n  2\nHIDDEN\n 70\n    64\n  3\n- - - - - - - - - -\n 72\n    65\n 73\n     2\n 40\n0.375\n 49\n0.25\n 49\n-0.125" +
                                "\n  0\nLTYPE\n  2\nDASHED\n 70\n    64\n  3\n-- -- -- -- -- -- -- --\n 72\n    65\n 73\n     2\n 40\n0.75\n 49\n0.5\n 49\n-0.25" +
                                "\n  0\nLTYPE\n  2\nCENTER\n 70\n    64\n  3\n---- - ---- - ---- - ----\n 72\n    65\n 73\n     4\n 40\n2.0\n 49\n1.25\n 49\n-0.25\n 49\n0.25\n 49\n-0.25" +
                                "\n  0\nLTYPE\n  2\nDOT\n 70\n    64\n  3\n. . . . . . . . . .\n 72\n    65\n 73\n     2\n 40\n0.25\n 49\n0\n 49\n-0.25" +
                                "\n  0\nLTYPE\n  2\nPHANTOM\n 70\n    64\n  3\n---- - - ---- - - ----\n 72\n    65\n 73\n     6\n 40\n2.5\n 49\n1.25\n 49\n-0.25\n 49\n0.25\n 49\n-0.25\n 49\n0.25\n 49\n-0.25" +
                                "\n  0\nENDTAB" +
                              "\n  0\nENDSEC" +
                              "\n  0\nSECTION" +
                              "\n  2\nBLOCKS" +
                              "\n  0\nENDSEC" +
                              "\n  0\nSECTION" +
                              "\n  2\nENTITIES" +
                              "\n  0\n";

            // A_Bottom closes ENTITIES and the file. It relies on the last entity before it, or
            // A_Top itself when no entity was produced, already having written the group code 0
            // line that must come before ENDSEC.
            string A_Bottom = "ENDSEC\n  0\nEOF\n";

            // n counts blocks ended by a newline. It selects the TEXT_B slot for the current
            // entity and is also the value shown on the progress bar.
            int n = 0; //文字列の格納番号
            // J_XYZ is the text length after the marker replacement. The inner loop runs while J
            // is below it.
            int J_XYZ = 0;//最終範囲/最終文字　確認

            // These four hold the start and end point of the arc or circle being built. They are
            // filled from bb just before the centre is computed and are not used by the LINE
            // branches.
            float OLD_X_Axis = 0;
            float OLD_Y_Axis = 0;
            float New_X_Axis = 0;
            float New_Y_Axis = 0;

            // The arc or circle centre. Every path rounds it to two decimals except the I/J offset
            // paths, which add the offsets directly.
            float x_Origin = 0; //中心点を原点に設定
            float y_Origin = 0;
            // kk and MM are the chord's X and Y spans from start to end, used only in the
            // half-circle test.
            float kk;
            float MM;

            // OO and PP are the start and end angles in degrees, and QQ is the swap temporary. XX
            // is the chord length, YY the distance from the chord midpoint to the centre, and ZZ
            // and WW the chord's X and Y spans scaled by YY / XX.
            float OO;
            float PP;
            float QQ;
            float XX;
            float YY;
            float ZZ;
            float WW;
            // TXT1 receives the text between parentheses. Nothing after the parenthesis case reads
            // it.
            string TXT1;
            // ORGlen is the radius of the optional origin circle, half the diameter typed into
            // ORIGIN_circle.
            float ORGlen;
            // x1 through k1 store the position of the letter just found. The number that follows
            // starts one character after it.
            int x1;
            int y1;
            int z1;
            int g1;
            int r1;
            int i1;
            int j1;
            int k1;
            // n1 is the position of the next newline at or after J. It is only compared with J to
            // detect the end of a block.
            int n1;
            // r2 is the signed R radius, or the radius computed from I/J. i2, j2 and k2 are the
            // centre offsets. All of them keep their values from block to block until overwritten
            // or cleared.
            float r2 = 0;
            float i2 = 0;
            float j2 = 0;
            float k2 = 0;
            // ma starts at 0, so a program without G90 or G91 is read in absolute mode.
            byte ma = 0; // 0 = G90    1 = G91
            // G_Val starts at 0, so coordinates that come before any G word are treated as rapid
            // moves.
            byte G_Val = 0;//　0 = 	"G00" any
                           //　1 = "G01" +
                           //　2 = "G02" - 
                           //　3 = "G03" ＋
            float[,] bb = new float[2, 4]; //配置要注意 移動量絶対値切替
            // G_M_C receives the number after G when it fits in a byte. Only the values 0 to 3 are
            // used.
            byte G_M_C;
            int Act_1 = 0;//編集命令が存在
            int Act_2 = 0;//編集命令が存在
            int Act_3 = 0;//編集命令が存在
            int Act_4 = 0;//編集命令が存在
            int Act_5 = 0;//編集命令が存在
            // ab is set to true by R and to false by I, J or K. It starts false and is never
            // cleared at a block end, so the last of these letters seen decides between radius
            // mode and centre-offset mode for every later arc.
            bool ab = new bool();//bool true or false

            // Example: a diameter of 50 gives a radius of 25. Group 40 of the origin circle
            // receives this value as text.
            ORGlen = float.Parse(ORIGIN_circle.Text) / 2; //原点円の半径
            // The origin circle is appended to A_Top, so it is written before every program
            // entity. Its centre is at 0,0 and its radius is ORGlen. It goes on the layer named in
            // ORIGIN_Layer with line type CENTER and colour 6.
            if (checkBox_ORIGIN_Layer.Checked == true)
            {
                A_Top = A_Top + "CIRCLE\n  8\n" + ORIGIN_Layer.Text + "\n 62\n    6\n  6\nCENTER\n 10\n0.0\n 20\n0.0\n 40\n" + ORGlen.ToString() + "\n 0\n";
            }

            // There is one slot per line of the source text. The slot index n only grows when a
            // newline ends a block.
            TEXT_B = new string[I];
            // These resets cover the X, Y and Z columns in both rows, so the first move starts
            // from 0,0,0.
            bb[0, 1] = 0; bb[0, 2] = 0; bb[0, 3] = 0; bb[1, 1] = 0; bb[1, 2] = 0; bb[1, 3] = 0; //初期化


            // G90 and G91 become single marker characters before the scan. Without this, the G
            // case would read them as the codes 90 and 91, which change nothing, and the switch
            // between absolute and incremental mode would never be seen. The two markers have
            // their own cases in the switch.
            TEXT_A = TEXT_A.Replace("G90", "絶"); //先に修正
            TEXT_A = TEXT_A.Replace("G91", "相");

            // The progress bar's maximum is the character count, while its value is set to n, the
            // number of finished blocks.
            J_XYZ = TEXT_A.Length;
            progressBar1.Maximum = J_XYZ;


            // On the first pass the inner loop reads the whole text. On every later pass J is
            // already at the end, so the outer loop only sets the progress bar and raises n until
            // n exceeds I.
            while (!(n > I))
            {
                // Each pass handles one character, or one whole word for the letters in the
                // switch. Every case moves J forward, which is what ends the loop.
                while (!(J_XYZ - 1 < J))
                {
                    // Every call here passes J + 1 as the start with a length of 1, so word is the
                    // character at zero-based position J.
                    word = Mid(TEXT_A, J + 1, 1);
                    switch (word)
                    {
                        // Text in parentheses is skipped. The scan stops on the closing
                        // parenthesis, and the next pass steps past it through the default case.
                        case "(":  // ()　文字列 括弧の中は除去
                            x1 = J;
                            J = J + 1;
                            word = Mid(TEXT_A, J + 1, 1);
                            while (!(word == ")") & J < J_XYZ - 1)
                            {
                                J = J + 1;
                                word = Mid(TEXT_A, J + 1, 1);
                            }
                            // For "(ABC)" found at position 0, J stops at 4, so the start is 2 and
                            // the length is 3, which gives ABC.
                            TXT1 = Mid(TEXT_A, x1 + 2, J - x1 - 1);
                            // For an unclosed parenthesis, J jumps to the end and scanning stops.
                            // The block holding it, and everything after it, produce no entity.
                            if (!(word == ")"))
                            {
                                J = J_XYZ;
                            }
                            break;
                        // The marker switches to absolute mode for the rest of the program, or
                        // until the incremental marker appears. J moves past the single marker
                        // character.
                        case "絶":  // 絶対値
                            ma = 0;
                            J = J + 1;
                            word = Mid(TEXT_A, J + 1, 1);
                            break;
                        // The marker switches to incremental mode. From here on, every X, Y or Z
                        // value is added to that axis's current value.
                        case "相":  // 相対値
                            ma = 1;
                            J = J + 1;
                            word = Mid(TEXT_A, J + 1, 1);
                            break;
                        // Only digits are collected after G, so for G17.1 the scan stops at the
                        // dot, 17 is parsed, and ".1" passes through the default case.
                        case "G":  // G0X100Y20　直線位置決め
                            g1 = J;
                            J = J + 1;
                            word = Mid(TEXT_A, J + 1, 1);
                            while (word == "0" | word == "1" | word == "2" | word == "3" | word == "4" | word == "5" | word == "6" | word == "7" | word == "8" | word == "9")
                            {
                                J = J + 1;
                                word = Mid(TEXT_A, J + 1, 1);
                            }
                            // The digits after G are parsed as a byte. Only 0 to 3 change G_Val,
                            // so other codes leave the last motion mode active (modal), and a
                            // block with no G word reuses it. A G with no digits or a code above
                            // 255 leaves it as well.
                            if (!byte.TryParse(Mid(TEXT_A, g1 + 2, J - g1 - 1), out G_M_C)) break;
                            // For G02 the text "02" parses to 2 and G_Val becomes 2. G17 parses to
                            // 17, fails every test, and leaves G_Val as it was.
                            if (G_M_C == 0)
                            {
                                G_Val = 0;
                            }
                            else if (G_M_C == 1)
                            {
                                G_Val = 1;
                            }
                            else if (G_M_C == 2)
                            {
                                G_Val = 2;
                            }
                            else if (G_M_C == 3)
                            {
                                G_Val = 3;
                            }
                            break;
                        // The X case collects digits, dots and minus signs after X and leaves J on
                        // the first other character. An X with no number gives float.Parse an
                        // empty string, which throws, and nothing in this method catches it.
                        case "X":
                            x1 = J;
                            J = J + 1;
                            word = Mid(TEXT_A, J + 1, 1);
                            while (word == "0" | word == "1" | word == "2" | word == "3" | word == "4" | word == "5" | word == "6" | word == "7" | word == "8" | word == "9" | word == "." | word == "-")
                            {
                                J = J + 1;
                                word = Mid(TEXT_A, J + 1, 1);
                            }
                            // Example in incremental mode: the current X is 10 and the word is X5,
                            // so the previous X becomes 10 and the current X becomes 15. In
                            // absolute mode X5 would set the current X to 5.
                            if (ma == 0)
                            {
                                bb[0, 1] = bb[1, 1];
                                bb[1, 1] = float.Parse(Mid(TEXT_A, x1 + 2, J - x1 - 1));
                            }
                            else
                            {
                                bb[0, 1] = bb[1, 1];
                                bb[1, 1] = bb[0, 1] + float.Parse(Mid(TEXT_A, x1 + 2, J - x1 - 1));
                            }
                            // Act_1 marks that X was named in this block. At the newline it is
                            // what decides that this axis's start comes from the previous row.
                            Act_1 = 1;
                            break;

                        // Y follows the same collection and mode rules as X, working on column 2
                        // of bb and setting Act_2.
                        case "Y":
                            y1 = J;
                            J = J + 1;
                            word = Mid(TEXT_A, J + 1, 1);
                            while (word == "0" | word == "1" | word == "2" | word == "3" | word == "4" | word == "5" | word == "6" | word == "7" | word == "8" | word == "9" | word == "." | word == "-")
                            {
                                J = J + 1;
                                word = Mid(TEXT_A, J + 1, 1);
                            }
                            // Example in absolute mode: the current Y is 3 and the word is Y-4.5,
                            // so the previous Y becomes 3 and the current Y becomes -4.5.
                            if (ma == 0)
                            {
                                bb[0, 2] = bb[1, 2];
                                bb[1, 2] = float.Parse(Mid(TEXT_A, y1 + 2, J - y1 - 1));
                            }
                            else
                            {
                                bb[0, 2] = bb[1, 2];
                                bb[1, 2] = bb[0, 2] + float.Parse(Mid(TEXT_A, y1 + 2, J - y1 - 1));
                            }
                            Act_2 = 1;
                            break;
                        // Z follows the same rules as X, working on column 3 of bb and setting
                        // Act_3. A Z in a block changes both which branch runs at the newline and
                        // what the 3D output writes.
                        case "Z":
                            z1 = J;
                            J = J + 1;
                            word = Mid(TEXT_A, J + 1, 1);
                            while (word == "0" | word == "1" | word == "2" | word == "3" | word == "4" | word == "5" | word == "6" | word == "7" | word == "8" | word == "9" | word == "." | word == "-")
                            {
                                J = J + 1;
                                word = Mid(TEXT_A, J + 1, 1);
                            }
                            if (ma == 0)
                            {
                                bb[0, 3] = bb[1, 3];
                                bb[1, 3] = float.Parse(Mid(TEXT_A, z1 + 2, J - z1 - 1));
                            }
                            else
                            {
                                bb[0, 3] = bb[1, 3];
                                bb[1, 3] = bb[0, 3] + float.Parse(Mid(TEXT_A, z1 + 2, J - z1 - 1));
                            }
                            Act_3 = 1;
                            break;
                        // R stores a signed radius and switches to radius mode. It sets no Act
                        // flag and does not clear i2 or j2, so an R on a line with no axis words
                        // produces no entity.
                        case "R":
                            r1 = J;
                            J = J + 1;
                            word = Mid(TEXT_A, J + 1, 1);
                            while (word == "0" | word == "1" | word == "2" | word == "3" | word == "4" | word == "5" | word == "6" | word == "7" | word == "8" | word == "9" | word == "." | word == "-")
                            {
                                J = J + 1;
                                word = Mid(TEXT_A, J + 1, 1);
                            }
                            // The sign of R is kept. At the arc step, the sign and the direction
                            // together decide which side of the chord gets the centre.
                            r2 = float.Parse(Mid(TEXT_A, r1 + 2, J - r1 - 1));
                            ab = true;//true or false
                            break;
                        case "I":
                            i1 = J;
                            J = J + 1;
                            word = Mid(TEXT_A, J + 1, 1);
                            while (word == "0" | word == "1" | word == "2" | word == "3" | word == "4" | word == "5" | word == "6" | word == "7" | word == "8" | word == "9" | word == "." | word == "-")
                            {
                                J = J + 1;
                                word = Mid(TEXT_A, J + 1, 1);
                            }
                            i2 = float.Parse(Mid(TEXT_A, i1 + 2, J - i1 - 1));
                            r2 = 0;
                            ab = false;//true or false
                            Act_4 = 1;
                            break;

                        case "J":
                            j1 = J;
                            J = J + 1;
                            word = Mid(TEXT_A, J + 1, 1);
                            while (word == "0" | word == "1" | word == "2" | word == "3" | word == "4" | word == "5" | word == "6" | word == "7" | word == "8" | word == "9" | word == "." | word == "-")
                            {
                                J = J + 1;
                                word = Mid(TEXT_A, J + 1, 1);
                            }
                            j2 = float.Parse(Mid(TEXT_A, j1 + 2, J - j1 - 1));
                            r2 = 0;
                            ab = false;//true or false
                            Act_5 = 1;
                            break;
                        case "K":
                            k1 = J;
                            J = J + 1;
                            word = Mid(TEXT_A, J + 1, 1);
                            while (word == "0" | word == "1" | word == "2" | word == "3" | word == "4" | word == "5" | word == "6" | word == "7" | word == "8" | word == "9" | word == "." | word == "-")
                            {
                                J = J + 1;
                                word = Mid(TEXT_A, J + 1, 1);
                            }
                            k2 = float.Parse(Mid(TEXT_A, k1 + 2, J - k1 - 1));
                            r2 = 0;
                            ab = false;//true or false
                            break;

                        // Every other character, such as spaces, N, F, S, M or their digits, is
                        // skipped one at a time. A newline reaches this case only when no word
                        // ended right before it.
                        default:
                            J = J + 1;
                            break;
                    }
                    // The search finds a newline at J only when the character at J is itself a
                    // newline, so this is the end-of-block test. Each letter case leaves J on the
                    // character after its number, so a newline right after a value is caught. A
                    // last line with no newline after it is never emitted, and an empty line adds
                    // no block.
                    n1 = TEXT_A.IndexOf('\n', J);
                    if (n1 == J) //改行したら
                    {

                        // X and Y were both given, so the move runs from the previous X,Y (row 0)
                        // to the current X,Y (row 1).
                        if (Act_1 == 1 & Act_2 == 1)//X座標、Y座標がセットされていたら
                        {
                            // When this box is checked, entities carry only X and Y. Otherwise
                            // they also carry Z in groups 30 and 31.
                            if (checkBox_2D3D_Layer.Checked == true) //2D
                            {
                                // A rapid move is written only when checkBox_G00OUT is checked.
                                // With it cleared, G_Val 0 fails all three tests and the slot
                                // stays null.
                                if (G_Val == 0 & checkBox_G00OUT.Checked == true)
                                {
                                    // LINE groups: 8 is the layer, 6 the line type, 62 the colour,
                                    // 10/20 the start point and 11/21 the end point. Rapid moves
                                    // use the HIDDEN line type, colour 4 and the G00XY layer.
                                    TEXT_B[n] = "LINE\n  8\n" + G00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n"
                                        + numerical_check(1, bb[0, 1].ToString()) + "\n 20\n" + numerical_check(1, bb[0, 2].ToString()) + "\n 11\n"
                                        + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n" + numerical_check(1, bb[1, 2].ToString()) + "\n  0\n";
                                }
                                else if (G_Val == 1)
                                {
                                    // A feed move is drawn as a solid line in colour 7 on the
                                    // G01XY layer, with the same points as the rapid case.
                                    TEXT_B[n] = "LINE\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n"
                                        + numerical_check(1, bb[0, 1].ToString()) + "\n 20\n" + numerical_check(1, bb[0, 2].ToString()) + "\n 11\n"
                                        + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n" + numerical_check(1, bb[1, 2].ToString()) + "\n  0\n";
                                }
                                else if (G_Val >= 2)//中心取得
                                {
                                    // An axis named on this line takes its start from the previous
                                    // row. An axis not named starts and ends at its current value.
                                    // Inside this both-axes branch the first test is the one that
                                    // holds.
                                    if (Act_1 == 1 & Act_2 == 1)
                                    {
                                        OLD_X_Axis = bb[0, 1]; OLD_Y_Axis = bb[0, 2];
                                        New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                    }
                                    else if (Act_1 == 1 & Act_2 == 0)
                                    {
                                        OLD_X_Axis = bb[0, 1]; OLD_Y_Axis = bb[1, 2];
                                        New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                    }
                                    else if (Act_1 == 0 & Act_2 == 1)
                                    {
                                        OLD_X_Axis = bb[1, 1]; OLD_Y_Axis = bb[0, 2];
                                        New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                    }
                                    else if (Act_1 == 0 & Act_2 == 0)
                                    {
                                        OLD_X_Axis = bb[1, 1]; OLD_Y_Axis = bb[1, 2];
                                        New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                    }
                                    // kk and MM are the chord spans used by the half-circle test
                                    // below.
                                    kk = New_X_Axis - OLD_X_Axis;
                                    MM = New_Y_Axis - OLD_Y_Axis;

                                    // Radius mode: the centre is found from the two end points and
                                    // R. Which side of the chord it lies on depends on G02 or G03
                                    // and on the sign of R.
                                    if (ab == true)//r指定
                                    {
                                        // Clockwise move. A positive R puts the centre on the
                                        // right of the direction of travel, and a negative R on
                                        // the left.
                                        if (G_Val == 2)//G02
                                        {
                                            // Half-circle test: twice |R| is compared by exact
                                            // float equality with the chord length rounded to two
                                            // decimals. Example: (0,0) to (10,0) with R5 gives 10
                                            // == 10, so the centre is the midpoint (5,0).
                                            if ((float)Math.Abs(r2) * 2 == ((float)Math.Round(Math.Pow(Math.Pow((float)kk, 2) + Math.Pow((float)MM, 2), 0.5), 2)))//直径
                                            {
                                                // The centre is the chord midpoint, rounded to two
                                                // decimals.
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis), 2);
                                            }
                                            else if (r2 > 0)
                                            {
                                                // XX is the chord length and YY = sqrt(R² − (XX/2)²)
                                                // is the midpoint-to-centre distance. The centre is
                                                // the midpoint plus (WW, −ZZ). Example: (0,0) to
                                                // (10,0) with R13 gives XX 10, YY 12, ZZ 12 and WW
                                                // 0, so the centre is (5,−12), right of travel along
                                                // +X. If R is shorter than half the chord, the
                                                // square root gives NaN.
                                                XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis + WW), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis - ZZ), 2);
                                            }
                                            else
                                            {
                                                // For a negative R the same distances are used,
                                                // since R is squared, but the offset is reversed to
                                                // (−WW, +ZZ). Example: (0,0) to (10,0) with R−13
                                                // gives the centre (5,12).
                                                XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis - WW), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis + ZZ), 2);
                                            }
                                        }
                                        else
                                        {
                                            // This is the same half-circle test as for G02. A
                                            // matching chord puts the centre at the midpoint
                                            // whichever direction the move takes.
                                            if ((float)Math.Abs(r2) * 2 == ((float)Math.Round(Math.Pow(Math.Pow((float)kk, 2) + Math.Pow((float)MM, 2), 0.5), 2)))//直径
                                            {
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis), 2);
                                            }
                                            else if (r2 > 0)
                                            {
                                                // G03 with a positive R puts the centre left of
                                                // travel at midpoint + (−WW, +ZZ). Example: (0,0) to
                                                // (10,0) with R13 gives (5,12).
                                                XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis - WW), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis + ZZ), 2);
                                            }
                                            else
                                            {
                                                // G03 with a negative R puts the centre right of
                                                // travel at midpoint + (WW, −ZZ). Example: (0,0) to
                                                // (10,0) with R−13 gives (5,−12).
                                                XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis + WW), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis - ZZ), 2);
                                            }
                                        }
                                        // NaN arises when R is shorter than half the chord, and
                                        // also when the start equals the end with a nonzero R,
                                        // because YY / XX is then infinite and 0 times infinity is
                                        // NaN. Only x_Origin is tested. Returning ends the whole
                                        // conversion before anything is written and leaves the
                                        // progress bar as it is.
                                        if (Double.IsNaN((double)x_Origin) == true)
                                        {
                                            MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません");
                                            return;
                                        }
                                    }
                                    else if (ab == false)//ijk指定
                                    {
                                        x_Origin = OLD_X_Axis + i2; //新しい中心
                                        y_Origin = OLD_Y_Axis + j2;
                                        r2 = (float)(Math.Pow(Math.Pow((New_X_Axis - x_Origin), 2) + Math.Pow((New_Y_Axis - y_Origin), 2), 0.5));
                                    }

                                    //X軸から、逆時計回りを正の数にして反転　時計回りを負の数にして反転
                                    OO = (float)Math.Atan2((OLD_Y_Axis - y_Origin), (OLD_X_Axis - x_Origin)) * 180 / 3.1415925f;
                                    PP = (float)Math.Atan2((New_Y_Axis - y_Origin), (New_X_Axis - x_Origin)) * 180 / 3.1415925f;
                                    if (OO < 0)
                                        OO = 360 + OO; //-値を+に
                                    if (PP < 0)
                                        PP = 360 + PP;
                                    // DXF draws an ARC counterclockwise from group 50 to group 51,
                                    // so for G02 the start and end angles are swapped and G03
                                    // keeps them. Example: G02 from (0,10) to (10,0) around the
                                    // origin gives OO 90 and PP 0, which are swapped to 50 = 0 and
                                    // 51 = 90.
                                    if (G_Val == 2) //当該行左右反転
                                    {               //行ごとＧ０２、Ｇ０３
                                        QQ = OO; OO = PP; PP = QQ;
                                    }

                                    // When the start and end coincide, either in bb or in the
                                    // chosen points, a full CIRCLE is written instead of a
                                    // zero-length arc. Its radius is r2 as it stands, without
                                    // Math.Abs.
                                    if ((bb[0, 1] == bb[1, 1] & bb[0, 2] == bb[1, 2]) | (OLD_X_Axis == New_X_Axis & OLD_Y_Axis == New_Y_Axis))//同じ位置なら円
                                    {
                                        // CIRCLE groups: 10/20 are the centre and 40 is the
                                        // radius, on the G01XY layer with a solid line type and
                                        // colour 7.
                                        TEXT_B[n] = "CIRCLE\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, x_Origin.ToString()) + "\n 20\n"
                                            + numerical_check(1, y_Origin.ToString()) + "\n 40\n" + numerical_check(1, r2.ToString()) + "\n  0\n";

                                    }
                                    else
                                    {
                                        // ARC groups: 10/20 are the centre, 40 is |r2|, 50 is the
                                        // start angle and 51 the end angle, after the G02 swap.
                                        TEXT_B[n] = "ARC\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, x_Origin.ToString()) + "\n 20\n" + numerical_check(1, y_Origin.ToString())//ARC円弧は2D形状。半径以外時計回り
                                        + "\n 40\n" + numerical_check(1, Math.Abs(r2).ToString()) + "\n 50\n" + numerical_check(1, OO.ToString()) + "\n 51\n" + numerical_check(1, PP.ToString()) + "\n  0\n";

                                    }
                                }
                            }
                            else//3D
                            {
                                // 3D output with Z in the block: the move is always a straight
                                // three-dimensional LINE. Because the feed test is G_Val >= 1, G02
                                // and G03 blocks that also change Z are drawn as straight lines
                                // from start to end.
                                if (Act_3 == 1)
                                {
                                    // A rapid move goes from (previous X, previous Y, previous Z)
                                    // to the current point on the G00XYZ layer with the HIDDEN
                                    // line type. Groups 30 and 31 carry the two Z values.
                                    if (G_Val == 0 & checkBox_G00OUT.Checked == true)
                                    {
                                        TEXT_B[n] = "LINE\n  8\n" + G00XYZ_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, bb[0, 1].ToString()) + "\n 20\n"
                                            + numerical_check(1, bb[0, 2].ToString()) + "\n 30\n" + numerical_check(1, bb[0, 3].ToString()) + "\n 11\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n"
                                            + numerical_check(1, bb[1, 2].ToString()) + "\n 31\n" + numerical_check(1, bb[1, 3].ToString()) + "\n  0\n";
                                    }
                                    else if (G_Val >= 1)
                                    {
                                        // A feed move, or an arc that also moves in Z, is drawn as
                                        // a solid line on the G01XYZ layer with colour 7.
                                        TEXT_B[n] = "LINE\n  8\n" + G01XYZ_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, bb[0, 1].ToString()) + "\n 20\n"
                                            + numerical_check(1, bb[0, 2].ToString()) + "\n 30\n" + numerical_check(1, bb[0, 3].ToString()) + "\n 11\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n"
                                            + numerical_check(1, bb[1, 2].ToString()) + "\n 31\n" + numerical_check(1, bb[1, 3].ToString()) + "\n  0\n";
                                    }

                                }
                                else
                                {
                                    // No Z in this block, so both ends use the current Z from
                                    // bb[1,3] and the line stays level.
                                    if (G_Val == 0 & checkBox_G00OUT.Checked == true)
                                    {
                                        TEXT_B[n] = "LINE\n  8\n" + G00XYZ_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, bb[0, 1].ToString()) + "\n 20\n"
                                            + numerical_check(1, bb[0, 2].ToString()) + "\n 30\n" + numerical_check(1, bb[1, 3].ToString()) + "\n 11\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n"
                                            + numerical_check(1, bb[1, 2].ToString()) + "\n 31\n" + numerical_check(1, bb[1, 3].ToString()) + "\n  0\n";
                                    }
                                    else if (G_Val == 1)
                                    {
                                        // A level feed line on the G01XYZ layer, with the start
                                        // and end Z both taken from the current Z.
                                        TEXT_B[n] = "LINE\n  8\n" + G01XYZ_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, bb[0, 1].ToString()) + "\n 20\n"
                                            + numerical_check(1, bb[0, 2].ToString()) + "\n 30\n" + numerical_check(1, bb[1, 3].ToString()) + "\n 11\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n"
                                            + numerical_check(1, bb[1, 2].ToString()) + "\n 31\n" + numerical_check(1, bb[1, 3].ToString()) + "\n  0\n";
                                    }
                                    else if (G_Val >= 2)
                                    {
                                        // The both-axes branch again means the start point comes
                                        // from the previous row for X and Y.
                                        if (Act_1 == 1 & Act_2 == 1)
                                        {
                                            OLD_X_Axis = bb[0, 1]; OLD_Y_Axis = bb[0, 2];
                                            New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                        }
                                        else if (Act_1 == 1 & Act_2 == 0)
                                        {
                                            OLD_X_Axis = bb[0, 1]; OLD_Y_Axis = bb[1, 2];
                                            New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                        }
                                        else if (Act_1 == 0 & Act_2 == 1)
                                        {
                                            OLD_X_Axis = bb[1, 1]; OLD_Y_Axis = bb[0, 2];
                                            New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                        }
                                        else if (Act_1 == 0 & Act_2 == 0)
                                        {
                                            OLD_X_Axis = bb[1, 1]; OLD_Y_Axis = bb[1, 2];
                                            New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                        }
                                        kk = New_X_Axis - OLD_X_Axis;
                                        MM = New_Y_Axis - OLD_Y_Axis;

                                        // The R-mode rules match the 2D case: G02 with a positive
                                        // R, or G03 with a negative R, puts the centre right of
                                        // travel, and the other two combinations put it left.
                                        if (ab == true)//r指定
                                        {
                                            if (G_Val == 2)//G02
                                            {
                                                // This is the same half-circle test: twice |R| must
                                                // equal the chord rounded to two decimals for the
                                                // midpoint to be used as the centre.
                                                if ((float)Math.Abs(r2) * 2 == ((float)Math.Round(Math.Pow(Math.Pow((float)kk, 2) + Math.Pow((float)MM, 2), 0.5), 2)))//直径
                                                {
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis), 2);
                                                }
                                                else if (r2 > 0)
                                                {
                                                    // Example: G02 from (0,0) to (0,10) with R13: XX 10,
                                                    // YY 12, ZZ 0, WW 12, so the centre is (12,5), right
                                                    // of travel along +Y.
                                                    XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                    YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                    ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                    WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis + WW), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis - ZZ), 2);
                                                }
                                                else
                                                {
                                                    // A negative R with G02 mirrors the centre across
                                                    // the chord. With the same points as above, the
                                                    // centre would be (−12,5).
                                                    XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                    YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                    ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                    WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis - WW), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis + ZZ), 2);
                                                }
                                            }
                                            else
                                            {
                                                // The G03 path is the same as in 2D: the half-circle
                                                // test first, then the signed-R side choice.
                                                if ((float)Math.Abs(r2) * 2 == ((float)Math.Round(Math.Pow(Math.Pow((float)kk, 2) + Math.Pow((float)MM, 2), 0.5), 2)))//直径
                                                {
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis), 2);
                                                }
                                                else if (r2 > 0)
                                                {
                                                    // G03 with a positive R puts the centre left of
                                                    // travel. Example: (0,0) to (0,10) with R13 gives
                                                    // (−12,5).
                                                    XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                    YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                    ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                    WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis - WW), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis + ZZ), 2);
                                                }
                                                else
                                                {
                                                    // G03 with a negative R puts the centre right of
                                                    // travel. The same points give (12,5).
                                                    XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                    YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                    ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                    WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis + WW), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis - ZZ), 2);
                                                }
                                            }
                                            // The same NaN guard as in 2D: an impossible radius,
                                            // or a coincident start and end with a nonzero R,
                                            // stops the whole conversion with nothing written.
                                            if (Double.IsNaN((double)x_Origin) == true)
                                            {
                                                MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません");
                                                return;
                                            }
                                        }
                                        else if (ab == false)//ijk指定
                                        {
                                            x_Origin = OLD_X_Axis + i2; //新しい中心
                                            y_Origin = OLD_Y_Axis + j2;
                                            r2 = (float)(Math.Pow(Math.Pow((New_X_Axis - x_Origin), 2) + Math.Pow((New_Y_Axis - y_Origin), 2), 0.5));
                                        }

                                        //X軸から、逆時計回りを正の数にして反転　時計回りを負の数にして反転
                                        OO = (float)Math.Atan2((OLD_Y_Axis - y_Origin), (OLD_X_Axis - x_Origin)) * 180 / 3.1415925f;
                                        PP = (float)Math.Atan2((New_Y_Axis - y_Origin), (New_X_Axis - x_Origin)) * 180 / 3.1415925f;
                                        if (OO < 0)
                                            OO = 360 + OO; //-値を+に
                                        if (PP < 0)
                                            PP = 360 + PP;
                                        if (G_Val == 2) //当該行左右反転
                                        {               //行ごとＧ０２、Ｇ０３
                                            QQ = OO; OO = PP; PP = QQ;
                                        }
                                        // Full circle in 3D: the same coincidence test, with the
                                        // current Z added as group 30.
                                        if ((bb[0, 1] == bb[1, 1] & bb[0, 2] == bb[1, 2]) | (OLD_X_Axis == New_X_Axis & OLD_Y_Axis == New_Y_Axis))//同じ位置なら円
                                        {
                                            TEXT_B[n] = "CIRCLE\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, x_Origin.ToString()) + "\n 20\n"
                                                + numerical_check(1, y_Origin.ToString()) + "\n 30\n" + numerical_check(1, bb[1, 3].ToString()) + "\n 40\n" + numerical_check(1, r2.ToString()) + "\n  0\n";

                                        }
                                        else
                                        {
                                            // The 3D ARC carries its height in group 30. Groups 50
                                            // and 51 are still measured in the XY plane.
                                            TEXT_B[n] = "ARC\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, x_Origin.ToString()) + "\n 20\n" + numerical_check(1, y_Origin.ToString()) + "\n 30\n" + numerical_check(1, bb[1, 3].ToString())
                                            + "\n 40\n" + numerical_check(1, Math.Abs(r2).ToString()) + "\n 50\n" + numerical_check(1, OO.ToString()) + "\n 51\n" + numerical_check(1, PP.ToString()) + "\n  0\n";


                                        }
                                    }
                                }
                            }

                            Act_1 = 0; //初期化
                            Act_2 = 0;
                            Act_3 = 0;
                            Act_4 = 0;
                            Act_5 = 0;

                            i2 = 0; j2 = 0; //初期化


                        }
                        else if (Act_1 == 1)
                        {
                            // The 2D output for an X-only move uses the previous X with the
                            // current Y as the start point.
                            if (checkBox_2D3D_Layer.Checked == true) //2D
                            {
                                if (G_Val == 0 & checkBox_G00OUT.Checked == true)
                                {
                                    // A rapid move on the G00XY layer, written only when
                                    // checkBox_G00OUT is checked.
                                    TEXT_B[n] = "LINE\n  8\n" + G00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n"
                                        + numerical_check(1, bb[0, 1].ToString()) + "\n 20\n" + numerical_check(1, bb[1, 2].ToString()) + "\n 11\n"
                                        + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n" + numerical_check(1, bb[1, 2].ToString()) + "\n  0\n";
                                }
                                else if (G_Val == 1)
                                {
                                    // A feed move on the G01XY layer. Group 20 and group 21 both
                                    // carry the current Y.
                                    TEXT_B[n] = "LINE\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n"
                                        + numerical_check(1, bb[0, 1].ToString()) + "\n 20\n" + numerical_check(1, bb[1, 2].ToString()) + "\n 11\n"
                                        + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n" + numerical_check(1, bb[1, 2].ToString()) + "\n  0\n";
                                }
                                else if (G_Val >= 2)//中心取得
                                {
                                    // Here Act_2 is 0, so the second test holds and the arc starts
                                    // at (previous X, current Y).
                                    if (Act_1 == 1 & Act_2 == 1)
                                    {
                                        OLD_X_Axis = bb[0, 1]; OLD_Y_Axis = bb[0, 2];
                                        New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                    }
                                    else if (Act_1 == 1 & Act_2 == 0)
                                    {
                                        OLD_X_Axis = bb[0, 1]; OLD_Y_Axis = bb[1, 2];
                                        New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                    }
                                    else if (Act_1 == 0 & Act_2 == 1)
                                    {
                                        OLD_X_Axis = bb[1, 1]; OLD_Y_Axis = bb[0, 2];
                                        New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                    }
                                    else if (Act_1 == 0 & Act_2 == 0)
                                    {
                                        OLD_X_Axis = bb[1, 1]; OLD_Y_Axis = bb[1, 2];
                                        New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                    }
                                    kk = New_X_Axis - OLD_X_Axis;
                                    MM = New_Y_Axis - OLD_Y_Axis;

                                    // The radius-mode centre rules match the both-axes branch.
                                    // Only the start point differs, because Y did not move.
                                    if (ab == true)//r指定
                                    {
                                        if (G_Val == 2)//G02
                                        {
                                            // Example: from (0,5), G02 X10 R5: the chord is 10,
                                            // equal to twice the radius, so the centre is (5,5).
                                            if ((float)Math.Abs(r2) * 2 == ((float)Math.Round(Math.Pow(Math.Pow((float)kk, 2) + Math.Pow((float)MM, 2), 0.5), 2)))//直径
                                            {
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis), 2);
                                            }
                                            else if (r2 > 0)
                                            {
                                                // A positive R with G02 puts the centre right of
                                                // travel, as traced in the both-axes branch.
                                                XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis + WW), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis - ZZ), 2);
                                            }
                                            else
                                            {
                                                // A negative R with G02 puts the centre left of
                                                // travel.
                                                XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis - WW), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis + ZZ), 2);
                                            }
                                        }
                                        else
                                        {
                                            // G03 in the X-only branch: the same half-circle test,
                                            // then the sides are swapped compared with G02.
                                            if ((float)Math.Abs(r2) * 2 == ((float)Math.Round(Math.Pow(Math.Pow((float)kk, 2) + Math.Pow((float)MM, 2), 0.5), 2)))//直径
                                            {
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis), 2);
                                            }
                                            else if (r2 > 0)
                                            {
                                                XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis - WW), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis + ZZ), 2);
                                            }
                                            else
                                            {
                                                XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis + WW), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis - ZZ), 2);
                                            }
                                        }
                                        // The same NaN guard: an impossible R ends the conversion
                                        // here too.
                                        if (Double.IsNaN((double)x_Origin) == true)
                                        {
                                            MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません");
                                            return;
                                        }
                                    }
                                    else if (ab == false)//ijk指定
                                    {
                                        x_Origin = OLD_X_Axis + i2; //新しい中心
                                        y_Origin = OLD_Y_Axis + j2;
                                        r2 = (float)(Math.Pow(Math.Pow((New_X_Axis - x_Origin), 2) + Math.Pow((New_Y_Axis - y_Origin), 2), 0.5));
                                    }

                                    //X軸から、逆時計回りを正の数にして反転　時計回りを負の数にして反転
                                    OO = (float)Math.Atan2((OLD_Y_Axis - y_Origin), (OLD_X_Axis - x_Origin)) * 180 / 3.1415925f;
                                    PP = (float)Math.Atan2((New_Y_Axis - y_Origin), (New_X_Axis - x_Origin)) * 180 / 3.1415925f;
                                    if (OO < 0)
                                        OO = 360 + OO; //-値を+に
                                    if (PP < 0)
                                        PP = 360 + PP;
                                    if (G_Val == 2) //当該行左右反転
                                    {               //行ごとＧ０２、Ｇ０３
                                        QQ = OO; OO = PP; PP = QQ;
                                    }
                                    // Full-circle test and output, as in the both-axes branch.
                                    if ((bb[0, 1] == bb[1, 1] & bb[0, 2] == bb[1, 2]) | (OLD_X_Axis == New_X_Axis & OLD_Y_Axis == New_Y_Axis))//同じ位置なら円
                                    {
                                        TEXT_B[n] = "CIRCLE\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, x_Origin.ToString()) + "\n 20\n"
                                            + numerical_check(1, y_Origin.ToString()) + "\n 40\n" + numerical_check(1, r2.ToString()) + "\n  0\n";

                                    }
                                    else
                                    {
                                        TEXT_B[n] = "ARC\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, x_Origin.ToString()) + "\n 20\n" + numerical_check(1, y_Origin.ToString())//ARC円弧は2D形状。半径以外時計回り
                                        + "\n 40\n" + numerical_check(1, Math.Abs(r2).ToString()) + "\n 50\n" + numerical_check(1, OO.ToString()) + "\n 51\n" + numerical_check(1, PP.ToString()) + "\n  0\n";

                                    }
                                }
                            }
                            else//3D
                            {
                                // 3D X-only move with Z: the start is (previous X, current Y,
                                // previous Z). G_Val >= 1 again turns arcs that move in Z into
                                // straight lines.
                                if (Act_3 == 1)
                                {
                                    if (G_Val == 0 & checkBox_G00OUT.Checked == true)
                                    {
                                        // A rapid move on the G00XYZ layer with the HIDDEN line
                                        // type.
                                        TEXT_B[n] = "LINE\n  8\n" + G00XYZ_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, bb[0, 1].ToString()) + "\n 20\n"
                                            + numerical_check(1, bb[1, 2].ToString()) + "\n 30\n" + numerical_check(1, bb[0, 3].ToString()) + "\n 11\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n"
                                            + numerical_check(1, bb[1, 2].ToString()) + "\n 31\n" + numerical_check(1, bb[1, 3].ToString()) + "\n  0\n";
                                    }
                                    else if (G_Val >= 1)
                                    {
                                        // A feed move on the G01XYZ layer.
                                        TEXT_B[n] = "LINE\n  8\n" + G01XYZ_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, bb[0, 1].ToString()) + "\n 20\n"
                                            + numerical_check(1, bb[1, 2].ToString()) + "\n 30\n" + numerical_check(1, bb[0, 3].ToString()) + "\n 11\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n"
                                            + numerical_check(1, bb[1, 2].ToString()) + "\n 31\n" + numerical_check(1, bb[1, 3].ToString()) + "\n  0\n";
                                    }

                                }
                                else
                                {
                                    // X-only move without Z: both ends sit at the current Z.
                                    if (G_Val == 0 & checkBox_G00OUT.Checked == true)
                                    {
                                        TEXT_B[n] = "LINE\n  8\n" + G00XYZ_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, bb[0, 1].ToString()) + "\n 20\n"
                                            + numerical_check(1, bb[1, 2].ToString()) + "\n 30\n" + numerical_check(1, bb[1, 3].ToString()) + "\n 11\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n"
                                            + numerical_check(1, bb[1, 2].ToString()) + "\n 31\n" + numerical_check(1, bb[1, 3].ToString()) + "\n  0\n";
                                    }
                                    else if (G_Val == 1)
                                    {
                                        TEXT_B[n] = "LINE\n  8\n" + G01XYZ_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, bb[0, 1].ToString()) + "\n 20\n"
                                            + numerical_check(1, bb[1, 2].ToString()) + "\n 30\n" + numerical_check(1, bb[1, 3].ToString()) + "\n 11\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n"
                                            + numerical_check(1, bb[1, 2].ToString()) + "\n 31\n" + numerical_check(1, bb[1, 3].ToString()) + "\n  0\n";
                                    }
                                    else if (G_Val >= 2)
                                    {
                                        // The X-only arc without Z in 3D uses the same centre
                                        // construction, with group 30 from the current Z.
                                        if (Act_1 == 1 & Act_2 == 1)
                                        {
                                            OLD_X_Axis = bb[0, 1]; OLD_Y_Axis = bb[0, 2];
                                            New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                        }
                                        else if (Act_1 == 1 & Act_2 == 0)
                                        {
                                            OLD_X_Axis = bb[0, 1]; OLD_Y_Axis = bb[1, 2];
                                            New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                        }
                                        else if (Act_1 == 0 & Act_2 == 1)
                                        {
                                            OLD_X_Axis = bb[1, 1]; OLD_Y_Axis = bb[0, 2];
                                            New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                        }
                                        else if (Act_1 == 0 & Act_2 == 0)
                                        {
                                            OLD_X_Axis = bb[1, 1]; OLD_Y_Axis = bb[1, 2];
                                            New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                        }
                                        kk = New_X_Axis - OLD_X_Axis;
                                        MM = New_Y_Axis - OLD_Y_Axis;

                                        // The radius-mode side choice is the same: G02 with a
                                        // positive R, or G03 with a negative R, puts the centre
                                        // right of travel.
                                        if (ab == true)//r指定
                                        {
                                            if (G_Val == 2)//G02
                                            {
                                                if ((float)Math.Abs(r2) * 2 == ((float)Math.Round(Math.Pow(Math.Pow((float)kk, 2) + Math.Pow((float)MM, 2), 0.5), 2)))//直径
                                                {
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis), 2);
                                                }
                                                else if (r2 > 0)
                                                {
                                                    XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                    YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                    ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                    WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis + WW), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis - ZZ), 2);
                                                }
                                                else
                                                {
                                                    XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                    YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                    ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                    WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis - WW), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis + ZZ), 2);
                                                }
                                            }
                                            else
                                            {
                                                if ((float)Math.Abs(r2) * 2 == ((float)Math.Round(Math.Pow(Math.Pow((float)kk, 2) + Math.Pow((float)MM, 2), 0.5), 2)))//直径
                                                {
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis), 2);
                                                }
                                                else if (r2 > 0)
                                                {
                                                    XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                    YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                    ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                    WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis - WW), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis + ZZ), 2);
                                                }
                                                else
                                                {
                                                    XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                    YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                    ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                    WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis + WW), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis - ZZ), 2);
                                                }
                                            }
                                            // The NaN guard stops the whole conversion.
                                            if (Double.IsNaN((double)x_Origin) == true)
                                            {
                                                MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません");
                                                return;
                                            }
                                        }
                                        else if (ab == false)//ijk指定
                                        {
                                            x_Origin = OLD_X_Axis + i2; //新しい中心
                                            y_Origin = OLD_Y_Axis + j2;
                                            r2 = (float)(Math.Pow(Math.Pow((New_X_Axis - x_Origin), 2) + Math.Pow((New_Y_Axis - y_Origin), 2), 0.5));
                                        }

                                        //X軸から、逆時計回りを正の数にして反転　時計回りを負の数にして反転
                                        OO = (float)Math.Atan2((OLD_Y_Axis - y_Origin), (OLD_X_Axis - x_Origin)) * 180 / 3.1415925f;
                                        PP = (float)Math.Atan2((New_Y_Axis - y_Origin), (New_X_Axis - x_Origin)) * 180 / 3.1415925f;
                                        if (OO < 0)
                                            OO = 360 + OO; //-値を+に
                                        if (PP < 0)
                                            PP = 360 + PP;
                                        if (G_Val == 2) //当該行左右反転
                                        {               //行ごとＧ０２、Ｇ０３
                                            QQ = OO; OO = PP; PP = QQ;
                                        }
                                        // The full-circle test and the CIRCLE or ARC output, with
                                        // Z in group 30.
                                        if ((bb[0, 1] == bb[1, 1] & bb[0, 2] == bb[1, 2]) | (OLD_X_Axis == New_X_Axis & OLD_Y_Axis == New_Y_Axis))//同じ位置なら円
                                        {
                                            TEXT_B[n] = "CIRCLE\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, x_Origin.ToString()) + "\n 20\n"
                                                + numerical_check(1, y_Origin.ToString()) + "\n 30\n" + numerical_check(1, bb[1, 3].ToString()) + "\n 40\n" + numerical_check(1, r2.ToString()) + "\n  0\n";

                                        }
                                        else
                                        {
                                            TEXT_B[n] = "ARC\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, x_Origin.ToString()) + "\n 20\n" + numerical_check(1, y_Origin.ToString()) + "\n 30\n" + numerical_check(1, bb[1, 3].ToString())
                                            + "\n 40\n" + numerical_check(1, Math.Abs(r2).ToString()) + "\n 50\n" + numerical_check(1, OO.ToString()) + "\n 51\n" + numerical_check(1, PP.ToString()) + "\n  0\n";


                                        }
                                    }
                                }
                            }
                            // Act_2 is not reset here because it is already 0 in this branch. ab,
                            // r2, G_Val, ma and bb keep their values into the next block.
                            Act_1 = 0; //初期化
                            Act_3 = 0;
                            Act_4 = 0;
                            Act_5 = 0;

                            i2 = 0; j2 = 0; //初期化


                        }
                        else if (Act_2 == 1)
                        {
                            if (checkBox_2D3D_Layer.Checked == true) //2D
                            {
                                // The 2D rapid or feed output uses (current X, previous Y) as the
                                // start point.
                                if (G_Val == 0 & checkBox_G00OUT.Checked == true)
                                {
                                    TEXT_B[n] = "LINE\n  8\n" + G00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n"
                                        + numerical_check(1, bb[1, 1].ToString()) + "\n 20\n" + numerical_check(1, bb[0, 2].ToString()) + "\n 11\n"
                                        + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n" + numerical_check(1, bb[1, 2].ToString()) + "\n  0\n";
                                }
                                else if (G_Val == 1)
                                {
                                    TEXT_B[n] = "LINE\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n"
                                        + numerical_check(1, bb[1, 1].ToString()) + "\n 20\n" + numerical_check(1, bb[0, 2].ToString()) + "\n 11\n"
                                        + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n" + numerical_check(1, bb[1, 2].ToString()) + "\n  0\n";
                                }
                                else if (G_Val >= 2)//中心取得
                                {
                                    // Here Act_1 is 0 and Act_2 is 1, so the third test holds and
                                    // the arc starts at (current X, previous Y).
                                    if (Act_1 == 1 & Act_2 == 1)
                                    {
                                        OLD_X_Axis = bb[0, 1]; OLD_Y_Axis = bb[0, 2];
                                        New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                    }
                                    else if (Act_1 == 1 & Act_2 == 0)
                                    {
                                        OLD_X_Axis = bb[0, 1]; OLD_Y_Axis = bb[1, 2];
                                        New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                    }
                                    else if (Act_1 == 0 & Act_2 == 1)
                                    {
                                        OLD_X_Axis = bb[1, 1]; OLD_Y_Axis = bb[0, 2];
                                        New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                    }
                                    else if (Act_1 == 0 & Act_2 == 0)
                                    {
                                        OLD_X_Axis = bb[1, 1]; OLD_Y_Axis = bb[1, 2];
                                        New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                    }
                                    kk = New_X_Axis - OLD_X_Axis;
                                    MM = New_Y_Axis - OLD_Y_Axis;

                                    // The radius-mode centre rules are shared with the other
                                    // branches. Only the start point differs.
                                    if (ab == true)//r指定
                                    {
                                        if (G_Val == 2)//G02
                                        {
                                            // Example: from (0,0), G03 Y10 R5: the chord is 10, so
                                            // the centre is the midpoint (0,5).
                                            if ((float)Math.Abs(r2) * 2 == ((float)Math.Round(Math.Pow(Math.Pow((float)kk, 2) + Math.Pow((float)MM, 2), 0.5), 2)))//直径
                                            {
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis), 2);
                                            }
                                            else if (r2 > 0)
                                            {
                                                // A positive R with G02 puts the centre right of
                                                // travel.
                                                XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis + WW), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis - ZZ), 2);
                                            }
                                            else
                                            {
                                                // A negative R with G02 puts the centre left of
                                                // travel.
                                                XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis - WW), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis + ZZ), 2);
                                            }
                                        }
                                        else
                                        {
                                            // For G03, twice |R| is tested against the rounded
                                            // chord before either side is chosen.
                                            if ((float)Math.Abs(r2) * 2 == ((float)Math.Round(Math.Pow(Math.Pow((float)kk, 2) + Math.Pow((float)MM, 2), 0.5), 2)))//直径
                                            {
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis), 2);
                                            }
                                            else if (r2 > 0)
                                            {
                                                XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis - WW), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis + ZZ), 2);
                                            }
                                            else
                                            {
                                                XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis + WW), 2); //新しい中心
                                                y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis - ZZ), 2);
                                            }
                                        }
                                        // NaN from an impossible radius aborts the conversion.
                                        if (Double.IsNaN((double)x_Origin) == true)
                                        {
                                            MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません");
                                            return;
                                        }
                                    }
                                    else if (ab == false)//ijk指定
                                    {
                                        x_Origin = OLD_X_Axis + i2; //新しい中心
                                        y_Origin = OLD_Y_Axis + j2;
                                        r2 = (float)(Math.Pow(Math.Pow((New_X_Axis - x_Origin), 2) + Math.Pow((New_Y_Axis - y_Origin), 2), 0.5));
                                    }

                                    //X軸から、逆時計回りを正の数にして反転　時計回りを負の数にして反転
                                    OO = (float)Math.Atan2((OLD_Y_Axis - y_Origin), (OLD_X_Axis - x_Origin)) * 180 / 3.1415925f;
                                    PP = (float)Math.Atan2((New_Y_Axis - y_Origin), (New_X_Axis - x_Origin)) * 180 / 3.1415925f;
                                    if (OO < 0)
                                        OO = 360 + OO; //-値を+に
                                    if (PP < 0)
                                        PP = 360 + PP;
                                    // For G02 the start and end angles are swapped.
                                    if (G_Val == 2) //当該行左右反転
                                    {               //行ごとＧ０２、Ｇ０３
                                        QQ = OO; OO = PP; PP = QQ;
                                    }
                                    if ((bb[0, 1] == bb[1, 1] & bb[0, 2] == bb[1, 2]) | (OLD_X_Axis == New_X_Axis & OLD_Y_Axis == New_Y_Axis))//同じ位置なら円
                                    {
                                        TEXT_B[n] = "CIRCLE\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, x_Origin.ToString()) + "\n 20\n"
                                            + numerical_check(1, y_Origin.ToString()) + "\n 40\n" + numerical_check(1, r2.ToString()) + "\n  0\n";

                                    }
                                    else
                                    {
                                        TEXT_B[n] = "ARC\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, x_Origin.ToString()) + "\n 20\n" + numerical_check(1, y_Origin.ToString())//ARC円弧は2D形状。半径以外時計回り
                                        + "\n 40\n" + numerical_check(1, Math.Abs(r2).ToString()) + "\n 50\n" + numerical_check(1, OO.ToString()) + "\n 51\n" + numerical_check(1, PP.ToString()) + "\n  0\n";

                                    }
                                }
                            }
                            else//3D
                            {
                                // 3D Y-only move with Z: the start is (current X, previous Y,
                                // previous Z).
                                if (Act_3 == 1)
                                {
                                    if (G_Val == 0 & checkBox_G00OUT.Checked == true)
                                    {
                                        TEXT_B[n] = "LINE\n  8\n" + G00XYZ_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 20\n"
                                            + numerical_check(1, bb[0, 2].ToString()) + "\n 30\n" + numerical_check(1, bb[0, 3].ToString()) + "\n 11\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n"
                                            + numerical_check(1, bb[1, 2].ToString()) + "\n 31\n" + numerical_check(1, bb[1, 3].ToString()) + "\n  0\n";
                                    }
                                    else if (G_Val >= 1)
                                    {
                                        TEXT_B[n] = "LINE\n  8\n" + G01XYZ_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 20\n"
                                            + numerical_check(1, bb[0, 2].ToString()) + "\n 30\n" + numerical_check(1, bb[0, 3].ToString()) + "\n 11\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n"
                                            + numerical_check(1, bb[1, 2].ToString()) + "\n 31\n" + numerical_check(1, bb[1, 3].ToString()) + "\n  0\n";
                                    }
                                }
                                else
                                {
                                    // Y-only move without Z: both ends use the current Z.
                                    if (G_Val == 0 & checkBox_G00OUT.Checked == true)
                                    {
                                        TEXT_B[n] = "LINE\n  8\n" + G00XYZ_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 20\n"
                                            + numerical_check(1, bb[0, 2].ToString()) + "\n 30\n" + numerical_check(1, bb[1, 3].ToString()) + "\n 11\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n"
                                            + numerical_check(1, bb[1, 2].ToString()) + "\n 31\n" + numerical_check(1, bb[1, 3].ToString()) + "\n  0\n";
                                    }
                                    else if (G_Val == 1)
                                    {
                                        TEXT_B[n] = "LINE\n  8\n" + G01XYZ_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 20\n"
                                            + numerical_check(1, bb[0, 2].ToString()) + "\n 30\n" + numerical_check(1, bb[1, 3].ToString()) + "\n 11\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n"
                                            + numerical_check(1, bb[1, 2].ToString()) + "\n 31\n" + numerical_check(1, bb[1, 3].ToString()) + "\n  0\n";
                                    }
                                    else if (G_Val >= 2)
                                    {
                                        // The Y-only arc in 3D follows the same steps as in 2D,
                                        // with group 30 taken from the current Z.
                                        if (Act_1 == 1 & Act_2 == 1)
                                        {
                                            OLD_X_Axis = bb[0, 1]; OLD_Y_Axis = bb[0, 2];
                                            New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                        }
                                        else if (Act_1 == 1 & Act_2 == 0)
                                        {
                                            OLD_X_Axis = bb[0, 1]; OLD_Y_Axis = bb[1, 2];
                                            New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                        }
                                        else if (Act_1 == 0 & Act_2 == 1)
                                        {
                                            OLD_X_Axis = bb[1, 1]; OLD_Y_Axis = bb[0, 2];
                                            New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                        }
                                        else if (Act_1 == 0 & Act_2 == 0)
                                        {
                                            OLD_X_Axis = bb[1, 1]; OLD_Y_Axis = bb[1, 2];
                                            New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                                        }
                                        kk = New_X_Axis - OLD_X_Axis;
                                        MM = New_Y_Axis - OLD_Y_Axis;

                                        // The radius-mode side choice matches the earlier
                                        // branches.
                                        if (ab == true)//r指定
                                        {
                                            if (G_Val == 2)//G02
                                            {
                                                if ((float)Math.Abs(r2) * 2 == ((float)Math.Round(Math.Pow(Math.Pow((float)kk, 2) + Math.Pow((float)MM, 2), 0.5), 2)))//直径
                                                {
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis), 2);
                                                }
                                                else if (r2 > 0)
                                                {
                                                    XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                    YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                    ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                    WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis + WW), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis - ZZ), 2);
                                                }
                                                else
                                                {
                                                    XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                    YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                    ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                    WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis - WW), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis + ZZ), 2);
                                                }
                                            }
                                            else
                                            {
                                                if ((float)Math.Abs(r2) * 2 == ((float)Math.Round(Math.Pow(Math.Pow((float)kk, 2) + Math.Pow((float)MM, 2), 0.5), 2)))//直径
                                                {
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis), 2);
                                                }
                                                else if (r2 > 0)
                                                {
                                                    XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                    YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                    ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                    WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis - WW), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis + ZZ), 2);
                                                }
                                                else
                                                {
                                                    XX = (float)Math.Pow(Math.Pow((OLD_X_Axis - New_X_Axis), 2) + Math.Pow((OLD_Y_Axis - New_Y_Axis), 2), 0.5);
                                                    YY = (float)Math.Pow(Math.Pow(r2, 2) - Math.Pow((0.5 * XX), 2), 0.5);
                                                    ZZ = (New_X_Axis - OLD_X_Axis) * (YY / XX);
                                                    WW = (New_Y_Axis - OLD_Y_Axis) * (YY / XX);
                                                    x_Origin = (float)Math.Round((0.5f * (New_X_Axis - OLD_X_Axis) + OLD_X_Axis + WW), 2); //新しい中心
                                                    y_Origin = (float)Math.Round((0.5f * (New_Y_Axis - OLD_Y_Axis) + OLD_Y_Axis - ZZ), 2);
                                                }
                                            }
                                            // The same NaN guard ends the conversion.
                                            if (Double.IsNaN((double)x_Origin) == true)
                                            {
                                                MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません");
                                                return;
                                            }
                                        }
                                        else if (ab == false)//ijk指定
                                        {
                                            x_Origin = OLD_X_Axis + i2; //新しい中心
                                            y_Origin = OLD_Y_Axis + j2;
                                            r2 = (float)(Math.Pow(Math.Pow((New_X_Axis - x_Origin), 2) + Math.Pow((New_Y_Axis - y_Origin), 2), 0.5));
                                        }

                                        //X軸から、逆時計回りを正の数にして反転　時計回りを負の数にして反転
                                        OO = (float)Math.Atan2((OLD_Y_Axis - y_Origin), (OLD_X_Axis - x_Origin)) * 180 / 3.1415925f;
                                        PP = (float)Math.Atan2((New_Y_Axis - y_Origin), (New_X_Axis - x_Origin)) * 180 / 3.1415925f;
                                        if (OO < 0)
                                            OO = 360 + OO; //-値を+に
                                        if (PP < 0)
                                            PP = 360 + PP;
                                        if (G_Val == 2) //当該行左右反転
                                        {               //行ごとＧ０２、Ｇ０３
                                            QQ = OO; OO = PP; PP = QQ;
                                        }
                                        // The full-circle test and the CIRCLE or ARC output, with
                                        // Z in group 30.
                                        if ((bb[0, 1] == bb[1, 1] & bb[0, 2] == bb[1, 2]) | (OLD_X_Axis == New_X_Axis & OLD_Y_Axis == New_Y_Axis))//同じ位置なら円
                                        {
                                            TEXT_B[n] = "CIRCLE\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, x_Origin.ToString()) + "\n 20\n"
                                                + numerical_check(1, y_Origin.ToString()) + "\n 30\n" + numerical_check(1, bb[1, 3].ToString()) + "\n 40\n" + numerical_check(1, r2.ToString()) + "\n  0\n";

                                        }
                                        else
                                        {
                                            TEXT_B[n] = "ARC\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, x_Origin.ToString()) + "\n 20\n" + numerical_check(1, y_Origin.ToString()) + "\n 30\n" + numerical_check(1, bb[1, 3].ToString())
                                            + "\n 40\n" + numerical_check(1, Math.Abs(r2).ToString()) + "\n 50\n" + numerical_check(1, OO.ToString()) + "\n 51\n" + numerical_check(1, PP.ToString()) + "\n  0\n";


                                        }
                                    }
                                }
                            }

                            // Act_1 is already 0 in this branch, so only the remaining flags and
                            // the offsets are cleared.
                            Act_2 = 0; //初期化
                            Act_3 = 0;
                            Act_4 = 0;
                            Act_5 = 0;

                            i2 = 0; j2 = 0; //初期化


                        }
                        else if (Act_3 == 1)
                        {

                            if (checkBox_Z_Layer.Checked == true)
                            {
                                if (G_Val == 0 & checkBox_G00OUT.Checked == true)
                                {
                                    // A rapid Z move goes on the G00Z layer with the HIDDEN line
                                    // type and colour 4, and only when checkBox_G00OUT is checked.
                                    TEXT_B[n] = "LINE\n  8\n" + G00Z_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n"
                                        + numerical_check(1, bb[1, 1].ToString()) + "\n 20\n" + numerical_check(1, bb[1, 2].ToString()) + "\n 30\n"
                                        + numerical_check(1, bb[0, 3].ToString()) + "\n 11\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n" + numerical_check(1, bb[1, 2].ToString()) + "\n 31\n"
                                        + numerical_check(1, bb[1, 3].ToString()) + "\n  0\n";
                                }
                                // This is a separate test, not an else, but the two conditions
                                // cannot both hold. Any G_Val of 1 or more, arcs included, draws
                                // the Z move as a solid line on the G01Z layer.
                                if (G_Val >= 1)
                                {
                                    TEXT_B[n] = "LINE\n  8\n" + G01Z_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n"
                                        + numerical_check(1, bb[1, 1].ToString()) + "\n 20\n" + numerical_check(1, bb[1, 2].ToString()) + "\n 30\n"
                                        + numerical_check(1, bb[0, 3].ToString()) + "\n 11\n" + numerical_check(1, bb[1, 1].ToString()) + "\n 21\n" + numerical_check(1, bb[1, 2].ToString()) + "\n 31\n"
                                        + numerical_check(1, bb[1, 3].ToString()) + "\n  0\n";
                                }
                            }

                            // i2 and j2 are not cleared in this branch, so offsets given earlier
                            // stay in place for the next block.
                            Act_3 = 0; //初期化
                            Act_4 = 0;
                            Act_5 = 0;

                        }
                        else if (Act_1 == 0 & Act_2 == 0 & (Act_4 == 1 | Act_5 == 1))
                        {
                            // Start and end are both the current point, so the radius is the
                            // length of the (I, J) offset.
                            OLD_X_Axis = bb[1, 1]; OLD_Y_Axis = bb[1, 2];
                            New_X_Axis = bb[1, 1]; New_Y_Axis = bb[1, 2];
                            kk = New_X_Axis - OLD_X_Axis;
                            MM = New_Y_Axis - OLD_Y_Axis;
                            x_Origin = OLD_X_Axis + i2; //新しい中心
                            y_Origin = OLD_Y_Axis + j2;
                            r2 = (float)(Math.Pow(Math.Pow((New_X_Axis - x_Origin), 2) + Math.Pow((New_Y_Axis - y_Origin), 2), 0.5));

                            // In 2D the circle has only a centre and radius. In 3D it also gets
                            // the current Z in group 30.
                            if (checkBox_2D3D_Layer.Checked == true) //2D
                            {
                                TEXT_B[n] = "CIRCLE\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, x_Origin.ToString()) + "\n 20\n"
                                    + numerical_check(1, y_Origin.ToString()) + "\n 40\n" + numerical_check(1, r2.ToString()) + "\n  0\n";
                            }

                            else
                            {
                                TEXT_B[n] = "CIRCLE\n  8\n" + G01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, x_Origin.ToString()) + "\n 20\n"
                                    + numerical_check(1, y_Origin.ToString()) + "\n 30\n" + numerical_check(1, bb[1, 3].ToString()) + "\n 40\n" + numerical_check(1, r2.ToString()) + "\n  0\n";
                            }

                            // i2 and j2 are not cleared here, so the offsets stay in effect for
                            // the next block in centre-offset mode.
                            Act_4 = 0; //初期化
                            Act_5 = 0;

                        }

                        // The block is finished: the next block gets a new slot, and J moves past
                        // the newline so it is not read again.
                        n = n + 1;
                        J = J + 1;

                    }

                    // This runs after every character and shows the number of finished blocks, not
                    // the scan position.
                    progressBar1.Value = n;


                }
                // Once the text has been read, this increment alone moves n on until the outer
                // loop stops.
                n = n + 1;
            }

            //必要な情報のみつなげ直す。

            TEXT_C = string.Join("", TEXT_B);

            // Removes rapid LINE entities on the G00XY layer whose four coordinate fields are
            // exactly the text 0, using the current layer names. The next line does the same for
            // the six fields of a G00XYZ rapid. Rapids on the G00Z layer are not matched.
            TEXT_C = TEXT_C.Replace("LINE\n  8\n" + G00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + "0" + "\n 20\n" + "0" + "\n 11\n" + "0" + "\n 21\n" + "0" + "\n  0\n", "");
            TEXT_C = TEXT_C.Replace("LINE\n  8\n" + G00XYZ_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + "0" + "\n 20\n" + "0" + "\n 30\n" + "0" + "\n 11\n" + "0" + "\n 21\n" + "0" + "\n 31\n" + "0" + "\n  0\n", "");


            // Header, entities and footer are joined into one DXF text. If no entity was produced,
            // ENDSEC follows A_Top (with the origin circle when chosen) directly.
            TEXT_A = A_Top + TEXT_C + A_Bottom;

            // The result always replaces the contents of richTextBox2, even when the G-code came
            // from richTextBox1.
            richTextBox2.Text = TEXT_A;

            // The progress bar is reset only here, after a successful conversion. Every early
            // return leaves it at its last value.
            progressBar1.Value = 0;

        }
    }
}
