/*
 * Builds a mirrored copy of the current NC text on the symmetry tab. button44_Click checks the
 * source text and the axis inputs, calls LineCheckAndTextCopy, then passes CAM_text to
 * NC_Symmetry. It writes the result to richTextBox2, with an optional unmirrored copy ahead of it
 * and a "(-- MIRROR ... --)" header line. The other handlers keep this tab's labels, colors and
 * enabled axis choices in step with the selected plane (G17, G18 or G19), the axis mode and the
 * line mode. The header is built from label215, label214 and label213, which those handlers set.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;

namespace WindowsFormsApplication1
{
    public partial class Form1
    {
        #region NC_Symmetry
        /// <summary>
        /// Runs LineCheckAndTextCopy before it reads CAM_text. After that it builds the whole
        /// output in Comment and replaces richTextBox2 in one step at the end.
        /// </summary>
        private void button44_Click(object sender, System.EventArgs e) // テキスト置換ボタン
        {
            // checkBox1 decides which box must hold text: richTextBox1 when unchecked,
            // richTextBox2 when checked. If that box is empty, the click ends with no message and
            // no output.
            if (richTextBox1.Text == "" && checkBox1.Checked == false) return;
            if (richTextBox2.Text == "" && checkBox1.Checked == true) return;

            LineCheckAndTextCopy();
            if (checkBox1.Checked == false)
            {
                // This check runs only on the richTextBox1 path. Text containing SECTION, HEADER
                // or ENTITIES is rejected as a likely DXF file, and the match is case sensitive.
                if (Regex.Match(CAM_text, "(SECTION|HEADER|ENTITIES)").Success)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }

            //★数字チェック
            try
            {
                // float.Parse only tests that the text is a number and its value is discarded. The
                // box is then overwritten with what numerical_check(1, ...) returns. If anything
                // throws, the box gets a default value and the click carries on with that value
                // instead of stopping.
                float a = float.Parse(F116textBoxP1x.Text);
                F116textBoxP1x.Text = numerical_check(1, F116textBoxP1x.Text.ToString());
            }
            catch
            {
                MessageBox.Show("対称軸P1 Xに\n数値を入力してください");
                F116textBoxP1x.Text = "0";
            }
            try
            {
                float a = float.Parse(F116textBoxP1y.Text);
                F116textBoxP1y.Text = numerical_check(1, F116textBoxP1y.Text.ToString());
            }
            catch
            {
                MessageBox.Show("対称軸P1 Yに\n数値を入力してください");
                F116textBoxP1y.Text = "0";
            }

            try
            {
                float a = float.Parse(F116textBoxP2x.Text);
                F116textBoxP2x.Text = numerical_check(1, F116textBoxP2x.Text.ToString());
            }
            catch
            {
                MessageBox.Show("対称軸P2 Xに\n数値を入力してください");
                F116textBoxP2x.Text = "10.";
            }
            try
            {
                // In two-point mode this box holds P2's second coordinate, and in point-angle mode
                // it holds θ. That is why the message and the default depend on
                // F116checkBoxLINEtype.
                float a = float.Parse(P2YOrAngleTextBox.Text);
                P2YOrAngleTextBox.Text = numerical_check(1, P2YOrAngleTextBox.Text.ToString());
            }
            catch
            {
                if (F116checkBoxLINEtype.Checked == true)
                {
                    MessageBox.Show("対称軸P2 Yに\n数値を入力してください");
                    P2YOrAngleTextBox.Text = "10.";
                }
                else
                {
                    MessageBox.Show("対称軸θ(角度)に\n数値を入力してください");
                    P2YOrAngleTextBox.Text = "45.000°";
                }
            }
            // The points are compared as text after numerical_check has rewritten them, and only
            // in two-point mode. For example, P1 (0,0) with P2 (0,0) stops here.
            if (F116textBoxP1x.Text == F116textBoxP2x.Text && F116textBoxP1y.Text == P2YOrAngleTextBox.Text && F116checkBoxLINEtype.Checked == true)
            {
                MessageBox.Show("P1 と P2 には異なる点を入力してください");
                return;
            }

            //【処理】
            string Comment = "";
            string kijyun = "";

            // nc is the text for the optional original copy. The M-code rewrites below change only
            // this copy, because NC_Symmetry is given CAM_text itself.
            string nc = CAM_text;

            // Puts parentheses around M2, M02 and M30 only when a newline follows them. A code at
            // the very end of the text with no newline is left as it is. This box can only be
            // checked while F116checkBoxCopy is checked, so the rewritten nc always goes into the
            // copy.
            if (F116checkBoxCopySEcomm.Checked == true)
            {
                nc = nc.Replace("M2\n", "(M2)\n");
                nc = nc.Replace("M02\n", "(M02)\n");
                nc = nc.Replace("M30\n", "(M30)\n");
            }

            if (F116checkBoxCopy.Checked == true)
            {
                Comment = "(-- ORIGINAL --)\n" + nc;
            }
            nc = NC_Symmetry(CAM_text);
            // label215 is set by the plane handlers, and this chooses the mirror letter from it.
            // G17 gives MIRROR X, G19 gives MIRROR Y, and G18 falls to the else branch for MIRROR
            // Z.
            if (label215.Text == "X軸との交点") kijyun = "(-- MIRROR X ";
            else if (label215.Text == "Y軸との交点") kijyun = "(-- MIRROR Y ";
            else kijyun = "(-- MIRROR Z ";

            // The rotation letter follows the plane: G17 gives C, G18 gives B, and otherwise A.
            // For example, G17 with both labels at "-----" gives "(-- MIRROR X ----- C ----- --)".
            if (F116radioButtonG17.Checked == true) Comment = Comment + kijyun + label214.Text + " C " + label213.Text + " --)\n" + nc;
            else if (F116radioButtonG18.Checked == true) Comment = Comment + kijyun + label214.Text + " B " + label213.Text + " --)\n" + nc;
            else Comment = Comment + kijyun + label214.Text + " A " + label213.Text + " --)\n" + nc;


            //２側ぶんまとめてプログラム終了だけ消去したい
            if (F116checkBoxCopySEcomm.Checked == true && Comment.Replace("%", "") != Comment)
            {
                // This runs only if at least one % appears. Every % is removed, then a single % is
                // put at the start and another at the end, so the original and mirrored blocks
                // share one start and one end marker.
                Comment = "%\n" + Comment.Replace("%", "") + "%";
            }
            // String.Replace works in one left-to-right pass without overlapping matches. A pair
            // of newlines becomes one, but a run of three leaves two.
            Comment = Comment.Replace("\n\n", "\n");

            // Every degree sign is removed from the output, such as one left in a θ entry like
            // "45.000°". A final newline is then added.
            this.richTextBox2.Text = Comment.Replace("°", "") + "\n";
        }

        /// <summary>
        /// Switches between two-point mode and point-angle mode. P2YOrAngleTextBox is reused for
        /// P2's second coordinate or for θ, and its label letter and color follow the current
        /// plane.
        /// </summary>
        private void F116checkBoxLINEtype_CheckedChanged(object sender, EventArgs e)
        {
            if (F116checkBoxLINEtype.Checked == true)
            {
                F116checkBoxLINEtype.Text = "P1-P2（2点指定）";
                label211.Text = "P2";
                if (F116radioButtonG17.Checked == true)
                {
                    F116labelP2yorA.Text = "Y";
                    F116labelP2yorA.ForeColor = System.Drawing.Color.Olive;
                }
                else if (F116radioButtonG18.Checked == true)
                {
                    F116labelP2yorA.Text = "X";
                    F116labelP2yorA.ForeColor = System.Drawing.Color.MediumBlue;
                }
                else
                {
                    F116labelP2yorA.Text = "Z";
                    F116labelP2yorA.ForeColor = System.Drawing.Color.Crimson;
                }

                F116labelP2x.Visible = true;
                F116textBoxP2x.Visible = true;

                P2YOrAngleTextBox.Text = "10.";
                label212.Visible = true;
                label213.Visible = true;
            }
            else
            {
                F116checkBoxLINEtype.Text = "P1-θ（点と角度指定）";
                if (F116radioButtonG17.Checked == true) label211.Text = "X-> θ(角度)";
                else if (F116radioButtonG18.Checked == true) label211.Text = "Z-> θ(角度)";
                else label211.Text = "Y-> θ(角度)";
                F116labelP2yorA.Text = "θ";
                F116labelP2yorA.ForeColor = System.Drawing.Color.Green;

                // In angle mode, P2's first coordinate box is hidden, its text reset to "10.", and
                // the angle reset to "45.". label212 and label213 are hidden too.
                F116labelP2x.Visible = false;
                F116textBoxP2x.Visible = false;
                F116textBoxP2x.Text = "10.";
                P2YOrAngleTextBox.Text = "45.";
                label212.Visible = false;
                label213.Visible = false;
            }
        }
        /// <summary>
        /// A radio button's CheckedChanged fires both for the button losing the check and the one
        /// gaining it. So each plane handler acts only when its own button is checked. The colors
        /// are the same throughout: X MediumBlue, Y Olive, Z Crimson, θ Green.
        /// </summary>
        private void F116radioButtonG17_CheckedChanged(object sender, EventArgs e)
        {
            if (F116radioButtonG17.Checked == true)
            {
                F116labelP1x.Text = "X";
                F116labelP1x.ForeColor = System.Drawing.Color.MediumBlue;
                F116labelP1y.Text = "Y";
                F116labelP1y.ForeColor = System.Drawing.Color.Olive;

                F116labelP2x.Text = "X";
                F116labelP2x.ForeColor = System.Drawing.Color.MediumBlue;
                F116labelP2yorA.Text = "Y";
                F116labelP2yorA.ForeColor = System.Drawing.Color.Olive;
                label212.Text = "X軸からの\n　角度";
                // button44_Click reads this text to choose between MIRROR X, Y and Z.
                label215.Text = "X軸との交点";

                // In arbitrary-axis mode, angle mode relabels P2 as θ. Two-point mode instead
                // resets label214 and label213, which both appear in the mirror header.
                if (F116checkBoxAxisType.Checked == true)
                {
                    F116checkBoxAxisType.Text = "任意軸の対称";
                    if (F116checkBoxLINEtype.Checked == false)
                    {
                        label211.Text = "X-> θ(角度)";
                        F116labelP2yorA.Text = "θ";
                        F116labelP2yorA.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        label214.Text = "-----";
                        label213.Text = "-----";
                    }
                }
                else
                {
                    // In principal-axis mode, G17 enables only the X and Y axis radios and checks
                    // X.
                    F116checkBoxAxisType.Text = "X軸orY軸の対称";

                    F116radioButtonXaxis.Enabled = true;
                    F116radioButtonXaxis.Checked = true;
                    F116radioButtonYaxis.Enabled = true;
                    F116radioButtonZaxis.Enabled = false;
                }
            }
        }
        private void F116radioButtonG18_CheckedChanged(object sender, EventArgs e)
        {
            if (F116radioButtonG18.Checked == true)
            {
                F116labelP1x.Text = "Z";
                F116labelP1x.ForeColor = System.Drawing.Color.Crimson;
                F116labelP1y.Text = "X";
                F116labelP1y.ForeColor = System.Drawing.Color.MediumBlue;

                F116labelP2x.Text = "Z";
                F116labelP2x.ForeColor = System.Drawing.Color.Crimson;
                F116labelP2yorA.Text = "X";
                F116labelP2yorA.ForeColor = System.Drawing.Color.MediumBlue;
                label212.Text = "Z軸からの\n　角度";
                label215.Text = "Z軸との交点";

                if (F116checkBoxAxisType.Checked == true)
                {
                    F116checkBoxAxisType.Text = "任意軸の対称";
                    if (F116checkBoxLINEtype.Checked == false)
                    {
                        label211.Text = "Z-> θ(角度)";
                        F116labelP2yorA.Text = "θ";
                        F116labelP2yorA.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        label214.Text = "-----";
                        label213.Text = "-----";
                    }
                }
                else
                {
                    // G18 enables only the Z and X radios and checks Z.
                    F116checkBoxAxisType.Text = "Z軸orX軸の対称";
                    F116radioButtonXaxis.Enabled = true;
                    F116radioButtonYaxis.Enabled = false;
                    F116radioButtonZaxis.Enabled = true;
                    F116radioButtonZaxis.Checked = true;
                }
            }
        }
        private void F116radioButtonG19_CheckedChanged(object sender, EventArgs e)
        {
            if (F116radioButtonG19.Checked == true)
            {
                F116labelP1x.Text = "Y";
                F116labelP1x.ForeColor = System.Drawing.Color.Olive;
                F116labelP1y.Text = "Z";
                F116labelP1y.ForeColor = System.Drawing.Color.Crimson;

                F116labelP2x.Text = "Y";
                F116labelP2x.ForeColor = System.Drawing.Color.Olive;
                F116labelP2yorA.Text = "Z";
                F116labelP2yorA.ForeColor = System.Drawing.Color.Crimson;
                label212.Text = "Y軸からの\n　角度";
                label215.Text = "Y軸との交点";

                if (F116checkBoxAxisType.Checked == true)
                {
                    F116checkBoxAxisType.Text = "任意軸の対称";
                    if (F116checkBoxLINEtype.Checked == false)
                    {
                        label211.Text = "Y-> θ(角度)";
                        F116labelP2yorA.Text = "θ";
                        F116labelP2yorA.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        label214.Text = "-----";
                        label213.Text = "-----";
                    }
                }
                else
                {
                    // G19 enables only the Y and Z radios and checks Y.
                    F116checkBoxAxisType.Text = "Y軸orZ軸の対称";
                    F116radioButtonXaxis.Enabled = false;
                    F116radioButtonYaxis.Enabled = true;
                    F116radioButtonYaxis.Checked = true;
                    F116radioButtonZaxis.Enabled = true;
                }
            }
        }
        /// <summary>
        /// When the original copy is turned off, F116checkBoxCopySEcomm is also unchecked and
        /// disabled. This ensures the M-code wrapping in button44_Click happens only together with
        /// the copy.
        /// </summary>
        private void F116checkBoxCopy_CheckedChanged(object sender, EventArgs e)
        {
            if (F116checkBoxCopy.Checked == true)
            {
                F116checkBoxCopy.ForeColor = System.Drawing.Color.OrangeRed;
                F116checkBoxCopySEcomm.Enabled = true;
            }
            else
            {
                F116checkBoxCopy.ForeColor = System.Drawing.Color.Gray;
                F116checkBoxCopySEcomm.Checked = false;
                F116checkBoxCopySEcomm.Enabled = false;
            }
        }
        /// <summary>
        /// groupBox58 is enabled only for an arbitrary axis, and groupBox59 only for a principal
        /// axis. When switching back to principal axes, only the two axis radios of the current
        /// plane are enabled and one is checked. For G18 this branch checks X, while the G18 plane
        /// handler checks Z.
        /// </summary>
        private void F116checkBoxAxisType_CheckedChanged(object sender, EventArgs e)
        {
            if (F116checkBoxAxisType.Checked == true)
            {
                F116checkBoxAxisType.Text = "任意軸の対称";
                groupBox58.Enabled = true;
                groupBox59.Enabled = false;
            }
            else
            {
                if (F116radioButtonG17.Checked == true)
                {
                    F116checkBoxAxisType.Text = "X軸orY軸の対称";
                    F116radioButtonXaxis.Enabled = true;
                    F116radioButtonXaxis.Checked = true;
                    F116radioButtonYaxis.Enabled = true;
                    F116radioButtonZaxis.Enabled = false;
                }
                else if (F116radioButtonG18.Checked == true)
                {
                    F116checkBoxAxisType.Text = "Z軸orX軸の対称";
                    F116radioButtonXaxis.Enabled = true;
                    F116radioButtonXaxis.Checked = true;
                    F116radioButtonYaxis.Enabled = false;
                    F116radioButtonZaxis.Enabled = true;
                }
                else
                {
                    F116checkBoxAxisType.Text = "Y軸orZ軸の対称";
                    F116radioButtonXaxis.Enabled = false;
                    F116radioButtonYaxis.Enabled = true;
                    F116radioButtonYaxis.Checked = true;
                    F116radioButtonZaxis.Enabled = true;
                }
                groupBox58.Enabled = false;
                groupBox59.Enabled = true;
            }
        }
        #endregion
    }
}
