/*
 * Turns the 2D entities of a DXF-style text, taken from one of two rich text boxes, into an NC
 * cutting program and writes it to richTextBox2. getglyph_NCchenge first repairs bad form entries
 * and writes a header for the OSP, McII or CAMM3 mode. It then walks the ENTITIES section one
 * character at a time, emitting rapid, plunge, cut and retract blocks for VERTEX, LINE,
 * LWPOLYLINE, CIRCLE and ARC entities while growing one bounding box. After a footer is added and
 * retract-plunge pairs are removed, the text goes through Modality_B. The bounding box then drives
 * optional fitting to the machining area and a shift that puts the chosen corner or the centre at
 * the user offset.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
    /// <summary>
    /// Takes no arguments and returns nothing: all input comes from form controls, and output goes
    /// to richTextBox2, CAM_text, label_getglyph and the four corner labels. The steps must run in
    /// this order. Settings are repaired before the header uses them. The scan must finish before
    /// the bounds are known. Fitting must come before the shift, and the placeholder Replace calls
    /// must follow Modality_B, because they edit the text it produced.
    /// </summary>
    private void getglyph_NCchenge()
        {
            //　ＮＣ（切削データ）の作成　　　２Ｄ

            string filename;
            // The whole program is built here by string concatenation. It reaches the form only
            // after the footer has been added and the retract-plunge pairs have been removed.
            string ncCode;
            // Scan cursor into buf. Each case in the switch moves it past what it read, and the
            // main loop adds one more on every pass, so a case's jump plus that one lands just
            // past the entity name.
            int wActivePos;
            int i;
            string buf;
            string line1;
            string line2;
            float posX;
            float posY;
            float lineEndX;
            // End point of the LINE read before the current one. Only LINE entities update it, so
            // a LINE joins only another LINE and never a polyline or arc.
            float prevLineEndX;
            float lineEndY;
            float prevLineEndY;
            // First vertex of the current LWPOLYLINE, kept so that a closed one can cut back to
            // it.
            float polyStartX;
            float polyStartY;
            float maxX;
            float maxY;
            float minX;
            float minY;
            float shiftX;
            float shiftY;
            // First VERTEX of the current sequence; the SEQEND case cuts back to this point before
            // retracting.
            float vertexStartX;
            float vertexStartY;
            bool endOfFile;
            // Scratch index set one before the first character of each number being read. For a
            // moment it also holds buf.Length for the progress bar maximum.
            int startPos;
            // True once a VERTEX has been plunged. While it is false, the next VERTEX gets a rapid
            // and a plunge instead of a feed move.
            bool vertexStarted;
            // True until a sequence's first VERTEX has been stored in vertexStartX/Y. Only a
            // SEQEND sets it back.
            bool firstVertex;
            // Set by the first LINE only. That block is always written as a full rapid, plunge,
            // cut and retract, with no comparison to a previous end.
            bool lineStarted;
            bool polyClosed;
            int vertexCount;
            Single scaleX;
            Single scaleY;
            Single offsetX;
            Single offsetY;
            Single centerX;
            Single centerY;
            Single startAngle;
            Single endAngle;
            Single radius;
            // 0 while a CIRCLE or ARC is being read group by group. It becomes 1 once that
            // entity's block is written, or right away when the letters after "C" or "A" do not
            // spell the name.
            int arcDone;
            // Index of the newline that ends the line just read in the CIRCLE and ARC loops; the
            // next read starts one past it.
            int linePos;
            Single sX;
            Single sY;
            Single eX;
            Single eY;


            // 復帰点(I)
            try
            {
                // Each setting is parsed once only to reach the catch on non-numeric text, then
                // range-checked. Either failure shows a message and puts a default back into the
                // box, so the header and blocks below copy a number. Here anything above 0 passes,
                // and "0" or a negative value becomes 50.0.
                float ret = Single.Parse(textBoxReturnP2.Text);
                if (Single.Parse(textBoxReturnP2.Text) <= 0)
                { MessageBox.Show("復帰点(I)は\n0以上の数値を入力してください"); textBoxReturnP2.Text = "50.0"; }
            }
            catch
            {
                MessageBox.Show("復帰点(I)は\n0以上の数値を入力してください");
                textBoxReturnP2.Text = "50.0";
            }
            // 開始点(R)
            try
            {
                float ret = Single.Parse(textBoxBeginningP2.Text);
                if (Single.Parse(textBoxBeginningP2.Text) <= 0)
                { MessageBox.Show("開始点(R)は\n0以上の数値を入力してください"); textBoxBeginningP2.Text = "1.0"; }
            }
            catch
            {
                MessageBox.Show("開始点(R)は\n0以上の数値を入力してください");
                textBoxBeginningP2.Text = "1.0";
            }
            // 加工点(Z)
            try
            {
                // The processing depth only has to be a number. Zero and negative values, such as
                // the default -0.2, pass unchanged.
                float ret = Single.Parse(textBoxProcessingP2.Text);
            }
            catch
            {
                MessageBox.Show("加工点(Z)は\n数値を入力してください");
                textBoxProcessingP2.Text = "-0.2";
            }
            // 横送り(Fxy)
            try
            {
                float ret = Single.Parse(textBoxSideV2.Text);
                if (Single.Parse(textBoxSideV2.Text) <= 0)
                { MessageBox.Show("横送り(Fxy)は\n0以上の数値を入力してください"); textBoxSideV2.Text = "300"; }
            }
            catch
            {
                MessageBox.Show("横送り(Fxy)は\n0以上の数値を入力してください");
                textBoxSideV2.Text = "300";
            }
            // 下送り(Fz)
            try
            {
                float ret = Single.Parse(textBoxUnderV2.Text);
                if (Single.Parse(textBoxUnderV2.Text) <= 0)
                { MessageBox.Show("下送り(Fz)は\n0以上の数値を入力してください"); textBoxUnderV2.Text = "200"; }
            }
            catch
            {
                MessageBox.Show("下送り(Fz)は\n0以上の数値を入力してください");
                textBoxUnderV2.Text = "200";
            }
            // 回転数(S)
            try
            {
                float ret = Single.Parse(textBoxSpinV2.Text);
                if (Single.Parse(textBoxSpinV2.Text) <= 0)
                { MessageBox.Show("回転数(S)は\n0以上の数値を入力してください"); textBoxSpinV2.Text = "3000"; }
            }
            catch
            {
                MessageBox.Show("回転数(S)は\n0以上の数値を入力してください");
                textBoxSpinV2.Text = "3000";
            }
            // 最後のY軸回避位置
            try
            {
                // The Y end position only has to be a number. It later replaces the "(Y120.M05)"
                // placeholder.
                float ret = Single.Parse(textBox_YEndPosi.Text);
            }
            catch
            {
                MessageBox.Show("最後のY軸回避位置は\n数値を入力してください");
                textBox_YEndPosi.Text = "120";
            }
            // 工具番号(T)(H)
            try
            {
                float ret = Single.Parse(ToolNum16.Text);
                // Values above 0 and up to 9999 pass. Because the text is parsed as Single, a
                // fraction such as 2.5 also passes and is written after T exactly as typed.
                if (Single.Parse(ToolNum16.Text) <= 0 || Single.Parse(ToolNum16.Text) > 9999)
                { MessageBox.Show("工具番号(T)は\n0以上9999以下の数値を入力してください"); ToolNum16.Text = "1"; }
            }
            catch
            {
                MessageBox.Show("工具番号(T)は\n0以上の数値を入力してください");
                ToolNum16.Text = "1";
            }



            try
            {
                // The tool length number follows the same rule as the tool number and is written
                // after H as typed.
                float ret = Single.Parse(ToolHNum16.Text);
                if (Single.Parse(ToolHNum16.Text) <= 0 || Single.Parse(ToolHNum16.Text) > 9999)
                {
                    MessageBox.Show("工具長番号(H)は\n0以上9999以下の数値を入力してください");
                    ToolHNum16.Text = "1";
                }
            }
            catch
            {
                MessageBox.Show("工具長番号(H)は\n0以上の数値を入力してください");
                ToolHNum16.Text = "1";
            }

            //加工範囲幅
            try
            {
                // Width and height only have to be numbers here. When fitting is on, they are
                // parsed again with float.Parse and no catch, so a bad entry must be replaced now.
                float ret = Single.Parse(kakou_max_x.Text);
            }
            catch
            {
                MessageBox.Show("加工領域の幅(X)は\n数値を入力してください");
                kakou_max_x.Text = "32.0";
            }
            //加工範囲高さ
            try
            {
                float ret = Single.Parse(kakou_max_y.Text);
            }
            catch
            {
                MessageBox.Show("加工領域の高さ(Y)は\n数値を入力してください");
                kakou_max_y.Text = "14.0";
            }
            // The label shows the file name from textBoxFile without its folder or extension.
            filename = System.IO.Path.GetFileNameWithoutExtension(textBoxFile.Text);
            // checkBoxGC wins over the corner boxes. If none of GC, GLU, GLB or GRU is checked,
            // the label is aligned bottom-right.
            if (checkBoxGC.Checked)
                label_getglyph.TextAlign = ContentAlignment.MiddleCenter;
            else if (checkBoxGLU.Checked)
                label_getglyph.TextAlign = ContentAlignment.TopLeft;
            else if (checkBoxGLB.Checked)
                label_getglyph.TextAlign = ContentAlignment.BottomLeft;
            else if (checkBoxGRU.Checked)
                label_getglyph.TextAlign = ContentAlignment.TopRight;
            else
                label_getglyph.TextAlign = ContentAlignment.BottomRight;
            // Inverse mode shows the name backwards in red, for example "ABC" as "CBA". Normal
            // mode shows it unchanged in blue.
            if (checkBoxInverse.Checked == true)
            {
                label_getglyph.ForeColor = Color.FromArgb(255, 0, 0);
                char[] MM = filename.ToCharArray();
                Array.Reverse(MM);
                label_getglyph.Text = new string(MM);
            }
            else
            {
                label_getglyph.Text = filename;
                label_getglyph.ForeColor = Color.FromArgb(0, 0, 255);
            }
            // Everything is reset on each call, so no coordinate, bound or flag carries over from
            // an earlier conversion.
            wActivePos = 0;
            ncCode = "";
            line1 = "";
            line2 = "";
            posX = 0f;
            posY = 0f;
            lineEndX = 0f;
            lineEndY = 0f;
            prevLineEndX = 0f;
            prevLineEndY = 0f;
            polyStartX = 0f;
            polyStartY = 0f;
            // Max starts at -10000 and min at +10000, so the first point replaces both. The bounds
            // are right only while every coordinate lies between -10000 and 10000. With no
            // geometry at all, max minus min stays -20000.
            maxX = -10000f;
            maxY = -10000f;
            minX = 10000f;
            minY = 10000f;
            shiftX = 0f;
            shiftY = 0f;
            vertexStartX = 0f;
            vertexStartY = 0f;
            endOfFile = false;
            startPos = 0;
            vertexStarted = false;
            firstVertex = true;
            lineStarted = false;
            polyClosed = false;
            vertexCount = 0;
            // With fitting off, the scales stay 1 and the bounds are used as read.
            scaleX = 1.0F;
            scaleY = 1.0F;
            offsetX = 0.0F;
            offsetY = 0.0F;
            arcDone = 0;
            linePos = 0;
            centerX = 0f;
            centerY = 0f;
            sX = 0f;
            sY = 0f;
            eX = 0f;
            eY = 0f;
            radius = 0f;
            startAngle = 0f;
            endAngle = 0f;


            // CAMM3 starts with an empty program. Its G92 opening and its closing lines are
            // wrapped around the finished text at the very end.
            if (checkBox_MCxCAMM3.Checked == true)
            {
                //CAMM３
                ncCode = "";

            }
            else //Mcll or OSP
            {
                // The OSP and McII headers differ only in the work offset line (G plus the combo
                // text, or G15H plus it) and the tool length line (G43 or G56). "(G00X0Y0)" is a
                // parenthesised placeholder that a later Replace turns into a live move. The
                // coolant box only adds M08 to the last line.
                if (checkBox_OSPxFANUC.Checked == true)//OSP
                {
                    if (checkBoxCool2.Checked == true)
                    {
                        ncCode = "%\n" +
                            "O2001\n" +
                            "/T" + ToolNum16.Text + "M6\n" +
                            "G" + comboBoxGenten54.Text + "\n" +
                            "G17G40G80G90\n" +
                            "(G00X0Y0)\n" +
                            "G43Z" + numerical_check(1, textBoxReturnP2.Text) + "H" + ToolHNum16.Text + "\n" +
                            "M01\n" +
                            "S" + textBoxSpinV2.Text + "M03\n" +
                            "G00Z" + numerical_check(1, textBoxBeginningP2.Text) + "M08\n";  //クーラント有り
                    }
                    else
                    {
                        ncCode = "%\n" +
                          "O2001\n" +
                          "/T" + ToolNum16.Text + "M6\n" +
                          "G" + comboBoxGenten54.Text + "\n" +
                          "G17G40G80G90\n" +
                          "(G00X0Y0)\n" +
                          "G43Z" + numerical_check(1, textBoxReturnP2.Text) + "H" + ToolHNum16.Text + "\n" +
                          "M01\n" +
                          "S" + textBoxSpinV2.Text + "M03\n" +
                          "G00Z" + numerical_check(1, textBoxBeginningP2.Text) + "\n"; //クーラント無し
                    }


                }
                else //McII
                {
                    if (checkBoxCool2.Checked == true)
                    {
                        ncCode = "%\n" +
                            "O2001\n" +
                            "/T" + ToolNum16.Text + "M6\n" +
                            "G15H" + comboBoxGenten54.Text + "\n" +
                            "G17G40G80G90\n" +
                            "(G00X0Y0)\n" +
                            "G56Z" + numerical_check(1, textBoxReturnP2.Text) + "H" + ToolHNum16.Text + "\n" +
                            "M01\n" +
                            "S" + textBoxSpinV2.Text + "M03\n" +
                            "G00Z" + numerical_check(1, textBoxBeginningP2.Text) + "M08\n";  //クーラント有り
                    }
                    else
                    {
                        ncCode = "%\n" +
                            "O2001\n" +
                            "/T" + ToolNum16.Text + "M6\n" +
                            "G15H" + comboBoxGenten54.Text + "\n" +
                            "G17G40G80G90\n" +
                            "(G00X0Y0)\n" +
                            "G56Z" + numerical_check(1, textBoxReturnP2.Text) + "H" + ToolHNum16.Text + "\n" +
                            "M01\n" +
                            "S" + textBoxSpinV2.Text + "M03\n" +
                            "G00Z" + numerical_check(1, textBoxBeginningP2.Text) + "\n"; //クーラント無し
                    }
                }
            }



            //加工点整理
            if (textBoxProcessingP2.Text == "-")
            {
                textBoxProcessingP2.Text = "0";
            }

            //ファイル文字列取得
            if (checkBox1.Checked == true)
            {    //A

                // checkBox1 picks which box supplies the text. The regex passes if any one of
                // SECTION, HEADER or ENTITIES appears anywhere. On failure the method returns with
                // label_getglyph already changed but nothing written to richTextBox2.
                buf = richTextBox2.Text;//format A
                if (!System.Text.RegularExpressions.Regex.Match(buf, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    MessageBox.Show("テキストに SECTION　HEADER　ENTITIES　が含まれいません。"); return;
                }

            }
            else
            {    //B

                buf = richTextBox1.Text;//format B
                if (!System.Text.RegularExpressions.Regex.Match(buf, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    MessageBox.Show("テキストに SECTION　HEADER　ENTITIES　が含まれいません。"); return;
                }
            }
            // The progress bar runs over the full buffer length, so its value is simply the scan
            // cursor.
            startPos = buf.Length;
            progressBar1.Maximum = startPos;


            //Ｐｏｌｙｌｉｎｅ処理部分開始
            //ENTITIESまで移動
            wActivePos = buf.IndexOf("ENTITIES\n", wActivePos);
            // IndexOf returns the index of the "E" of "ENTITIES". Adding 8 lands on its newline,
            // and the loop's own +1 then moves to the first character of the next line.
            wActivePos = wActivePos + 8;
            // Each pass moves one character and looks only at that letter. A case checks one or a
            // few following characters to recognise an entity name, then jumps ahead. Most
            // characters fall to default. The scan ends on EOF or at the end of buf.
            while (endOfFile == false && wActivePos < buf.Length)
            {
                wActivePos = wActivePos + 1;
                //１文字ずつキャラクターをなめて　判定処理をする
                //V,S,P,L,C,A,E以外の文字を飛ばすことで高速化

                line1 = Mid(buf, wActivePos + 1, 1);
                switch (line1)
                {
                    // A "V" with an "X" five characters on is taken as VERTEX, and its 10 and 20
                    // values are the point.
                    case "V":
                        wActivePos = wActivePos + 5;
                        line1 = Mid(buf, wActivePos + 1, 1);
                        if (line1 == "X")
                        {
                            // The X value follows the " 10" group code line. The digit loop stops
                            // at the first character that is not a digit, ".", "-" or the "E" of
                            // exponent notation such as "1E-05".
                            wActivePos = buf.IndexOf(" 10\n", wActivePos);
                            // Adding 4 skips the " 10" code and its newline, so the cursor sits on
                            // the value's first character. For " 10\n12.5\n", the loop stops on
                            // the newline after four characters and Single.Parse gets "12.5".
                            wActivePos = wActivePos + 4;
                            line1 = Mid(buf, wActivePos + 1, 1);
                            startPos = wActivePos - 1;
                            while (line1 == "0" | line1 == "1" | line1 == "2" | line1 == "3" | line1 == "4" | line1 == "5" | line1 == "6" | line1 == "7" | line1 == "8" | line1 == "9" | line1 == "." | line1 == "-" | line1 == "E")
                            {
                                wActivePos = wActivePos + 1;
                                line1 = Mid(buf, wActivePos + 1, 1);
                            }
                            posX = Single.Parse(Mid(buf, startPos + 2, wActivePos - startPos - 1));
                            // Tiny values up to 0.0001 either side of 0 are snapped to 0 so the
                            // output does not print values like "1E-05" for a point that is meant
                            // to sit on the axis.
                            if (Math.Abs(posX) <= 0.0001) posX = 0f;
                            wActivePos = buf.IndexOf(" 20\n", wActivePos);
                            wActivePos = wActivePos + 4;
                            line1 = Mid(buf, wActivePos + 1, 1);
                            startPos = wActivePos - 1;
                            while (line1 == "0" | line1 == "1" | line1 == "2" | line1 == "3" | line1 == "4" | line1 == "5" | line1 == "6" | line1 == "7" | line1 == "8" | line1 == "9" | line1 == "." | line1 == "-" | line1 == "E")
                            {

                                wActivePos = wActivePos + 1;
                                line1 = Mid(buf, wActivePos + 1, 1);
                            }
                            posY = Single.Parse(Mid(buf, startPos + 2, wActivePos - startPos - 1));
                            if (Math.Abs(posY) <= 0.0001) posY = 0f;
                            // The first VERTEX after a reset gets a rapid move to the point and a
                            // plunge at the down feed Fz. Every later VERTEX cuts to its point at
                            // the side feed Fxy.
                            if (vertexStarted == false)
                            {
                                ncCode = ncCode + "G00X" + posX.ToString() + "Y" + posY.ToString() + "\n" + "G01Z" + textBoxProcessingP2.Text + "F" + textBoxUnderV2.Text + "\n";
                                vertexStarted = true;
                            }
                            else
                            {
                                ncCode = ncCode + "G01X" + posX.ToString() + "Y" + posY.ToString() + "F" + textBoxSideV2.Text + "\n";
                            }
                            if (firstVertex == true)
                            {
                                vertexStartX = posX;
                                vertexStartY = posY;
                                firstVertex = false;
                            }
                            // Only vertex points extend the bounds. Curves between polyline
                            // vertices are not considered.
                            if (maxX < posX)
                                maxX = posX;
                            if (maxY < posY)
                                maxY = posY;
                            if (minX > posX)
                                minX = posX;
                            if (minY > posY)
                                minY = posY;

                        }


                        break;


                    // An "S" with a "D" five characters on is SEQEND: cut back to the sequence's
                    // first VERTEX, retract to R and let the next VERTEX record a new start. Any
                    // other "S", such as the one in SECTION, still clears vertexStarted.
                    case "S":
                        wActivePos = wActivePos + 5;
                        line1 = Mid(buf, wActivePos + 1, 1);
                        if (line1 == "D")
                        {
                            ncCode = ncCode + "G01X" + vertexStartX.ToString() + "Y" + vertexStartY.ToString() + "F" + textBoxSideV2.Text + "\n";
                            ncCode = ncCode + "G00Z" + textBoxBeginningP2.Text + "\n";
                            firstVertex = true;
                        }
                        vertexStarted = false;
                        break;


                    // Skipping seven characters passes over "POLYLINE". Without this, the "LINE\n"
                    // at its end would match the LINE case and be read as a separate line entity.
                    // Its points are handled by the VERTEX case.
                    case "P":
                        wActivePos = wActivePos + 7;
                        break;


                    // Only an "I" followed three characters later by a newline matches, so exactly
                    // "LINE" is taken and longer names such as LINETYPE are not. An "L" followed
                    // by "W" with a newline nine characters later is LWPOLYLINE; jumping to that
                    // newline also passes over the "LINE" inside its name.
                    case "L":
                        wActivePos = wActivePos + 1;
                        line1 = Mid(buf, wActivePos + 1, 1);
                        if (line1 == "I")
                        {
                            //Line処理
                            wActivePos = wActivePos + 3;
                            line1 = Mid(buf, wActivePos + 1, 1);
                            if (line1 == "\n")
                            {

                                // A LINE gives its start from codes 10/20 and its end from 11/21,
                                // each read with the same digit loop as VERTEX.
                                wActivePos = buf.IndexOf(" 10\n", wActivePos);
                                wActivePos = wActivePos + 4;
                                line1 = Mid(buf, wActivePos + 1, 1);
                                startPos = wActivePos - 1;
                                while (line1 == "0" | line1 == "1" | line1 == "2" | line1 == "3" | line1 == "4" | line1 == "5" | line1 == "6" | line1 == "7" | line1 == "8" | line1 == "9" | line1 == "." | line1 == "-" | line1 == "E")
                                {
                                    wActivePos = wActivePos + 1;
                                    line1 = Mid(buf, wActivePos + 1, 1);
                                }
                                posX = Single.Parse(Mid(buf, startPos + 2, wActivePos - startPos - 1));
                                if (Math.Abs(posX) <= 0.0001) posX = 0f;
                                wActivePos = buf.IndexOf(" 20\n", wActivePos);
                                wActivePos = wActivePos + 4;
                                line1 = Mid(buf, wActivePos + 1, 1);
                                startPos = wActivePos - 1;
                                while (line1 == "0" | line1 == "1" | line1 == "2" | line1 == "3" | line1 == "4" | line1 == "5" | line1 == "6" | line1 == "7" | line1 == "8" | line1 == "9" | line1 == "." | line1 == "-" | line1 == "E")
                                {

                                    wActivePos = wActivePos + 1;
                                    line1 = Mid(buf, wActivePos + 1, 1);
                                }
                                posY = Single.Parse(Mid(buf, startPos + 2, wActivePos - startPos - 1));
                                if (Math.Abs(posY) <= 0.0001) posY = 0f;
                                wActivePos = buf.IndexOf(" 11\n", wActivePos);
                                wActivePos = wActivePos + 4;
                                line1 = Mid(buf, wActivePos + 1, 1);
                                startPos = wActivePos - 1;
                                while (line1 == "0" | line1 == "1" | line1 == "2" | line1 == "3" | line1 == "4" | line1 == "5" | line1 == "6" | line1 == "7" | line1 == "8" | line1 == "9" | line1 == "." | line1 == "-" | line1 == "E")
                                {
                                    wActivePos = wActivePos + 1;
                                    line1 = Mid(buf, wActivePos + 1, 1);
                                }
                                // The previous end is saved before being overwritten, so the
                                // comparison below can test whether this line starts where the
                                // last one stopped.
                                prevLineEndX = lineEndX;
                                lineEndX = Single.Parse(Mid(buf, startPos + 2, wActivePos - startPos - 1));
                                if (Math.Abs(lineEndX) <= 0.0001) lineEndX = 0f;
                                wActivePos = buf.IndexOf(" 21\n", wActivePos);
                                wActivePos = wActivePos + 4;
                                line1 = Mid(buf, wActivePos + 1, 1);
                                startPos = wActivePos - 1;
                                while (line1 == "0" | line1 == "1" | line1 == "2" | line1 == "3" | line1 == "4" | line1 == "5" | line1 == "6" | line1 == "7" | line1 == "8" | line1 == "9" | line1 == "." | line1 == "-" | line1 == "E")
                                {
                                    wActivePos = wActivePos + 1;
                                    line1 = Mid(buf, wActivePos + 1, 1);
                                }
                                prevLineEndY = lineEndY;
                                lineEndY = Single.Parse(Mid(buf, startPos + 2, wActivePos - startPos - 1));
                                if (Math.Abs(lineEndY) <= 0.0001) lineEndY = 0f;

                                if (lineStarted == false)
                                {
                                    //初回
                                    lineStarted = true;
                                    ncCode = ncCode + "G00X" + posX.ToString() + "Y" + posY.ToString() + "\n"
                                        + "G01Z" + textBoxProcessingP2.Text + "F" + textBoxUnderV2.Text + "\n"
                                        + "G01X" + lineEndX.ToString() + "Y" + lineEndY.ToString() + "F" + textBoxSideV2.Text + "\n"
                                        + "G00Z" + textBoxBeginningP2.Text + "\n";
                                }
                                else
                                {
                                    // The comparison is exact float equality. Example: A runs
                                    // (0,0) to (10,0) and B runs (10,0) to (10,5). B's block
                                    // starts with a plunge right after A's retract, and the
                                    // pair-removal Replace later deletes that retract and plunge,
                                    // so the cutter stays down from A into B.
                                    if (prevLineEndX == posX && prevLineEndY == posY)
                                    {
                                        //同じ座標だった時は繋げて加工
                                        ncCode = ncCode + "G01Z" + textBoxProcessingP2.Text + "F" + textBoxUnderV2.Text + "\n"
                                                + "G01X" + lineEndX.ToString() + "Y" + lineEndY.ToString() + "F" + textBoxSideV2.Text + "\n"
                                                + "G00Z" + textBoxBeginningP2.Text + "\n";
                                    }
                                    else
                                    {
                                        //違う座標だったら別々に加工
                                        ncCode = ncCode + "G00X" + posX.ToString() + "Y" + posY.ToString() + "\n"
                                                + "G01Z" + textBoxProcessingP2.Text + "F" + textBoxUnderV2.Text + "\n"
                                                + "G01X" + lineEndX.ToString() + "Y" + lineEndY.ToString() + "F" + textBoxSideV2.Text + "\n"
                                                + "G00Z" + textBoxBeginningP2.Text + "\n";
                                    }
                                }
                                //Maxmin更新
                                if (maxX < posX)
                                    maxX = posX;
                                if (maxY < posY)
                                    maxY = posY;
                                if (minX > posX)
                                    minX = posX;
                                if (minY > posY)
                                    minY = posY;
                                if (maxX < lineEndX)
                                    maxX = lineEndX;
                                if (maxY < lineEndY)
                                    maxY = lineEndY;
                                if (minX > lineEndX)
                                    minX = lineEndX;
                                if (minY > lineEndY)
                                    minY = lineEndY;
                            }

                        }

                        else if (line1 == "W")  //　面（切削）のデータを作成 ２Ｄ
                        {

                            // A LWPOLYLINE gives its vertex count from code 90 and its flags from
                            // code 70, then its points as repeated 10/20 pairs.
                            wActivePos = wActivePos + 9;
                            line1 = Mid(buf, wActivePos + 1, 1);
                            if (line1 == "\n")
                            {

                                wActivePos = buf.IndexOf(" 90\n", wActivePos);
                                wActivePos = wActivePos + 4;
                                line1 = Mid(buf, wActivePos + 1, 1);
                                startPos = wActivePos - 1;
                                // The count and flag loops accept spaces instead of "E", so a
                                // right-aligned value such as "     4" is taken whole. int.Parse
                                // accepts the surrounding spaces.
                                while (line1 == "0" | line1 == "1" | line1 == "2" | line1 == "3" | line1 == "4" | line1 == "5" | line1 == "6" | line1 == "7" | line1 == "8" | line1 == "9" | line1 == "." | line1 == "-" | line1 == " ")
                                {
                                    wActivePos = wActivePos + 1;
                                    line1 = Mid(buf, wActivePos + 1, 1);
                                }
                                vertexCount = int.Parse(Mid(buf, startPos + 2, wActivePos - startPos - 1));
                                wActivePos = buf.IndexOf(" 70\n", wActivePos);
                                wActivePos = wActivePos + 4;
                                line1 = Mid(buf, wActivePos + 1, 1);
                                startPos = wActivePos - 1;
                                while (line1 == "0" | line1 == "1" | line1 == "2" | line1 == "3" | line1 == "4" | line1 == "5" | line1 == "6" | line1 == "7" | line1 == "8" | line1 == "9" | line1 == "." | line1 == "-" | line1 == " ")
                                {
                                    wActivePos = wActivePos + 1;
                                    line1 = Mid(buf, wActivePos + 1, 1);
                                }
                                // Bit 1 of the flag value marks the polyline as closed.
                                if (((int)Single.Parse(Mid(buf, startPos + 2, wActivePos - startPos - 1)) & 1) == 1)
                                {
                                    polyClosed = true;
                                }
                                // The first vertex is stored as the closing target and gets a
                                // rapid move and a plunge.
                                wActivePos = buf.IndexOf(" 10\n", wActivePos);
                                wActivePos = wActivePos + 4;
                                line1 = Mid(buf, wActivePos + 1, 1);
                                startPos = wActivePos - 1;
                                while (line1 == "0" | line1 == "1" | line1 == "2" | line1 == "3" | line1 == "4" | line1 == "5" | line1 == "6" | line1 == "7" | line1 == "8" | line1 == "9" | line1 == "." | line1 == "-" | line1 == "E")
                                {
                                    wActivePos = wActivePos + 1;
                                    line1 = Mid(buf, wActivePos + 1, 1);
                                }
                                posX = Single.Parse(Mid(buf, startPos + 2, wActivePos - startPos - 1));
                                if (Math.Abs(posX) <= 0.0001) posX = 0f;
                                polyStartX = posX;
                                wActivePos = buf.IndexOf(" 20\n", wActivePos);
                                wActivePos = wActivePos + 4;
                                line1 = Mid(buf, wActivePos + 1, 1);
                                startPos = wActivePos - 1;
                                while (line1 == "0" | line1 == "1" | line1 == "2" | line1 == "3" | line1 == "4" | line1 == "5" | line1 == "6" | line1 == "7" | line1 == "8" | line1 == "9" | line1 == "." | line1 == "-" | line1 == "E")
                                {
                                    wActivePos = wActivePos + 1;
                                    line1 = Mid(buf, wActivePos + 1, 1);
                                }
                                posY = Single.Parse(Mid(buf, startPos + 2, wActivePos - startPos - 1));
                                if (Math.Abs(posY) <= 0.0001) posY = 0f;
                                polyStartY = posY;

                                ncCode = ncCode + "G00X" + posX.ToString() + "Y" + posY.ToString() + "\n"
                                        + "G01Z" + textBoxProcessingP2.Text + "F" + textBoxUnderV2.Text + "\n";

                                //Maxmin更新
                                if (maxX < posX)
                                    maxX = posX;
                                if (maxY < posY)
                                    maxY = posY;
                                if (minX > posX)
                                    minX = posX;
                                if (minY > posY)
                                    minY = posY;

                                // The remaining vertexCount - 1 vertices are read from the
                                // following 10/20 pairs. For a count of 4, i runs 3, 2, 1, giving
                                // three feed moves. A count of 0 or 1 writes only the first point.
                                for (i = vertexCount - 1; i > 0; i--)
                                {

                                    wActivePos = buf.IndexOf(" 10\n", wActivePos);
                                    wActivePos = wActivePos + 4;
                                    line1 = Mid(buf, wActivePos + 1, 1);
                                    startPos = wActivePos - 1;

                                    while (line1 == "0" | line1 == "1" | line1 == "2" | line1 == "3" | line1 == "4" | line1 == "5" | line1 == "6" | line1 == "7" | line1 == "8" | line1 == "9" | line1 == "." | line1 == "-" | line1 == "E")
                                    {

                                        wActivePos = wActivePos + 1;
                                        line1 = Mid(buf, wActivePos + 1, 1);
                                    }
                                    posX = Single.Parse(Mid(buf, startPos + 2, wActivePos - startPos - 1));
                                    if (Math.Abs(posX) <= 0.0001) posX = 0f;
                                    wActivePos = buf.IndexOf(" 20\n", wActivePos);
                                    wActivePos = wActivePos + 4;
                                    line1 = Mid(buf, wActivePos + 1, 1);
                                    startPos = wActivePos - 1;
                                    while (line1 == "0" | line1 == "1" | line1 == "2" | line1 == "3" | line1 == "4" | line1 == "5" | line1 == "6" | line1 == "7" | line1 == "8" | line1 == "9" | line1 == "." | line1 == "-" | line1 == "E")
                                    {

                                        wActivePos = wActivePos + 1;
                                        line1 = Mid(buf, wActivePos + 1, 1);
                                    }
                                    posY = Single.Parse(Mid(buf, startPos + 2, wActivePos - startPos - 1));
                                    if (Math.Abs(posY) <= 0.0001) posY = 0f;

                                    ncCode = ncCode + "G01X" + posX.ToString() + "Y" + posY.ToString() + "F" + textBoxSideV2.Text + "\n";

                                    //Maxmin更新
                                    if (maxX < posX)
                                        maxX = posX;
                                    if (maxY < posY)
                                        maxY = posY;
                                    if (minX > posX)
                                        minX = posX;
                                    if (minY > posY)
                                        minY = posY;
                                }

                                if (polyClosed == true)
                                {
                                    //閉じたポリラインは始点に戻る
                                    ncCode = ncCode + "G01X" + polyStartX.ToString() + "Y" + polyStartY.ToString() + "F" + textBoxSideV2.Text
                                                + "\n"
                                                + "G00Z" + textBoxBeginningP2.Text + "\n";
                                    // The flag is cleared only here, so each closed LWPOLYLINE
                                    // sets it again from its own code 70.
                                    polyClosed = false;
                                }
                                else
                                {
                                    // An open polyline just retracts at its last vertex.
                                    ncCode = ncCode + "G00Z" + textBoxBeginningP2.Text + "\n";
                                }

                            }

                        }

                        break;

                    // The next six characters must be "IRCLE" and a newline, so only the exact
                    // name CIRCLE starts circle reading.
                    case "C":
                        wActivePos = wActivePos + 1;

                        line1 = Mid(buf, wActivePos + 1, 6);
                        if ("IRCLE\n" == line1)
                        {
                            //円部分　○処理
                            arcDone = 0;
                            linePos = wActivePos + 6;
                        }
                        else
                        {
                            arcDone = 1;
                        }

                        // Each pass reads one line as a group code. For 10, 20 and 40, it also
                        // reads the next line as the value. An unmatched line is skipped alone, so
                        // an unhandled code's value is tested as a code on the next pass. "  0"
                        // ends the entity. The centre and radius are shared variables, so a
                        // missing code keeps the last CIRCLE or ARC value.
                        while (arcDone == 0)
                        {
                            wActivePos = linePos + 1;
                            linePos = buf.IndexOf("\n", wActivePos);
                            line2 = Mid_A(buf, wActivePos, linePos - wActivePos);
                            if (line2 == " 10")
                            {
                                wActivePos = linePos + 1;
                                linePos = buf.IndexOf("\n", wActivePos);
                                centerX = Single.Parse(Mid_A(buf, wActivePos, linePos - wActivePos));
                            }
                            else if (line2 == " 20")
                            {
                                wActivePos = linePos + 1;
                                linePos = buf.IndexOf("\n", wActivePos);
                                centerY = Single.Parse(Mid_A(buf, wActivePos, linePos - wActivePos));
                            }
                            else if (line2 == " 40")
                            {
                                wActivePos = linePos + 1;
                                linePos = buf.IndexOf("\n", wActivePos);
                                radius = Single.Parse(Mid_A(buf, wActivePos, linePos - wActivePos));
                            }
                            else if (line2 == "  0")
                            {
                                // The tool rapids to the rightmost point (cx + r, cy), plunges,
                                // cuts a full counterclockwise circle with I = -r pointing back to
                                // the centre, and retracts. For centre (5,5) and radius 2 this
                                // gives G00X7Y5 and G03I-2. The bounds grow by the full square
                                // cx±r, cy±r.
                                ncCode = ncCode + "G00X" + (centerX + radius).ToString() + "Y" + centerY.ToString() + "\n" +
                                                    "G01Z" + textBoxProcessingP2.Text + "F" + textBoxUnderV2.Text + "\n" +
                                                    "G03I-" + radius.ToString() + "F" + textBoxSideV2.Text + "\n" +
                                                    "G00Z" + textBoxBeginningP2.Text + "\n";

                                if (maxX < centerX + radius)
                                    maxX = centerX + radius;
                                if (maxY < centerY + radius)
                                    maxY = centerY + radius;
                                if (minX > centerX - radius)
                                    minX = centerX - radius;
                                if (minY > centerY - radius)
                                    minY = centerY - radius;
                                arcDone = 1;
                            }
                        }
                        break;

                    // Only "RC" followed by a newline after the "A" starts arc reading. Codes 50
                    // and 51 add the start and end angles in degrees.
                    case "A":
                        wActivePos = wActivePos + 1;
                        line1 = Mid(buf, wActivePos + 1, 3);
                        if ("RC\n" == line1)
                        {
                            //アーク処理
                            arcDone = 0;
                            linePos = wActivePos + 3;

                        }
                        else
                        {
                            arcDone = 1;
                        }

                        while (arcDone == 0)
                        {
                            wActivePos = linePos + 1;
                            linePos = buf.IndexOf("\n", wActivePos);
                            line2 = Mid_A(buf, wActivePos, linePos - wActivePos);
                            if (line2 == " 10")
                            {
                                wActivePos = linePos + 1;
                                linePos = buf.IndexOf("\n", wActivePos);
                                centerX = Single.Parse(Mid_A(buf, wActivePos, linePos - wActivePos));
                            }
                            else if (line2 == " 20")
                            {
                                wActivePos = linePos + 1;
                                linePos = buf.IndexOf("\n", wActivePos);
                                centerY = Single.Parse(Mid_A(buf, wActivePos, linePos - wActivePos));
                            }
                            else if (line2 == " 40")
                            {
                                wActivePos = linePos + 1;
                                linePos = buf.IndexOf("\n", wActivePos);
                                radius = Single.Parse(Mid_A(buf, wActivePos, linePos - wActivePos));
                            }
                            else if (line2 == " 50")
                            {
                                wActivePos = linePos + 1;
                                linePos = buf.IndexOf("\n", wActivePos);
                                startAngle = Single.Parse(Mid_A(buf, wActivePos, linePos - wActivePos));
                            }
                            else if (line2 == " 51")
                            {
                                wActivePos = linePos + 1;
                                linePos = buf.IndexOf("\n", wActivePos);
                                endAngle = Single.Parse(Mid_A(buf, wActivePos, linePos - wActivePos));
                            }
                            else if (line2 == "  0")
                            {
                                sX = centerX + radius * (Single)Math.Cos(startAngle * 3.1415927f / 180f);
                                sY = centerY + radius * (Single)Math.Sin(startAngle * 3.1415927f / 180f);
                                eX = centerX + radius * (Single)Math.Cos(endAngle * 3.1415927f / 180f);
                                eY = centerY + radius * (Single)Math.Sin(endAngle * 3.1415927f / 180f);

                                ncCode = ncCode + "G00X" + numerical_check(1, sX.ToString()) + "Y" + numerical_check(1, sY.ToString()) + "\n" +
                                        "G01Z" + textBoxProcessingP2.Text + "F" + textBoxUnderV2.Text + "\n" +
                                        "G03X" + numerical_check(1, eX.ToString()) + "Y" + numerical_check(1, eY.ToString()) + "I" + numerical_check(1, (centerX - sX).ToString()) + "J" + numerical_check(1, (centerY - sY).ToString()) + "F" + textBoxSideV2.Text + "\n" +
                                        "G00Z" + textBoxBeginningP2.Text + "\n";
                                // Both end points extend the bounds. The axis extremes the arc
                                // passes through are added below.
                                if (maxX < sX) maxX = sX;
                                if (maxX < eX) maxX = eX;
                                if (maxY < sY) maxY = sY;
                                if (maxY < eY) maxY = eY;
                                if (minX > sX) minX = sX;
                                if (minX > eX) minX = eX;
                                if (minY > sY) minY = sY;
                                if (minY > eY) minY = eY;
                                // When the start is below the end, the arc runs counterclockwise
                                // without passing 0°. Each extreme between them extends the
                                // bounds: 90° the top, 180° the left, 270° the bottom. For a start
                                // of 30 and an end of 200, the top and left are added.
                                if (startAngle < endAngle)
                                {
                                    if (startAngle < 90)
                                    {
                                        if (endAngle > 90)
                                            if (maxY < centerY + radius) maxY = centerY + radius;
                                        if (endAngle > 180)
                                            if (minX > centerX - radius) minX = centerX - radius;
                                        if (endAngle > 270)
                                            if (minY > centerY - radius) minY = centerY - radius;
                                    }
                                    else if (startAngle < 180)
                                    {
                                        if (endAngle > 180)
                                            if (minX > centerX - radius) minX = centerX - radius;
                                        if (endAngle > 270)
                                            if (minY > centerY - radius) minY = centerY - radius;
                                    }
                                    else if (startAngle < 270)
                                    {
                                        if (endAngle > 270)
                                        {
                                            if (minY > centerY - radius) minY = centerY - radius;
                                        }
                                    }
                                }
                                else
                                {
                                    // Otherwise the arc wraps past 0 degrees, so the +X extreme at
                                    // 0 degrees is always crossed, along with any crossings from
                                    // the start angle up to 360 and from 0 up to the end angle.
                                    if (maxX < centerX + radius) maxX = centerX + radius;
                                    // A start of 300 and an end of 60 adds only the right extreme.
                                    // A start of 200 and an end of 100 adds the right, the top (0
                                    // to 100 passes 90) and the bottom (200 to 360 passes 270),
                                    // but not the left.
                                    if (startAngle < 90 || endAngle > 90)
                                        if (maxY < centerY + radius) maxY = centerY + radius;
                                    if (startAngle < 180 || endAngle > 180)
                                        if (minX > centerX - radius) minX = centerX - radius;
                                    if (startAngle < 270 || endAngle > 270)
                                        if (minY > centerY - radius) minY = centerY - radius;
                                }
                                arcDone = 1;
                            }
                        }
                        break;

                    case "E":
                        wActivePos = wActivePos + 1;
                        line1 = Mid(buf, wActivePos + 1, 1);
                        // Only "E", then "O", then "F" ends the scan, or else the end of the
                        // text. Any other "E" lets the scan go on.
                        if (line1 == "O")
                        {

                            wActivePos = wActivePos + 1;
                            line1 = Mid(buf, wActivePos + 1, 1);
                            if (line1 == "F")
                            {
                                endOfFile = true;
                            }
                        }

                        break;

                    default:
                        break;

                }


                // The progress bar maximum is the buffer length. A case can step past the end of
                // a text with no end marker, so the value is held to that maximum.
                progressBar1.Value = Math.Min(wActivePos, buf.Length);

            }
            //Ｐｏｌｙｌｉｎｅ処理部分終了



            //確定コードを追加 'クーラント
            if (checkBox_MCxCAMM3.Checked == true)
            {
                //CAMM
            }
            else
            {
                // The footer retracts to the return point with M09. The "(Y120.M05)" placeholder
                // is later replaced by the Y end move. OSP then sends Z home with G28G91Z0 and
                // McII moves to Z800 before M30. CAMM3 gets no footer here.
                if (checkBox_OSPxFANUC.Checked == true)
                {//OSP
                    ncCode = ncCode + "G00Z" + numerical_check(1, textBoxReturnP2.Text) + "M09\n" +
                            "(Y120.M05)\n" +
                            "G28G91Z0\n" +
                            "M30\n%\n";
                }
                else
                {
                    //McII
                    ncCode = ncCode + "G00Z" + numerical_check(1, textBoxReturnP2.Text) + "M09\n" +
                            "(Y120.M05)\n" +
                            "Z800\n" +
                            "M30\n%\n";
                }
            }

            //消去処理# DeleteBrank
            ncCode = ncCode.Replace("G00Z" + textBoxBeginningP2.Text + "\nG01Z" + textBoxProcessingP2.Text + "F" + textBoxUnderV2.Text + "\n", "");

            // The Replace just above deletes every retract to R that is directly followed by a
            // plunge to Z. It matches the raw text box strings, as the blocks do. CAM_text keeps
            // the program before Modality_B, while richTextBox2 takes its result, and the Replace
            // calls further down edit that text.
            CAM_text = ncCode;


            richTextBox2.Text = Modality_B(CAM_text);





            //【負荷軽減】加工範囲を超える場合は単一調整をし文字列を整列する 2D
            if (kakou_max_xy.Checked == true)
            {  //文字列と加工領域を調整
                // Each scale is the area size divided by the geometry's extent on that axis. An
                // extent of zero, such as a single point, gives an infinite factor.
                scaleX = float.Parse(kakou_max_x.Text) / (maxX - minX);
                scaleY = float.Parse(kakou_max_y.Text) / (maxY - minY);

                // A zero factor only shows a message; the fitting below still runs with it.
                if (scaleX == 0 || scaleY == 0) MessageBox.Show("文字列と加工領域の計算ができません。");
                // When both axes fit or both overflow, the smaller factor is used, so the text
                // grows or shrinks to fill the area without passing it on either axis. Otherwise
                // the overflowing axis decides. With an area of 32×14 and a glyph of 64×7, scaleX
                // is 0.5 and scaleY is 2. X alone overflows, so 0.5 gives 32×3.5.
                if ((float.Parse(kakou_max_x.Text) - (maxX - minX) >= 0 && float.Parse(kakou_max_y.Text) - (maxY - minY) > 0) ||
                    float.Parse(kakou_max_x.Text) - (maxX - minX) < 0 && float.Parse(kakou_max_y.Text) - (maxY - minY) < 0)
                {
                    if (scaleX <= scaleY)
                    {

                        // The bounds are multiplied by the same factor, so the corner shift and
                        // the labels below use the scaled size.
                        kakou_max_powered(scaleX);
                        maxX *= scaleX;
                        minX *= scaleX;
                        maxY *= scaleX;
                        minY *= scaleX;
                    }
                    else
                    {
                        kakou_max_powered(scaleY);
                        maxX *= scaleY;
                        minX *= scaleY;
                        maxY *= scaleY;
                        minY *= scaleY;

                    }
                }
                else if (float.Parse(kakou_max_x.Text) - (maxX - minX) < 0)
                {
                    kakou_max_powered(scaleX);
                    maxX *= scaleX;
                    minX *= scaleX;
                    maxY *= scaleX;
                    minY *= scaleX;
                }
                else
                {
                    kakou_max_powered(scaleY);
                    maxX *= scaleY;
                    minX *= scaleY;
                    maxY *= scaleY;
                    minY *= scaleY;
                }

            }

            try
            {
                // The offsets fall back to 0 on non-numeric text, so a bad entry puts the
                // reference point at the origin.
                offsetX = float.Parse(F13genten_x.Text);
            }
            catch
            {
                MessageBox.Show("調整 X の " + F13genten_x.Text + " は数値ではありません。");
                F13genten_x.Text = "0.0";
                offsetX = 0f;
            }

            try
            {
                offsetY = float.Parse(F13genten_y.Text);
            }
            catch
            {
                MessageBox.Show("調整 Y の " + F13genten_y.Text + " は数値ではありません。");
                F13genten_y.Text = "0.0";
                offsetY = 0f;
            }

            // Each shift moves the chosen reference point to (offsetX, offsetY). The check order
            // is GLB, GLU, GRU, GRB. checkBoxGC is not consulted, because centring is the fallback
            // when no corner box is checked.
            if (checkBoxGLB.Checked == true)
            {
                shiftX = (-1) * minX + offsetX;
                shiftY = (-1) * minY + offsetY;
            }
            else if (checkBoxGLU.Checked == true)
            {
                shiftX = (-1) * minX + offsetX;
                shiftY = (-1) * maxY + offsetY;
            }
            else if (checkBoxGRU.Checked == true)
            {
                shiftX = (-1) * maxX + offsetX;
                shiftY = (-1) * maxY + offsetY;
            }
            else if (checkBoxGRB.Checked == true)
            {
                shiftX = (-1) * maxX + offsetX;
                shiftY = (-1) * minY + offsetY;
            }
            else
            {
                // This equals -(max + min) / 2 + offset. With minX 2, maxX 10 and offset 0, shiftX
                // is -4 - 2 = -6, so the middle at 6 moves to 0.
                shiftX = (-0.5f) * (maxX - minX) - 1 * minX + offsetX;
                shiftY = (-0.5f) * (maxY - minY) - 1 * minY + offsetY;
            }

            if (checkBoxInverse.Checked == true)
            {
                // maxX + minX is twice the middle of the X bounds. It is passed to inverse_Changed
                // with 2 before the shift is applied.
                inverse_Changed(maxX + minX, 2);
            }
            // The shift is applied after any scaling and inversion, with 0 passed for the third
            // argument.
            shift_Changed(shiftX, shiftY, 0f, 2);
            realnumber_Changed(2);

            //AxisTextBox設定
            labelGLB.Text = "X" + numerical_check(1, (minX + shiftX).ToString()) + " Y" + numerical_check(1, (minY + shiftY).ToString());
            // Each label shows a bounding-box corner after the shift. The chosen reference corner
            // therefore reads as the offset, for example X0 Y0 when both offsets are zero.
            labelGLU.Text = "X" + numerical_check(1, (minX + shiftX).ToString()) + " Y" + numerical_check(1, (maxY + shiftY).ToString());
            labelGRB.Text = "X" + numerical_check(1, (maxX + shiftX).ToString()) + " Y" + numerical_check(1, (minY + shiftY).ToString());
            labelGRU.Text = "X" + numerical_check(1, (maxX + shiftX).ToString()) + " Y" + numerical_check(1, (maxY + shiftY).ToString());


            //出力用エディットボックスを調整CAMタイプ
            richTextBox2.Text = richTextBox2.Text.Replace("(G00X0Y0)", "G00X0Y0");


            // The Y end value gets a trailing "." when it has none: "120" becomes "Y120.M05" and
            // "120.5" becomes "Y120.5M05". The placeholder exists only in OSP and McII output, so
            // this Replace has no effect in CAMM3 mode.
            buf = textBox_YEndPosi.Text;
            if (buf.IndexOf('.', 0) < 0)
                richTextBox2.Text = richTextBox2.Text.Replace("(Y120.M05)", "Y" + buf + ".M05");
            else
                richTextBox2.Text = richTextBox2.Text.Replace("(Y120.M05)", "Y" + buf + "M05");

            // CAMM3 output is wrapped with a G92 line that sets the current position to X0 Y0 and
            // the return height. It ends with a move back to that point, then M30.
            if (checkBox_MCxCAMM3.Checked == true)
                richTextBox2.Text = "%\nG92X0Y0Z" + numerical_check(1, textBoxReturnP2.Text) + "\n" + richTextBox2.Text + "G00X0Y0Z" + numerical_check(1, textBoxReturnP2.Text) + "\nM30\n%\n";

            // The progress bar is reset once all output has been written.
            progressBar1.Value = 0;



        }

    }
}
