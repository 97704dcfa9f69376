/*
 * Turns DXF-derived shape records into NC (G-code) text and runs the form's CAM buttons for
 * milling and wire EDM. The button handlers pick a source text box, copy its text into the shared
 * CAM_text field and check it for DXF section keywords. They then pass the work to Modality_B,
 * SequenceNum_A, DxfDataChenge_A or the many-shape routines, and write the result into
 * richTextBox2. NC_string_Chenge turns one tagged record into one G00/G01/G02/G03 block, reading
 * fields that the letters h to m mark off. CENTER_XY_DXFPOLYLINE finds a bulged segment's center
 * and radius, which DXF_ArcRecord uses to write an arc record in the same letter-delimited layout.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions; //--正規表現

namespace WindowsFormsApplication1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds one NC block from a tagged record: strDXF0 is the tag, strDXF1 holds the packed
        /// fields, and (nPx,nPy) is the block's end point. (nPxPri,nPyPri) is the reference point
        /// that I, J and the bulge radius are measured from. SoEpoint chooses between the two arc
        /// directions for arcs and bulged segments. A tag that matches no branch returns an empty
        /// string.
        /// </summary>
        private string NC_string_Chenge(string strDXF0,string strDXF1 , float nPx, float nPy, float nPxPri, float nPyPri , bool SoEpoint)
        {
            string myNC = "";

            int pos1 = 0;
            int pos2 = 0;
            int pos3 = 0;
            int pos4 = 0;
            int pos5 = 0;
            int pos6 = 0;

            int intLength = strDXF1.Length;

            string strPx = "";
            string strPy = "";
            string strPi = "";
            string strBa = "";

            string strRr = "";

            string strP1x = "";
            string strP1y = "";
            string strBul = "";
            float Rr;
        
            // The 速 tag gives a rapid G00 move and the five line-like tags give a G01 feed move;
            // both need only the end point, so strDXF1 is not read.
            if (strDXF0 == "速")
            { myNC = "G00X" + numerical_check(1, nPx.ToString()) + "Y" + numerical_check(1, nPy.ToString()); }

            else if (strDXF0 == "線" || strDXF0 == "連" || strDXF0 == "続" || strDXF0 == "開" || strDXF0 == "閉")
            { myNC = "G01X" + numerical_check(1, nPx.ToString()) + "Y" + numerical_check(1, nPy.ToString()); }

            else if (strDXF0 == "円")
            {
                // Each field runs up to the next delimiter letter. Searching for 'h' from index 1
                // skips the record's first character, and each later search starts at the previous
                // delimiter, so the letters must appear in order. A missing 'h' gives -1, and the
                // next IndexOf with that start index throws ArgumentOutOfRangeException.
                pos1 = strDXF1.IndexOf('h', 1);
                pos2 = strDXF1.IndexOf('i', pos1);  //--i(半円-カウント)
                pos3 = strDXF1.IndexOf('j', pos2);

                strPx = Mid_A(strDXF1, 1, pos1 - 1);
                strPy = Mid_A(strDXF1, pos1 + 1, pos2 - pos1 - 1);
                strPi = Mid_A(strDXF1, pos2 + 1, pos3 - pos2 - 1);
                strBa = Mid_A(strDXF1, pos3 + 1, intLength - pos3 - 2);
                if (checkBoxRL.Checked)
                { myNC = "G02I" + numerical_check(1, (float.Parse(strPx) - nPxPri).ToString()); }

                else
                { myNC = "G03I" + numerical_check(1, (float.Parse(strPx) - nPxPri).ToString()); }
            }

            else if (strDXF0 == "弧")
            {
                // The letters match those DXF_ArcRecord writes from g onward: center x before h,
                // center y before i, z before j, radius before k, start angle before l and end
                // angle after l.
                pos1 = strDXF1.IndexOf('h', 1);
                pos2 = strDXF1.IndexOf('i', pos1); //--i(半円-カウント)
                pos3 = strDXF1.IndexOf('j', pos2);
                pos4 = strDXF1.IndexOf('k', pos3);
                pos5 = strDXF1.IndexOf('l', pos4);

                strPx = Mid_A(strDXF1, 1, pos1 - 1);
                strPy = Mid_A(strDXF1, pos1 + 1, pos2 - pos1 - 1);
                strPi = Mid_A(strDXF1, pos2 + 1, pos3 - pos2 - 1);
                strBa = Mid_A(strDXF1, pos3 + 1, pos4 - pos3 - 1);  //--半径

                strP1x = Mid_A(strDXF1, pos4 + 1, pos5 - pos4 - 1);  //--1点目の角度
                strP1y = Mid_A(strDXF1, pos5 + 1, intLength - pos5 - 2);  //--2点目の角度

                //--arc radius ------
                strRr = (float.Parse(strBa)+0.0001f).ToString(); //--「+0.0001f」 一文字円弧の回避


                if (checkBoxArcIJ.Checked)
                {
                    if (SoEpoint)
                    {
                        myNC = "G03" + "X" + numerical_check(1, nPx.ToString()) + "Y" + numerical_check(1, nPy.ToString()) + "I" + numerical_check(1, (float.Parse(strPx) - nPxPri).ToString()) + "J" + numerical_check(1, (float.Parse(strPy) - nPyPri).ToString());
                    }
                    else
                    {
                        myNC = "G02" + "X" + numerical_check(1, nPx.ToString()) + "Y" + numerical_check(1, nPy.ToString()) + "I" + numerical_check(1, (float.Parse(strPx) - nPxPri).ToString()) + "J" + numerical_check(1, (float.Parse(strPy) - nPyPri).ToString());
                    }
                }
                else
                {
                    // In R mode the test holds when the counterclockwise sweep from the start
                    // angle (strP1x) to the end angle (strP1y) is at most 180 degrees, wrapping
                    // through 360 when the start is the larger angle. Such arcs get a plain R and
                    // longer ones get R-, the G-code form for more than a half circle. Example:
                    // 170 to -170 gives 360-340=20, so plain R; 10 to 200 gives 190, so R-. Equal
                    // angles meet neither test and get R-. The sweep is measured counterclockwise
                    // for both G02 and G03.
                    if (SoEpoint)
                    {
                        if ((float.Parse(strP1x) > float.Parse(strP1y) && 360f - (float.Parse(strP1x) - float.Parse(strP1y)) <= 180f) || (float.Parse(strP1x) < float.Parse(strP1y) && float.Parse(strP1y) - float.Parse(strP1x) <= 180f))
                        { myNC = "G03" + "X" + numerical_check(1, nPx.ToString()) + "Y" + numerical_check(1, nPy.ToString()) + "R" + numerical_check(1, strRr.ToString()); }

                        else
                        { myNC = "G03" + "X" + numerical_check(1, nPx.ToString()) + "Y" + numerical_check(1, nPy.ToString()) + "R-" + numerical_check(1, strRr.ToString()); }
                    }
                    else
                    {
                        if ((float.Parse(strP1x) > float.Parse(strP1y) && 360f - (float.Parse(strP1x) - float.Parse(strP1y)) <= 180f) || (float.Parse(strP1x) < float.Parse(strP1y) && float.Parse(strP1y) - float.Parse(strP1x) <= 180f))
                        { myNC = "G02" + "X" + numerical_check(1, nPx.ToString()) + "Y" + numerical_check(1, nPy.ToString()) + "R" + numerical_check(1, strRr.ToString()); }

                        else
                        { myNC = "G02" + "X" + numerical_check(1, nPx.ToString()) + "Y" + numerical_check(1, nPy.ToString()) + "R-" + numerical_check(1, strRr.ToString()); }
                    }
                }
            }

            else if (strDXF0 == "膨" || strDXF0 == "張" || strDXF0 == "尻" || strDXF0 == "尾")
            {
                // Bulged segments use center x before h, center y between h and j, one more field
                // between j and m, and the bulge after m; no 'i' is searched for.
                pos1 = strDXF1.IndexOf('h', 1);
                pos3 = strDXF1.IndexOf('j', pos1); //--j(弧-中心点)
                pos6 = strDXF1.IndexOf('m', pos3);

                strPx = Mid_A(strDXF1, 1, pos1 - 1);
                strPy = Mid_A(strDXF1, pos1 + 1, pos3 - pos1 - 1);
                strBa = Mid_A(strDXF1, pos3 + 1, pos6 - pos3 - 1);
                strBul = Mid_A(strDXF1, pos6 + 1, intLength - pos6 - 2);//--Bulge値

                // The bulge sign picks the direction. With SoEpoint true, a positive bulge
                // (counterclockwise in DXF) gives G03 and a negative one gives G02; with SoEpoint
                // false the pair is swapped.
                if (checkBoxArcIJ.Checked)
                {
                    if (SoEpoint)
                    {
                        if (float.Parse(strBul) > 0)
                            myNC = "G03X";
                        else
                            myNC = "G02X";
                        myNC = myNC + numerical_check(1, nPx.ToString()) + "Y" + numerical_check(1, nPy.ToString()) + "I" + numerical_check(1, (float.Parse(strPx) - nPxPri).ToString()) + "J" + numerical_check(1, (float.Parse(strPy) - nPyPri).ToString());
                    }
                    else
                    {
                        if (float.Parse(strBul) > 0)
                            myNC = "G02X";
                        else
                            myNC = "G03X";
                        myNC = myNC + numerical_check(1, nPx.ToString()) + "Y" + numerical_check(1, nPy.ToString()) + "I" + numerical_check(1, (float.Parse(strPx) - nPxPri).ToString()) + "J" + numerical_check(1, (float.Parse(strPy) - nPyPri).ToString());
                    }
                }
                else
                {
                    // Converts the bulge to the included angle in degrees, since bulge =
                    // tan(angle/4). For example, a bulge of 1 gives 4*45 = 180 degrees, a
                    // semicircle. A bulge of about 1.5 (or -1.5, clockwise) gives about 225
                    // degrees, which takes the R- form below.
                    Rr = 4 * (float)Math.Atan(float.Parse(strBul)) * 180 / (float)System.Math.PI; //--説接円弧角度

                    // The radius is not read from the record but taken as the distance from the
                    // center to the reference point. An included angle above 180 degrees in size,
                    // that is |bulge| above 1, takes the R- form. Example: center (3,4) and
                    // reference (0,0) give R 5.
                    if (SoEpoint)
                    {
                        if (Math.Abs(Rr) <= 180)
                        {
                            if (float.Parse(strBul) > 0)
                                myNC = "G03X";
                            else
                                myNC = "G02X";
                            myNC = myNC + numerical_check(1, nPx.ToString()) + "Y" + numerical_check(1, nPy.ToString()) + "R" + numerical_check(1, ((float)Math.Pow(Math.Pow(float.Parse(strPx) - nPxPri, 2) + Math.Pow(float.Parse(strPy) - nPyPri, 2), 0.5f)).ToString());
                        }
                        else
                        {
                            if (float.Parse(strBul) > 0)
                                myNC = "G03X";
                            else
                                myNC = "G02X";
                            myNC = myNC + numerical_check(1, nPx.ToString()) + "Y" + numerical_check(1, nPy.ToString()) + "R-" + numerical_check(1, ((float)Math.Pow(Math.Pow(float.Parse(strPx) - nPxPri, 2) + Math.Pow(float.Parse(strPy) - nPyPri, 2), 0.5)).ToString());
                        }
                    }
                    else
                    {
                        // The same radius and R/R- rule applies here, with G02 and G03 swapped
                        // relative to the SoEpoint-true branch.
                        if (Math.Abs(Rr) <= 180)
                        {
                            if (float.Parse(strBul) > 0)
                                myNC = "G02X";
                            else
                                myNC = "G03X";
                            myNC = myNC + numerical_check(1, nPx.ToString()) + "Y" + numerical_check(1, nPy.ToString()) + "R" + numerical_check(1, ((float)Math.Pow(Math.Pow(float.Parse(strPx) - nPxPri, 2) + Math.Pow(float.Parse(strPy) - nPyPri, 2), 0.5f)).ToString());
                        }
                        else
                        {
                            if (float.Parse(strBul) > 0)
                                myNC = "G02X";
                            else
                                myNC = "G03X";
                            myNC = myNC + numerical_check(1, nPx.ToString()) + "Y" + numerical_check(1, nPy.ToString()) + "R-" + numerical_check(1, ((float)Math.Pow(Math.Pow(float.Parse(strPx) - nPxPri, 2) + Math.Pow(float.Parse(strPy) - nPyPri, 2), 0.5f)).ToString());
                        }
                    }
                }
            }

            return myNC;
        }

        /// <summary>
        /// Runs Modality_B over the chosen text and puts the result in richTextBox2. checkBox1
        /// makes richTextBox2 itself the source, otherwise richTextBox1 is used. An empty source
        /// does nothing, and only richTextBox1 text holding SECTION, HEADER or ENTITIES is refused
        /// with a message.
        /// </summary>
        private void button17_Click(object sender, System.EventArgs e)
        {
            int intDefault = 0;

            if (checkBox1.Checked)
            {
                if (richTextBox2.Text == "")
                {
                    return;
                }
                // A line break is appended so the last line ends like the others before Modality_B
                // reads the text.
                CAM_text = richTextBox2.Text + "\n";
                intDefault = richTextBox2.Lines.Length + 1;
            }
            else
            {
                if (richTextBox1.Text == "")
                {
                    return;
                }
                CAM_text = richTextBox1.Text + "\n";
                intDefault = richTextBox1.Lines.Length + 1;

                if (Regex.Match(CAM_text, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    System.Windows.Forms.MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }

            // The result replaces richTextBox2's content, even when richTextBox2 was the source.
            richTextBox2.Text = Modality_B(CAM_text);
        }
        /// <summary>
        /// Euclidean distance between (Px1,Py1) and (Px2,Py2); the arguments are ordered x1, x2,
        /// y1, y2, not point by point. Example: (0,0) and (3,4) give 5.
        /// </summary>
        private float PDistance(float Px1, float Px2, float Py1, float Py2)
        {
            float xDistance;

            xDistance = (float)Math.Pow(Math.Pow(Px1 - Px2, 2) + Math.Pow(Py1 - Py2, 2), 0.5);

            return xDistance;
        }
        /// <summary>
        /// Numbers the lines of the chosen text. The start value comes from comboBoxNPlus, the
        /// separator is one space or none per checkBoxSpace, and the count is the line count plus
        /// one. SequenceNum_A gets no text argument; CAM_text is set first here, as in the other
        /// callers.
        /// </summary>
        private void button22_Click(object sender, System.EventArgs e)
        {
            string strStart = comboBoxNPlus.Text;
            string strInsert = " ";
            int intRichLineMax = 0;


            if (checkBox1.Checked)
            {
                // CAM_text is set before the empty check, so an empty box still overwrites it.
                CAM_text = richTextBox2.Text + "\n";
                if (richTextBox2.Text == "")
                {
                    return;
                }
                intRichLineMax = richTextBox2.Lines.Length + 1;
            }
            else
            {
                CAM_text = richTextBox1.Text + "\n";
                if (richTextBox1.Text == "")
                {
                    return;
                }
                else
                {
                    if (Regex.Match(CAM_text, "(SECTION|HEADER|ENTITIES)").Success)
                    {
                        System.Windows.Forms.MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                        return;
                    }
                }
                intRichLineMax = richTextBox1.Lines.Length + 1;

            }

            if (checkBoxSpace.Checked)
                strInsert = " ";
            else
                strInsert = "";
            richTextBox2.Text = SequenceNum_A(strStart, strInsert, intRichLineMax);
        }

        /// <summary>
        /// Copies the selected box's text into CAM_text with trailing CR/LF removed and exactly one
        /// "\n" put back, and stores the box's line count in countGyou. The count comes from the
        /// untrimmed box, so trailing blank lines still count. Example: "A\nB\n\n" becomes
        /// "A\nB\n".
        /// </summary>
        private void LineCheckAndTextCopy()
        {
            if (checkBox1.Checked)
            {
                // richTextBox2.Textの空行削除
                CAM_text = richTextBox2.Text.TrimEnd('\r', '\n') + "\n";
                countGyou = richTextBox2.Lines.Length;
                //--ABC末尾に改行付
            }
            else
            {
                // richTextBox1.Textの空行削除
                CAM_text = richTextBox1.Text.TrimEnd('\r', '\n') + "\n";
                countGyou = richTextBox1.Lines.Length;
                //--ABC末尾に改行付
            }
        }

        /// <summary>
        /// Finds the center and radius of a bulged segment from (xs,ys) to (xe,ye). c is the chord,
        /// the included angle is 4·atan(b) and D=cot(angle/2); the radius is c/(2·sin(angle/2)).
        /// The center is the chord midpoint moved D/2 times along the chord turned 90°
        /// counterclockwise, which is to the left for a positive b. Example: (0,0) to (2,0) with
        /// b≈0.4142 gives 90°, D=1, c=2, R≈1.414 and center (1,1). A negative b gives a negative
        /// radius, since sin(angle/2) takes b's sign.
        /// </summary>
        private void CENTER_XY_DXFPOLYLINE(float xs, float ys, float xe, float ye, float b, ref float lngValCX, ref float lngValCY, ref float lngValR)
        {
            float Arctheta = 0;
            float c = 0;
            float D = 0;

            //--DXFのBulge値を円弧の中心角に変換
            c = (float)Math.Sqrt((float)Math.Pow(xe - xs, 2) + (float)Math.Pow(ye - ys, 2));
            Arctheta = 4 * (float)Math.Atan(b);
            D = 1 / (float)Math.Tan(Arctheta / 2);
            lngValR = 0.5f * c / (float)Math.Sin(Arctheta / 2);
            lngValCX = 0.5f * (xs + xe - D * (ye - ys));
            lngValCY = 0.5f * (ys + ye + D * (xe - xs));
        }

        /// <summary>
        /// The record an ARC gives, for a polyline's lone bulged segment. An ARC runs
        /// counterclockwise from k to l, so a clockwise segment is written from its end.
        /// </summary>
        private string DXF_ArcRecord(float xs, float ys, float xe, float ye, float z, float b)
        {
            float cx = 0, cy = 0, r = 0;
            // A negative bulge swaps the ends and negates b, so the center math runs with a
            // positive b and a positive radius; the recursion goes one level only. Example: (0,0)
            // to (2,0) with b=-1 is written as (2,0) to (0,0) with b=1, center (1,0) and radius 1.
            if (b < 0) return DXF_ArcRecord(xe, ye, xs, ys, z, -b);
            CENTER_XY_DXFPOLYLINE(xs, ys, xe, ye, b, ref cx, ref cy, ref r);
            // Fields a–c hold the start point, d–f the end point, g–i the center, j the radius,
            // and k and l the start and end angles in degrees from Atan2, each in -180 to 180. z
            // fills all three z fields. In the example above, k=0 and l=180.
            return "弧a" + numerical_check_DXF(1, xs.ToString()) + "b" + numerical_check_DXF(1, ys.ToString()) + "c" + numerical_check_DXF(1, z.ToString())
                + "d" + numerical_check_DXF(1, xe.ToString()) + "e" + numerical_check_DXF(1, ye.ToString()) + "f" + numerical_check_DXF(1, z.ToString())
                + "g" + numerical_check_DXF(1, cx.ToString()) + "h" + numerical_check_DXF(1, cy.ToString()) + "i" + numerical_check_DXF(1, z.ToString()) + "j" + numerical_check_DXF(1, r.ToString())
                + "k" + numerical_check_DXF(1, ((float)(Math.Atan2(ys - cy, xs - cx) * 180 / Math.PI)).ToString()) + "l" + numerical_check_DXF(1, ((float)(Math.Atan2(ye - cy, xe - cx) * 180 / Math.PI)).ToString());
        }

        #region 

        /// <summary>
        /// richTextBox1 must be nonempty here, even though LineCheckAndTextCopy copies richTextBox2
        /// when checkBox1 is set. The copied text must contain ENTITIES or ENDSEC; either one
        /// passes.
        /// </summary>
        private void buttonMillCAM_Click(object sender, System.EventArgs e)
        {
            if (richTextBox1.Text == "")
            {
                return;
            }

            LineCheckAndTextCopy();
            if (!Regex.Match(CAM_text, "(ENTITIES|ENDSEC)").Success)
            {
                System.Windows.Forms.MessageBox.Show("DXF形式の図形情報（ ENTITIES ～ ENDSEC ）が含まれていません。");
                return;
            }

            if (!F121checkBoxMany.Checked)
            {
                // Single-shape processing
                this.buttonMillCAM.Enabled = false;
                // Mode 1 is milling; buttonWEDMCAM_Click passes 2. The button stays disabled while
                // the conversion runs.
                DxfDataChenge_A(1);
                this.buttonMillCAM.Enabled = true;
            }
            else
            {
                // Many-shape processing

                #region 複数形状
                string OutPut_M = "";
                string NCText = "";
                int pointCount = 0;
                float xValue = 0;
                float yValue = 0;
                string DXFArray = "";
                int AddLength = 0;

                try
                {
                    // The start-circle diameter must parse and be above 0; otherwise a message
                    // appears and the box is reset to 3.0. The float.Parse after this block then
                    // reads either that text or what numerical_check wrote back.
                    float dV = float.Parse(F121_textBox_startCircle.Text);
                    if (dV <= 0)
                    {
                        System.Windows.Forms.MessageBox.Show("スタート点の円直径に\n0を超える数値を入力してください");
                        F121_textBox_startCircle.Text = "3.0";
                    }
                    else
                    {
                        F121_textBox_startCircle.Text = numerical_check(1, F121_textBox_startCircle.Text.ToString());
                    }
                }

                catch
                {
                    System.Windows.Forms.MessageBox.Show("スタート点の円直径に\n0を超える数値を入力してください");
                    F121_textBox_startCircle.Text = "3.0";
                }

                // NCstratPoint returns NC text holding the start points and gives their count
                // through pointCount; XYpointExtract later reads the i-th point's X and Y from
                // that text, counting from 1.
                NCText = NCstratPoint(ref pointCount, float.Parse(F121_textBox_startCircle.Text));
                if (pointCount >= 1)
                {
                    // DxfDataChenge_NCmany builds the shape data once and returns AddLength with
                    // it. Each pass writes a header comment "(--- NO.i/n X.. Y.. ---)" and then
                    // DXFtextCAM_MILL_Many's output for that point and index.
                    DXFArray = DxfDataChenge_NCmany(ref AddLength);
                    for (int i = 1; i <= pointCount; i++)
                    {
                        XYpointExtract(NCText, ref xValue, ref yValue, i);
                        OutPut_M += "(--- NO." + i + "/" + pointCount + " X" + numerical_check(1, xValue.ToString()) + "Y" + numerical_check(1, yValue.ToString()) + " ---)\n"
                            + DXFtextCAM_MILL_Many(DXFArray, AddLength, xValue, yValue, i, pointCount)
                            + "\n";
                    }

                    // Replace returns a different string only when "%\r\n" occurs. All of them are
                    // then removed and the whole output is wrapped in one leading and one trailing
                    // "%\n", so the parts share one pair of percent lines.
                    if (OutPut_M.Replace("%\r\n", "") != OutPut_M)
                    {
                        OutPut_M = "%\n" + OutPut_M.Replace("%\r\n", "") + "%\n";
                    }
                    // Modality_B runs on the joined output, and after it "(改行)\n" markers become
                    // plain line breaks.
                    if (checkBoxModaliy.Checked)
                    {
                        OutPut_M = Modality_B(OutPut_M) + "\n";
                    }
                    richTextBox2.Text = OutPut_M.Replace("(改行)\n", "\n");
                }
                else
                {
                    // A pointCount below 1 falls back to single-shape processing; the message
                    // appears only when the count is exactly 0.
                    if (pointCount == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("スタート点を表す円がありません。\n形状加工用のデータとして処理します。");
                    }

                    this.buttonMillCAM.Enabled = false;  //--mill
                    DxfDataChenge_A(1);
                    this.buttonMillCAM.Enabled = true;
                }

                #endregion
            }

            // Numbering runs after either path, starting with "Auto" and a space, over
            // richTextBox2's line count without the +1 that button22_Click adds.
            if (checkBoxSeqNum.Checked)
            {
                CAM_text = richTextBox2.Text;
                richTextBox2.Text = SequenceNum_A("Auto", " ", richTextBox2.Lines.Length);
            }
        }

        #endregion

        #region 

        /// <summary>
        /// Wire EDM counterpart of buttonMillCAM_Click, with the same entry checks. Many-part mode
        /// runs only when F12_checkBox_WEDM_Many is set; otherwise DxfDataChenge_A(2) runs.
        /// </summary>
        private void buttonWEDMCAM_Click(object sender, System.EventArgs e)
        {
            if (richTextBox1.Text == "")
            {
                return;
            }

            LineCheckAndTextCopy();
            if (!Regex.Match(CAM_text, "(ENTITIES|ENDSEC)").Success)
            {
                System.Windows.Forms.MessageBox.Show("DXF形式の図形情報（ ENTITIES ～ ENDSEC ）が含まれていません。");
                return;
            }

            if (F12_checkBox_WEDM_Many.Checked)
            {
                //Input data Check
                if (textBoxOrigin.Text == "")
                {
                    // The origin layer name may be neither empty nor numeric; an empty name is
                    // reset to ORIGIN.
                    System.Windows.Forms.MessageBox.Show("数値以外の「加工原点レイヤ名」にして下さい。");
                    textBoxOrigin.Text = "ORIGIN";
                }

                // Here a successful parse is the refused case: a numeric name shows the message
                // and is reset to ORIGIN. A non-numeric name throws, and the empty catch lets it
                // stand.
                try
                {
                    float dV = float.Parse(textBoxOrigin.Text);
                    System.Windows.Forms.MessageBox.Show("数値以外の「加工原点レイヤ名」にして下さい。");
                    textBoxOrigin.Text = "ORIGIN";
                }
                catch
                { }

                try
                {
                    // The start-circle diameter follows the same rule as in milling: it must parse
                    // and be above 0, or it is reset to 3.0.
                    float dV = float.Parse(F12_textBox_startCircle.Text);
                    if (dV <= 0)
                    {
                        System.Windows.Forms.MessageBox.Show("スタート点の円直径に\n0を超える数値を入力してください");
                        F12_textBox_startCircle.Text = "3.0";
                    }
                    else
                    {
                        F12_textBox_startCircle.Text = numerical_check(1, F12_textBox_startCircle.Text.ToString());
                    }
                }

                catch
                {
                    System.Windows.Forms.MessageBox.Show("スタート点の円直径に\n0を超える数値を入力してください");
                    F12_textBox_startCircle.Text = "3.0";
                }

                #region
                string OutPut_M = "";

                string NCText = "";
                int pointCount = 0;
                float xValue = 0;
                float yValue = 0;
                string DXFArray = "";
                int AddLength = 0;

                NCText = NCstratPoint(ref pointCount, float.Parse(F12_textBox_startCircle.Text));
                // Unlike milling, more than one start point is needed. With exactly one, a message
                // appears and the single-part path runs.
                if (pointCount > 1)
                {
                    DXFArray = DxfDataChenge_NCmany(ref AddLength);
                    for (int i = 1; i <= pointCount; i++)
                    {
                        XYpointExtract(NCText, ref xValue, ref yValue, i);
                        OutPut_M += ("(--- NO." + i + "/" + pointCount + " X" + numerical_check(1, xValue.ToString()) + "Y" + numerical_check(1, yValue.ToString()) + " ---)\n");
                        // With auto connection, every part after the first begins with a rapid G00
                        // to its start point and an M20 line; the first part has neither.
                        if (F12_checkBox_WEDM_AutoConnection.Checked && i != 1)
                        {
                            OutPut_M += ("G00X" + numerical_check(1, xValue.ToString()) + "Y" + numerical_check(1, yValue.ToString()) + "\nM20(WIRE INSERT)\n");
                        }

                        OutPut_M += DXFtextCAM_WIRE_Many(DXFArray, AddLength, xValue, yValue, i, pointCount) + "\n";
                    }
                    // The same percent-line rule as in milling applies; without any "%\r\n", a
                    // final line break is appended instead.
                    if (OutPut_M.Replace("%\r\n", "") != OutPut_M)
                    {
                        OutPut_M = "%\n" + OutPut_M.Replace("%\r\n", "") + "%\n";
                    }
                    else
                        OutPut_M += ("\n");

                    if (checkBoxModaliy.Checked)
                    {
                        OutPut_M = Modality_B(OutPut_M);
                    }
                    // With auto connection, an M01 optional stop is placed after each M21 so the
                    // operator can check between parts. Otherwise a blank line is placed after
                    // each M02 to separate the programs. Numbering reads the text so made.
                    if (F12_checkBox_WEDM_AutoConnection.Checked)
                        richTextBox2.Text = OutPut_M.Replace("M21(WIRE CUT)",
                                                            "M21(WIRE CUT)" + "\n" + "M01" + "\n");
                    else
                    {
                        richTextBox2.Text = OutPut_M.Replace("M02\n",
                            "M02" + "\n\n");
                    }
                    // In this handler numbering happens only in the many-part path; the
                    // single-part fallback and the non-many branch do not number.
                    if (checkBoxSeqNum.Checked)
                    {
                        CAM_text = richTextBox2.Text;
                        richTextBox2.Text = SequenceNum_A("Auto", " ", richTextBox2.Lines.Length);
                    }
                }
                else
                {
                    if (pointCount == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("スタート点を表す円がありません。\n(単品の)ワイヤ加工用のデータとして処理します。");
                    }
                    else if (pointCount == 1)
                    {
                        System.Windows.Forms.MessageBox.Show("スタート点を表す円が1つしかありません。\n(単品の)ワイヤ加工用のデータとして処理します。");
                    }

                    DxfDataChenge_A(2);  //--wedm
                }
                #endregion
            }
            else
            {
                DxfDataChenge_A(2);  //--wedm
            }
        }
        #endregion
    }
}
