/*
 * Rewrites NC program text so that each G02/G03 arc block in the active plane becomes a chain of
 * short G01 moves, while other blocks are rebuilt from their parsed words. The scan moves through
 * the text one character at a time. Letter cases parse the number after each word into the current
 * end point, the arc centre offsets or radius, or modal state (motion group, plane, absolute or
 * incremental), and comments and G28 blocks are copied through. When the scan reaches the newline
 * that ends a block, the block goes into one slot of a line array. For an arc block, the code
 * finds the centre, the start and end angles and a step angle of Gen divided by the radius, then
 * writes a parenthesised copy of the block followed by the G01 points. The block's end point then
 * becomes the next block's start point and the per-block words and flags are cleared, so blocks
 * must be handled in order; missing or impossible arc data writes two error comment lines and ends
 * the scan.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    partial class Form1
    {
        /// <summary>
        /// Returns the converted program as one string, with result slots joined by "\n". Gen is
        /// the arc length of each generated segment in coordinate units, because the step angle
        /// below is Gen / radius and radius × angle gives back Gen. The method reads three text
        /// boxes and sets progressBar1, so it has to run on the thread that owns the form.
        /// </summary>
        private string NC_G0203chengeG01_affine(string NCtext, float Gen)
        {
            //1個めに参照するNCは同じ行に別のGコードがある可能性が無い(存在するGコードがG28だけであれば問題なし)。
            NCtext = NCtext.Replace("G28", "鰐");
            //連続した改行を1つにまとめる
            NCtext = NCtext.Replace("\n\n\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n", "\n");
            // Each Replace makes one left-to-right pass, so the longer patterns shrink long runs
            // before the pair pass. Any blank line that still reaches the scan is handled by the
            // "\n" case, which gives it an empty slot.
            NCtext = NCtext.Replace("\n\n", "\n");
            //改行の数を調べて行の数を決定
            int k = NCtext.Length - NCtext.Replace("\n", "").Length;

            //以下行数だけ繰り返す（１行ずつ調べるという意味）
            int j = 0;
            // Cleared at the top of every pass and set to 1 by every word case. The "\n" case
            // checks it before treating the character as a blank line.
            int A = 0;    //その行で何か処理をしたら1になる
            // One entry per block. An arc block stores its header line and all of its G01 lines,
            // joined by "\n", in a single entry, so the joined output can have more lines than k.
            string[] result = new string[k];
            string str_at_pos;//現在注目している文字
            string value_str = "";//XとかZのあとに続く数値を文字として格納する
            // 1 means the number is used as written; 0 means it is an integer count of
            // thousandths. X1500 gives 1.5, while X1.5 and X0 are used as they stand.
            int spase_at = 0;//小数点があるかどうか調べるのに使用する
            int nl_pos = 0;//次の改行の位置
            int n = 0;
            // Starts as the text length and also acts as the stop marker. The error paths set b =
            // n, which fails the loop condition and blocks output of the current block.
            int b = NCtext.Length;
            int c = 0;
            string answer = "";
            // x0/y0/z0 hold the current block's absolute end point and persist across blocks as
            // the modal position. x1/y1/z1 hold the previous block's end point, which is the start
            // point for arc calculations.
            float x0 = 0, y0 = 0, z0 = 0, x1 = 0, y1 = 0, z1 = 0;
            // I, J and K are offsets from the start point. They are zeroed after every emitted
            // block, while R keeps its last value and only its flag bR is cleared.
            float I = 0, J = 0, K = 0, R = 0;
            float G_value = 0;      //Gのあとに続く数値
            // Pieces of the output block. GO collects every character no case recognised, and GB
            // holds a comment or the copied G28 text; all of them are concatenated and then
            // emptied when a block is written.
            string GG = "", GX = "", GY = "", GZ = "", GI = "", GJ = "", GK = "", GR = "", GO = "", GB = "";    //ここにXX.XX単位で解釈可能な言語として出力したものが入る
            // Set by G92, G54–G59 and G15 and cleared only by a G00–G03 word, so it stays set on
            // later blocks until a motion code appears. While it is set, every given axis is
            // written rather than only the changed ones.
            bool look = false;      //座標系指令(G92,G54～G59,G15)があったかのフラグになる
            // true means X/Y/Z words replace the position; false adds them to it. Only G90 and G91
            // change it.
            bool F116 = true;       //絶対値モード=TRUE

            bool bx = false, by = false, bz = false;                    //X Y Zの指定があるかどうか
            bool bIJ = false, bJK = false, bKI = false, bR = false;     //IJ JK KI Rの指定があるかどうか

            // new int() is 0, so motion starts as G00. The value is modal: a block with X/Y and no
            // G word after a G02 block is still treated as G02.
            int GNgreenI = new int();   //補間モード(G00～G03)
            // Only G17, G18 and G19 assign this. The G19 branch below is a plain else, so it
            // handles plane 19.
            int GNgreenB = 17;          //とりあえず初期状態では一番使われるXY平面を指定しておく

            // In G17 the centre is (X, Y). G18 stores the Z centre here and the X centre in
            // R_new_Y, and G19 stores Y here and Z in R_new_Y. The point formulas for each plane
            // depend on that mapping.
            float R_new_X = 0;            //円弧中心点X
            float R_new_Y = 0;            //円弧中心点Y
            // Angle of the start point seen from the centre, in degrees 0–360. R_new_th2 is the
            // same for the end point.
            float cha_xx = 0;
            // Radius used for the generated points. It is made positive before use, even when a
            // negative R gives the centre.
            float R_new_r = 0;
            float R_new_th2 = 0;

            // Holds the generated G01 lines for one arc block. It is cleared after being written
            // into the result.
            string G01Text = "";

            // Segment count for the current arc, truncated toward zero. It is also written into
            // the parenthesised header of the arc block.
            int diunkai = 0;

            int jj;

            // Set to false when both limit boxes for the active plane read zero. The block is then
            // written unchanged even if it is an arc, and the flag goes back to true after that
            // block is written.
            bool R_check = true;
            // Before an axis is first given, its initial 0 is never written. After that, the axis
            // is written only when its value differs from the previous block.
            bool X_first = true, Y_first = true, Z_first = true;    //各軸の最初の指定かどうか

            // j counts written slots and is copied to the bar after each block, so progress tracks
            // blocks, not characters.
            progressBar1.Maximum = k;   //プログレスバーの最大を決める

            // Runs while n is still inside the text. The error paths end the loop by pulling b
            // down to n.
            while (b - 1 >= n)
            {
                // Reads the single character at n. The cases below consume a whole word and leave
                // n just past it.
                str_at_pos = Mid_A(NCtext, n, 1);//今注目している文字をst_r_pos変数に入れる
                A = 0;
                #region                                     //注目文字別下処理
                switch (str_at_pos)//括弧発見
                {
                    //括弧があった場合はそのままresultに改行までの文字を突っ込む
                    case "(":
                        // c keeps the '(' position so the comment text can be cut out after n
                        // moves.
                        c = n;
                        // Copies the comment up to the end of the line when there is no ')' on the
                        // same line, and otherwise only up to the ')'. Text after the ')'
                        // continues to be parsed as words.
                        if (NCtext.IndexOf(')', n) < 0 || NCtext.IndexOf(')', n) > NCtext.IndexOf('\n', n))
                        {
                            n = NCtext.IndexOf('\n', n);
                            // Stops n on the newline, so the block ends in this same pass. A ')'
                            // is appended to close the copied comment.
                            GB = "(" + Mid_A(NCtext, c + 1, n - c - 1) + ")";
                        }
                        else
                        {
                            n = NCtext.IndexOf(')', n);
                            // The span runs from just after '(' through position n, so the closing
                            // ')' is part of the copied text.
                            GB = "(" + Mid_A(NCtext, c + 1, n - c);
                            // Steps past ')' so the next pass reads what follows the comment.
                            n++;
                        }

                        A = 1;  //処理終了をONにする
                        break;

                    case "鰐":   //G28発見
                        c = n;
                        // Jumps to the end of the line and copies everything after the marker.
                        // This means a G28 block's coordinates are written as given but do not
                        // change x0, y0 or z0.
                        n = NCtext.IndexOf('\n', n);    //改行を探す
                        GB = "G28" + Mid_A(NCtext, c + 1, n - c - 1);
                        A = 1;  //処理終了をONにする
                        break;

                    case "X":   //X発見
                        c = n;
                        // moziNumberEnd_B returns the position where the number ends. The value is
                        // taken from c + 1 through that position, and the n++ below moves on to
                        // the next word.
                        n = moziNumberEnd_B(n, NCtext);
                        value_str = Mid_A(NCtext, c + 1, n - c);    //注目した文字位置のXのあとの文字を取得する
                        // A decimal point, or a bare "0", means the value is used as written. Any
                        // other integer is scaled by 0.001 below.
                        if (value_str.IndexOf('.', 0) >= 0 || value_str == "0")
                            spase_at = 1;                           //小数点を発見したらspace_atを1に（後で使用する）
                        n++;

                        try
                        {
                            // In absolute mode the value replaces x0. In incremental mode it is
                            // added: with x0 = 5, G91 X1000 gives x0 = 6.
                            if (F116)
                            {
                                if (spase_at == 0)
                                {
                                    // Integer input counts thousandths, so X1500 gives x0 = 1.5.
                                    x0 = float.Parse(value_str) * 0.001f;
                                }
                                else
                                {
                                    x0 = float.Parse(value_str);
                                }
                            }
                            else
                            {
                                if (spase_at == 0)
                                {
                                    x0 += float.Parse(value_str) * 0.001f;
                                }
                                else
                                {
                                    x0 += float.Parse(value_str);
                                }
                            }
                        }
                        catch
                        {
                            // Gives the block number j + 1. x0 is left unchanged, and bx is still
                            // set below, so the block is still processed with the old X.
                            MessageBox.Show(Convert.ToString(j + 1) + "行目の　X　に数値がありません");
                        }
                        spase_at = 0;                               //使用終了したらspace_atを0に戻す
                        A = 1;  //処理終了をONにする
                        // Marks that this block gives an X value, so geometry and axis output run
                        // for the block.
                        bx = true;   //X指定があるかどうかの判定
                        break;

                    case "U":   //U発見
                        c = n;
                        // U always adds to X, whatever the G90/G91 state. From x0 = 10, U-2.5
                        // gives 7.5.
                        n = moziNumberEnd_B(n, NCtext);
                        value_str = Mid_A(NCtext, c + 1, n - c);    //注目した文字位置のUのあとの文字を取得する
                        if (value_str.IndexOf('.', 0) >= 0 || value_str == "0")
                            spase_at = 1;                           //小数点を発見したらspace_atを1に（後で使用する）
                        n++;

                        try
                        {
                            if (spase_at == 0)
                            {
                                x0 += float.Parse(value_str) * 0.001f;
                            }
                            else
                            {
                                x0 += float.Parse(value_str);
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(j + 1) + "行目の　U　に数値がありません");
                        }
                        spase_at = 0;                               //使用終了したらspace_atを0に戻す
                        A = 1;  //処理終了をONにする
                        // U counts as an X word, so the output writes the resulting absolute X
                        // rather than a U word.
                        bx = true;   //X指定があるかどうかの判定
                        break;

                    case "Y":   //Y発見
                        c = n;
                        n = moziNumberEnd_B(n, NCtext);
                        value_str = Mid_A(NCtext, c + 1, n - c);    //注目した文字位置のYのあとの文字を取得する
                        if (value_str.IndexOf('.', 0) >= 0 || value_str == "0")
                            spase_at = 1;                           //小数点を発見したらspace_atを1に（後で使用する）
                        n++;

                        try
                        {
                            if (F116)
                            {
                                if (spase_at == 0)
                                {
                                    // Same thousandths rule as X: Y250 gives 0.25 and Y0.25 gives
                                    // 0.25.
                                    y0 = float.Parse(value_str) * 0.001f;
                                }
                                else
                                {
                                    y0 = float.Parse(value_str);
                                }
                            }
                            else
                            {
                                if (spase_at == 0)
                                {
                                    y0 += float.Parse(value_str) * 0.001f;
                                }
                                else
                                {
                                    y0 += float.Parse(value_str);
                                }
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(j + 1) + "行目の　Y　に数値がありません");
                        }
                        spase_at = 0;                               //使用終了したらspace_atを0に戻す
                        A = 1;  //処理終了をONにする
                        by = true;   //Y指定があるかどうかの判定
                        break;

                    case "V":   //V発見
                        c = n;
                        n = moziNumberEnd_B(n, NCtext);
                        value_str = Mid_A(NCtext, c + 1, n - c);    //注目した文字位置のVのあとの文字を取得する
                        if (value_str.IndexOf('.', 0) >= 0 || value_str == "0")
                            spase_at = 1;                           //小数点を発見したらspace_atを1に（後で使用する）
                        n++;

                        try
                        {
                            if (spase_at == 0)
                            {
                                // V adds to Y in both modes, as U does for X.
                                y0 += float.Parse(value_str) * 0.001f;
                            }
                            else
                            {
                                y0 += float.Parse(value_str);
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(j + 1) + "行目の　V　に数値がありません");
                        }
                        spase_at = 0;                               //使用終了したらspace_atを0に戻す
                        A = 1;  //処理終了をONにする
                        by = true;   //Y指定があるかどうかの判定
                        break;

                    case "Z":   //Z発見
                        c = n;
                        n = moziNumberEnd_B(n, NCtext);
                        value_str = Mid_A(NCtext, c + 1, n - c);    //注目した文字位置のZのあとの文字を取得する
                        if (value_str.IndexOf('.', 0) >= 0 || value_str == "0")
                            spase_at = 1;                           //小数点を発見したらspace_atを1に（後で使用する）
                        n++;

                        try
                        {
                            if (F116)
                            {
                                if (spase_at == 0)
                                {
                                    // Z follows the same absolute/incremental and thousandths
                                    // rules as X and Y.
                                    z0 = float.Parse(value_str) * 0.001f;
                                }
                                else
                                {
                                    z0 = float.Parse(value_str);
                                }
                            }
                            else
                            {
                                if (spase_at == 0)
                                {
                                    z0 += float.Parse(value_str) * 0.001f;
                                }
                                else
                                {
                                    z0 += float.Parse(value_str);
                                }
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(j + 1) + "行目の　Z　に数値がありません");
                        }
                        spase_at = 0;                               //使用終了したらspace_atを0に戻す
                        A = 1;  //処理終了をONにする
                        bz = true;   //Z指定があるかどうかの判定
                        break;

                    case "W":   //W発見
                        c = n;
                        n = moziNumberEnd_B(n, NCtext);
                        value_str = Mid_A(NCtext, c + 1, n - c);    //注目した文字位置のWのあとの文字を取得する
                        if (value_str.IndexOf('.', 0) >= 0 || value_str == "0")
                            spase_at = 1;                           //小数点を発見したらspace_atを1に（後で使用する）
                        n++;

                        try
                        {
                            if (spase_at == 0)
                            {
                                // W adds to Z in both modes, as U does for X.
                                z0 += float.Parse(value_str) * 0.001f;
                            }
                            else
                            {
                                z0 += float.Parse(value_str);
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(j + 1) + "行目の　W　に数値がありません");
                        }
                        spase_at = 0;                               //使用終了したらspace_atを0に戻す
                        A = 1;  //処理終了をONにする
                        bz = true;   //Z指定があるかどうかの判定
                        break;

                    case "I":   //I発見
                        c = n;
                        n = moziNumberEnd_B(n, NCtext);
                        value_str = Mid_A(NCtext, c + 1, n - c);    //注目した文字位置のIのあとの文字を取得する
                        if (value_str.IndexOf('.', 0) >= 0 || value_str == "0")
                            spase_at = 1;                           //小数点を発見したらspace_atを1に（後で使用する）
                        n++;

                        try
                        {
                            if (spase_at == 0)
                            {
                                I = float.Parse(value_str) * 0.001f;
                            }
                            else
                            {
                                I = float.Parse(value_str);
                            }
                            // spase_at goes to numerical_check here, so the written word follows
                            // how the value was given, decimal or integer.
                            GI = "I" + numerical_check(spase_at, I.ToString());
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(j + 1) + "行目の　I　に数値がありません");
                        }

                        spase_at = 0;                               //使用終了したらspace_atを0に戻す
                        A = 1;  //処理終了をONにする
                        bIJ = true;   //IJ指定があるかどうかの判定
                        bKI = true;   //KI指定があるかどうかの判定
                        break;

                    case "J":   //J発見
                        c = n;
                        n = moziNumberEnd_B(n, NCtext);
                        value_str = Mid_A(NCtext, c + 1, n - c);    //注目した文字位置のJのあとの文字を取得する
                        if (value_str.IndexOf('.', 0) >= 0 || value_str == "0")
                            spase_at = 1;                           //小数点を発見したらspace_atを1に（後で使用する）
                        n++;

                        try
                        {
                            if (spase_at == 0)
                            {
                                J = float.Parse(value_str) * 0.001f;
                            }
                            else
                            {
                                J = float.Parse(value_str);
                            }
                            GJ = "J" + numerical_check(spase_at, J.ToString());
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(j + 1) + "行目の　J　に数値がありません");
                        }

                        spase_at = 0;                               //使用終了したらspace_atを0に戻す
                        A = 1;  //処理終了をONにする  
                        // J belongs to the XY (G17) and YZ (G19) centre pairs.
                        bIJ = true;   //IJ指定があるかどうかの判定
                        bJK = true;   //JK指定があるかどうかの判定
                        break;

                    case "K":   //K発見
                        c = n;
                        n = moziNumberEnd_B(n, NCtext);
                        value_str = Mid_A(NCtext, c + 1, n - c);    //注目した文字位置のKのあとの文字を取得する
                        if (value_str.IndexOf('.', 0) >= 0 || value_str == "0")
                            spase_at = 1;                           //小数点を発見したらspace_atを1に（後で使用する）
                        n++;

                        try
                        {
                            if (spase_at == 0)
                            {
                                K = float.Parse(value_str) * 0.001f;
                            }
                            else
                            {
                                K = float.Parse(value_str);
                            }
                            GK = "K" + numerical_check(spase_at, K.ToString());
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(j + 1) + "行目の　K　に数値がありません");
                        }

                        spase_at = 0;                               //使用終了したらspace_atを0に戻す
                        A = 1;  //処理終了をONにする
                        // K belongs to the YZ (G19) and ZX (G18) centre pairs.
                        bJK = true;   //JK指定があるかどうかの判定
                        bKI = true;   //KI指定があるかどうかの判定
                        break;

                    case "R":   //R発見
                        c = n;
                        n = moziNumberEnd_B(n, NCtext);
                        value_str = Mid_A(NCtext, c + 1, n - c);    //注目した文字位置のRのあとの文字を取得する
                        if (value_str.IndexOf('.', 0) >= 0 || value_str == "0")
                            spase_at = 1;                           //小数点を発見したらspace_atを1に（後で使用する）
                        n++;

                        try
                        {
                            if (spase_at == 0)
                            {
                                // R300 means 0.3 and R0.3 means 0.3. The sign is kept, because a
                                // negative R selects the far centre below.
                                R = float.Parse(value_str) * 0.001f;
                            }
                            else
                            {
                                R = float.Parse(value_str);
                            }
                            GR = "R" + numerical_check(spase_at, R.ToString());
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(j + 1) + "行目の　R　に数値がありません");
                        }

                        spase_at = 0;                               //使用終了したらspace_atを0に戻す
                        A = 1;  //処理終了をONにする
                        // bR alone does not open geometry processing. The block still needs an X,
                        // Y, Z or centre word.
                        bR = true;   //R指定があるかどうかの判定
                        break;

                    case "G":   //G発見
                        c = n;//一時的に今発見したGの位置を保存しておく
                        n = moziNumberEnd_B(n, NCtext);
                        value_str = Mid_A(NCtext, c + 1, n - c);    //注目した文字位置のGのあとの文字を取得する

                        // Unlike the axis words, a bare "0" is not treated as decimal here;
                        // spase_at affects only the numerical_check call at the end of this case.
                        if (value_str.IndexOf('.', 0) >= 0)
                            spase_at = 1;                           //小数点を発見したらspace_atを1に（後で使用する）
                        n++;

                        #region                                     //比較を行ってGコード種別
                        try
                        {
                            // Codes are matched by exact float comparison, so G2, G02 and G2.0 all
                            // parse to 2.
                            G_value = float.Parse(value_str);
                            if (G_value == 0)
                            {
                                // GG is appended to, so several G words in one block are written
                                // one after another in the order they appear.
                                GG += "G00";
                                // Stays in force for later blocks until another G00–G03 word
                                // appears.
                                GNgreenI = 0;
                                look = false;   //普通のGの場合の処理
                            }
                            else if (G_value == 1)
                            {
                                GG += "G01";
                                GNgreenI = 1;
                                look = false;   //普通のGの場合の処理
                            }
                            else if (G_value == 2)
                            {
                                GG += "G02";
                                GNgreenI = 2;
                                look = false;   //普通のGの場合の処理
                            }
                            else if (G_value == 3)
                            {
                                GG += "G03";
                                GNgreenI = 3;
                                look = false;   //普通のGの場合の処理
                            }
                            else if (G_value == 17)
                            {
                                GG += "G17";
                                // Picks which pair of axes, centre words and limit boxes the arc
                                // code uses, and which axis is the linear one for helical motion.
                                GNgreenB = 17;
                            }
                            else if (G_value == 18)
                            {
                                GG += "G18";
                                GNgreenB = 18;
                            }
                            else if (G_value == 19)
                            {
                                GG += "G19";
                                GNgreenB = 19;
                            }
                            else if (G_value == 92)
                            {
                                GG += "G92";
                                // Coordinate-system blocks set look so that all given axes are
                                // written, even when they are unchanged.
                                look = true;   //普通のGじゃないのでtrue
                            }
                            else if (G_value >= 54 && G_value <= 59)
                            {
                                // The range test also accepts fractional codes between 54 and 59,
                                // which are written with their full value.
                                GG = GG + "G" + G_value.ToString();
                                look = true;   //普通のGじゃないのでtrue
                            }
                            else if (G_value == 15)
                            {
                                GG += "G15";
                                look = true;   //Gコード通過指令
                            }
                            else
                            {
                                #region "G90-91"
                                if (G_value == 90)
                                {
                                    F116 = true;    //絶対値モード
                                }
                                else if (G_value == 91)
                                {
                                    // Positions are accumulated into absolute totals, so
                                    // incremental input is written out as G90 with absolute
                                    // coordinates.
                                    F116 = false;   //インクリメンタルモード
                                    G_value = 90;   //出力はG90にする
                                }
                                #endregion

                                // Any other code, such as G40 or G80, is copied through after the
                                // mode checks.
                                GG = GG + "G" + numerical_check(spase_at, G_value.ToString());
                            }
                        }
                        catch { };
                        #endregion

                        spase_at = 0;   //使用終了したらspace_atを0に戻す
                        A = 1;  //処理終了をONにする
                        break;

                    //改行だった場合下処理
                    case "\n":
                        // A is reset at the top of every pass, so this always runs for a newline
                        // seen at the start of a block. The blank line gets an empty slot, and the
                        // scan skips any further newlines.
                        if (A == 0)
                        {
                            result[j] = "";
                            n++;
                            j++;
                            progressBar1.Value = j;
                            str_at_pos = Mid_A(NCtext, n, 1);
                            // Each further newline gets its own empty slot so that j keeps
                            // counting lines.
                            while (str_at_pos == "\n")
                            {
                                j++;
                                progressBar1.Value = j;
                                result[j] = "";
                                n++;
                                str_at_pos = Mid_A(NCtext, n, 1);
                            }
                            A = 0;
                        }
                        break;

                    //何もしない
                    default:
                        // Characters no case claims, such as spaces, '\r', and M, S, F, N words
                        // with their digits, are copied one at a time into GO. They appear after
                        // the coordinate words in the output.
                        GO += Mid_A(NCtext, n, 1);
                        n++;
                        A = 1;
                        break;
                }
                #endregion

                // The block ends when the character after the last parsed word is a newline. In
                // that case the next newline is at n itself, and the block is written in this
                // pass.
                nl_pos = NCtext.IndexOf('\n', n);    //次の改行を探す

                #region "1行分の解読　一行分入力されたらここで解釈して出力する"
                if (nl_pos == n)           //改行が同じ場所で発見されたら処理開始
                {
                    // Lines with no axis or centre word skip geometry and are written below as
                    // they are, for example a G or M line on its own.
                    if (bx == true || by == true || bz == true || bIJ == true || bJK == true || bKI == true)                //X Y Z I J Kの指定がどれか入っていたら処理に入る
                    {
                        #region                              //XY平面(G17)の場合の処理
                        // G17: the arc lies in X–Y, and Z is the linear axis for helical moves.
                        if (GNgreenB == 17)
                        {
                            // Arcs are divided only if the X or Y limit box is nonzero. Both boxes
                            // must hold text that float.Parse accepts, or it throws.
                            if (float.Parse(F115textBoxPRx.Text) != 0 || float.Parse(F115textBoxPRy.Text) != 0)
                            {
                                #region                                     //円弧補間処理開始
                                // Modal G02 or G03: an X/Y block with no G word after a G02 block
                                // is divided too.
                                if (GNgreenI >= 2)      //　円弧補間確認
                                {
                                    #region                                 //円弧中心と半径を求める
                                    // Start equal to end means a full circle. Only I/J can place
                                    // its centre, because an R value does not fix a unique circle.
                                    if (((x0 == x1) && (y0 == y1) == true) && bIJ == true)//IJ
                                    {
                                        R_new_X = x1 + I;
                                        R_new_Y = y1 + J;
                                        // Radius is the distance from start to centre. From (10,0)
                                        // with I-5 J0 the centre is (5,0) and the radius is 5.
                                        R_new_r = (float)Math.Pow(Math.Pow(x1 - R_new_X, 2) + Math.Pow(y1 - R_new_Y, 2), 0.5);
                                    }
                                    else if (((x0 == x1) && (y0 == y1) == true) && bIJ == false)
                                    {
                                        // Two comment lines take slots j and j+1. Setting b = n
                                        // then stops the scan and suppresses this block's own
                                        // output.
                                        result[j] = "(!!! ERROR !!!)";
                                        j++;
                                        result[j] = "(IJの値がないため計算出来ません。)";
                                        j++;
                                        b = n;
                                    }
                                    else if (bIJ == true)
                                    {
                                        // The radius comes from the start point only. The end
                                        // point's distance from the centre is not used.
                                        R_new_X = x1 + I;
                                        R_new_Y = y1 + J;
                                        R_new_r = (float)Math.Pow(Math.Pow(x1 - R_new_X, 2) + Math.Pow(y1 - R_new_Y, 2), 0.5);
                                    }
                                    else if (bR == true)//R指定の時
                                    {
                                        // Moves R 0.0005 away from zero so that a chord equal to
                                        // the diameter does not make R² − (chord/2)² slightly
                                        // negative through rounding, which would give NaN.
                                        if (R < 0)//小数計算の誤差で円弧中心が求まらないのを防ぐためRを少し大きくする
                                        {
                                            R = R - 0.0005f;
                                        }
                                        else
                                        {
                                            R = R + 0.0005f;
                                        }
                                        // Keeps the sign for now. The negative-R branches flip
                                        // R_new_r after choosing the far centre.
                                        R_new_r = R;
                                        if (GNgreenI == 2)
                                        {
                                            // Subtracting 0.001 removes the 2 × 0.0005 nudge
                                            // before comparing the diameter with the chord, both
                                            // rounded to 0.01. From (0,0) to (10,0) with R5,
                                            // 10.000 equals 10.00, so the centre is the midpoint
                                            // (5,0).
                                            if ((float)Math.Round(Math.Abs(R) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow(x0 - x1, 2) + Math.Pow(y0 - y1, 2), 0.5), 2))
                                            {
                                                //半円の場合は始点終点の中点を円弧中心とする
                                                R_new_X = (float)Math.Round(0.5f * (x0 - x1) + x1, 2);
                                                R_new_Y = (float)Math.Round(0.5f * (y0 - y1) + y1, 2);
                                            }
                                            else if (R > 0)
                                            {
                                                // r is the chord length and h is the distance from
                                                // the chord midpoint to the centre.
                                                float r = (float)Math.Pow(Math.Pow(x0 - x1, 2) + Math.Pow(y0 - y1, 2), 0.5);                  //始点終点の距離
                                                float h = (float)Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * r, 2), 0.5);                         //始点終点の中点から円弧中心の距離
                                                // v and w scale the chord vector (dx, dy) by h / r.
                                                // Adding (w, −v) to the midpoint turns the chord 90°
                                                // clockwise, which puts the centre to the right of
                                                // travel for a clockwise arc under 180°.
                                                float v = (x0 - x1) * (h / r);                                                                  //(x0-x1)/(始点終点の距離)*始点終点の中点から円弧中心の距離
                                                float w = (y0 - y1) * (h / r);                                                                  //(y0-y1)/(始点終点の距離)*始点終点の中点から円弧中心の距離
                                                // Example G02 from (0,0) to (6,0) with R5: h is
                                                // about 4.0006, v ≈ 4.0006 and w = 0, so the centre
                                                // is (3, −4.00).
                                                R_new_X = (float)Math.Round((0.5f * (x0 - x1) + x1 + w), 2);                                    //始点終点の中点から垂直二等分線上に移動した点
                                                R_new_Y = (float)Math.Round((0.5f * (y0 - y1) + y1 - v), 2);
                                            }
                                            else
                                            {
                                                // A negative R means an arc over 180°. The centre
                                                // goes to the other side of the chord, at the
                                                // midpoint plus (−w, v).
                                                float r = (float)Math.Pow(Math.Pow(x0 - x1, 2) + Math.Pow(y0 - y1, 2), 0.5);
                                                float h = (float)Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * r, 2), 0.5);
                                                float v = (x0 - x1) * (h / r);
                                                float w = (y0 - y1) * (h / r);
                                                R_new_X = (float)Math.Round((0.5f * (x0 - x1) + x1 - w), 2);
                                                R_new_Y = (float)Math.Round((0.5f * (y0 - y1) + y1 + v), 2);
                                                // A negative radius is flipped back here (and under
                                                // G03), so that the step angle and the generated
                                                // points below use a positive radius.
                                                R_new_r *= -1;
                                            }
                                        }
                                        else
                                        {
                                            // G03 mirrors G02: a positive R puts the centre to the
                                            // left of travel. From (0,0) to (6,0) with R5 the
                                            // centre is (3, 4.00).
                                            if ((float)Math.Round(Math.Abs(R) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow(x0 - x1, 2) + Math.Pow(y0 - y1, 2), 0.5), 2))
                                            {
                                                //半円の場合は始点終点の中点を円弧中心とする
                                                R_new_X = (float)Math.Round(0.5f * (x0 - x1) + x1, 2);
                                                R_new_Y = (float)Math.Round(0.5f * (y0 - y1) + y1, 2);
                                            }
                                            else if (R > 0)
                                            {
                                                float r = (float)Math.Pow(Math.Pow(x0 - x1, 2) + Math.Pow(y0 - y1, 2), 0.5);
                                                float h = (float)Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * r, 2), 0.5);
                                                float v = (x0 - x1) * (h / r);
                                                float w = (y0 - y1) * (h / r);
                                                R_new_X = (float)Math.Round((0.5f * (x0 - x1) + x1 - w), 2);
                                                R_new_Y = (float)Math.Round((0.5f * (y0 - y1) + y1 + v), 2);
                                            }
                                            else
                                            {
                                                float r = (float)Math.Pow(Math.Pow(x0 - x1, 2) + Math.Pow(y0 - y1, 2), 0.5);
                                                float h = (float)Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * r, 2), 0.5);
                                                float v = (x0 - x1) * (h / r);
                                                float w = (y0 - y1) * (h / r);
                                                R_new_X = (float)Math.Round((0.5f * (x0 - x1) + x1 + w), 2);
                                                R_new_Y = (float)Math.Round((0.5f * (y0 - y1) + y1 - v), 2);
                                                R_new_r *= -1;
                                            }
                                        }
                                        //バグよけ
                                        if (Double.IsNaN(R_new_X) || Double.IsNaN(R_new_Y))
                                        {
                                            result[j] = "(!!! ERROR !!!)";
                                            j++;
                                            result[j] = "(R？ 円弧の中心が計算できません。)";
                                            j++;
                                            b = n;
                                        }
                                    }
                                    else
                                    {
                                        // Neither I/J nor R was given for an arc block. This
                                        // writes error lines and stops as above.
                                        result[j] = "(!!! ERROR !!!)";
                                        j++;
                                        result[j] = "(RIJの値がないため計算できません。)";
                                        j++;
                                        b = n;
                                    }
                                    #endregion

                                    // Angles from the centre are converted to degrees. For centre
                                    // (3,−4), start (0,0) gives about 126.87° and end (6,0) gives
                                    // about 53.13°.
                                    cha_xx = (float)Math.Atan2(y1 - R_new_Y, x1 - R_new_X) * 180 / 3.1415926f;  //円弧中心から見た始点の角度
                                    R_new_th2 = (float)Math.Atan2(y0 - R_new_Y, x0 - R_new_X) * 180 / 3.1415926f;  //円弧中心から見た終点の角度

                                    // Atan2 returns −180 to 180. Mapping into 0–360 lets the span
                                    // tests below work with plain comparisons.
                                    if (cha_xx < 0) cha_xx = 360 + cha_xx;
                                    if (R_new_th2 < 0) R_new_th2 = 360 + R_new_th2;

                                    // Step angle in radians, so each segment covers arc length
                                    // Gen. With Gen 0.1 and radius 5 it is 0.02.
                                    float kaku = Gen / R_new_r;
                                    float difi;

                                    // G02 runs clockwise, so the angle decreases from start to
                                    // end. Each point below subtracts kaku × jj.
                                    if (GNgreenI == 2)      //G02
                                    {
                                        if (cha_xx == R_new_th2)//始点と終点が同じなら360度で。
                                        {
                                            // Equal start and end angles mean a full circle. With
                                            // kaku 0.02 that gives (int)(6.283 / 0.02) = 314
                                            // segments.
                                            diunkai = (int)(2 * 3.14159f / kaku);
                                        }
                                        else if (cha_xx > R_new_th2)//始点の方が終点より大きかったら
                                        {
                                            // Example: 126.87° − 53.13° = 73.74°, which is 1.287
                                            // rad; divided by 0.02 that is 64.35, truncated to 64.
                                            diunkai = (int)((cha_xx - R_new_th2) * 3.14159f / 180 / kaku);
                                        }
                                        else//終点の方が始点より大きかったら
                                        {
                                            // The span wraps through 0°. Start 10° and end 350°
                                            // give 360 − 350 + 10 = 20°.
                                            diunkai = (int)((360 - R_new_th2 + cha_xx) * 3.14159f / 180 / kaku);
                                        }
                                        // Z change per segment for a helix. When diunkai is 0 this
                                        // float division gives infinity or NaN, neither of which
                                        // equals 0, so the branch that writes Z is taken.
                                        difi = (z0 - z1) / diunkai;
                                        // Z is written on every point only when the block actually
                                        // moves in Z.
                                        if (difi != 0)
                                        {
                                            if (diunkai != 0)
                                            {
                                                // The first point is one step (jj = 1) past the
                                                // start angle and carries the G01 word. Later lines
                                                // give only coordinates and rely on G01 being modal.
                                                G01Text = "G01X" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 - kaku) + R_new_X).ToString()) + "Y" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 - kaku) + R_new_Y).ToString()) + "Z" + numerical_check(1, (z1 + difi).ToString()) + "\n";
                                                // Points for jj = 2 up to diunkai − 1. With 64
                                                // segments this writes 63 computed points in all.
                                                for (jj = 2; jj < diunkai; jj += 1)
                                                {
                                                    G01Text = G01Text + "X" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 - kaku * jj) + R_new_X).ToString()) + "Y" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 - kaku * jj) + R_new_Y).ToString()) + "Z" + numerical_check(1, (z1 + difi * jj).ToString()) + "\n";
                                                }
                                                // The last line is the exact programmed end point,
                                                // so rounding never leaves the path short. The final
                                                // segment takes the leftover angle, about 1.35 steps
                                                // in the 64.35 example.
                                                G01Text = G01Text + "X" + numerical_check(1, x0.ToString()) + "Y" + numerical_check(1, y0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                            else
                                            {
                                                // An arc shorter than one step becomes a single G01
                                                // straight to the end point.
                                                G01Text = "G01X" + numerical_check(1, x0.ToString()) + "Y" + numerical_check(1, y0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                        }
                                        else
                                        {
                                            // Flat arc: only X and Y are written, so Z stays
                                            // modal.
                                            if (diunkai != 0)
                                            {
                                                G01Text = "G01X" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 - kaku) + R_new_X).ToString()) + "Y" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 - kaku) + R_new_Y).ToString()) + "\n";
                                                for (jj = 2; jj < diunkai; jj += 1)
                                                {
                                                    G01Text = G01Text + "X" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 - kaku * jj) + R_new_X).ToString()) + "Y" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 - kaku * jj) + R_new_Y).ToString()) + "\n";
                                                }
                                                G01Text = G01Text + "X" + numerical_check(1, x0.ToString()) + "Y" + numerical_check(1, y0.ToString());
                                            }
                                            else
                                            {
                                                G01Text = "G01X" + numerical_check(1, x0.ToString()) + "Y" + numerical_check(1, y0.ToString());
                                            }
                                        }
                                    }
                                    else                    //G03
                                    {
                                        // G03 runs counter-clockwise, so the angle increases. Each
                                        // point below adds kaku × jj.
                                        if (cha_xx == R_new_th2)//始点と終点が同じなら360度で。
                                        {
                                            diunkai = (int)(2 * 3.14159f / kaku);
                                        }
                                        else if (cha_xx < R_new_th2)//始点の方が終点より小さかったら
                                        {
                                            diunkai = (int)((R_new_th2 - cha_xx) * 3.14159f / 180 / kaku);
                                        }
                                        else//終点の方が始点より小さかったら
                                        {
                                            // The span wraps through 0°. Start 350° and end 10°
                                            // give 360 + 10 − 350 = 20°.
                                            diunkai = (int)((360 + R_new_th2 - cha_xx) * 3.14159f / 180 / kaku);
                                        }
                                        difi = (z0 - z1) / diunkai;
                                        if (difi != 0)
                                        {
                                            if (diunkai != 0)
                                            {
                                                // Same point layout as G02, but stepping with +kaku.
                                                G01Text = "G01X" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 + kaku) + R_new_X).ToString()) + "Y" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 + kaku) + R_new_Y).ToString()) + "Z" + numerical_check(1, (z1 + difi).ToString()) + "\n";
                                                for (jj = 2; jj < diunkai; jj += 1)
                                                {
                                                    G01Text = G01Text + "X" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 + kaku * jj) + R_new_X).ToString()) + "Y" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 + kaku * jj) + R_new_Y).ToString()) + "Z" + numerical_check(1, (z1 + difi * jj).ToString()) + "\n";
                                                }
                                                G01Text = G01Text + "X" + numerical_check(1, x0.ToString()) + "Y" + numerical_check(1, y0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                            else
                                            {
                                                G01Text = "G01X" + numerical_check(1, x0.ToString()) + "Y" + numerical_check(1, y0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                        }
                                        else
                                        {
                                            if (diunkai != 0)
                                            {
                                                G01Text = "G01X" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 + kaku) + R_new_X).ToString()) + "Y" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 + kaku) + R_new_Y).ToString()) + "\n";
                                                for (jj = 2; jj < diunkai; jj += 1)
                                                {
                                                    G01Text = G01Text + "X" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 + kaku * jj) + R_new_X).ToString()) + "Y" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 + kaku * jj) + R_new_Y).ToString()) + "\n";
                                                }
                                                G01Text = G01Text + "X" + numerical_check(1, x0.ToString()) + "Y" + numerical_check(1, y0.ToString());
                                            }
                                            else
                                            {
                                                G01Text = "G01X" + numerical_check(1, x0.ToString()) + "Y" + numerical_check(1, y0.ToString());
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                R_check = false;
                            }
                        }
                        #endregion
                        #region                             //ZX平面(G18)の場合の処理
                        else if (GNgreenB == 18)
                        {
                            // G18: the arc lies in Z–X and Y is the linear axis. It is divided
                            // only if the X or Z limit box is nonzero.
                            if (float.Parse(F115textBoxPRx.Text) != 0 || float.Parse(F115textBoxPRz.Text) != 0)
                            {
                                #region                                     //円弧補間処理開始
                                if (GNgreenI >= 2)      //　円弧補間確認
                                {
                                    #region                                 //円弧中心と半径を求める
                                    // R_new_X takes the Z centre from K and R_new_Y takes the X
                                    // centre from I, so Z plays the role that X has in G17.
                                    if (((z0 == z1) && (x0 == x1) == true) && bKI == true)//KI
                                    {
                                        R_new_X = z1 + K;
                                        R_new_Y = x1 + I;
                                        R_new_r = (float)Math.Pow(Math.Pow(z1 - R_new_X, 2) + Math.Pow(x1 - R_new_Y, 2), 0.5);
                                    }
                                    else if (((z0 == z1) && (x0 == x1) == true) && bKI == false)
                                    {
                                        result[j] = "(!!! ERROR !!!)";
                                        j++;
                                        result[j] = "(KIの値がないため計算出来ません。)";
                                        j++;
                                        b = n;
                                    }
                                    else if (bKI == true)
                                    {
                                        R_new_X = z1 + K;
                                        R_new_Y = x1 + I;
                                        R_new_r = (float)Math.Pow(Math.Pow(z1 - R_new_X, 2) + Math.Pow(x1 - R_new_Y, 2), 0.5);
                                    }
                                    else if (bR == true)//R指定の時
                                    {
                                        if (R < 0)//小数計算の誤差で円弧中心が求まらないのを防ぐためRを少し大きくする
                                        {
                                            R = R - 0.0005f;
                                        }
                                        else
                                        {
                                            R = R + 0.0005f;
                                        }
                                        R_new_r = R;
                                        if (GNgreenI == 2)
                                        {
                                            // Same semicircle test as in G17, using the Z–X chord.
                                            if ((float)Math.Round(Math.Abs(R) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow(z0 - z1, 2) + Math.Pow(x0 - x1, 2), 0.5), 2))
                                            {
                                                //半円の場合は始点終点の中点を円弧中心とする
                                                R_new_X = (float)Math.Round(0.5f * (z0 - z1) + z1, 2);
                                                R_new_Y = (float)Math.Round(0.5f * (x0 - x1) + x1, 2);
                                            }
                                            else if (R > 0)
                                            {
                                                // Same construction as in G17, with Z in place of X
                                                // and X in place of Y.
                                                float r = (float)Math.Pow(Math.Pow(z0 - z1, 2) + Math.Pow(x0 - x1, 2), 0.5);                  //始点終点の距離
                                                float h = (float)Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * r, 2), 0.5);                         //始点終点の中点から円弧中心の距離
                                                float v = (z0 - z1) * (h / r);
                                                float w = (x0 - x1) * (h / r);
                                                R_new_X = (float)Math.Round((0.5f * (z0 - z1) + z1 + w), 2);                                    //始点終点の中点から垂直二等分線上に移動した点
                                                R_new_Y = (float)Math.Round((0.5f * (x0 - x1) + x1 - v), 2);
                                            }
                                            else
                                            {
                                                float r = (float)Math.Pow(Math.Pow(z0 - z1, 2) + Math.Pow(x0 - x1, 2), 0.5);
                                                float h = (float)Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * r, 2), 0.5);
                                                float v = (z0 - z1) * (h / r);
                                                float w = (x0 - x1) * (h / r);
                                                R_new_X = (float)Math.Round((0.5f * (z0 - z1) + z1 - w), 2);
                                                R_new_Y = (float)Math.Round((0.5f * (x0 - x1) + x1 + v), 2);
                                                R_new_r *= -1;
                                            }
                                        }
                                        else
                                        {
                                            if ((float)Math.Round(Math.Abs(R) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow(z0 - z1, 2) + Math.Pow(x0 - x1, 2), 0.5), 2))
                                            {
                                                //半円の場合は始点終点の中点を円弧中心とする
                                                R_new_X = (float)Math.Round(0.5f * (z0 - z1) + z1, 2);
                                                R_new_Y = (float)Math.Round(0.5f * (x0 - x1) + x1, 2);
                                            }
                                            else if (R > 0)
                                            {
                                                float r = (float)Math.Pow(Math.Pow(z0 - z1, 2) + Math.Pow(x0 - x1, 2), 0.5);
                                                float h = (float)Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * r, 2), 0.5);
                                                float v = (z0 - z1) * (h / r);
                                                float w = (x0 - x1) * (h / r);
                                                R_new_X = (float)Math.Round((0.5f * (z0 - z1) + z1 - w), 2);
                                                R_new_Y = (float)Math.Round((0.5f * (x0 - x1) + x1 + v), 2);
                                            }
                                            else
                                            {
                                                float r = (float)Math.Pow(Math.Pow(z0 - z1, 2) + Math.Pow(x0 - x1, 2), 0.5);
                                                float h = (float)Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * r, 2), 0.5);
                                                float v = (z0 - z1) * (h / r);
                                                float w = (x0 - x1) * (h / r);
                                                R_new_X = (float)Math.Round((0.5f * (z0 - z1) + z1 + w), 2);
                                                R_new_Y = (float)Math.Round((0.5f * (x0 - x1) + x1 - v), 2);
                                                R_new_r *= -1;
                                            }
                                        }
                                        //バグよけ
                                        if (Double.IsNaN(R_new_X) || Double.IsNaN(R_new_Y))
                                        {
                                            result[j] = "(!!! ERROR !!!)";
                                            j++;
                                            result[j] = "(R？ 円弧の中心が計算できません。)";
                                            j++;
                                            b = n;
                                        }
                                    }
                                    else
                                    {
                                        result[j] = "(!!! ERROR !!!)";
                                        j++;
                                        result[j] = "(RKIの値がないため計算できません。)";
                                        j++;
                                        b = n;
                                    }
                                    #endregion

                                    // The angle is measured from the Z axis toward X, matching the
                                    // centre mapping above.
                                    cha_xx = (float)Math.Atan2(x1 - R_new_Y, z1 - R_new_X) * 180 / 3.1415926f;  //円弧中心から見た始点の角度
                                    R_new_th2 = (float)Math.Atan2(x0 - R_new_Y, z0 - R_new_X) * 180 / 3.1415926f;  //円弧中心から見た終点の角度

                                    if (cha_xx < 0) cha_xx = 360 + cha_xx;
                                    if (R_new_th2 < 0) R_new_th2 = 360 + R_new_th2;

                                    float kaku = Gen / R_new_r;
                                    float difi;

                                    if (GNgreenI == 2)      //G02
                                    {
                                        if (cha_xx == R_new_th2)//始点と終点が同じなら360度で。
                                        {
                                            diunkai = (int)(2 * 3.14159f / kaku);
                                        }
                                        else if (cha_xx > R_new_th2)//始点の方が終点より大きかったら
                                        {
                                            diunkai = (int)((cha_xx - R_new_th2) * 3.14159f / 180 / kaku);
                                        }
                                        else//終点の方が始点より大きかったら
                                        {
                                            diunkai = (int)((360 - R_new_th2 + cha_xx) * 3.14159f / 180 / kaku);
                                        }
                                        // The helical step comes from Y, the axis outside the Z–X
                                        // plane.
                                        difi = (y0 - y1) / diunkai;
                                        if (difi != 0)
                                        {
                                            if (diunkai != 0)
                                            {
                                                // Cosine goes to Z and sine goes to X, because Z is
                                                // the first coordinate of this plane.
                                                G01Text = "G01X" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 - kaku) + R_new_Y).ToString()) + "Y" + numerical_check(1, (y1 + difi).ToString()) + "Z" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 - kaku) + R_new_X).ToString()) + "\n";
                                                for (jj = 2; jj < diunkai; jj += 1)
                                                {
                                                    G01Text = G01Text + "X" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 - kaku * jj) + R_new_Y).ToString()) + "Y" + numerical_check(1, (y1 + difi * jj).ToString()) + "Z" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 - kaku * jj) + R_new_X).ToString()) + "\n";
                                                }
                                                G01Text = G01Text + "X" + numerical_check(1, x0.ToString()) + "Y" + numerical_check(1, y0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                            else
                                            {
                                                G01Text = "G01X" + numerical_check(1, x0.ToString()) + "Y" + numerical_check(1, y0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                        }
                                        else
                                        {
                                            if (diunkai != 0)
                                            {
                                                // Flat G18 arc: only X and Z are written.
                                                G01Text = "G01X" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 - kaku) + R_new_Y).ToString()) + "Z" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 - kaku) + R_new_X).ToString()) + "\n";
                                                for (jj = 2; jj < diunkai; jj += 1)
                                                {
                                                    G01Text = G01Text + "X" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 - kaku * jj) + R_new_Y).ToString()) + "Z" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 - kaku * jj) + R_new_X).ToString()) + "\n";
                                                }
                                                G01Text = G01Text + "X" + numerical_check(1, x0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                            else
                                            {
                                                G01Text = "G01X" + numerical_check(1, x0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                        }
                                    }
                                    else                    //G03
                                    {
                                        if (cha_xx == R_new_th2)//始点と終点が同じなら360度で。
                                        {
                                            diunkai = (int)(2 * 3.14159f / kaku);
                                        }
                                        else if (cha_xx < R_new_th2)//始点の方が終点より小さかったら
                                        {
                                            diunkai = (int)((R_new_th2 - cha_xx) * 3.14159f / 180 / kaku);
                                        }
                                        else//終点の方が始点より小さかったら
                                        {
                                            diunkai = (int)((360 + R_new_th2 - cha_xx) * 3.14159f / 180 / kaku);
                                        }
                                        difi = (y0 - y1) / diunkai;
                                        if (difi != 0)
                                        {
                                            if (diunkai != 0)
                                            {
                                                G01Text = "G01X" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 + kaku) + R_new_Y).ToString()) + "Y" + numerical_check(1, (y1 + difi).ToString()) + "Z" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 + kaku) + R_new_X).ToString()) + "\n";
                                                for (jj = 2; jj < diunkai; jj += 1)
                                                {
                                                    G01Text = G01Text + "X" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 + kaku * jj) + R_new_Y).ToString()) + "Y" + numerical_check(1, (y1 + difi * jj).ToString()) + "Z" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 + kaku * jj) + R_new_X).ToString()) + "\n";
                                                }
                                                G01Text = G01Text + "X" + numerical_check(1, x0.ToString()) + "Y" + numerical_check(1, y0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                            else
                                            {
                                                G01Text = "G01X" + numerical_check(1, x0.ToString()) + "Y" + numerical_check(1, y0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                        }
                                        else
                                        {
                                            if (diunkai != 0)
                                            {
                                                G01Text = "G01X" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 + kaku) + R_new_Y).ToString()) + "Z" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 + kaku) + R_new_X).ToString()) + "\n";
                                                for (jj = 2; jj < diunkai; jj += 1)
                                                {
                                                    G01Text = G01Text + "X" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 + kaku * jj) + R_new_Y).ToString()) + "Z" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 + kaku * jj) + R_new_X).ToString()) + "\n";
                                                }
                                                G01Text = G01Text + "X" + numerical_check(1, x0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                            else
                                            {
                                                G01Text = "G01X" + numerical_check(1, x0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                R_check = false;
                            }
                        }
                        #endregion
                        #region                             //YZ平面(G19)の場合の処理
                        else
                        {
                            // G19: the arc lies in Y–Z and X is the linear axis. It is divided
                            // only if the Y or Z limit box is nonzero.
                            if (float.Parse(F115textBoxPRy.Text) != 0 || float.Parse(F115textBoxPRz.Text) != 0)
                            {
                                #region                                     //円弧補間処理開始
                                if (GNgreenI >= 2)      //　円弧補間確認
                                {
                                    #region                                 //円弧中心と半径を求める
                                    // R_new_X takes the Y centre from J and R_new_Y takes the Z
                                    // centre from K.
                                    if (((y0 == y1) && (z0 == z1) == true) && bJK == true)//JK
                                    {
                                        R_new_X = y1 + J;
                                        R_new_Y = z1 + K;
                                        R_new_r = (float)Math.Pow(Math.Pow(y1 - R_new_X, 2) + Math.Pow(z1 - R_new_Y, 2), 0.5);
                                    }
                                    else if (((y0 == y1) && (z0 == z1) == true) && bJK == false)
                                    {
                                        result[j] = "(!!! ERROR !!!)";
                                        j++;
                                        result[j] = "(JKの値がないため計算出来ません。)";
                                        j++;
                                        b = n;
                                    }
                                    else if (bJK == true)
                                    {
                                        R_new_X = y1 + J;
                                        R_new_Y = z1 + K;
                                        R_new_r = (float)Math.Pow(Math.Pow(y1 - R_new_X, 2) + Math.Pow(z1 - R_new_Y, 2), 0.5);
                                    }
                                    else if (bR == true)//R指定の時
                                    {
                                        if (R < 0)//小数計算の誤差で円弧中心が求まらないのを防ぐためRを少し大きくする
                                        {
                                            R = R - 0.0005f;
                                        }
                                        else
                                        {
                                            R = R + 0.0005f;
                                        }
                                        R_new_r = R;
                                        if (GNgreenI == 2)
                                        {
                                            // Same semicircle test as in G17, using the Y–Z chord.
                                            if ((float)Math.Round(Math.Abs(R) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow(y0 - y1, 2) + Math.Pow(z0 - z1, 2), 0.5), 2))
                                            {
                                                //半円の場合は始点終点の中点を円弧中心とする
                                                R_new_X = (float)Math.Round(0.5f * (y0 - y1) + y1, 2);
                                                R_new_Y = (float)Math.Round(0.5f * (z0 - z1) + z1, 2);
                                            }
                                            else if (R > 0)
                                            {
                                                // Same construction as in G17, with Y in place of X
                                                // and Z in place of Y.
                                                float r = (float)Math.Pow(Math.Pow(y0 - y1, 2) + Math.Pow(z0 - z1, 2), 0.5);                  //始点終点の距離
                                                float h = (float)Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * r, 2), 0.5);                         //始点終点の中点から円弧中心の距離
                                                float v = (y0 - y1) * (h / r);
                                                float w = (z0 - z1) * (h / r);
                                                R_new_X = (float)Math.Round((0.5f * (y0 - y1) + y1 + w), 2);                                    //始点終点の中点から垂直二等分線上に移動した点
                                                R_new_Y = (float)Math.Round((0.5f * (z0 - z1) + z1 - v), 2);
                                            }
                                            else
                                            {
                                                float r = (float)Math.Pow(Math.Pow(y0 - y1, 2) + Math.Pow(z0 - z1, 2), 0.5);
                                                float h = (float)Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * r, 2), 0.5);
                                                float v = (y0 - y1) * (h / r);
                                                float w = (z0 - z1) * (h / r);
                                                R_new_X = (float)Math.Round((0.5f * (y0 - y1) + y1 - w), 2);
                                                R_new_Y = (float)Math.Round((0.5f * (z0 - z1) + z1 + v), 2);
                                                R_new_r *= -1;
                                            }
                                        }
                                        else
                                        {
                                            if ((float)Math.Round(Math.Abs(R) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow(y0 - y1, 2) + Math.Pow(z0 - z1, 2), 0.5), 2))
                                            {
                                                //半円の場合は始点終点の中点を円弧中心とする
                                                R_new_X = (float)Math.Round(0.5f * (y0 - y1) + y1, 2);
                                                R_new_Y = (float)Math.Round(0.5f * (z0 - z1) + z1, 2);
                                            }
                                            else if (R > 0)
                                            {
                                                float r = (float)Math.Pow(Math.Pow(y0 - y1, 2) + Math.Pow(z0 - z1, 2), 0.5);
                                                float h = (float)Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * r, 2), 0.5);
                                                float v = (y0 - y1) * (h / r);
                                                float w = (z0 - z1) * (h / r);
                                                R_new_X = (float)Math.Round((0.5f * (y0 - y1) + y1 - w), 2);
                                                R_new_Y = (float)Math.Round((0.5f * (z0 - z1) + z1 + v), 2);
                                            }
                                            else
                                            {
                                                float r = (float)Math.Pow(Math.Pow(y0 - y1, 2) + Math.Pow(z0 - z1, 2), 0.5);
                                                float h = (float)Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * r, 2), 0.5);
                                                float v = (y0 - y1) * (h / r);
                                                float w = (z0 - z1) * (h / r);
                                                R_new_X = (float)Math.Round((0.5f * (y0 - y1) + y1 + w), 2);
                                                R_new_Y = (float)Math.Round((0.5f * (z0 - z1) + z1 - v), 2);
                                                R_new_r *= -1;
                                            }
                                        }
                                        //バグよけ
                                        if (Double.IsNaN(R_new_X) || Double.IsNaN(R_new_Y))
                                        {
                                            result[j] = "(!!! ERROR !!!)";
                                            j++;
                                            result[j] = "(R？ 円弧の中心が計算できません。)";
                                            j++;
                                            b = n;
                                        }
                                    }
                                    else
                                    {
                                        result[j] = "(!!! ERROR !!!)";
                                        j++;
                                        result[j] = "(RJKの値がないため計算できません。)";
                                        j++;
                                        b = n;
                                    }
                                    #endregion

                                    // The angle is measured from the Y axis toward Z.
                                    cha_xx = (float)Math.Atan2(z1 - R_new_Y, y1 - R_new_X) * 180 / 3.1415926f;  //円弧中心から見た始点の角度
                                    R_new_th2 = (float)Math.Atan2(z0 - R_new_Y, y0 - R_new_X) * 180 / 3.1415926f;  //円弧中心から見た終点の角度

                                    if (cha_xx < 0) cha_xx = 360 + cha_xx;
                                    if (R_new_th2 < 0) R_new_th2 = 360 + R_new_th2;

                                    float kaku = Gen / R_new_r;
                                    float difi;

                                    if (GNgreenI == 2)      //G02
                                    {
                                        if (cha_xx == R_new_th2)//始点と終点が同じなら360度で。
                                        {
                                            diunkai = (int)(2 * 3.14159f / kaku);
                                        }
                                        else if (cha_xx > R_new_th2)//始点の方が終点より大きかったら
                                        {
                                            diunkai = (int)((cha_xx - R_new_th2) * 3.14159f / 180 / kaku);
                                        }
                                        else//終点の方が始点より大きかったら
                                        {
                                            diunkai = (int)((360 - R_new_th2 + cha_xx) * 3.14159f / 180 / kaku);
                                        }
                                        // The helical step comes from X.
                                        difi = (x0 - x1) / diunkai;
                                        if (difi != 0)
                                        {
                                            if (diunkai != 0)
                                            {
                                                // X moves linearly, Y takes the cosine and Z the
                                                // sine of the point angle.
                                                G01Text = "G01X" + numerical_check(1, (x1 + difi).ToString()) + "Y" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 - kaku) + R_new_X).ToString()) + "Z" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 - kaku) + R_new_Y).ToString()) + "\n";

                                                for (jj = 2; jj < diunkai; jj += 1)
                                                {
                                                    G01Text = G01Text + "X" + numerical_check(1, (x1 + difi * jj).ToString()) + "Y" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 - kaku * jj) + R_new_X).ToString()) + "Z" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 - kaku * jj) + R_new_Y).ToString()) + "\n";
                                                }
                                                G01Text = G01Text + "X" + numerical_check(1, x0.ToString()) + "Y" + numerical_check(1, y0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                            else
                                            {
                                                G01Text = "G01X" + numerical_check(1, x0.ToString()) + "Y" + numerical_check(1, y0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                        }
                                        else
                                        {
                                            if (diunkai != 0)
                                            {
                                                // Flat G19 arc: the lines start with G01Y and leave
                                                // X modal.
                                                G01Text = "G01Y" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 - kaku) + R_new_X).ToString()) + "Z" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 - kaku) + R_new_Y).ToString()) + "\n";

                                                for (jj = 2; jj < diunkai; jj += 1)
                                                {
                                                    G01Text = G01Text + "Y" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 - kaku * jj) + R_new_X).ToString()) + "Z" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 - kaku * jj) + R_new_Y).ToString()) + "\n";
                                                }
                                                G01Text = G01Text + "Y" + numerical_check(1, y0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                            else
                                            {
                                                G01Text = "G01Y" + numerical_check(1, y0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                        }
                                    }
                                    else                    //G03
                                    {
                                        if (cha_xx == R_new_th2)//始点と終点が同じなら360度で。
                                        {
                                            diunkai = (int)(2 * 3.14159f / kaku);
                                        }
                                        else if (cha_xx < R_new_th2)//始点の方が終点より小さかったら
                                        {
                                            diunkai = (int)((R_new_th2 - cha_xx) * 3.14159f / 180 / kaku);
                                        }
                                        else//終点の方が始点より小さかったら
                                        {
                                            diunkai = (int)((360 + R_new_th2 - cha_xx) * 3.14159f / 180 / kaku);
                                        }
                                        difi = (x0 - x1) / diunkai;
                                        if (difi != 0)
                                        {
                                            if (diunkai != 0)
                                            {
                                                G01Text = "G01X" + numerical_check(1, (x1 + difi).ToString()) + "Y" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 + kaku) + R_new_X).ToString()) + "Z" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 + kaku) + R_new_Y).ToString()) + "\n";
                                                for (jj = 2; jj < diunkai; jj += 1)
                                                {
                                                    G01Text = G01Text + "X" + numerical_check(1, (x1 + difi * jj).ToString()) + "Y" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 + kaku * jj) + R_new_X).ToString()) + "Z" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 + kaku * jj) + R_new_Y).ToString()) + "\n";
                                                }
                                                G01Text = G01Text + "X" + numerical_check(1, x0.ToString()) + "Y" + numerical_check(1, y0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                            else
                                            {
                                                G01Text = "G01X" + numerical_check(1, x0.ToString()) + "Y" + numerical_check(1, y0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                        }
                                        else
                                        {
                                            if (diunkai != 0)
                                            {
                                                G01Text = "G01Y" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 + kaku) + R_new_X).ToString()) + "Z" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 + kaku) + R_new_Y).ToString()) + "\n";
                                                for (jj = 2; jj < diunkai; jj += 1)
                                                {
                                                    G01Text = G01Text + "Y" + numerical_check(1, (R_new_r * (float)Math.Cos(cha_xx * 3.14159f / 180 + kaku * jj) + R_new_X).ToString()) + "Z" + numerical_check(1, (R_new_r * (float)Math.Sin(cha_xx * 3.14159f / 180 + kaku * jj) + R_new_Y).ToString()) + "\n";
                                                }
                                                G01Text = G01Text + "Y" + numerical_check(1, y0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                            else
                                            {
                                                G01Text = "G01Y" + numerical_check(1, y0.ToString()) + "Z" + numerical_check(1, z0.ToString());
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                R_check = false;
                            }
                        }
                        #endregion

                        #region "一行にする"
                        //座標系指令の行は指定された軸をすべて出力する
                        if (look == true)
                        {
                            // Coordinate-system blocks write each axis that was given or that
                            // moved.
                            if (bx == true || x0 != x1) GX = "X" + numerical_check(1, x0.ToString());
                            if (by == true || y0 != y1) GY = "Y" + numerical_check(1, y0.ToString());
                            if (bz == true || z0 != z1) GZ = "Z" + numerical_check(1, z0.ToString());
                        }
                        else
                        {
                            // After its first use, an axis is written only when it differs from
                            // the previous block's end point, so repeated values are dropped.
                            if (!X_first)
                            {
                                if (x0 != x1) GX = "X" + numerical_check(1, x0.ToString());
                            }
                            else if (bx == true)
                            {
                                // The first time, an axis is written only when the block gave it.
                                // X_first then clears, and change tests apply from then on.
                                GX = "X" + numerical_check(1, x0.ToString());
                                X_first = false;
                            }

                            if (!Y_first)
                            {
                                if (y0 != y1) GY = "Y" + numerical_check(1, y0.ToString());
                            }
                            else if (by == true)
                            {
                                GY = "Y" + numerical_check(1, y0.ToString());
                                Y_first = false;
                            }

                            if (!Z_first)
                            {
                                if (z0 != z1) GZ = "Z" + numerical_check(1, z0.ToString());
                            }
                            else if (bz == true)
                            {
                                GZ = "Z" + numerical_check(1, z0.ToString());
                                Z_first = false;
                            }
                        }
                        #endregion
                    }

                    // n equals b only after an error set b = n. The failed block is not written,
                    // and its slot keeps the error comment.
                    if (n != b)     //エラーで処理を打ち切った場合は出力しない
                    {
                        //次に解釈するべき文字列を一行の変数にまとめて、出力用配列にいれる
                        if (GNgreenI <= 1 || R_check == false || !(bx || by || bz || bIJ || bJK || bKI))
                        {
                            // Used for G00/G01, for arcs turned off by the limit boxes, and for
                            // blocks with no axis or centre words. The words go out in a fixed
                            // order: G codes, X, Y, Z, I, J, K, R, other characters, then the
                            // comment or G28 text.
                            result[j] = GG + GX + GY + GZ + GI + GJ + GK + GR + GO + GB;
                            // Reset so the next arc block is divided unless its own limit box
                            // check fails.
                            R_check = true;
                        }
                        else
                        {
                            // The original arc block is kept as a comment line with " -- G01DIV",
                            // the segment count and Gen. The generated G01 lines follow on the
                            // next lines of the same slot.
                            result[j] = "(" + GG + GX + GY + GZ + GI + GJ + GK + GR + " -- G01DIV" + diunkai.ToString() + "X" + Gen.ToString() + ")" + "\n" + G01Text + GO + GB;
                            // Cleared so a later block cannot reuse this arc's points.
                            G01Text = "";
                        }

                        // Clears all output pieces so nothing from this block carries into the
                        // next one.
                        GG = "";    //次に備え変数の初期化を行う
                        GX = "";
                        GY = "";
                        GZ = "";
                        GI = "";
                        GJ = "";
                        GK = "";
                        GR = "";
                        GO = "";
                        GB = "";

                        //次に備えいろいろ処理
                        n++;
                        // Moves to the next slot. n was just moved past the newline above.
                        j++;
                        // This block's end becomes the next block's start. Arc centres and the
                        // changed-value tests both read x1, y1 and z1.
                        x1 = x0;
                        y1 = y0;
                        z1 = z0;

                        progressBar1.Value = j;
                        // The per-block word flags reset here. GNgreenI, GNgreenB, F116 and look
                        // stay as modal state.
                        bx = false;
                        by = false;
                        bz = false;
                        bIJ = false;
                        bJK = false;
                        bKI = false;
                        bR = false;
                        // Centre offsets are zeroed so a later block cannot use stale I, J or K. R
                        // is kept, but its flag bR is cleared.
                        I = 0;
                        J = 0;
                        K = 0;
                    }
                }
                #endregion
            } //END-while

            // Joins the slots with "\n". Slots never filled, such as those after an error, are
            // null, and string.Join treats them as empty strings.
            answer = string.Join("\n", result);     //配列＞出力変数に変換

            // Resets the bar once the whole text has been converted.
            progressBar1.Value = 0;         //プログレスバー初期化

            // Multi-line arc slots are already joined inside, so this one string is the complete
            // program.
            return answer;

        }
    }
}
