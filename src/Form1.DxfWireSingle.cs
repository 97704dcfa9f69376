/*
 * Converts a list of drawing-element records into one continuous wire-cutting NC path and writes
 * it to richTextBox2. After checking the settings text boxes, it splits each record of
 * Dxf_XYZ_text into a kind marker, two end points and a tail. It then repeatedly searches the
 * unconsumed records for one whose allowed end lies within the accuracy of the current point,
 * emits it through NC_string_Chenge and moves the current point to its far end. Multi-record
 * chains are emitted whole, forwards or backwards, and each emitted record is re-marked 済. The
 * walk starts at the typed start point and stops when nothing connects.
 */
using System;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;

using OpenTK.Graphics.OpenGL;



namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {


        /// <summary>
        /// Reads DXF_IntGyouCnt newline-terminated records from Dxf_XYZ_text. That count sizes
        /// every work array, bounds both loops and is the progress bar's maximum, so the text must
        /// hold at least that many records. Invalid start-point text is replaced by "0.0" and the
        /// run goes on. An invalid accuracy, code number, offset or feed text resets that box to a
        /// default and returns before richTextBox2 is touched. Records the path never reaches are
        /// left out of the output, and their number is reported.
        /// </summary>
        private void DXFtextCAM_WIRE_OnlyOne(string Dxf_XYZ_text, int DXF_IntGyouCnt)
        {
            // Value is set to i_DXFGyouCnt, the count of output slots filled, after each search
            // pass, and is put back to 0 at the very end.
            progressBar1.Maximum = DXF_IntGyouCnt;

            ///////////////////初期化
            int i_DXFGyouCnt = 0;

            // Offset of the newline that ends the record being parsed; the next record starts one
            // character after it.
            int i_iTextGyousakiKugiriNo = 0;//DXFText対象文字の
            // Offset in Dxf_XYZ_text where the record being parsed starts; it begins at 0 and is
            // moved past each newline.
            int i_KaisiCROT_Line = 0;//切り出し文字列の始点行番号

            // find2 to find9 hold the offsets of the field markers a to g inside the current
            // record while parsing. After parsing, find10 to find13 are reused as PDistance
            // results during the search, and find14 and find15 hold record indexes of backward
            // candidates.
            int find2 = 0;
            int find3 = 0;
            int find4 = 0;
            int find6 = 0;
            int find7 = 0;
            int find8 = 0;
            int find9 = 0;
            // find10 is the PDistance from the current point to a record's first point (columns 0
            // and 1), find13 to its second point (columns 2 and 3), and find11 is whichever of
            // them the record's kind allows matching; find12 only seeds KyoriMin for record 0.
            float find10 = 0;
            float find11 = 0;
            float find12 = 0;
            float find13 = 0;
            // find14 is the record matched at its second point (state 20 or 21), which is walked
            // backwards; find15 is a second such record found at the same point (states 220 and
            // 1220).
            int find14 = 0;
            int find15 = 0;
            // The diameter text is parsed as a float. Text that does not parse leaves 0.
            float f_OpenClose3_boxenc;
            float.TryParse(textBoxDiameter.Text, out f_OpenClose3_boxenc);

            // Smallest PDistance seen so far from the current point in this pass. It is set to 0
            // once a match within the accuracy is found, and the non-exact checks only replace a
            // candidate while KyoriMin is nonzero, so an exact match can never be displaced by a
            // merely close one. On the first pass, a nonzero value after the scan means the typed
            // start point matched nothing.
            float KyoriMin = 0;
            // False during the first pass, where KyoriMin is seeded from record 0 before the
            // loops. It is set true at the end of every pass so that the first record the next
            // scan examines seeds KyoriMin itself, after which it goes back to false.
            bool first_Line_select = false;

            // Record cursor shared by the parsing loop and each search scan; setting it to
            // DXF_IntGyouCnt or beyond is how a scan is ended early.
            int rt_gyou_No = 0;// ret_為替え回数カウント
            // Earliest index of any still-selectable kind when record 0 is already consumed, or -1
            // when none is left.
            int Code_No = 0;
            int i_MathcLine_gyou = 0;
            // Search state: 0 means nothing is held; 10 or 11 means a record is held to leave
            // forwards from its first point (10 exact, 11 merely nearest); 20 or 21 is the same
            // for leaving backwards from its second point. Two exact matches at one point end the
            // scan with 120 (forward, forward), 220 (backward, backward), 1220 (forward found
            // first, then backward) or 2210 (backward first, then forward), and the switch then
            // picks one by angle. The state is reset to 0 after each pass.
            int iMin_rt_gyou_No = 0;
            // Header text built on the first pass: the textBox_hetter2 text, the start code, the
            // offset text, the G92 line and G41 or G42.
            string Str_Minrt = "";

            // Parallel arrays indexed by record. NC_DetaKubun_Box holds the one-character kind and
            // is overwritten with 済 once the record is emitted; that overwrite is the only record
            // of what has been consumed. NC_DetaLine_Box holds the tail text handed to
            // NC_string_Chenge.
            string[] NC_DetaKubun_Box = new string[DXF_IntGyouCnt];
            string[] NC_DetaLine_Box = new string[DXF_IntGyouCnt];
            // Columns 0 and 1 hold the a and b fields, the point a record is left from when walked
            // forwards; columns 2 and 3 hold the d and e fields, its other end. NC_DetaMozi2_Box
            // keeps the c and f fields.
            float[,] NC_DetaMozi4_Box = new float[DXF_IntGyouCnt, 4];
            float[,] NC_DetaMozi2_Box = new float[DXF_IntGyouCnt, 2];
            // str_Edit_line is indexed by output slot i_DXFGyouCnt, not by record, so it fills in
            // the order the path is walked.
            string[] str_Edit_move = new string[DXF_IntGyouCnt];
            string[] str_Edit_line = new string[DXF_IntGyouCnt];

            // Angles in degrees used when two elements meet at the current point: the incoming
            // direction, and the directions toward the two candidates' far ends.
            float f1_juncPoint = 0, f1_termnalPoint = 0, f1_kyori = 0;
            // i_After_HenseiEline is the record matched at its first point (states 10 and 11),
            // walked forwards; After_count is a second forward match at the same point (states 120
            // and 2210).
            int i_After_HenseiEline = 0;
            int After_count = 0;
            // before_ret_pX/Y and ret_Point0X/Y are the point the last emitted record was left
            // from and the point it reached. ret_Point0 is the current point every scan measures
            // from, and the pair gives the incoming direction for junction choices. Before the
            // first emit they are (0, 0) and the typed start point.
            float before_ret_pX = 0;
            float before_ret_pY = 0;
            float fPre_Start;

            float ret_Point0X = 0, ret_Point0Y = 0;
            // True when a record is emitted forwards (first point to second), false when
            // backwards; passed to NC_string_Chenge with each record.
            bool ret_court = true;
            // Replaced below by the textBoxAccuracy value; the scan itself re-parses
            // textBoxAccuracy.Text at each comparison, and that text has already passed the check
            // below.
            float AccuracyLength = 0.001f;  //精度
            // Typed start point; it becomes the first current point and, when matched exactly, the
            // G92 coordinates.
            float sp_X = 0, sp_Y = 0;
            ///////////////////初期化　おわり

            bool chk1 = true;
            // One flag per selectable kind for the earliest-record lookup. A flag goes false the
            // first time its kind is not found and stays false for the rest of the call, which
            // holds because a record's kind only ever changes to 済. chk10 instead holds the
            // outcome of the junction angle test.
            bool chk2 = true;
            bool chk3 = true;
            bool chk4 = true;
            bool chk5 = true;
            bool chk6 = true;
            bool chk7 = true;
            bool chk8 = true;
            bool chk9 = true;
            bool chk10 = true;
            // Set once the header is built; after that, a pass that ends with only a nearest
            // (non-exact) candidate ends the walk.
            bool b_first = false;
            string st_Matsuji = "";

            // Start and end code lines built from the E-pack boxes, the mode checkbox and, when
            // enabled, the feed boxes.
            string first_code = "";
            string end_code = "";

            try
            {
                // If the text does not parse, sp_X keeps its 0 and the box is set to "0.0". On
                // success, the box is rewritten with numerical_check_DXF's form of the value,
                // while sp_X keeps the parsed value.
                sp_X = float.Parse(textBoxSPx.Text);
                textBoxSPx.Text = numerical_check_DXF(1, sp_X.ToString());
            }
            catch
            {
                textBoxSPx.Text = "0.0";
            }

            try
            {
                // Same handling for Y: an unparsable box becomes "0.0" and sp_Y stays 0.
                sp_Y = float.Parse(textBoxSPy.Text);
                textBoxSPy.Text = numerical_check_DXF(1, sp_Y.ToString());
            }
            catch
            {
                textBoxSPy.Text = "0.0";
            }

            try
            {
                float temporaryFloat;
                // A negative or unparsable accuracy stops the whole conversion after a message and
                // a reset to 0.001. Zero is accepted; because the scan's test is value < accuracy,
                // with 0 only a PDistance of exactly 0 counts as a match.
                temporaryFloat = float.Parse(textBoxAccuracy.Text);

                if (temporaryFloat >= 0.0f)
                {
                    AccuracyLength = temporaryFloat;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("0以上の数値を入力してください");
                    textBoxAccuracy.Text = "0.001";
                    return;
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("0以上の数値を入力してください");
                textBoxAccuracy.Text = "0.001";
                return;
            }



            try
            {
                // The text must parse as an integer of 1 or more; otherwise a message is shown,
                // the box is reset to 941 and the method returns.
                if (int.Parse(textBoxEPack01.Text) >= 1)
                {
                    int iTemp = int.Parse(textBoxEPack01.Text);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("1 以上の整数を入力してください");
                    textBoxEPack01.Text = "941";
                    return;
                }

                // The box text is appended as typed, not the parsed number: "941" gives "E941"
                // when F12_checkBox_MorS is checked and "C941" otherwise.
                if (F12_checkBox_MorS.Checked)
                    first_code = "E" + textBoxEPack01.Text;
                else
                    first_code = "C" + textBoxEPack01.Text;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("1 以上の整数を入力してください");
                textBoxEPack01.Text = "941";
                return;
            }

            try
            {
                // Same rule for the end code: an integer of 1 or more, reset to 1001 on failure.
                if (int.Parse(textBoxEPack02.Text) >= 1)
                {
                    int iTemp = int.Parse(textBoxEPack02.Text);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("1 以上の整数を入力してください");
                    textBoxEPack02.Text = "1001";
                    return;
                }

                // end_code gets the same E or C prefix as first_code, so both follow
                // F12_checkBox_MorS.
                if (F12_checkBox_MorS.Checked)
                    end_code = "E" + textBoxEPack02.Text;
                else
                    end_code = "C" + textBoxEPack02.Text;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("1 以上の整数を入力してください");
                textBoxEPack02.Text = "1001";
                return;
            }

            try
            {
                float tempFloat;
                // Only checks that the offset text parses as a float; on failure the box is reset
                // to 0.14 and the method returns. The text itself, not a parsed value, is placed
                // after H in the header.
                tempFloat = float.Parse(textBoxWireOffset.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("整数を入力してください");
                textBoxWireOffset.Text = "0.14";
                return;
            }

            // ーーーーーーーーー SP と EP　のｺｰﾄﾞｾｯﾃｨﾝｸﾞ終わり
            //  ーーーーーーーーー　速度Ｆ入力ONのとき　
            if (F12_checkBox_FeedON.Checked)
            {
                try
                {
                    float tempFloat;
                    // Both feed texts must parse as floats before either is used; a failure resets
                    // that box (to 3 or 5) and returns.
                    tempFloat = float.Parse(F12_textBoxFeed1.Text);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("整数を入力してください");
                    F12_textBoxFeed1.Text = "3";
                    return;
                }

                try
                {
                    float tempFloat;
                    tempFloat = float.Parse(F12_textBoxFeed2.Text);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("整数を入力してください");
                    F12_textBoxFeed2.Text = "5";
                    return;
                }

                // Each code gets "F" plus numerical_check's form of its feed text, after the E or
                // C number and before the H line that is added next.
                first_code = first_code + "F" + numerical_check(1, F12_textBoxFeed1.Text);
                end_code = end_code + "F" + numerical_check(1, F12_textBoxFeed2.Text);


            }
            //  ーーーーーーーーー　速度Ｆ入力ONのとき　おわり

            if (F12_checkBox_MorS.Checked)
                first_code += "\nH1 =";
            else
                first_code += "\nH";

            //１行読む度に加工に関する文字列を抜き出し
            while (DXF_IntGyouCnt > rt_gyou_No)
            {
                // Parsing pass: one record per iteration, from i_KaisiCROT_Line to the next
                // newline. The record's first character is its kind.
                st_Matsuji = Mid_A(Dxf_XYZ_text, i_KaisiCROT_Line, 1);


                // Markers are found in order, each search starting at the previous marker, so
                // fields must appear as a, b, c, d, e, f, g and the field values must not contain
                // those lowercase letters. A missing marker yields -1, which makes the next
                // IndexOf throw.
                find2 = Dxf_XYZ_text.IndexOf("a", i_KaisiCROT_Line);
                find3 = Dxf_XYZ_text.IndexOf("b", find2);
                find4 = Dxf_XYZ_text.IndexOf("c", find3);
                find6 = Dxf_XYZ_text.IndexOf("d", find4);
                find7 = Dxf_XYZ_text.IndexOf("e", find6);
                find8 = Dxf_XYZ_text.IndexOf("f", find7);
                find9 = Dxf_XYZ_text.IndexOf("g", find8);
                // The record ends at the first newline after the f marker.
                i_iTextGyousakiKugiriNo = Dxf_XYZ_text.IndexOf("\n", find8);

                NC_DetaKubun_Box[rt_gyou_No] = Mid_A(Dxf_XYZ_text, i_KaisiCROT_Line, 1);
                // Values lie between successive markers: a to b is column 0, b to c column 1, d to
                // e column 2 and e to f column 3 of NC_DetaMozi4_Box, while c to d and f to g go
                // to NC_DetaMozi2_Box. For "線a1b2c0d3e4f0g..." the points are (1, 2) and (3, 4).
                // float.Parse uses the current culture, and any bad field throws out of the
                // method.
                NC_DetaMozi4_Box[rt_gyou_No, 0] = float.Parse(Mid_A(Dxf_XYZ_text, find2 + 1, find3 - find2 - 1));
                NC_DetaMozi4_Box[rt_gyou_No, 1] = float.Parse(Mid_A(Dxf_XYZ_text, find3 + 1, find4 - find3 - 1));
                NC_DetaMozi2_Box[rt_gyou_No, 0] = float.Parse(Mid_A(Dxf_XYZ_text, find4 + 1, find6 - find4 - 1));
                NC_DetaMozi4_Box[rt_gyou_No, 2] = float.Parse(Mid_A(Dxf_XYZ_text, find6 + 1, find7 - find6 - 1));
                NC_DetaMozi4_Box[rt_gyou_No, 3] = float.Parse(Mid_A(Dxf_XYZ_text, find7 + 1, find8 - find7 - 1));
                NC_DetaMozi2_Box[rt_gyou_No, 1] = float.Parse(Mid_A(Dxf_XYZ_text, find8 + 1, find9 - find8 - 1));
                // The tail from the g marker through the newline, both included, is kept for
                // NC_string_Chenge.
                NC_DetaLine_Box[rt_gyou_No] = Mid_A(Dxf_XYZ_text, find9, i_iTextGyousakiKugiriNo - find9 + 1);


                // Takes a span starting at the record's start, with the same length as the tail.
                str_Edit_move[rt_gyou_No] = Mid_A(Dxf_XYZ_text, i_KaisiCROT_Line, i_iTextGyousakiKugiriNo - find9 + 1);

                // Step past the newline to the next record.
                i_KaisiCROT_Line = i_iTextGyousakiKugiriNo + 1;
                rt_gyou_No = rt_gyou_No + 1;
            }

            // The walk begins at the typed start point.
            ret_Point0X = sp_X;
            ret_Point0Y = sp_Y;

            //最初は始点画面入力座標により始点を決定する。終点が取れなかった場合は持ち越し
            //始点左右関係なく始点として、一番近い終点から

            f1_kyori = PDistance(ret_Point0X, NC_DetaMozi4_Box[0, 0], ret_Point0Y, NC_DetaMozi4_Box[0, 1]);
            // Seeds KyoriMin for the first pass from record 0, using only the ends its kind may be
            // matched at.
            find12 = PDistance(ret_Point0X, NC_DetaMozi4_Box[0, 2], ret_Point0Y, NC_DetaMozi4_Box[0, 3]);

            // Kinds fall into three groups by which end may join the path: 線, 円 and 弧 at either
            // end (the nearer counts), 連 and 膨 only at their first point, and 閉, 開, 尻 and 尾 only
            // at their second point. 続, 張 and 済 are never matched directly. Example: a 線 at 2 from
            // its first point and 0.5 from its second seeds 0.5.
            if (NC_DetaKubun_Box[0] == "線" || NC_DetaKubun_Box[0] == "円" || NC_DetaKubun_Box[0] == "弧")
            {

                if (f1_kyori <= find12)
                    KyoriMin = f1_kyori;
                else
                    KyoriMin = find12;

            }
            else if (NC_DetaKubun_Box[0] == "連" || NC_DetaKubun_Box[0] == "膨")
            {
                KyoriMin = f1_kyori;
            }
            else if (NC_DetaKubun_Box[0] == "閉" || NC_DetaKubun_Box[0] == "開" || NC_DetaKubun_Box[0] == "尻" || NC_DetaKubun_Box[0] == "尾")
            {
                KyoriMin = find12;
            }
            else
            {
                // Any other kind in record 0 only shows this message. KyoriMin stays 0 through the
                // whole first scan, because the non-exact branches need it nonzero, so the header
                // step treats the typed start point as matched.
                System.Windows.Forms.MessageBox.Show("想定外のDXFﾃﾞｰﾀ配列です。すいませんが、DXFを見直して下さい。");
            }

            // DXF円弧直線を順次加工データーに加工

            while (DXF_IntGyouCnt > i_DXFGyouCnt)
            {

                // Each pass emits one element or one whole chain, and the loop runs while output
                // slots remain. The scan restarts from record 0 on every pass.
                rt_gyou_No = 0;

                // When record 0 is already consumed, the scan jumps to the earliest record of any
                // selectable kind instead of stepping through the consumed prefix. For kinds [済,
                // 済, 続, 弧, 連], the 線 and 円 lookups fail and turn chk1 and chk3 off, 弧 gives 3 and
                // 連 gives 4, so Code_No is 3.
                if (NC_DetaKubun_Box[0] == "済")
                {
                    Code_No = -1;

                    if (chk1 == true)
                    {
                        // rt_gyou_No is 0 here, so each lookup returns the first record of its
                        // kind anywhere in the array.
                        i_MathcLine_gyou = System.Array.IndexOf(NC_DetaKubun_Box, "線", rt_gyou_No);
                        if (i_MathcLine_gyou != -1)
                            Code_No = i_MathcLine_gyou;
                        else
                            chk1 = false;
                    }

                    if (chk3 == true)
                    {
                        i_MathcLine_gyou = System.Array.IndexOf(NC_DetaKubun_Box, "円", rt_gyou_No);
                        if (i_MathcLine_gyou != -1)
                        {
                            if (Code_No == -1)
                                Code_No = i_MathcLine_gyou;
                            else
                            {
                                // The smallest index found across all kinds is kept.
                                if (i_MathcLine_gyou < Code_No)
                                    Code_No = i_MathcLine_gyou;
                            }
                        }
                        else
                            chk3 = false;
                    }
                    if (chk2 == true)
                    {
                        i_MathcLine_gyou = System.Array.IndexOf(NC_DetaKubun_Box, "弧", rt_gyou_No);
                        if (i_MathcLine_gyou != -1)
                        {
                            if (Code_No == -1)
                                Code_No = i_MathcLine_gyou;
                            else
                            {
                                if (i_MathcLine_gyou < Code_No)
                                    Code_No = i_MathcLine_gyou;
                            }
                        }
                        else
                            chk2 = false;
                    }
                    if (chk4 == true)
                    {
                        i_MathcLine_gyou = System.Array.IndexOf(NC_DetaKubun_Box, "連", rt_gyou_No);
                        if (i_MathcLine_gyou != -1)
                        {
                            if (Code_No == -1)
                                Code_No = i_MathcLine_gyou;
                            else
                            {
                                if (i_MathcLine_gyou < Code_No)
                                    Code_No = i_MathcLine_gyou;
                            }
                        }
                        else
                            chk4 = false;
                    }
                    if (chk5 == true)
                    {
                        i_MathcLine_gyou = System.Array.IndexOf(NC_DetaKubun_Box, "膨", rt_gyou_No);
                        if (i_MathcLine_gyou != -1)
                        {

                            if (Code_No == -1)
                                Code_No = i_MathcLine_gyou;
                            else
                            {
                                if (i_MathcLine_gyou < Code_No)
                                    Code_No = i_MathcLine_gyou;
                            }

                        }
                        else
                            chk5 = false;
                    }
                    if (chk7 == true)
                    {
                        i_MathcLine_gyou = System.Array.IndexOf(NC_DetaKubun_Box, "閉", rt_gyou_No);
                        if (i_MathcLine_gyou != -1)
                        {
                            if (Code_No == -1)
                                Code_No = i_MathcLine_gyou;
                            else
                            {
                                if (i_MathcLine_gyou < Code_No)
                                    Code_No = i_MathcLine_gyou;
                            }

                        }
                        else
                            chk7 = false;
                    }
                    if (chk6 == true)
                    {
                        i_MathcLine_gyou = System.Array.IndexOf(NC_DetaKubun_Box, "開", rt_gyou_No);
                        if (i_MathcLine_gyou != -1)
                        {
                            if (Code_No == -1)
                                Code_No = i_MathcLine_gyou;
                            else
                            {
                                if (i_MathcLine_gyou < Code_No)
                                    Code_No = i_MathcLine_gyou;
                            }

                        }
                        else
                            chk6 = false;
                    }
                    if (chk9 == true)
                    {
                        i_MathcLine_gyou = System.Array.IndexOf(NC_DetaKubun_Box, "尻", rt_gyou_No);
                        if (i_MathcLine_gyou != -1)
                        {
                            if (Code_No == -1)
                                Code_No = i_MathcLine_gyou;
                            else
                            {
                                if (i_MathcLine_gyou < Code_No)
                                    Code_No = i_MathcLine_gyou;
                            }

                        }
                        else
                            chk9 = false;
                    }
                    if (chk8 == true)
                    {
                        i_MathcLine_gyou = System.Array.IndexOf(NC_DetaKubun_Box, "尾", rt_gyou_No);
                        if (i_MathcLine_gyou != -1)
                        {
                            if (Code_No == -1)
                                Code_No = i_MathcLine_gyou;
                            else
                            {
                                if (i_MathcLine_gyou < Code_No)
                                    Code_No = i_MathcLine_gyou;
                            }

                        }
                        else
                            chk8 = false;
                    }

                    // No selectable kind is left: the cursor is set to the end, so the scan does
                    // nothing and the pass goes on with state 0.
                    if (Code_No == -1)
                    {

                        rt_gyou_No = DXF_IntGyouCnt;
                    }
                    else
                    {
                        rt_gyou_No = Code_No;
                    }
                }


                // The scan visits records from rt_gyou_No upward, measuring from the current point
                // ret_Point0. Exact matches (PDistance below the accuracy) move iMin_rt_gyou_No to
                // 10 or 20 and stop the scan at the second one; otherwise the nearest allowed end
                // is remembered as state 11 or 21.
                while (DXF_IntGyouCnt > rt_gyou_No)
                {


                    // Two-ended kinds: find10 is the PDistance to the first point, find13 to the
                    // second, and find11 is the smaller of the two.
                    if (NC_DetaKubun_Box[rt_gyou_No] == "線" || NC_DetaKubun_Box[rt_gyou_No] == "円" || NC_DetaKubun_Box[rt_gyou_No] == "弧")
                    {
                        find10 = PDistance(ret_Point0X, NC_DetaMozi4_Box[rt_gyou_No, 0], ret_Point0Y, NC_DetaMozi4_Box[rt_gyou_No, 1]);
                        find13 = PDistance(ret_Point0X, NC_DetaMozi4_Box[rt_gyou_No, 2], ret_Point0Y, NC_DetaMozi4_Box[rt_gyou_No, 3]);

                        if (first_Line_select == false)
                        {
                            if (find10 <= find13)
                                find11 = find10;
                            else
                                find11 = find13;

                            // A strictly closer end drops a held non-exact candidate, so the
                            // branches below, which only record in state 0, can take this record.
                            // Held exact states survive because KyoriMin is 0 after an exact
                            // match.
                            if (find11 < KyoriMin)
                                iMin_rt_gyou_No = 0;

                        }
                        else
                        {
                            // First record examined in a later pass: its nearer end seeds
                            // KyoriMin, so this pass's comparisons start from it.
                            if (find10 <= find13)
                            {
                                KyoriMin = find10;
                                find11 = find10;
                            }
                            else
                            {
                                KyoriMin = find13;
                                find11 = find13;
                            }

                            first_Line_select = false;
                        }

                        // Values under the accuracy are snapped to 0, which is how "exact" is
                        // decided. With accuracy 0.001, a PDistance of 0.0004 becomes 0 and counts
                        // as a match, while 0.002 is left as it is.
                        if (KyoriMin < float.Parse(textBoxAccuracy.Text))
                            KyoriMin = 0;

                        if (find11 < float.Parse(textBoxAccuracy.Text))
                            find11 = 0;

                        if (find10 < float.Parse(textBoxAccuracy.Text))
                            find10 = 0;

                        if (find13 < float.Parse(textBoxAccuracy.Text))
                            find13 = 0;

                        // An allowed end coincides with the current point.
                        if (find11 == 0)
                        {
                            //始点が見つかった
                            if (find10 == 0)
                            {
                                // The first exact first-point match is held as 10. A second one in
                                // the same pass gives 120, and one after an exact second-point
                                // match gives 2210; either way this record goes into After_count
                                // and the scan stops.
                                if (iMin_rt_gyou_No == 0)
                                {
                                    i_After_HenseiEline = rt_gyou_No;
                                    iMin_rt_gyou_No = 10;
                                }
                                else if (iMin_rt_gyou_No == 10)//もし両下も０同士なら終了
                                {
                                    After_count = rt_gyou_No;
                                    iMin_rt_gyou_No = 120;

                                    rt_gyou_No = DXF_IntGyouCnt;//ループを止める
                                }
                                else if (iMin_rt_gyou_No == 20)//もし両下も０同士なら終了
                                {
                                    After_count = rt_gyou_No;
                                    iMin_rt_gyou_No = 2210;

                                    rt_gyou_No = DXF_IntGyouCnt;//ループを止める
                                }
                            }
                            // An exact second-point match is first held as 20 in find14. A second
                            // one gives 220, and one after a forward match gives 1220, with this
                            // record in find15. If both ends of one record are within the accuracy
                            // from state 0, its first point gives 10 and its second point then
                            // gives 1220 for the same record.
                            if (find13 == 0)
                            {
                                if (iMin_rt_gyou_No == 0)
                                {
                                    find14 = rt_gyou_No;
                                    iMin_rt_gyou_No = 20;

                                }
                                else if (iMin_rt_gyou_No == 20)//もし両下も０同士なら終了
                                {
                                    find15 = rt_gyou_No;
                                    iMin_rt_gyou_No = 220;

                                    rt_gyou_No = DXF_IntGyouCnt;//ループを止める

                                }
                                else if (iMin_rt_gyou_No == 10)//もし両下も０同士なら終了
                                {
                                    find15 = rt_gyou_No;
                                    iMin_rt_gyou_No = 1220;

                                    rt_gyou_No = DXF_IntGyouCnt;//ループを止める

                                }
                            }
                            // Once a match is exact, KyoriMin stays 0 for the rest of the pass, so
                            // the non-exact branch below is skipped.
                            KyoriMin = 0;
                        }
                        else
                        {
                            // Non-exact: the nearest allowed end is remembered. Recording requires
                            // state 0, so on a tie the earlier record is kept. With KyoriMin 2
                            // held as 11, another record at 2 does not reset the state and is
                            // ignored, while one at 1.5 resets it at the check above and replaces
                            // it.
                            if (KyoriMin != 0)
                            {
                                if (find11 <= KyoriMin)
                                {
                                    //始点が見つかった
                                    if (find10 == find11)
                                    {
                                        // The nearest end is the first point, so the record would
                                        // be left forwards.
                                        if (iMin_rt_gyou_No == 0)
                                        {
                                            i_After_HenseiEline = rt_gyou_No;
                                            iMin_rt_gyou_No = 11;
                                        }
                                    }
                                    else if (find13 == find11)
                                    {
                                        // The nearest end is the second point, so the record would
                                        // be left backwards.
                                        if (iMin_rt_gyou_No == 0)
                                        {
                                            find14 = rt_gyou_No;
                                            iMin_rt_gyou_No = 21;
                                        }
                                    }

                                    KyoriMin = find11;
                                }

                            }
                        }
                        rt_gyou_No = rt_gyou_No + 1;
                    }
                    else if (NC_DetaKubun_Box[rt_gyou_No] == "連" || NC_DetaKubun_Box[rt_gyou_No] == "膨")
                    {
                        // 連 and 膨 are matched only at their first point; find11 simply mirrors
                        // find10.
                        find10 = PDistance(ret_Point0X, NC_DetaMozi4_Box[rt_gyou_No, 0], ret_Point0Y, NC_DetaMozi4_Box[rt_gyou_No, 1]);


                        if (first_Line_select == false)
                        {
                            find11 = find10;

                            if (find11 < KyoriMin)
                                iMin_rt_gyou_No = 0;

                        }
                        else
                        {
                            KyoriMin = find10;
                            find11 = find10;


                            first_Line_select = false;
                        }

                        if (KyoriMin < float.Parse(textBoxAccuracy.Text))
                            KyoriMin = 0;

                        if (find11 < float.Parse(textBoxAccuracy.Text))
                            find11 = 0;

                        if (find10 < float.Parse(textBoxAccuracy.Text))
                            find10 = 0;

                        if (find13 < float.Parse(textBoxAccuracy.Text))
                            find13 = 0;



                        // Exact-match state changes here are the same as for a first-point match
                        // of a two-ended kind.
                        if (find10 == 0)
                        {
                            //始点が見つかった
                            if (iMin_rt_gyou_No == 0)
                            {
                                i_After_HenseiEline = rt_gyou_No;
                                iMin_rt_gyou_No = 10;
                            }
                            else if (iMin_rt_gyou_No == 10)//もし両下も０同士なら終了
                            {
                                After_count = rt_gyou_No;
                                iMin_rt_gyou_No = 120;

                                rt_gyou_No = DXF_IntGyouCnt;//ループを止める
                            }
                            else if (iMin_rt_gyou_No == 20)//もし両下も０同士なら終了
                            {
                                After_count = rt_gyou_No;
                                iMin_rt_gyou_No = 2210;

                                rt_gyou_No = DXF_IntGyouCnt;//ループを止める
                            }

                            KyoriMin = 0;
                        }
                        else
                        {
                            // Unlike the two-ended branch, this records without checking the
                            // state. A 連 or 膨 record at a distance equal to or below KyoriMin
                            // therefore replaces any held candidate, even a backward one, and a
                            // tie goes to the later record.
                            if (find10 <= KyoriMin)
                            {
                                i_After_HenseiEline = rt_gyou_No;
                                iMin_rt_gyou_No = 11;

                                KyoriMin = find11;
                            }

                        }
                        rt_gyou_No = rt_gyou_No + 1;
                    }

                    else if (NC_DetaKubun_Box[rt_gyou_No] == "閉" || NC_DetaKubun_Box[rt_gyou_No] == "開" || NC_DetaKubun_Box[rt_gyou_No] == "尻" || NC_DetaKubun_Box[rt_gyou_No] == "尾")
                    {

                        // 閉, 開, 尻 and 尾 are matched only at their second point, so they can only
                        // be left backwards, toward their chain head.
                        find13 = PDistance(ret_Point0X, NC_DetaMozi4_Box[rt_gyou_No, 2], ret_Point0Y, NC_DetaMozi4_Box[rt_gyou_No, 3]);

                        if (first_Line_select == false)
                        {
                            find11 = find13;

                            if (find11 < KyoriMin)
                                iMin_rt_gyou_No = 0;

                        }
                        else
                        {
                            KyoriMin = find13;
                            find11 = find13;

                            first_Line_select = false;
                        }

                        if (KyoriMin < float.Parse(textBoxAccuracy.Text))
                            KyoriMin = 0;

                        if (find11 < float.Parse(textBoxAccuracy.Text))
                            find11 = 0;

                        if (find10 < float.Parse(textBoxAccuracy.Text))
                            find10 = 0;

                        if (find13 < float.Parse(textBoxAccuracy.Text))
                            find13 = 0;


                        // Exact-match state changes here are the same as for a second-point match
                        // of a two-ended kind.
                        if (find13 == 0)
                        {
                            //始点が見つかった
                            if (iMin_rt_gyou_No == 0)
                            {
                                find14 = rt_gyou_No;
                                iMin_rt_gyou_No = 20;

                            }
                            else if (iMin_rt_gyou_No == 20)//もし両下も０同士なら終了
                            {
                                find15 = rt_gyou_No;
                                iMin_rt_gyou_No = 220;

                                rt_gyou_No = DXF_IntGyouCnt;//ループを止める

                            }
                            else if (iMin_rt_gyou_No == 10)//もし両下も０同士なら終了
                            {
                                find15 = rt_gyou_No;
                                iMin_rt_gyou_No = 1220;

                                rt_gyou_No = DXF_IntGyouCnt;//ループを止める

                            }
                            KyoriMin = 0;
                        }
                        else
                        {
                            // As with 連 and 膨, there is no state check: an equal or nearer second
                            // point takes over as 21.
                            if (find13 <= KyoriMin)
                            {
                                find14 = rt_gyou_No;
                                iMin_rt_gyou_No = 21;
                                KyoriMin = find11;
                            }

                        }
                        rt_gyou_No = rt_gyou_No + 1;
                    }

                    //どの図形でもない時
                    else
                    {
                        // Any other kind, including 済, 続, 張 and unknown markers, is stepped over,
                        // and then a run of 済, 続 and 張 is skipped in one go. For kinds [線, 続, 続,
                        // 済, 弧] seen at index 1, the cursor goes to 2, skips on to 4, and the scan
                        // resumes at 弧. Reaching the end leaves the cursor past DXF_IntGyouCnt,
                        // which ends the scan.
                        rt_gyou_No = rt_gyou_No + 1;

                        if (rt_gyou_No < DXF_IntGyouCnt)
                        {
                            while (NC_DetaKubun_Box[rt_gyou_No] == "済" || NC_DetaKubun_Box[rt_gyou_No] == "続" || NC_DetaKubun_Box[rt_gyou_No] == "張")
                            {
                                rt_gyou_No = rt_gyou_No + 1;
                                if (rt_gyou_No == DXF_IntGyouCnt)
                                {
                                    rt_gyou_No = rt_gyou_No + 1;
                                    break;
                                }
                            }
                        }
                        else
                            rt_gyou_No = rt_gyou_No + 1;
                    }

                }

                // 初めのG92ｺｰﾄﾞはここで出力
                if (i_DXFGyouCnt == 0)
                {
                    // First pass only: an exact match means the G92 coordinates are the typed
                    // start point.
                    if (KyoriMin == 0)
                    {
                        // Example: with F12_checkBox_MorS checked, code box "941", feed off and
                        // offset "0.14", first_code is "E941\nH1 =". The header is then the
                        // textBox_hetter2 text followed by "E941", a line "H1 =0.14(OFFSET)" and
                        // the G92 line.
                        Str_Minrt = textBox_hetter2.Text + first_code + textBoxWireOffset.Text + "(OFFSET)\nG92X" + numerical_check(1, sp_X.ToString()) + "Y" + numerical_check(1, sp_Y.ToString()) + "\n";

                    }
                    else
                    {
                        // No allowed end matched the start point. The user is told, and the
                        // nearest allowed end found by the scan becomes the G92 point instead.
                        System.Windows.Forms.MessageBox.Show("加工開始点 X" + numerical_check(1, sp_X.ToString()) + "Y" + numerical_check(1, sp_Y.ToString()) + " と同じ点（図形要素の座標点）が見つかりません。\n最も近い点をワーク原点（G92)とします。");

                        //もし線が一番近くに見つかったら
                        if (iMin_rt_gyou_No == 11)
                        {
                            // A nearest first point is turned into state 10, so the switch below
                            // emits it as if it had matched exactly.
                            iMin_rt_gyou_No = 10;
                            Str_Minrt = textBox_hetter2.Text + first_code + textBoxWireOffset.Text + "(OFFSET)\nG92X" + numerical_check(1, NC_DetaMozi4_Box[i_After_HenseiEline, 0].ToString()) + "Y" + numerical_check(1, NC_DetaMozi4_Box[i_After_HenseiEline, 1].ToString()) + "\n";
                        }
                        else
                        {
                            // In any other state, the state becomes 20 and the G92 point is the
                            // second point of find14.
                            iMin_rt_gyou_No = 20;
                            Str_Minrt = textBox_hetter2.Text + first_code + textBoxWireOffset.Text + "(OFFSET)\nG92X" + numerical_check(1, NC_DetaMozi4_Box[find14, 2].ToString()) + "Y" + numerical_check(1, NC_DetaMozi4_Box[find14, 3].ToString()) + "\n";
                        }
                    }

                    // G41 when F12_checkBoxWireOffset is checked, G42 otherwise. No line break
                    // follows, so the first emitted record's text comes right after it in the
                    // joined output.
                    if (F12_checkBoxWireOffset.Checked)
                    {
                        Str_Minrt += "G41";
                    }
                    else
                    {
                        Str_Minrt += "G42";
                    }

                    // From here on, states 11 and 21 mean the path has a gap.
                    b_first = true;
                }

                // After the header is built, states 11 and 21 mean nothing touched the current
                // point within the accuracy, so the walk ends here and the remaining records are
                // reported as unconnected. On the first pass these states were already turned into
                // 10 and 20, so they cannot end it.
                if (b_first == true && (iMin_rt_gyou_No == 11 || iMin_rt_gyou_No == 21))
                {
                    break;
                }

                // Emits the chosen record and moves the current point. Cases 10 and 20 emit a
                // single match; 120, 220, 1220 and 2210 first choose between two matches by angle.
                // State 0 emits nothing.
                switch (iMin_rt_gyou_No)
                {
                    case 10:

                        // Forward: the record is left from its first point and ends at its second,
                        // which becomes the current point.
                        ret_court = true;

                        before_ret_pX = NC_DetaMozi4_Box[i_After_HenseiEline, 0];
                        before_ret_pY = NC_DetaMozi4_Box[i_After_HenseiEline, 1];
                        ret_Point0X = NC_DetaMozi4_Box[i_After_HenseiEline, 2];
                        ret_Point0Y = NC_DetaMozi4_Box[i_After_HenseiEline, 3];

                        // 線/円/弧 stand alone. Any other kind entered forward is the head of a chain
                        // stored in consecutive records. The walk goes up through 続/張 and then
                        // into a closing 開/尾/閉/尻.
                        if (NC_DetaKubun_Box[i_After_HenseiEline] == "線" || NC_DetaKubun_Box[i_After_HenseiEline] == "円" || NC_DetaKubun_Box[i_After_HenseiEline] == "弧")
                        {
                            // NC_string_Chenge receives the kind, the tail, the point reached, the
                            // point left and the direction, and its text fills output slot
                            // i_DXFGyouCnt.
                            str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[i_After_HenseiEline], NC_DetaLine_Box[i_After_HenseiEline], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                            // Marking the record 済 removes it from every later scan.
                            NC_DetaKubun_Box[i_After_HenseiEline] = "済";
                        }
                        else
                        {
                            str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[i_After_HenseiEline], NC_DetaLine_Box[i_After_HenseiEline], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                            NC_DetaKubun_Box[i_After_HenseiEline] = "済";
                            i_After_HenseiEline = i_After_HenseiEline + 1;

                            // Each further chain record takes the next output slot, and the walk
                            // only starts if another slot exists.
                            if (DXF_IntGyouCnt > i_DXFGyouCnt + 1)
                            {
                                i_DXFGyouCnt = i_DXFGyouCnt + 1;

                                // A head followed directly by its closing record: that record is
                                // emitted and the chain ends.
                                if (NC_DetaKubun_Box[i_After_HenseiEline] == "開" || NC_DetaKubun_Box[i_After_HenseiEline] == "尾" || NC_DetaKubun_Box[i_After_HenseiEline] == "閉" || NC_DetaKubun_Box[i_After_HenseiEline] == "尻")
                                {
                                    before_ret_pX = NC_DetaMozi4_Box[i_After_HenseiEline, 0];
                                    before_ret_pY = NC_DetaMozi4_Box[i_After_HenseiEline, 1];
                                    ret_Point0X = NC_DetaMozi4_Box[i_After_HenseiEline, 2];
                                    ret_Point0Y = NC_DetaMozi4_Box[i_After_HenseiEline, 3];

                                    str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[i_After_HenseiEline], NC_DetaLine_Box[i_After_HenseiEline], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                    NC_DetaKubun_Box[i_After_HenseiEline] = "済";
                                }

                                // Middle records are emitted in index order, each taking a slot.
                                // The loop ends once the closing record, emitted in the body, has
                                // become 済. For 連, 続, 続, 尾 in records 4 to 7, four consecutive
                                // slots are filled.
                                while (NC_DetaKubun_Box[i_After_HenseiEline] == "続" || NC_DetaKubun_Box[i_After_HenseiEline] == "張")
                                {
                                    before_ret_pX = NC_DetaMozi4_Box[i_After_HenseiEline, 0];
                                    before_ret_pY = NC_DetaMozi4_Box[i_After_HenseiEline, 1];
                                    ret_Point0X = NC_DetaMozi4_Box[i_After_HenseiEline, 2];
                                    ret_Point0Y = NC_DetaMozi4_Box[i_After_HenseiEline, 3];

                                    str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[i_After_HenseiEline], NC_DetaLine_Box[i_After_HenseiEline], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                    NC_DetaKubun_Box[i_After_HenseiEline] = "済";
                                    i_After_HenseiEline = i_After_HenseiEline + 1;

                                    // テキストラインの移行
                                    i_DXFGyouCnt = i_DXFGyouCnt + 1;

                                    // The closing record ends the chain; once it is 済, the loop
                                    // condition fails.
                                    if (NC_DetaKubun_Box[i_After_HenseiEline] == "開" || NC_DetaKubun_Box[i_After_HenseiEline] == "尾" || NC_DetaKubun_Box[i_After_HenseiEline] == "閉" || NC_DetaKubun_Box[i_After_HenseiEline] == "尻")
                                    {
                                        before_ret_pX = NC_DetaMozi4_Box[i_After_HenseiEline, 0];
                                        before_ret_pY = NC_DetaMozi4_Box[i_After_HenseiEline, 1];
                                        ret_Point0X = NC_DetaMozi4_Box[i_After_HenseiEline, 2];
                                        ret_Point0Y = NC_DetaMozi4_Box[i_After_HenseiEline, 3];

                                        str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[i_After_HenseiEline], NC_DetaLine_Box[i_After_HenseiEline], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);
                                        NC_DetaKubun_Box[i_After_HenseiEline] = "済";
                                    }
                                }
                            }
                        }
                        break;

                    case 20:

                        // Backward: the record is left from its second point and reaches its first
                        // point, which becomes the current point.
                        ret_court = false;

                        // The ends are swapped relative to case 10 before NC_string_Chenge is
                        // called.
                        before_ret_pX = NC_DetaMozi4_Box[find14, 2];
                        before_ret_pY = NC_DetaMozi4_Box[find14, 3];
                        ret_Point0X = NC_DetaMozi4_Box[find14, 0];
                        ret_Point0Y = NC_DetaMozi4_Box[find14, 1];

                        if (NC_DetaKubun_Box[find14] == "線" || NC_DetaKubun_Box[find14] == "円" || NC_DetaKubun_Box[find14] == "弧")
                        {
                            str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find14], NC_DetaLine_Box[find14], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                            NC_DetaKubun_Box[find14] = "済";
                        }
                        else
                        {
                            str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find14], NC_DetaLine_Box[find14], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                            NC_DetaKubun_Box[find14] = "済";
                            // A chain entered at its closing record is walked down toward its
                            // head.
                            find14 = find14 - 1;

                            if (DXF_IntGyouCnt > i_DXFGyouCnt + 1)
                            {
                                i_DXFGyouCnt = i_DXFGyouCnt + 1;


                                // A head (連 or 膨) directly below the closing record ends the walk.
                                if (NC_DetaKubun_Box[find14] == "連" || NC_DetaKubun_Box[find14] == "膨")
                                {
                                    before_ret_pX = NC_DetaMozi4_Box[find14, 2];
                                    before_ret_pY = NC_DetaMozi4_Box[find14, 3];
                                    ret_Point0X = NC_DetaMozi4_Box[find14, 0];
                                    ret_Point0Y = NC_DetaMozi4_Box[find14, 1];

                                    str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find14], NC_DetaLine_Box[find14], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                    NC_DetaKubun_Box[find14] = "済";
                                }


                                // Middle records are emitted in falling index order, each
                                // reversed, until the head is emitted and the loop sees 済.
                                while (NC_DetaKubun_Box[find14] == "続" || NC_DetaKubun_Box[find14] == "張")
                                {
                                    before_ret_pX = NC_DetaMozi4_Box[find14, 2];
                                    before_ret_pY = NC_DetaMozi4_Box[find14, 3];
                                    ret_Point0X = NC_DetaMozi4_Box[find14, 0];
                                    ret_Point0Y = NC_DetaMozi4_Box[find14, 1];

                                    str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find14], NC_DetaLine_Box[find14], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                    NC_DetaKubun_Box[find14] = "済";
                                    find14 = find14 - 1;

                                    // テキストラインの移行
                                    i_DXFGyouCnt = i_DXFGyouCnt + 1;

                                    if (NC_DetaKubun_Box[find14] == "連" || NC_DetaKubun_Box[find14] == "膨")
                                    {
                                        before_ret_pX = NC_DetaMozi4_Box[find14, 2];
                                        before_ret_pY = NC_DetaMozi4_Box[find14, 3];
                                        ret_Point0X = NC_DetaMozi4_Box[find14, 0];
                                        ret_Point0Y = NC_DetaMozi4_Box[find14, 1];

                                        str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find14], NC_DetaLine_Box[find14], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);
                                        NC_DetaKubun_Box[find14] = "済";
                                    }
                                }
                            }
                        }
                        break;

                    case 120:

                        // Two forward candidates meet at the current point: i_After_HenseiEline
                        // and After_count.
                        ret_court = true;

                        // Incoming direction, from the point the last record was left to the
                        // current point. On the first pass this runs from (0, 0) to the typed
                        // start point.
                        f1_juncPoint = (float)(Math.Atan2(ret_Point0Y - before_ret_pY, ret_Point0X - before_ret_pX));
                        // arctan(y / x)
                        f1_termnalPoint = (float)(Math.Atan2(NC_DetaMozi4_Box[i_After_HenseiEline, 3] - ret_Point0Y, NC_DetaMozi4_Box[i_After_HenseiEline, 2] - ret_Point0X));
                        // Each candidate's direction is the straight line from the current point
                        // to its second point, not a tangent.
                        fPre_Start = (float)(Math.Atan2(NC_DetaMozi4_Box[After_count, 3] - ret_Point0Y, NC_DetaMozi4_Box[After_count, 2] - ret_Point0X));
                        // 57.29578 is 180/π, so these convert radians to degrees.
                        f1_juncPoint *= (float)(57.29578);
                        f1_termnalPoint *= (float)(57.29578);
                        fPre_Start *= (float)(57.29578);


                        // Atan2 gives -180 to 180 degrees; adding 360 to negative values brings
                        // each angle into 0 to 360.
                        if (f1_juncPoint < 0) f1_juncPoint = f1_juncPoint + 360;
                        if (f1_termnalPoint < 0) f1_termnalPoint = f1_termnalPoint + 360;
                        if (fPre_Start < 0) fPre_Start = fPre_Start + 360;



                        // Subtracting the incoming direction gives each candidate's
                        // counterclockwise turn from it, brought back into 0 to 360.
                        f1_termnalPoint = f1_termnalPoint - f1_juncPoint;
                        fPre_Start = fPre_Start - f1_juncPoint;
                        if (f1_termnalPoint < 0) f1_termnalPoint = f1_termnalPoint + 360;
                        if (fPre_Start < 0) fPre_Start = fPre_Start + 360;


                        // With checkBoxRL unchecked, the first candidate is kept when its turn is
                        // smaller; with it checked, when its turn is larger. Example: arriving
                        // from (0, 0) at (10, 0) gives 0°. A first candidate ending at (10, 10)
                        // turns 90° and a second ending at (10, -10) turns 270°, so unchecked
                        // keeps the first and checked takes the second.
                        if ((checkBoxRL.Checked && f1_termnalPoint > fPre_Start) || (checkBoxRL.Checked == false && f1_termnalPoint < fPre_Start))
                            chk10 = true;
                        else
                            chk10 = false;

                        // 短い方向がとれていない場合の補正。

                        if (chk10 == false)
                        {
                            // The second candidate wins.
                            i_After_HenseiEline = After_count;
                        }
                        //始点が終了スペースにくる様に再度定義

                        before_ret_pX = NC_DetaMozi4_Box[i_After_HenseiEline, 0];
                        // The winner is then emitted as in case 10, including its chain.
                        before_ret_pY = NC_DetaMozi4_Box[i_After_HenseiEline, 1];
                        ret_Point0X = NC_DetaMozi4_Box[i_After_HenseiEline, 2];
                        ret_Point0Y = NC_DetaMozi4_Box[i_After_HenseiEline, 3];

                        if (NC_DetaKubun_Box[i_After_HenseiEline] == "線" || NC_DetaKubun_Box[i_After_HenseiEline] == "円" || NC_DetaKubun_Box[i_After_HenseiEline] == "弧")
                        {
                            str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[i_After_HenseiEline], NC_DetaLine_Box[i_After_HenseiEline], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);
                            NC_DetaKubun_Box[i_After_HenseiEline] = "済";
                        }
                        else
                        {
                            str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[i_After_HenseiEline], NC_DetaLine_Box[i_After_HenseiEline], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);
                            NC_DetaKubun_Box[i_After_HenseiEline] = "済";
                            i_After_HenseiEline = i_After_HenseiEline + 1;

                            if (DXF_IntGyouCnt > i_DXFGyouCnt + 1)
                            {
                                i_DXFGyouCnt = i_DXFGyouCnt + 1;

                                if (NC_DetaKubun_Box[i_After_HenseiEline] == "開" || NC_DetaKubun_Box[i_After_HenseiEline] == "尾" || NC_DetaKubun_Box[i_After_HenseiEline] == "閉" || NC_DetaKubun_Box[i_After_HenseiEline] == "尻")
                                {
                                    before_ret_pX = NC_DetaMozi4_Box[i_After_HenseiEline, 0];
                                    before_ret_pY = NC_DetaMozi4_Box[i_After_HenseiEline, 1];
                                    ret_Point0X = NC_DetaMozi4_Box[i_After_HenseiEline, 2];
                                    ret_Point0Y = NC_DetaMozi4_Box[i_After_HenseiEline, 3];

                                    str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[i_After_HenseiEline], NC_DetaLine_Box[i_After_HenseiEline], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);
                                    NC_DetaKubun_Box[i_After_HenseiEline] = "済";
                                }


                                while (NC_DetaKubun_Box[i_After_HenseiEline] == "続" || NC_DetaKubun_Box[i_After_HenseiEline] == "張")
                                {
                                    before_ret_pX = NC_DetaMozi4_Box[i_After_HenseiEline, 0];
                                    before_ret_pY = NC_DetaMozi4_Box[i_After_HenseiEline, 1];
                                    ret_Point0X = NC_DetaMozi4_Box[i_After_HenseiEline, 2];
                                    ret_Point0Y = NC_DetaMozi4_Box[i_After_HenseiEline, 3];

                                    str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[i_After_HenseiEline], NC_DetaLine_Box[i_After_HenseiEline], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                    NC_DetaKubun_Box[i_After_HenseiEline] = "済";
                                    i_After_HenseiEline = i_After_HenseiEline + 1;

                                    // テキストラインの移行
                                    i_DXFGyouCnt = i_DXFGyouCnt + 1;

                                    if (NC_DetaKubun_Box[i_After_HenseiEline] == "開" || NC_DetaKubun_Box[i_After_HenseiEline] == "尾" || NC_DetaKubun_Box[i_After_HenseiEline] == "閉" || NC_DetaKubun_Box[i_After_HenseiEline] == "尻")
                                    {
                                        before_ret_pX = NC_DetaMozi4_Box[i_After_HenseiEline, 0];
                                        before_ret_pY = NC_DetaMozi4_Box[i_After_HenseiEline, 1];
                                        ret_Point0X = NC_DetaMozi4_Box[i_After_HenseiEline, 2];
                                        ret_Point0Y = NC_DetaMozi4_Box[i_After_HenseiEline, 3];

                                        str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[i_After_HenseiEline], NC_DetaLine_Box[i_After_HenseiEline], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);
                                        NC_DetaKubun_Box[i_After_HenseiEline] = "済";
                                    }
                                }
                            }
                        }
                        break;

                    case 220:

                        // Two backward candidates meet here: find14 and find15.
                        ret_court = false;

                        f1_juncPoint = (float)(Math.Atan2(ret_Point0Y - before_ret_pY, ret_Point0X - before_ret_pX));
                        // arctan(y / x)
                        f1_termnalPoint = (float)(Math.Atan2(NC_DetaMozi4_Box[find14, 1] - ret_Point0Y, NC_DetaMozi4_Box[find14, 0] - ret_Point0X));
                        // Because both would be left backwards, their directions point to their
                        // first points.
                        fPre_Start = (float)(Math.Atan2(NC_DetaMozi4_Box[find15, 1] - ret_Point0Y, NC_DetaMozi4_Box[find15, 0] - ret_Point0X));
                        f1_juncPoint *= (float)(57.29578);
                        f1_termnalPoint *= (float)(57.29578);
                        fPre_Start *= (float)(57.29578);


                        if (f1_juncPoint < 0) f1_juncPoint = f1_juncPoint + 360;
                        if (f1_termnalPoint < 0) f1_termnalPoint = f1_termnalPoint + 360;
                        if (fPre_Start < 0) fPre_Start = fPre_Start + 360;



                        f1_termnalPoint = f1_termnalPoint - f1_juncPoint;
                        fPre_Start = fPre_Start - f1_juncPoint;
                        if (f1_termnalPoint < 0) f1_termnalPoint = f1_termnalPoint + 360;
                        if (fPre_Start < 0) fPre_Start = fPre_Start + 360;


                        if ((checkBoxRL.Checked && f1_termnalPoint > fPre_Start) || (checkBoxRL.Checked == false && f1_termnalPoint < fPre_Start))
                            chk10 = true;
                        else
                            chk10 = false;

                        // 短い方向がとれていない場合の補正。

                        if (chk10 == false)
                        {
                            // find15 wins and is emitted in place of find14.
                            find14 = find15;
                        }
                        //始点が終了スペースにくる様に再度定義


                        before_ret_pX = NC_DetaMozi4_Box[find14, 2];
                        // Emission is as in case 20.
                        before_ret_pY = NC_DetaMozi4_Box[find14, 3];
                        ret_Point0X = NC_DetaMozi4_Box[find14, 0];
                        ret_Point0Y = NC_DetaMozi4_Box[find14, 1];

                        if (NC_DetaKubun_Box[find14] == "線" || NC_DetaKubun_Box[find14] == "円" || NC_DetaKubun_Box[find14] == "弧")
                        {
                            str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find14], NC_DetaLine_Box[find14], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);


                            NC_DetaKubun_Box[find14] = "済";
                        }
                        else
                        {
                            str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find14], NC_DetaLine_Box[find14], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                            NC_DetaKubun_Box[find14] = "済";
                            find14 = find14 - 1;

                            if (DXF_IntGyouCnt > i_DXFGyouCnt + 1)
                            {
                                i_DXFGyouCnt = i_DXFGyouCnt + 1;


                                if (NC_DetaKubun_Box[find14] == "連" || NC_DetaKubun_Box[find14] == "膨")
                                {
                                    before_ret_pX = NC_DetaMozi4_Box[find14, 2];
                                    before_ret_pY = NC_DetaMozi4_Box[find14, 3];
                                    ret_Point0X = NC_DetaMozi4_Box[find14, 0];
                                    ret_Point0Y = NC_DetaMozi4_Box[find14, 1];

                                    str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find14], NC_DetaLine_Box[find14], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                    NC_DetaKubun_Box[find14] = "済";
                                }


                                while (NC_DetaKubun_Box[find14] == "続" || NC_DetaKubun_Box[find14] == "張")
                                {
                                    before_ret_pX = NC_DetaMozi4_Box[find14, 2];
                                    before_ret_pY = NC_DetaMozi4_Box[find14, 3];
                                    ret_Point0X = NC_DetaMozi4_Box[find14, 0];
                                    ret_Point0Y = NC_DetaMozi4_Box[find14, 1];

                                    str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find14], NC_DetaLine_Box[find14], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                    NC_DetaKubun_Box[find14] = "済";
                                    find14 = find14 - 1;

                                    // テキストラインの移行
                                    i_DXFGyouCnt = i_DXFGyouCnt + 1;

                                    if (NC_DetaKubun_Box[find14] == "連" || NC_DetaKubun_Box[find14] == "膨")
                                    {
                                        before_ret_pX = NC_DetaMozi4_Box[find14, 2];
                                        before_ret_pY = NC_DetaMozi4_Box[find14, 3];
                                        ret_Point0X = NC_DetaMozi4_Box[find14, 0];
                                        ret_Point0Y = NC_DetaMozi4_Box[find14, 1];

                                        str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find14], NC_DetaLine_Box[find14], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);
                                        NC_DetaKubun_Box[find14] = "済";
                                    }
                                }
                            }
                        }
                        break;

                    // A forward candidate (i_After_HenseiEline, found first) and a backward one
                    // (find15) meet at the current point; ret_court is set inside each branch.
                    case 1220:

                        f1_juncPoint = (float)(Math.Atan2(ret_Point0Y - before_ret_pY, ret_Point0X - before_ret_pX));
                        // arctan(y / x)
                        f1_termnalPoint = (float)(Math.Atan2(NC_DetaMozi4_Box[i_After_HenseiEline, 3] - ret_Point0Y, NC_DetaMozi4_Box[i_After_HenseiEline, 2] - ret_Point0X));
                        // The forward candidate is measured to its second point and the backward
                        // one to its first point, that is, to where each would lead.
                        fPre_Start = (float)(Math.Atan2(NC_DetaMozi4_Box[find15, 1] - ret_Point0Y, NC_DetaMozi4_Box[find15, 0] - ret_Point0X));
                        f1_juncPoint *= (float)(57.29578);
                        f1_termnalPoint *= (float)(57.29578);
                        fPre_Start *= (float)(57.29578);


                        if (f1_juncPoint < 0) f1_juncPoint = f1_juncPoint + 360;
                        if (f1_termnalPoint < 0) f1_termnalPoint = f1_termnalPoint + 360;
                        if (fPre_Start < 0) fPre_Start = fPre_Start + 360;


                        f1_termnalPoint = f1_termnalPoint - f1_juncPoint;
                        fPre_Start = fPre_Start - f1_juncPoint;
                        if (f1_termnalPoint < 0) f1_termnalPoint = f1_termnalPoint + 360;
                        if (fPre_Start < 0) fPre_Start = fPre_Start + 360;


                        // Same rule as case 120, with the forward candidate in the first position;
                        // when it passes, the forward candidate is emitted as in case 10.
                        if ((checkBoxRL.Checked && f1_termnalPoint > fPre_Start) || (checkBoxRL.Checked == false && f1_termnalPoint < fPre_Start))
                        {
                            ret_court = true;

                            before_ret_pX = NC_DetaMozi4_Box[i_After_HenseiEline, 0];
                            before_ret_pY = NC_DetaMozi4_Box[i_After_HenseiEline, 1];
                            ret_Point0X = NC_DetaMozi4_Box[i_After_HenseiEline, 2];
                            ret_Point0Y = NC_DetaMozi4_Box[i_After_HenseiEline, 3];

                            if (NC_DetaKubun_Box[i_After_HenseiEline] == "線" || NC_DetaKubun_Box[i_After_HenseiEline] == "円" || NC_DetaKubun_Box[i_After_HenseiEline] == "弧")
                            {
                                str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[i_After_HenseiEline], NC_DetaLine_Box[i_After_HenseiEline], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);


                                NC_DetaKubun_Box[i_After_HenseiEline] = "済";
                            }
                            else
                            {
                                str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[i_After_HenseiEline], NC_DetaLine_Box[i_After_HenseiEline], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                NC_DetaKubun_Box[i_After_HenseiEline] = "済";
                                i_After_HenseiEline = i_After_HenseiEline + 1;

                                if (DXF_IntGyouCnt > i_DXFGyouCnt + 1)
                                {
                                    i_DXFGyouCnt = i_DXFGyouCnt + 1;

                                    if (NC_DetaKubun_Box[i_After_HenseiEline] == "開" || NC_DetaKubun_Box[i_After_HenseiEline] == "尾" || NC_DetaKubun_Box[i_After_HenseiEline] == "閉" || NC_DetaKubun_Box[i_After_HenseiEline] == "尻")
                                    {
                                        before_ret_pX = NC_DetaMozi4_Box[i_After_HenseiEline, 0];
                                        before_ret_pY = NC_DetaMozi4_Box[i_After_HenseiEline, 1];
                                        ret_Point0X = NC_DetaMozi4_Box[i_After_HenseiEline, 2];
                                        ret_Point0Y = NC_DetaMozi4_Box[i_After_HenseiEline, 3];

                                        str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[i_After_HenseiEline], NC_DetaLine_Box[i_After_HenseiEline], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);
                                        NC_DetaKubun_Box[i_After_HenseiEline] = "済";
                                    }


                                    while (NC_DetaKubun_Box[i_After_HenseiEline] == "続" || NC_DetaKubun_Box[i_After_HenseiEline] == "張")
                                    {
                                        before_ret_pX = NC_DetaMozi4_Box[i_After_HenseiEline, 0];
                                        before_ret_pY = NC_DetaMozi4_Box[i_After_HenseiEline, 1];
                                        ret_Point0X = NC_DetaMozi4_Box[i_After_HenseiEline, 2];
                                        ret_Point0Y = NC_DetaMozi4_Box[i_After_HenseiEline, 3];

                                        str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[i_After_HenseiEline], NC_DetaLine_Box[i_After_HenseiEline], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                        NC_DetaKubun_Box[i_After_HenseiEline] = "済";
                                        i_After_HenseiEline = i_After_HenseiEline + 1;

                                        // テキストラインの移行
                                        i_DXFGyouCnt = i_DXFGyouCnt + 1;

                                        if (NC_DetaKubun_Box[i_After_HenseiEline] == "開" || NC_DetaKubun_Box[i_After_HenseiEline] == "尾" || NC_DetaKubun_Box[i_After_HenseiEline] == "閉" || NC_DetaKubun_Box[i_After_HenseiEline] == "尻")
                                        {
                                            before_ret_pX = NC_DetaMozi4_Box[i_After_HenseiEline, 0];
                                            before_ret_pY = NC_DetaMozi4_Box[i_After_HenseiEline, 1];
                                            ret_Point0X = NC_DetaMozi4_Box[i_After_HenseiEline, 2];
                                            ret_Point0Y = NC_DetaMozi4_Box[i_After_HenseiEline, 3];

                                            str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[i_After_HenseiEline], NC_DetaLine_Box[i_After_HenseiEline], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);
                                            NC_DetaKubun_Box[i_After_HenseiEline] = "済";
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Otherwise find15 is emitted backwards as in case 20.
                            ret_court = false;

                            before_ret_pX = NC_DetaMozi4_Box[find15, 2];
                            before_ret_pY = NC_DetaMozi4_Box[find15, 3];
                            ret_Point0X = NC_DetaMozi4_Box[find15, 0];
                            ret_Point0Y = NC_DetaMozi4_Box[find15, 1];

                            if (NC_DetaKubun_Box[find15] == "線" || NC_DetaKubun_Box[find15] == "円" || NC_DetaKubun_Box[find15] == "弧")
                            {
                                str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find15], NC_DetaLine_Box[find15], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);


                                NC_DetaKubun_Box[find15] = "済";
                            }
                            else
                            {
                                str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find15], NC_DetaLine_Box[find15], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                NC_DetaKubun_Box[find15] = "済";
                                find15 = find15 - 1;

                                if (DXF_IntGyouCnt > i_DXFGyouCnt + 1)
                                {
                                    i_DXFGyouCnt = i_DXFGyouCnt + 1;


                                    if (NC_DetaKubun_Box[find15] == "連" || NC_DetaKubun_Box[find15] == "膨")
                                    {
                                        before_ret_pX = NC_DetaMozi4_Box[find15, 2];
                                        before_ret_pY = NC_DetaMozi4_Box[find15, 3];
                                        ret_Point0X = NC_DetaMozi4_Box[find15, 0];
                                        ret_Point0Y = NC_DetaMozi4_Box[find15, 1];

                                        str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find15], NC_DetaLine_Box[find15], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                        NC_DetaKubun_Box[find15] = "済";
                                    }


                                    while (NC_DetaKubun_Box[find15] == "続" || NC_DetaKubun_Box[find15] == "張")
                                    {
                                        before_ret_pX = NC_DetaMozi4_Box[find15, 2];
                                        before_ret_pY = NC_DetaMozi4_Box[find15, 3];
                                        ret_Point0X = NC_DetaMozi4_Box[find15, 0];
                                        ret_Point0Y = NC_DetaMozi4_Box[find15, 1];

                                        str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find15], NC_DetaLine_Box[find15], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                        NC_DetaKubun_Box[find15] = "済";
                                        find15 = find15 - 1;

                                        // テキストラインの移行
                                        i_DXFGyouCnt = i_DXFGyouCnt + 1;

                                        if (NC_DetaKubun_Box[find15] == "連" || NC_DetaKubun_Box[find15] == "膨")
                                        {
                                            before_ret_pX = NC_DetaMozi4_Box[find15, 2];
                                            before_ret_pY = NC_DetaMozi4_Box[find15, 3];
                                            ret_Point0X = NC_DetaMozi4_Box[find15, 0];
                                            ret_Point0Y = NC_DetaMozi4_Box[find15, 1];

                                            str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find15], NC_DetaLine_Box[find15], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                            NC_DetaKubun_Box[find15] = "済";
                                        }
                                    }
                                }
                            }
                        }
                        break;



                    case 2210:

                        // A backward candidate (find14, found first) and a forward one
                        // (After_count) meet here. The forward candidate again takes the
                        // f1_termnalPoint slot, so the test treats it the same way as in case
                        // 1220.
                        f1_juncPoint = (float)(Math.Atan2(ret_Point0Y - before_ret_pY, ret_Point0X - before_ret_pX));
                        // arctan(y / x)
                        f1_termnalPoint = (float)(Math.Atan2(NC_DetaMozi4_Box[After_count, 3] - ret_Point0Y, NC_DetaMozi4_Box[After_count, 2] - ret_Point0X));
                        // The backward candidate is measured to its first point.
                        fPre_Start = (float)(Math.Atan2(NC_DetaMozi4_Box[find14, 1] - ret_Point0Y, NC_DetaMozi4_Box[find14, 0] - ret_Point0X));
                        f1_juncPoint *= (float)(57.29578);
                        f1_termnalPoint *= (float)(57.29578);
                        fPre_Start *= (float)(57.29578);


                        if (f1_juncPoint < 0) f1_juncPoint = f1_juncPoint + 360;
                        if (f1_termnalPoint < 0) f1_termnalPoint = f1_termnalPoint + 360;
                        if (fPre_Start < 0) fPre_Start = fPre_Start + 360;



                        f1_termnalPoint = f1_termnalPoint - f1_juncPoint;
                        fPre_Start = fPre_Start - f1_juncPoint;
                        if (f1_termnalPoint < 0) f1_termnalPoint = f1_termnalPoint + 360;
                        if (fPre_Start < 0) fPre_Start = fPre_Start + 360;


                        // When the test passes, After_count is emitted forwards.
                        if ((checkBoxRL.Checked && f1_termnalPoint > fPre_Start) || (checkBoxRL.Checked == false && f1_termnalPoint < fPre_Start))
                        {
                            ret_court = true;

                            before_ret_pX = NC_DetaMozi4_Box[After_count, 0];
                            before_ret_pY = NC_DetaMozi4_Box[After_count, 1];
                            ret_Point0X = NC_DetaMozi4_Box[After_count, 2];
                            ret_Point0Y = NC_DetaMozi4_Box[After_count, 3];

                            if (NC_DetaKubun_Box[After_count] == "線" || NC_DetaKubun_Box[After_count] == "円" || NC_DetaKubun_Box[After_count] == "弧")
                            {
                                str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[After_count], NC_DetaLine_Box[After_count], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);


                                NC_DetaKubun_Box[After_count] = "済";
                            }
                            else
                            {
                                str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[After_count], NC_DetaLine_Box[After_count], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                NC_DetaKubun_Box[After_count] = "済";
                                After_count = After_count + 1;

                                if (DXF_IntGyouCnt > i_DXFGyouCnt + 1)
                                {
                                    i_DXFGyouCnt = i_DXFGyouCnt + 1;


                                    if (NC_DetaKubun_Box[After_count] == "開" || NC_DetaKubun_Box[After_count] == "尾" || NC_DetaKubun_Box[After_count] == "閉" || NC_DetaKubun_Box[After_count] == "尻")
                                    {
                                        before_ret_pX = NC_DetaMozi4_Box[After_count, 0];
                                        before_ret_pY = NC_DetaMozi4_Box[After_count, 1];
                                        ret_Point0X = NC_DetaMozi4_Box[After_count, 2];
                                        ret_Point0Y = NC_DetaMozi4_Box[After_count, 3];

                                        str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[After_count], NC_DetaLine_Box[After_count], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                        NC_DetaKubun_Box[After_count] = "済";
                                    }


                                    while (NC_DetaKubun_Box[After_count] == "続" || NC_DetaKubun_Box[After_count] == "張")
                                    {
                                        before_ret_pX = NC_DetaMozi4_Box[After_count, 0];
                                        before_ret_pY = NC_DetaMozi4_Box[After_count, 1];
                                        ret_Point0X = NC_DetaMozi4_Box[After_count, 2];
                                        ret_Point0Y = NC_DetaMozi4_Box[After_count, 3];

                                        str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[After_count], NC_DetaLine_Box[After_count], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                        NC_DetaKubun_Box[After_count] = "済";
                                        After_count = After_count + 1;

                                        // テキストラインの移行
                                        i_DXFGyouCnt = i_DXFGyouCnt + 1;

                                        if (NC_DetaKubun_Box[After_count] == "開" || NC_DetaKubun_Box[After_count] == "尾" || NC_DetaKubun_Box[After_count] == "閉" || NC_DetaKubun_Box[After_count] == "尻")
                                        {
                                            before_ret_pX = NC_DetaMozi4_Box[After_count, 0];
                                            before_ret_pY = NC_DetaMozi4_Box[After_count, 1];
                                            ret_Point0X = NC_DetaMozi4_Box[After_count, 2];
                                            ret_Point0Y = NC_DetaMozi4_Box[After_count, 3];

                                            str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[After_count], NC_DetaLine_Box[After_count], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);
                                            NC_DetaKubun_Box[After_count] = "済";
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Otherwise find14 is emitted backwards.
                            ret_court = false;

                            before_ret_pX = NC_DetaMozi4_Box[find14, 2];
                            before_ret_pY = NC_DetaMozi4_Box[find14, 3];
                            ret_Point0X = NC_DetaMozi4_Box[find14, 0];
                            ret_Point0Y = NC_DetaMozi4_Box[find14, 1];

                            if (NC_DetaKubun_Box[find14] == "線" || NC_DetaKubun_Box[find14] == "円" || NC_DetaKubun_Box[find14] == "弧")
                            {
                                str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find14], NC_DetaLine_Box[find14], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);


                                NC_DetaKubun_Box[find14] = "済";
                            }
                            else
                            {
                                str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find14], NC_DetaLine_Box[find14], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                NC_DetaKubun_Box[find14] = "済";
                                find14 = find14 - 1;

                                if (DXF_IntGyouCnt > i_DXFGyouCnt + 1)
                                {
                                    i_DXFGyouCnt = i_DXFGyouCnt + 1;


                                    if (NC_DetaKubun_Box[find14] == "連" || NC_DetaKubun_Box[find14] == "膨")
                                    {
                                        before_ret_pX = NC_DetaMozi4_Box[find14, 2];
                                        before_ret_pY = NC_DetaMozi4_Box[find14, 3];
                                        ret_Point0X = NC_DetaMozi4_Box[find14, 0];
                                        ret_Point0Y = NC_DetaMozi4_Box[find14, 1];

                                        str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find14], NC_DetaLine_Box[find14], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);
                                        NC_DetaKubun_Box[find14] = "済";
                                    }


                                    while (NC_DetaKubun_Box[find14] == "続" || NC_DetaKubun_Box[find14] == "張")
                                    {
                                        before_ret_pX = NC_DetaMozi4_Box[find14, 2];
                                        before_ret_pY = NC_DetaMozi4_Box[find14, 3];
                                        ret_Point0X = NC_DetaMozi4_Box[find14, 0];
                                        ret_Point0Y = NC_DetaMozi4_Box[find14, 1];

                                        str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find14], NC_DetaLine_Box[find14], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);

                                        NC_DetaKubun_Box[find14] = "済";
                                        find14 = find14 - 1;

                                        // テキストラインの移行
                                        i_DXFGyouCnt = i_DXFGyouCnt + 1;

                                        if (NC_DetaKubun_Box[find14] == "連" || NC_DetaKubun_Box[find14] == "膨")
                                        {
                                            before_ret_pX = NC_DetaMozi4_Box[find14, 2];
                                            before_ret_pY = NC_DetaMozi4_Box[find14, 3];
                                            ret_Point0X = NC_DetaMozi4_Box[find14, 0];
                                            ret_Point0Y = NC_DetaMozi4_Box[find14, 1];

                                            str_Edit_line[i_DXFGyouCnt] = NC_string_Chenge(NC_DetaKubun_Box[find14], NC_DetaLine_Box[find14], ret_Point0X, ret_Point0Y, before_ret_pX, before_ret_pY, ret_court);
                                            NC_DetaKubun_Box[find14] = "済";
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }


                // Prepares the next pass: its scan seeds KyoriMin from the first record it
                // examines and starts with no state held.
                first_Line_select = true;
                iMin_rt_gyou_No = 0;
                // The chain walks advanced i_DXFGyouCnt for each record after the first; this step
                // covers the last record emitted in the pass. The outer loop ends when the count
                // reaches DXF_IntGyouCnt.
                i_DXFGyouCnt = i_DXFGyouCnt + 1;
                progressBar1.Value = i_DXFGyouCnt;
            }

            // All DXF_IntGyouCnt slots filled means every record joined the path. In both branches
            // the result is the header, the joined lines and the textBox_futter2 text, which then
            // goes through TextInsert with "G92", 2 and end_code plus a newline.
            if (DXF_IntGyouCnt - i_DXFGyouCnt == 0)
                richTextBox2.Text = Str_Minrt + string.Join("\n", str_Edit_line) + "\n" + textBox_futter2.Text;
            else
            {
                // The shortfall is the number of records never reached before the walk broke off.
                System.Windows.Forms.MessageBox.Show("つながらない要素が　" + (DXF_IntGyouCnt - i_DXFGyouCnt).ToString() + "　点ありました。");

                // Only the filled slots are kept. The break happens before i_DXFGyouCnt is
                // advanced, so the copy ends at the last filled slot.
                var Fushiren = new string[i_DXFGyouCnt];
                Array.Copy(str_Edit_line, 0, Fushiren, 0, i_DXFGyouCnt);

                richTextBox2.Text = Str_Minrt + string.Join("\n", Fushiren) + "\n" + textBox_futter2.Text;
            }

            // ここからテキストボックスにNCコードを挿入する処理
            richTextBox2.Text = TextInsert(richTextBox2.Text, "G92", 2, end_code + "\n");

            // Clears the progress bar once the output is written.
            progressBar1.Value = 0;

        }


    }
}
