/*
 * Builds NC program text in richTextBox2 from form inputs. One part reads the circle entities of
 * the DXF text in CAM_text and writes drill subprograms. Another writes a one-pass contour around
 * a round or rectangular hole. The contour is built in absolute values, with some lines tagged by
 * a lowercase g91 marker. When F18checkBox_ABS is checked, the text goes through the incremental
 * conversion of button8_Click, reached by briefly switching checkBox1 and comboBoxINC. The markers
 * are then removed. F18Value checks each numeric box, and F18Number formats coordinates through
 * numerical_check.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        // 板切りの右のテキスト（絶対座標、Z の行の後に g91 の印）を、インクレ変換（button8）で全て増分にする
        private void strINC_Chenge()
        {
            INC_Chenge_Axes("XYZ");
        }

        // Z方向のみ G90：X Y を増分にし、Z のある行を G90 で指定して、g91 の印の後を G91 に戻す
        private void strINC_Chenge_G90Z()
        {
            INC_Chenge_Axes("XY");
            // After X and Y become incremental, each line with a Z before any '(' is prefixed with
            // G90. If that line ended with the g91 marker, the marker is dropped and a new G91
            // line follows, so later moves are incremental again.
            richTextBox2.Text = Regex.Replace(richTextBox2.Text, @"^(?=[^(\n]*Z)(.*?)(g91)?$", m => "G90" + m.Groups[1].Value + (m.Groups[2].Success ? "\nG91" : ""), RegexOptions.Multiline);
        }

        // 右のテキストを、指定の軸だけ繰返変換でインクレ変換（button8）する
        private void INC_Chenge_Axes(string axes)
        {
            // Saves the user's repeat setting and axis choice, forces repeat conversion on the
            // requested axes for a single button8_Click call, then restores both. The call must
            // stay between the set and the restore.
            bool repeat = checkBox1.Checked;
            string inc = comboBoxINC.Text;
            checkBox1.Checked = true;
            comboBoxINC.Text = axes;
            button8_Click(this, EventArgs.Empty);
            checkBox1.Checked = repeat;
            comboBoxINC.Text = inc;
        }

        /// <summary>
        /// 左のDXFの円（CIRCLE）の中心を穴座標にして、円の直径ごとにサブプログラム（O番号は textBoxDNumber から）
        /// を右のテキストへ作る。MAIN＆SUB のときはメインプログラムのメモを先に付ける。
        /// </summary>
        private void DxfDataChenge_Drill()
        {
            // Distinct diameters are kept in order of first appearance, so the subprogram O
            // numbers follow the DXF order.
            var diameters = new System.Collections.Generic.List<float>();
            // Lines are compared as exact strings such as "CIRCLE", " 40" and "  0", so the code
            // and padding text must match exactly.
            string[] lines = CAM_text.Substring(CAM_text.IndexOf("ENTITIES")).Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i] != "CIRCLE") continue;
                // Reads code/value pairs of this CIRCLE until the next "  0" code, which starts
                // another entity. The i + 1 bound keeps the value read inside the array.
                for (i++; i + 1 < lines.Length && lines[i] != "  0"; i += 2)
                {
                    float radius;
                    if (lines[i] == " 40" && float.TryParse(lines[i + 1], out radius))
                    {
                        // Rounding to three decimals merges near-equal sizes: radii 2.5 and
                        // 2.50001 both give diameter 5.
                        float d = (float)Math.Round(radius * 2, 3);
                        if (!diameters.Contains(d)) diameters.Add(d);
                    }
                }
                // Steps back one line so the outer loop's increment resumes at the "  0" line
                // where this entity's scan stopped.
                i--;
            }

            int number;
            // An unreadable O number is reported and replaced by 3001 in the box and in use. Each
            // emitted subprogram takes the next number.
            if (!int.TryParse(textBoxDNumber.Text, out number))
            {
                MessageBox.Show("SUB O番号に数値を入力してください");
                textBoxDNumber.Text = "3001";
                number = 3001;
            }
            string subs = "";
            foreach (float d in diameters)
            {
                int points = 0;
                string xy = NCstratPoint(ref points, d);
                // A diameter for which NCstratPoint reports zero points gets no subprogram and
                // uses up no O number.
                if (points == 0) continue;
                // Each subprogram is headed O<number>(D<diameter>) and ends with M99 when
                // F12checkBoxDrillCAM_FO is checked, otherwise with RTS.
                subs += "O" + number++ + "(D" + numerical_check(1, d.ToString()) + ")\n" + xy + (F12checkBoxDrillCAM_FO.Checked ? "M99\n" : "RTS\n");
            }
            string main = F12checkBoxDrillCAM_MS.Checked ? textBox_D_MainP.Text + "\n" : "";
            richTextBox2.Text = "%\n" + main + subs + "%\n";
        }
        /// <summary>
        /// 穴加工：中心 (CX, CY) の円形（直径 CD）か矩形（BX × BY、コーナーR BR）の穴の内側を、円弧アプローチ
        /// （直径 APD）で1周加工するNCプログラムを右のテキストへ作る。ヘッダとフッタは板切りと同じ形。
        /// </summary>
        private void F18button_poket_Click(object sender, EventArgs e)
        {
            float cx = F18Value(F18textBox_CX, "中心座標 X", "0", -1);
            float cy = F18Value(F18textBox_CY, "中心座標 Y", "0", -1);
            float td = F18Value(F18textBox_TD, "工具径", "0", 0);
            // The approach size is entered as a diameter; halving it gives the lead-in arc radius.
            float ra = F18Value(F18textBox_APD, "円弧アプローチの大きさ", "15.0", 1) * 0.5f;
            float zClear = F18Value(F18textBoxKZ0, "回避高さ", "50.0", -1);
            float zApp = F18Value(F18textBoxKF0, "アプローチ高さ", "5.0", -1);
            float zCut = F18Value(F18textBoxKZ1, "加工深さ", "-5.0", -1);
            float fZ = F18Value(F18textBoxKF1, "降下の加工速度", "25", 1);
            float fXY = F18Value(F18textBoxKF2, "加工速度", "100", 1);
            float spin = F18Value(F18textBox_S, "回転数", "300", 1);
            bool ccw = F18_checkBox_CCW.Checked, comp = F18checkBoxDH.Checked;
            // 径オフセットのときは工具の半径分内側の形状、G41/G42 のときは穴の形状そのもの
            float inset = comp ? 0 : td * 0.5f;
            float w, h, r;
            if (F18checkBoxEN.Checked)
            {
                // For a circle, w, h and r are all the reduced radius. Example: diameter 30 with
                // tool 10 and no G41/G42 gives 15 - 5 = 10.
                w = h = r = F18Value(F18textBox_CD, "加工する円の大きさ", "30.0", 1) * 0.5f - inset;
            }
            else
            {
                w = F18Value(F18textBox_BX, "矩形の横幅", "30.0", 1) * 0.5f - inset;
                h = F18Value(F18textBox_BY, "矩形の縦幅", "30.0", 1) * 0.5f - inset;
                // The corner radius shrinks by the same inset, is floored at 0 and is capped at
                // the smaller half-size. Example: BR 5 with inset 5 gives r 0, so the corners
                // become sharp.
                r = Math.Min(Math.Max(F18Value(F18textBox_BR, "矩形のコーナーR", "5.0", 0) - inset, 0), Math.Min(w, h));
            }
            if (w <= 0 || h <= 0)
            {
                MessageBox.Show("工具径が穴の大きさ以上です。");
                return;
            }
            // Capping ra at the smaller half-size keeps the lead-in start point (cx + w - ra, cy ∓
            // ra) inside the profile.
            ra = Math.Min(ra, Math.Min(w, h));
            // With CCW, dir = 1: the lead-in starts below the centre line and a G03 quarter arc
            // centred at (cx + w - ra, cy) rises to (cx + w, cy). With CW, the start is mirrored
            // above.
            float dir = ccw ? 1 : -1;
            string arc = ccw ? "G03" : "G02";

            //ヘッダ
            string mode = (F18checkBox_ABS.Checked ? "INC-" : "ABS-") + (ccw ? "CCW" : "CW");
            string str1, str2;
            // As a subprogram, the header is only %, O3001 and G90. As a main program, it also
            // sets origin, tool change, length offset (G43 for FANUC, else G56), spindle and
            // optional coolant.
            if (F18_checkBox_SubMain.Checked)
            {
                str1 = "%\nO3001(SUB-" + mode + ")\nG90";
                str2 = F18_checkBox_FANUC.Checked ? "M99\n%\n" : "RTS\n%\n";
            }
            else
            {
                string genten = (F18_checkBox_FANUC.Checked ? "" : "15H") + F18comboBoxGenten.Text;
                string length = F18_checkBox_FANUC.Checked ? "G43" : "G56";
                str1 = "%\nO2001(MAIN-" + mode + ")\nG" + genten + "\n/T" + F18ToolNum.Text + "M6\nG17G40G80G90\nG00X0Y0\n" + length + "Z" + F18Number(zClear) + "H" + F18ToolHNum.Text +
                    "\nM01\nS" + spin + "M03\n" + (F18checkBoxCool.Checked ? "M08\n" : "");
                str2 = "G00Z" + F18Number(zClear) + (F18checkBoxCool.Checked ? "M09" : "") + "\nM05\nM30\n%\n";
            }

            //円弧アプローチ：中心から穴の右側の中央 (cx + w, cy) へ接線で入り、1周して接線で抜ける
            string body = "G00X" + F18Number(cx) + "Y" + F18Number(cy) + "\nZ" + F18Number(zApp) + "\nG01Z" + F18Number(zCut) + "F" + fZ + "g91\n";
            // When comp is on, the lead-in line starts cutter compensation: G41 for CCW, G42 for
            // CW, with D taken from F18textBox_TN.
            body += "G01" + (comp ? (ccw ? "G41" : "G42") + "D" + F18textBox_TN.Text : "") + "X" + F18Number(cx + w - ra) + "Y" + F18Number(cy - dir * ra) + "F" + fXY + "\n";
            body += arc + "X" + F18Number(cx + w) + "Y" + F18Number(cy) + "I0J" + F18Number(dir * ra) + "\n";
            if (F18checkBoxEN.Checked)
            {
                // A full circle is one arc back to its own start, with I -w pointing at the hole
                // centre.
                body += arc + "X" + F18Number(cx + w) + "Y" + F18Number(cy) + "I" + F18Number(-w) + "J0\n";
            }
            else
            {
                // 矩形：右辺の中央から回り、コーナーRは円弧（角の手前の点 A、先の点 B、中心 C）
                float[] xs = { w, -w, -w, w }, ys = ccw ? new[] { h, h, -h, -h } : new[] { -h, -h, h, h };
                for (int k = 0; k < 4; k++)
                {
                    float sx = Math.Sign(xs[k]), sy = Math.Sign(ys[k]);
                    float cxk = xs[k] - sx * r, cyk = ys[k] - sy * r;
                    // On even k the path arrives along a vertical side and on odd k along a
                    // horizontal one, so A and B swap roles. Example CCW, w = h = 15, r = 5, k =
                    // 0: centre (10, 10), A (15, 10), B (10, 15), I -5, J 0.
                    float ax = k % 2 == 0 ? xs[k] : cxk, ay = k % 2 == 0 ? cyk : ys[k];
                    float bx = k % 2 == 0 ? cxk : xs[k], by = k % 2 == 0 ? ys[k] : cyk;
                    body += "G01X" + F18Number(cx + ax) + "Y" + F18Number(cy + ay) + "\n";
                    // With r at 0, A is the corner itself and no arc is written.
                    if (r > 0) body += arc + "X" + F18Number(cx + bx) + "Y" + F18Number(cy + by) + "I" + F18Number(cxk - ax) + "J" + F18Number(cyk - ay) + "\n";
                }
                body += "G01X" + F18Number(cx + w) + "Y" + F18Number(cy) + "\n";
            }
            // The lead-out mirrors the lead-in: a quarter arc from (cx + w, cy) around (cx + w -
            // ra, cy) to the other side of the centre line.
            body += arc + "X" + F18Number(cx + w - ra) + "Y" + F18Number(cy + dir * ra) + "I" + F18Number(-ra) + "J0\n";
            body += "G01" + (comp ? "G40" : "") + "X" + F18Number(cx) + "Y" + F18Number(cy) + "\n";
            body += "G00Z" + F18Number(zApp) + "(UP)g91\n";

            richTextBox2.Text = str1 + body + str2;
            // Conversion runs on the whole absolute text before the remaining g91 markers are
            // stripped.
            if (F18checkBox_ABS.Checked) strINC_Chenge();
            richTextBox2.Text = richTextBox2.Text.Replace("g91", "");
        }

        private string F18Number(float value)
        {
            return numerical_check(1, value.ToString());
        }

        // 穴加工の入力値：数値でない、または sign が 1 で 0 以下、0 で負のときはメッセージを出して reset に戻す
        private float F18Value(TextBox box, string name, string reset, int sign)
        {
            float value;
            if (!float.TryParse(box.Text, out value) || (sign == 1 && value <= 0) || (sign == 0 && value < 0))
            {
                MessageBox.Show(name + "（数値）" + (sign == 1 ? "0を超える数値" : sign == 0 ? "0以上の数値" : "") + "を入力してください");
                box.Text = reset;
                // After a reset, the default is returned, so generation continues with it instead
                // of stopping.
                value = float.Parse(reset);
            }
            return value;
        }
    }
}
