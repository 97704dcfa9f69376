/*
 * Builds a face-milling G-code program from the F19 inputs and writes it to richTextBox2. It also
 * handles this part of the form's events: a search-and-replace and a reformat over the NC text, a
 * tab handler that rebuilds the input panel, and checkbox handlers that relabel themselves.
 * RegionCat_FACE parses and repairs each numeric field it uses, then nests a Y-row loop inside a
 * Z-depth loop and appends every move to one string. button37_Click and button39_Click both pick
 * their source text from richTextBox1 or richTextBox2 by checkBox1, and both write the result to
 * richTextBox2. The G00 checkbox sets which motion words RegionCat_FACE emits, and its handler
 * hides the positioning-feed field.
 */
using System;
using System.Windows.Forms;
using System.Reflection.Emit;
using System.Data.OleDb;
using System.Text.RegularExpressions;


namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Each outer pass lowers Z by CutDepth until it reaches CutZ. Within a pass, the tool cuts
        /// rows from left to right, stepped in Y by ToolDiameter × CutWidthRate %, and returns to
        /// ReferenceZ between rows. Each row is widened on both sides by OverX plus the tool
        /// radius, so the cutter clears the face. With CutSX=0, CutXl=200, OverX=5 and D=80, a row
        /// runs from X-45 to X245.
        /// </summary>
        private void RegionCat_FACE()
        {
            // These are plain strings, not controls. They hold the header comment, the footer
            // comment and the motion body, and are joined at the end.
            string textBox0 = "";
            string textBox1 = "";
            string textBox2 = "";
            // Only the first row gets the full G90 positioning block. Later passes start with a
            // bare X Y move.
            bool Positioned = false;

            // A parse failure shows a message, writes a default back into the box and parses that
            // default, so every variable is set before generation. float.Parse without a provider
            // follows the current culture's decimal separator.
            float CutSX; try { CutSX = float.Parse(F19textBox_SX.Text); } catch { MessageBox.Show("領域の基準 X（数値）を入力してください"); F19textBox_SX.Text = "0.0"; CutSX = float.Parse(F19textBox_SX.Text); }
            float CutSY; try { CutSY = float.Parse(F19textBox_SY.Text); } catch { MessageBox.Show("領域の基準 Y（数値）を入力してください"); F19textBox_SY.Text = "0.0"; CutSY = float.Parse(F19textBox_SY.Text); }
            float OverX; try { OverX = float.Parse(F19textBox_OverX.Text); } catch { MessageBox.Show("X方向の延長距離（数値）を入力してください"); F19textBox_OverX.Text = "5.0"; OverX = float.Parse(F19textBox_OverX.Text); }
            float ReferenceZ; try { ReferenceZ = float.Parse(F19textBox_ReferencePointZ.Text); } catch { MessageBox.Show("R点 Z（数値）を入力してください"); F19textBox_ReferencePointZ.Text = "5.0"; ReferenceZ = float.Parse(F19textBox_ReferencePointZ.Text); }
            // A non-positive size also resets the box to its default. Both the range check and the
            // reparse sit inside the try, so a bad default would fall through to the catch.
            float CutXl; try { if (float.Parse(F19textBox_AreaX.Text) <= 0) { MessageBox.Show("領域加工面 X（数値）0を超える数値を入力してください"); F19textBox_AreaX.Text = "200.0"; } CutXl = float.Parse(F19textBox_AreaX.Text); } catch { MessageBox.Show("領域加工面 X（数値）を入力してください"); F19textBox_AreaX.Text = "200.0"; CutXl = float.Parse(F19textBox_AreaX.Text); }
            float CutYl; try { if (float.Parse(F19textBox_AreaY.Text) <= 0) { MessageBox.Show("領域加工面 Y（数値）0を超える数値を入力してください"); F19textBox_AreaY.Text = "100.0"; } CutYl = float.Parse(F19textBox_AreaY.Text); } catch { MessageBox.Show("領域加工面 Y（数値）を入力してください"); F19textBox_AreaY.Text = "100.0"; CutYl = float.Parse(F19textBox_AreaY.Text); }
            // The finish Z is compared with the R-point box text, not with ReferenceZ. That box
            // has already been rewritten above if it could not be parsed, so the comparison sees
            // the repaired value. A finish Z at or above the R point resets to 0.0.
            float CutZ; try { if (float.Parse(F19textBox_finishZ.Text) >= float.Parse(F19textBox_ReferencePointZ.Text)) { MessageBox.Show("仕上げ面 Z（数値）R点より小さな数値を入力してください"); F19textBox_finishZ.Text = "0.0"; } CutZ = float.Parse(F19textBox_finishZ.Text); } catch { MessageBox.Show("仕上げ面 Z（数値）を入力してください"); F19textBox_finishZ.Text = "0.0"; CutZ = float.Parse(F19textBox_finishZ.Text); }
            // A positive depth is what moves Z toward CutZ. With zero, Z would stay at the R point
            // and the outer loop could never reach its end condition.
            float CutDepth; try { if (float.Parse(F19textBox_Depth1.Text) <= 0) { MessageBox.Show("Z切込み量(mm)（数値）0を超える数値を入力してください"); F19textBox_Depth1.Text = "1.0"; } CutDepth = float.Parse(F19textBox_Depth1.Text); } catch { MessageBox.Show("Z切込み量(mm)（数値）0を超える数値を入力してください"); F19textBox_Depth1.Text = "1.0"; CutDepth = float.Parse(F19textBox_Depth1.Text); }
            float ToolDiameter; try { if (float.Parse(F19textBox_ToolDiameter.Text) <= 0) { MessageBox.Show("工具径(mm)（数値）0を超える数値を入力してください"); F19textBox_ToolDiameter.Text = "80.0"; } ToolDiameter = float.Parse(F19textBox_ToolDiameter.Text); } catch { MessageBox.Show("工具径(mm)（数値）0を超える数値を入力してください"); F19textBox_ToolDiameter.Text = "80.0"; ToolDiameter = float.Parse(F19textBox_ToolDiameter.Text); }
            // CutWidthRate is a percentage of the tool diameter. The Y step below is ToolDiameter
            // × CutWidthRate × 0.01, for example 80 × 70 % = 56. A positive value is what advances
            // the row loop.
            float CutWidthRate; try { if (float.Parse(F19textBox_WidthRate.Text) <= 0) { MessageBox.Show("切削幅の割合(%)（数値）0を超える数値を入力してください"); F19textBox_WidthRate.Text = "70.0"; } CutWidthRate = float.Parse(F19textBox_WidthRate.Text); } catch { MessageBox.Show("切削幅の割合(%)（数値）0を超える数値を入力してください"); F19textBox_WidthRate.Text = "70.0"; CutWidthRate = float.Parse(F19textBox_WidthRate.Text); }

            // Fz is the plunge feed and Fxy the cutting feed. Fp is written only into positioning
            // and retract lines when G00 mode is off.
            float Fz; try { if (float.Parse(F19textBox_ProcessingFz.Text) <= 0) { MessageBox.Show("Z方向の送り速度（数値）0を超える数値を入力してください"); F19textBox_ProcessingFz.Text = "100"; } Fz = float.Parse(F19textBox_ProcessingFz.Text); } catch { MessageBox.Show("Z方向の送り速度（数値）0を超える数値を入力してください"); F19textBox_ProcessingFz.Text = "100"; Fz = float.Parse(F19textBox_ProcessingFz.Text); }
            float Fxy; try { if (float.Parse(F19textBox_ProcessingFxy.Text) <= 0) { MessageBox.Show("XY方向の送り速度（数値）0を超える数値を入力してください"); F19textBox_ProcessingFxy.Text = "200"; } Fxy = float.Parse(F19textBox_ProcessingFxy.Text); } catch { MessageBox.Show("XY方向の送り速度（数値）0を超える数値を入力してください"); F19textBox_ProcessingFxy.Text = "200"; Fxy = float.Parse(F19textBox_ProcessingFxy.Text); }
            float Fp; try { if (float.Parse(F19textBox_PositioningF.Text) <= 0) { MessageBox.Show("位置決めの送り速度（数値）0を超える数値を入力してください"); F19textBox_PositioningF.Text = "2000"; } Fp = float.Parse(F19textBox_PositioningF.Text); } catch { MessageBox.Show("位置決めの送り速度（数値）0を超える数値を入力してください"); F19textBox_PositioningF.Text = "2000"; Fp = float.Parse(F19textBox_PositioningF.Text); }

            // The header is a parenthesised NC comment recording the start and size of the area.
            // Throughout, numerical_check receives 1 for coordinates and 0 for feed values.
            textBox0 = "(FACE-MILL X" + numerical_check(1, CutSX.ToString()) + "-" + numerical_check(1, CutXl.ToString()) + " Y" + numerical_check(1, CutSY.ToString()) + "-" + numerical_check(1, CutYl.ToString()) + ")\n";
            float Z = (float)ReferenceZ; float CutY;
            // The loop repeats until Z equals CutZ exactly. Only the clamp below assigns CutZ to
            // Z, so every run ends with one pass at the finish level.
            do
                {
        // Each pass restarts at the first row, with the tool centre placed so the cutter covers
        // one step width of the area. With CutSY=0, D=80 and rate 70, CutY = 0 + 80 × (0.7 − 0.5)
        // = 16, and the cutter spans Y-24 to Y56.
        CutY = (float)CutSY + ((float)ToolDiameter * ((float)CutWidthRate * 0.01f - 0.5f));
            if (Positioned == false)
            {
                // G00 mode moves to the start point at rapid rate, while G01 mode moves there at
                // Fp. Both forms begin with G90, so the whole program uses absolute coordinates.
                if (F1t9_checkBox_G00.Checked == true)
                {
                    textBox2 = "G90G00X" + numerical_check(1, (CutSX - OverX - (float)ToolDiameter * 0.5f).ToString()) + "Y" + numerical_check(1, CutY.ToString()) + "\n";
                    textBox2 += "Z" + numerical_check(1, ReferenceZ.ToString()) + "\n";
                }
                else
                {   
                    textBox2 = "G90G01X" + numerical_check(1, (CutSX - OverX - (float)ToolDiameter * 0.5f).ToString()) + "Y" + numerical_check(1, CutY.ToString()) + "F" + numerical_check(0, Fp.ToString()) + "\n";
                    textBox2 += "Z" + numerical_check(1, ReferenceZ.ToString()) + "\n"; 
                }
                Positioned = true;
            }
            else
            {
                // Later passes write only X and Y. The previous line was the retract, so the
                // motion mode it left (G00, or G01 at Fp) carries over, because G-code motion
                // words are modal.
                textBox2 += "X" + numerical_check(1, (CutSX - OverX - (float)ToolDiameter * 0.5f).ToString()) + "Y" + numerical_check(1, (CutY).ToString()) + "\n";
            }
            // From here, Z holds the target depth of this pass.
            Z = Z - (float)CutDepth;

            if (F1t9_checkBox_G00.Checked == true)
            {
                // If the next step reaches or passes the finish level, Z is clamped to CutZ
                // exactly, which lets the float equality test end the loop. For example, with R=5,
                // CutZ=0 and depth 2, the passes cut at 3, 1 and then 0 instead of -1.
                if ((float)CutZ >= Z)
                {
                    // An explicit G01 is needed here because the line before was a G00 move.
                    textBox2 += "G01Z" + numerical_check(1, CutZ.ToString()) + "F" + numerical_check(0, Fz.ToString()) + "\n";
                    Z = (float)CutZ;
                }
                else
                {
                    textBox2 += "G01Z" + numerical_check(1, Z.ToString()) + "F" + numerical_check(0, Fz.ToString()) + "\n";
                }
            }
            else
            {
                // In G01 mode the move before was already G01, so the plunge writes only Z and the
                // plunge feed.
                if ((float)CutZ >= Z)
                {
                    textBox2 += "Z" + numerical_check(1, CutZ.ToString()) + "F" + numerical_check(0, Fz.ToString()) + "\n";
                    Z = (float)CutZ;
                }
                else
                {
                    textBox2 += "Z" + numerical_check(1, Z.ToString()) + "F" + numerical_check(0, Fz.ToString()) + "\n";
                }
            }

                // The cut across X inherits G01 from the plunge and switches to the XY feed.
                textBox2 += "X" + numerical_check(1, (CutSX + (float)CutXl + OverX + (float)ToolDiameter * 0.5f).ToString()) + "F" + numerical_check(0, Fxy.ToString()) + "\n";
            //左から右
            if (F1t9_checkBox_G00.Checked == true)
            {
                // Retracting to the R point before the next Y move keeps the tool off the face
                // while it moves back to the left.
                textBox2 += "G00Z" + numerical_check(1, ReferenceZ.ToString()) + "\n";
            }
            else
            {
                textBox2 += "Z" + numerical_check(1, ReferenceZ.ToString()) + "F" + numerical_check(0, Fp.ToString()) + "\n";
            }

            // Further rows are added only when the face is taller than one step. Otherwise the
            // single row at the first CutY covers it.
            if ((float)CutYl > (float)ToolDiameter * (float)CutWidthRate * 0.01f)
            {
                // The end condition is tested after each row is written, so the loop stops once
                // the last row's centre is past CutSY + CutYl − radius. With CutSY=0, CutYl=100
                // and D=80 that limit is 60, so the loop ends after the row at Y72, giving rows at
                // Y16 and Y72.
                do
                {
                    // Each row moves one step width further in Y.
                    CutY += (float)ToolDiameter * (float)CutWidthRate * 0.01f;
                    {
                        // This move runs at the retract level, in whichever mode the retract line
                        // left active.
                        textBox2 += "X" + numerical_check(1, (CutSX - OverX - (float)ToolDiameter * 0.5f).ToString()) + "Y" + numerical_check(1, (CutY).ToString()) + "\n";
                    }
                    //右から左


                    if (F1t9_checkBox_G00.Checked == true)
                    {
                        // Every row of a pass plunges to the same Z, already clamped to CutZ on
                        // the last pass.
                        textBox2 += "G01Z" + numerical_check(1, Z.ToString()) + "F" + numerical_check(0, Fz.ToString()) + "\n";
                    }
                    else
                    {
                        textBox2 += "Z" + numerical_check(1, Z.ToString()) + "F" + numerical_check(0, Fz.ToString()) + "\n";
                    }


                    // As in the first row, the cut runs the full widened X span at the XY feed.
                    textBox2 += "X" + numerical_check(1, (CutSX + (float)CutXl + OverX + (float)ToolDiameter * 0.5f).ToString()) + "F" + numerical_check(0, Fxy.ToString()) + "\n";

                    //左から右
                    if (F1t9_checkBox_G00.Checked == true)
                    {
                        // The retract is repeated after every row, so each new row starts from the
                        // R point.
                        textBox2 += "G00Z" + numerical_check(1, ReferenceZ.ToString()) + "\n";
                    }
                    else
                    {
                        textBox2 += "Z" + numerical_check(1, ReferenceZ.ToString()) + "F" + numerical_check(0, Fp.ToString()) + "\n";
                    }
                    } while ((float)CutSY + ((float)CutYl - (float)ToolDiameter * 0.5f) >= CutY);//切削終了
            }
                } while (Z != (float)CutZ);//切削終了
            // The footer is added after all passes. The output then replaces whatever richTextBox2
            // held.
            textBox1 = "(FACE-MILL END)\n";
            richTextBox2.Text = textBox0 + textBox2 + textBox1;
        }
        private void F1t9_checkBox_G00_CheckedChanged(object sender, EventArgs e)
        {
            if (F1t9_checkBox_G00.Checked == true)
            {
                F1t9_checkBox_G00.Text = "G00 位置決め";
                // Fp appears only in G01 positioning lines, so its box is hidden in G00 mode.
                F19textBox_PositioningF.Visible = false;
            }
            else
            {
                F1t9_checkBox_G00.Text = "G01 位置決 F";
                F19textBox_PositioningF.Visible = true;
            }
        }
        private void tabControl6_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabControl6_set();
        }

        /// <summary>
        /// Sets up the shared input panel for the selected pattern: it swaps the diagram, relabels
        /// the area and the feed group, and shows or hides the X-size box and groupBox52 and
        /// groupBox53. Tabs 0, 3 and 5 take an X × Y area. Tabs 1, 2 and 4 take a diameter, so the
        /// X box is hidden and the Y label cleared. An index outside 0–5 changes nothing.
        /// </summary>
        private void tabControl6_set()
        {
            if (tabControl6.SelectedIndex == 0)
            {
                F1t901pictureBox.BackgroundImage = global::NCx2.Properties.Resources.F1t901fig;
                // Of the six cases, only tab 0 hides groupBox53.
                groupBox53.Visible = false;
                label153.Text = "加工範囲 X";
                label154.Text = "Y";
                F19textBox_AreaX.Visible = true;
                groupBox52.Visible = true;
                groupBox52.Text = "延長量";
                groupBox50.Text = "平面方向の送り量(XY)";
            }
            else if (tabControl6.SelectedIndex == 1)
            {
                F1t901pictureBox.BackgroundImage = global::NCx2.Properties.Resources.F1t906fig;
                groupBox53.Visible = true;
                label153.Text = "加工範囲　D ( 直径 ） ：";
                label154.Text = "";
                F19textBox_AreaX.Visible = false;
                groupBox52.Visible = true;
                groupBox52.Text = "延長量";
                // Only tab 1 labels the XY feed as a feed per revolution.
                groupBox50.Text = "平面方向の1回転当りの送り量(XY)";
            }
            else if (tabControl6.SelectedIndex == 2)
            {
                F1t901pictureBox.BackgroundImage = global::NCx2.Properties.Resources.F1t903fig;
                groupBox53.Visible = true;
                label153.Text = "加工範囲　D ( 直径 ） ：";
                label154.Text = "";
                F19textBox_AreaX.Visible = false;
                // groupBox52 is hidden on tabs 2 and 3 only.
                groupBox52.Visible = false;
                groupBox50.Text = "平面方向の送り量(XY)";
            }
            else if (tabControl6.SelectedIndex == 3)
            {
                F1t901pictureBox.BackgroundImage = global::NCx2.Properties.Resources.F1t902fig;
                groupBox53.Visible = true;
                label153.Text = "加工範囲 X";
                label154.Text = "Y";
                F19textBox_AreaX.Visible = true;
                groupBox52.Visible = false;
                groupBox50.Text = "平面方向の送り量(XY)";
            }
            else if (tabControl6.SelectedIndex == 4)
            {
                F1t901pictureBox.BackgroundImage = global::NCx2.Properties.Resources.F1t905fig;
                groupBox53.Visible = true;
                label153.Text = "加工範囲　D ( 直径 ） ：";
                label154.Text = "";
                F19textBox_AreaX.Visible = false;
                groupBox52.Visible = true;
                // Tabs 4 and 5 relabel groupBox52 as a contour extension, in D for the diameter
                // tab and in X Y for the area tab.
                groupBox52.Text = "輪郭延長量（ D ）";
                groupBox50.Text = "平面方向の送り量(XY)";
            }
            else if (tabControl6.SelectedIndex == 5)
            {
                F1t901pictureBox.BackgroundImage = global::NCx2.Properties.Resources.F1t904fig;
                groupBox53.Visible = true;
                label153.Text = "加工範囲 X";
                label154.Text = "Y";
                F19textBox_AreaX.Visible = true;
                groupBox52.Visible = true;
                groupBox52.Text = "輪郭延長量（ X Y ）";
                groupBox50.Text = "平面方向の送り量(XY)";
            }
        

        }

        private void F1t9_checkBox_CCW_CheckedChanged(object sender, EventArgs e)
        {
            if (F1t9_checkBox_CCW.Checked == true)
            { F1t9_checkBox_CCW.Text = "右回"; }
            else
            { F1t9_checkBox_CCW.Text = "左回"; }
        }

        /// <summary>
        /// Applies up to 19 text substitutions taken from the F114 box pairs to the NC text that
        /// checkBox1 selects.
        /// </summary>
        private void button37_Click(object sender, EventArgs e)
        {
            // The guard tests the text that checkBox1 selects as the source.
            if((checkBox1.Checked ? richTextBox2.Text : richTextBox1.Text)=="")
            {
            return;
            }
            string s="";

            if (checkBox1.Checked == true)
            {s = richTextBox2.Text;
            }
            else {s = richTextBox1.Text;}

            // When checked, each PSnn text is replaced by Pnn, and when unchecked the direction is
            // reversed. Pairs apply in order to the running result, so a later pair can rewrite
            // what an earlier one produced: A→B followed by B→C turns A into C.
            if (F114checkBox.Checked == true) {//A→B
                // Empty search texts are skipped because String.Replace throws on an empty
                // oldValue.
                if (F114textBoxPS01.Text != "") { s = s.Replace(F114textBoxPS01.Text, F114textBoxP01.Text); }
                if (F114textBoxPS02.Text != "") { s = s.Replace(F114textBoxPS02.Text, F114textBoxP02.Text); }
                if (F114textBoxPS03.Text != "") { s = s.Replace(F114textBoxPS03.Text, F114textBoxP03.Text); }
                if (F114textBoxPS04.Text != "") { s = s.Replace(F114textBoxPS04.Text, F114textBoxP04.Text); }
                if (F114textBoxPS05.Text != "") { s = s.Replace(F114textBoxPS05.Text, F114textBoxP05.Text); }
                if (F114textBoxPS06.Text != "") { s = s.Replace(F114textBoxPS06.Text, F114textBoxP06.Text); }
                if (F114textBoxPS07.Text != "") { s = s.Replace(F114textBoxPS07.Text, F114textBoxP07.Text); }
                if (F114textBoxPS08.Text != "") { s = s.Replace(F114textBoxPS08.Text, F114textBoxP08.Text); }
                if (F114textBoxPS09.Text != "") { s = s.Replace(F114textBoxPS09.Text, F114textBoxP09.Text); }
                if (F114textBoxPS10.Text != "") { s = s.Replace(F114textBoxPS10.Text, F114textBoxP10.Text); }

                if (F114textBoxPS11.Text != "") { s = s.Replace(F114textBoxPS11.Text, F114textBoxP11.Text); }
                if (F114textBoxPS12.Text != "") { s = s.Replace(F114textBoxPS12.Text, F114textBoxP12.Text); }
                if (F114textBoxPS13.Text != "") { s = s.Replace(F114textBoxPS13.Text, F114textBoxP13.Text); }
                if (F114textBoxPS14.Text != "") { s = s.Replace(F114textBoxPS14.Text, F114textBoxP14.Text); }
                if (F114textBoxPS15.Text != "") { s = s.Replace(F114textBoxPS15.Text, F114textBoxP15.Text); }
                if (F114textBoxPS16.Text != "") { s = s.Replace(F114textBoxPS16.Text, F114textBoxP16.Text); }
                if (F114textBoxPS17.Text != "") { s = s.Replace(F114textBoxPS17.Text, F114textBoxP17.Text); }
                if (F114textBoxPS18.Text != "") { s = s.Replace(F114textBoxPS18.Text, F114textBoxP18.Text); }
                if (F114textBoxPS19.Text != "") { s = s.Replace(F114textBoxPS19.Text, F114textBoxP19.Text); }
            }
            else
            {//B→A
                // The reverse direction keeps the same 01–19 order and the same skip for empty
                // search texts.
                if (F114textBoxP01.Text != "") { s = s.Replace(F114textBoxP01.Text, F114textBoxPS01.Text); }
                if (F114textBoxP02.Text != "") { s = s.Replace(F114textBoxP02.Text, F114textBoxPS02.Text); }
                if (F114textBoxP03.Text != "") { s = s.Replace(F114textBoxP03.Text, F114textBoxPS03.Text); }
                if (F114textBoxP04.Text != "") { s = s.Replace(F114textBoxP04.Text, F114textBoxPS04.Text); }
                if (F114textBoxP05.Text != "") { s = s.Replace(F114textBoxP05.Text, F114textBoxPS05.Text); }
                if (F114textBoxP06.Text != "") { s = s.Replace(F114textBoxP06.Text, F114textBoxPS06.Text); }
                if (F114textBoxP07.Text != "") { s = s.Replace(F114textBoxP07.Text, F114textBoxPS07.Text); }
                if (F114textBoxP08.Text != "") { s = s.Replace(F114textBoxP08.Text, F114textBoxPS08.Text); }
                if (F114textBoxP09.Text != "") { s = s.Replace(F114textBoxP09.Text, F114textBoxPS09.Text); }
                if (F114textBoxP10.Text != "") { s = s.Replace(F114textBoxP10.Text, F114textBoxPS10.Text); }

                if (F114textBoxP11.Text != "") { s = s.Replace(F114textBoxP11.Text, F114textBoxPS11.Text); }
                if (F114textBoxP12.Text != "") { s = s.Replace(F114textBoxP12.Text, F114textBoxPS12.Text); }
                if (F114textBoxP13.Text != "") { s = s.Replace(F114textBoxP13.Text, F114textBoxPS13.Text); }
                if (F114textBoxP14.Text != "") { s = s.Replace(F114textBoxP14.Text, F114textBoxPS14.Text); }
                if (F114textBoxP15.Text != "") { s = s.Replace(F114textBoxP15.Text, F114textBoxPS15.Text); }
                if (F114textBoxP16.Text != "") { s = s.Replace(F114textBoxP16.Text, F114textBoxPS16.Text); }
                if (F114textBoxP17.Text != "") { s = s.Replace(F114textBoxP17.Text, F114textBoxPS17.Text); }
                if (F114textBoxP18.Text != "") { s = s.Replace(F114textBoxP18.Text, F114textBoxPS18.Text); }
                if (F114textBoxP19.Text != "") { s = s.Replace(F114textBoxP19.Text, F114textBoxPS19.Text); }
            }
            // The result always goes to richTextBox2, whichever box was the source.
            richTextBox2.Text = s;
        }


        /// <summary>
        /// Reformats the selected NC text through NC_format and puts the result in richTextBox2.
        /// </summary>
        private void button39_Click(object sender, EventArgs e)
        {
            // The two guards return when the box that checkBox1 selects is empty.
            if (richTextBox1.Text == "" && checkBox1.Checked == false) return;
            if (richTextBox2.Text == "" && checkBox1.Checked == true) return;
            // LineCheckAndTextCopy runs before the shared CAM_text field is read, both by the
            // keyword test and by NC_format.
            LineCheckAndTextCopy();
            if (checkBox1.Checked == false)
            {
                // Only text taken from richTextBox1 is screened. Any of these section keywords is
                // treated as a sign of a DXF file, and the method stops without output.
                if (Regex.Match(CAM_text, "(SECTION|HEADER|ENTITIES)").Success == true)
                { MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな"); return; }
            }
            richTextBox2.Text= NC_format(CAM_text);
        }

        private void checkBoxFormatFANUC_CheckedChanged(object sender, EventArgs e)
        {

            // The label shows the control format the box selects: checked reads FANUC, unchecked
            // OSP.
            if (checkBoxFormatFANUC.Checked == true)
            {checkBoxFormatFANUC.Text = "FANUC";}
            else
            {checkBoxFormatFANUC.Text = "OSP";}
        }


        // 各チェック欄の表示を切り替える
        private void F1t6checkBoxCool_CheckedChanged(object sender, EventArgs e)
        {
            if (F1t6checkBoxCool.Checked == true)
            { F1t6checkBoxCool.Text = "M08"; }
            else
            { F1t6checkBoxCool.Text = "M09"; }
        }

        private void F1t6_checkBox_ABS_CheckedChanged(object sender, EventArgs e)
        {
            // As in the other handlers here, the label names the currently selected mode, so
            // checked reads INC and unchecked ABS.
            if (F1t6_checkBox_ABS.Checked == true)
            { F1t6_checkBox_ABS.Text = "INC-"; }
            else
            { F1t6_checkBox_ABS.Text = "ABS-"; }
        }

        private void F1t6_checkBox_CCW_CheckedChanged(object sender, EventArgs e)
        {
            if (F1t6_checkBox_CCW.Checked == true)
            { F1t6_checkBox_CCW.Text = "左回り(CCW)"; }
            else
            { F1t6_checkBox_CCW.Text = "右回り(CW)"; }
        }

        private void F1t6_checkBox_FANUC_CheckedChanged(object sender, EventArgs e)
        {
            if (F1t6_checkBox_FANUC.Checked == true)
            { F1t6_checkBox_FANUC.Text = "FANUC系"; }
            else
            { F1t6_checkBox_FANUC.Text = "OSP系"; }
        }

        private void F1t6_checkBox_G90Z_CheckedChanged(object sender, EventArgs e)
        {
            if (F1t6_checkBox_G90Z.Checked == true)
            { F1t6_checkBox_G90Z.Text = "G90Z"; }
            else
            { F1t6_checkBox_G90Z.Text = "G91Z"; }
        }

        private void F1t6_checkBox_SubMain_CheckedChanged(object sender, EventArgs e)
        {
            if (F1t6_checkBox_SubMain.Checked == true)
            { F1t6_checkBox_SubMain.Text = "サブプロ"; }
            else
            { F1t6_checkBox_SubMain.Text = "メインプロ"; }
        }

        private void F18checkBoxCool_CheckedChanged(object sender, EventArgs e)
        {
            if (F18checkBoxCool.Checked == true)
            { F18checkBoxCool.Text = "M8"; }
            else
            { F18checkBoxCool.Text = "M9"; }
        }

        private void F18checkBoxDH_CheckedChanged(object sender, EventArgs e)
        {
            // Checked selects the G40–G42 compensation codes; unchecked shows the radius-offset
            // label.
            if (F18checkBoxDH.Checked == true)
            { F18checkBoxDH.Text = "G40～G42"; }
            else
            { F18checkBoxDH.Text = "径オフセット"; }
        }

        private void F18checkBoxEN_CheckedChanged(object sender, EventArgs e)
        {
            // Checked labels a circular area and unchecked a rectangular one.
            if (F18checkBoxEN.Checked == true)
            { F18checkBoxEN.Text = "円形 Circle"; }
            else
            { F18checkBoxEN.Text = "四角 Box"; }
        }

        private void F18checkBox_ABS_CheckedChanged(object sender, EventArgs e)
        {
            if (F18checkBox_ABS.Checked == true)
            { F18checkBox_ABS.Text = "INC"; }
            else
            { F18checkBox_ABS.Text = "ABS"; }
        }

        private void F18_checkBox_CCW_CheckedChanged(object sender, EventArgs e)
        {
            if (F18_checkBox_CCW.Checked == true)
            { F18_checkBox_CCW.Text = "左回り(CCW)"; }
            else
            { F18_checkBox_CCW.Text = "右回り(CW)"; }
        }

        private void F18_checkBox_FANUC_CheckedChanged(object sender, EventArgs e)
        {
            if (F18_checkBox_FANUC.Checked == true)
            { F18_checkBox_FANUC.Text = "FANUC系"; }
            else
            { F18_checkBox_FANUC.Text = "OSP系"; }
        }

        private void F18_checkBox_SubMain_CheckedChanged(object sender, EventArgs e)
        {
            if (F18_checkBox_SubMain.Checked == true)
            { F18_checkBox_SubMain.Text = "サブプロ"; }
            else
            { F18_checkBox_SubMain.Text = "メインプロ"; }
        }

        private void checkBoxCool2_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the other coolant boxes, which show M08 or M09, this label always shows M08
            // and states whether it is on or off.
            if (checkBoxCool2.Checked == true)
            { checkBoxCool2.Text = "M08(ON)"; }
            else
            { checkBoxCool2.Text = "M08(OFF)"; }
        }

        private void checkBox_OSPxFANUC_CheckedChanged(object sender, EventArgs e)
        {
            // The label names the control family the box selects: checked reads FANUC系, unchecked
            // OSP系.
            if (checkBox_OSPxFANUC.Checked == true)
            { checkBox_OSPxFANUC.Text = "FANUC系"; }
            else
            { checkBox_OSPxFANUC.Text = "OSP系"; }
        }
    }

}
