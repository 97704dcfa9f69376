/*
 * Handlers on a WinForms form keep the F115 transform option boxes consistent with the chosen
 * plane and checkboxes. A button handler runs a conversion with a chord length. The four plane
 * radio buttons (3D, G17, G18, G19) enable the X, Y and Z boxes of the PB, PM and PR groups that
 * lie in the plane. They disable the rest and write "0" into them, while the PS scale boxes get
 * "1." instead. The scale checkbox handler and the radio handlers both rewrite the PS boxes, so
 * their final state depends on which handler ran last.
 */
namespace WindowsFormsApplication1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Switches between one shared scale factor and separate X, Y, Z factors: checked shows
        /// only X, widened to 168; unchecked shows all three at width 52 with X in navy.
        /// </summary>
        private void F115checkBoxPSxyz_CheckedChanged(object sender, System.EventArgs e)//倍率
        {
            // Y and Z first take X's text, so unchecking leaves all three starting from the shared
            // value and checking leaves the hidden boxes equal to X; the branches below then set
            // any out-of-plane factor to "1.".
            this.F115textBoxPSy.Text = this.F115textBoxPSx.Text;
            this.F115textBoxPSz.Text = this.F115textBoxPSx.Text;
            if (F115checkBoxPSxyz.Checked)
            {
                // X must be re-enabled here because the G19 branch of separate mode leaves X
                // disabled at "1.".
                this.F115textBoxPSx.Enabled = true;
                this.F115textBoxPSy.Visible = false;
                this.F115textBoxPSz.Visible = false;
                this.F115textBoxPSx.Width = 168;
                this.F115textBoxPSx.ForeColor = System.Drawing.Color.Black;
                this.toolTip1.SetToolTip(this.F115textBoxPSx, "倍率量を指定して下さい");
            }
            else
            {
                this.F115textBoxPSy.Visible = true;
                this.F115textBoxPSz.Visible = true;
                this.F115textBoxPSx.ForeColor = System.Drawing.Color.Navy;
                this.F115textBoxPSx.Width = 52;
                this.toolTip1.SetToolTip(this.F115textBoxPSx, "倍率量\nXを指定して下さい");
                // In separate mode the plane radio decides which factor stays fixed at "1.": Z
                // under G17, Y under G18, and X in the final branch, reached for G19 or when no
                // plane button is checked.
                if (F115radioButton3D.Checked)
                {
                    this.F115textBoxPSy.Enabled = true;
                    this.F115textBoxPSz.Enabled = true;
                }
                else if (F115radioButtonG17.Checked)
                {
                    this.F115textBoxPSy.Enabled = true;
                    this.F115textBoxPSz.Enabled = false;
                    this.F115textBoxPSz.Text = "1.";
                }
                else if (F115radioButtonG18.Checked)
                {
                    this.F115textBoxPSy.Enabled = false;
                    this.F115textBoxPSy.Text = "1.";
                    this.F115textBoxPSz.Enabled = true;
                }
                else
                {
                    this.F115textBoxPSx.Enabled = false;
                    this.F115textBoxPSx.Text = "1.";
                    this.F115textBoxPSy.Enabled = true;
                    this.F115textBoxPSz.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Enables every PB, PM and PR component because 3D mode fixes no axis; Checked is not
        /// tested, so this runs when the button is unchecked as well.
        /// </summary>
        private void F115radioButton3D_CheckedChanged(object sender, System.EventArgs e)
        {
            this.F115textBoxPBx.Enabled = true;
            this.F115textBoxPBy.Enabled = true;
            this.F115textBoxPBz.Enabled = true;
            this.F115textBoxPMx.Enabled = true;
            this.F115textBoxPMy.Enabled = true;
            this.F115textBoxPMz.Enabled = true;
            this.F115textBoxPSx.Visible = true; this.F115textBoxPSx.Enabled = true;
            this.F115checkBoxPSxyz.Text = "倍率量\nX=Y=Z";
            // With the shared-scale box checked, Y and Z are hidden and given X's text so all
            // three factors match; otherwise all three are shown and editable.
            if (this.F115checkBoxPSxyz.Checked)
            { this.F115textBoxPSy.Visible = false; this.F115textBoxPSz.Visible = false; this.F115textBoxPSy.Text = this.F115textBoxPSx.Text; this.F115textBoxPSz.Text = this.F115textBoxPSx.Text; }
            else
            { this.F115textBoxPSy.Visible = true; this.F115textBoxPSy.Enabled = true; this.F115textBoxPSz.Visible = true; this.F115textBoxPSz.Enabled = true; }
            this.F115textBoxPRx.Enabled = true;
            this.F115textBoxPRy.Enabled = true;
            this.F115textBoxPRz.Enabled = true;

        }
        /// <summary>
        /// XY plane: the Z components of PB and PM are disabled and set to "0", and only rotation
        /// about Z stays editable, with X and Y rotation forced to "0".
        /// </summary>
        private void F115radioButtonG17_CheckedChanged(object sender, System.EventArgs e)
        {
            this.F115textBoxPBx.Enabled = true;
            this.F115textBoxPBy.Enabled = true;
            this.F115textBoxPBz.Enabled = false; this.F115textBoxPBz.Text = "0";
            this.F115textBoxPMx.Enabled = true;
            this.F115textBoxPMy.Enabled = true;
            this.F115textBoxPMz.Enabled = false; this.F115textBoxPMz.Text = "0";
            this.F115checkBoxPSxyz.Text = "倍率量\n X=Y";
            // The checkbox is relabelled X=Y here; shared mode disables Y and Z at "1." so only X
            // is edited, while separate mode keeps X and Y editable and pins Z at "1.".
            if (this.F115checkBoxPSxyz.Checked)
            { this.F115textBoxPSx.Enabled = true; this.F115textBoxPSy.Enabled = false; this.F115textBoxPSy.Text = "1."; this.F115textBoxPSz.Enabled = false; this.F115textBoxPSz.Text = "1."; }
            else { this.F115textBoxPSx.Enabled = true; this.F115textBoxPSx.Width = 52; this.F115textBoxPSy.Enabled = true; this.F115textBoxPSz.Enabled = false; this.F115textBoxPSz.Text = "1."; }
            this.F115textBoxPRx.Enabled = false; this.F115textBoxPRx.Text = "0";
            this.F115textBoxPRy.Enabled = false; this.F115textBoxPRy.Text = "0";
            this.F115textBoxPRz.Enabled = true;

        }
        /// <summary>
        /// ZX plane: the Y components of PB and PM become "0" and disabled, and only rotation about
        /// Y stays editable.
        /// </summary>
        private void F115radioButtonG18_CheckedChanged(object sender, System.EventArgs e)
        {
            this.F115textBoxPBx.Enabled = true;
            this.F115textBoxPBy.Enabled = false; this.F115textBoxPBy.Text = "0";
            this.F115textBoxPBz.Enabled = true;
            this.F115textBoxPMx.Enabled = true;
            this.F115textBoxPMy.Enabled = false; this.F115textBoxPMy.Text = "0";
            this.F115textBoxPMz.Enabled = true;
            this.F115checkBoxPSxyz.Text = "倍率量\n X=Z";
            // Shared X=Z mode widens X to 168 and pins both Y and Z at "1."; separate mode pins
            // only Y.
            if (this.F115checkBoxPSxyz.Checked)
            {
                this.F115textBoxPSx.Enabled = true; this.F115textBoxPSx.Width = 168; this.F115textBoxPSy.Enabled = false; this.F115textBoxPSy.Text = "1."; this.F115textBoxPSz.Enabled = false; this.F115textBoxPSz.Text = "1.";
            }
            else { this.F115textBoxPSx.Enabled = true; this.F115textBoxPSy.Enabled = false; this.F115textBoxPSy.Text = "1."; this.F115textBoxPSz.Enabled = true; }
            this.F115textBoxPRx.Enabled = false; this.F115textBoxPRx.Text = "0";
            this.F115textBoxPRy.Enabled = true;
            this.F115textBoxPRz.Enabled = false; this.F115textBoxPRz.Text = "0";
        }
        /// <summary>
        /// YZ plane: the X components are zeroed and disabled, and only rotation about X stays
        /// editable.
        /// </summary>
        private void F115radioButtonG19_CheckedChanged(object sender, System.EventArgs e)
        {
            this.F115textBoxPBx.Enabled = false; this.F115textBoxPBx.Text = "0";
            this.F115textBoxPBy.Enabled = true;
            this.F115textBoxPBz.Enabled = true;
            this.F115textBoxPMx.Enabled = false; this.F115textBoxPMx.Text = "0";
            this.F115textBoxPMy.Enabled = true;
            this.F115textBoxPMz.Enabled = true;
            this.F115checkBoxPSxyz.Text = "倍率量\n Y=Z";
            // In separate mode X is the out-of-plane factor, so it is disabled at "1." while Y and
            // Z stay editable.
            if (this.F115checkBoxPSxyz.Checked)
            {
                this.F115textBoxPSx.Enabled = true; this.F115textBoxPSx.Width = 168; this.F115textBoxPSy.Enabled = false; this.F115textBoxPSy.Text = "1."; this.F115textBoxPSz.Enabled = false; this.F115textBoxPSz.Text = "1.";
            }
            else { this.F115textBoxPSx.Enabled = false; this.F115textBoxPSx.Text = "1."; this.F115textBoxPSy.Enabled = true; this.F115textBoxPSz.Enabled = true; }
            this.F115textBoxPRx.Enabled = true;
            this.F115textBoxPRy.Enabled = false; this.F115textBoxPRy.Text = "0";
            this.F115textBoxPRz.Enabled = false; this.F115textBoxPRz.Text = "0";
        }
        /// <summary>
        /// Shows the copy-count box, its label and the SEcomm checkbox only while copying is on,
        /// and colours the checkbox OrangeRed when on and Gray when off.
        /// </summary>
        private void F115checkBoxCopy_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.F115checkBoxCopy.Checked)
            {
                this.label209.Visible = true;
                this.F115textBoxCopyNum.Visible = true;
                this.F115checkBoxCopySEcomm.Visible = true;
                this.F115checkBoxCopy.ForeColor = System.Drawing.Color.OrangeRed;

            }
            else
            {
                this.label209.Visible = false;
                this.F115textBoxCopyNum.Visible = false;
                this.F115checkBoxCopySEcomm.Visible = false;
                this.F115checkBoxCopy.ForeColor = System.Drawing.Color.Gray;
            }
        }
        /// <summary>
        /// The checkbox text says that when rotating about an axis, circles and arcs may be
        /// approximated by line segments. Checking it turns the related controls magenta, enables
        /// F115textBoxGEN and adds a pointer to the division criterion. Unchecking greys them and
        /// disables the box.
        /// </summary>
        private void F115checkBoxPSG0203toG01_CheckedChanged(object sender, System.EventArgs e)//G02.G03修正
        {
            if (this.F115checkBoxPSG0203toG01.Checked)
            {
                this.label208.ForeColor = System.Drawing.Color.Magenta;
                this.F115checkBoxPSG0203toG01.ForeColor = System.Drawing.Color.Magenta;
                this.groupBox56.ForeColor = System.Drawing.Color.Magenta;
                this.F115textBoxGEN.ForeColor = System.Drawing.Color.Magenta;
                this.F115textBoxGEN.Enabled = true;
                this.F115checkBoxPSG0203toG01.Text = "　　　　　　　↑\n軸回転させる場合、\n円、円弧を線分\nに近似しても良い\n    ※分割基準は →";
            }
            else
            {
                this.label208.ForeColor = System.Drawing.Color.Gray;
                this.F115checkBoxPSG0203toG01.ForeColor = System.Drawing.Color.Gray;
                this.groupBox56.ForeColor = System.Drawing.Color.Gray;
                this.F115textBoxGEN.ForeColor = System.Drawing.Color.Gray;
                this.F115textBoxGEN.Enabled = false;
                this.F115checkBoxPSG0203toG01.Text = "　　　　　　　↑\n軸回転させる場合、\n円、円弧を線分\nに近似しても良い";
            }


        }
        /// <summary>
        /// Only the checkbox colour follows its state: OrangeRed when checked, Gray otherwise.
        /// </summary>
        private void F115checkBoxCopySEcomm_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.F115checkBoxCopySEcomm.Checked)
            {
                this.F115checkBoxCopySEcomm.ForeColor = System.Drawing.Color.OrangeRed;
            }
            else
            {
                this.F115checkBoxCopySEcomm.ForeColor = System.Drawing.Color.Gray;
            }
        }

        private void button43_Click(object sender, System.EventArgs e)
        {
            // With checkBox1 unchecked the source is richTextBox1, and with it checked the source
            // is richTextBox2; an empty source ends the click before anything else runs.
            if ((this.richTextBox1.Text == "") && (this.checkBox1.Checked == false)) return;
            if ((this.richTextBox2.Text == "") && (this.checkBox1.Checked == true)) return;
            LineCheckAndTextCopy();
            // The keyword check reads CAM_text after LineCheckAndTextCopy has run, and only when
            // checkBox1 is unchecked. A match on SECTION, HEADER or ENTITIES warns that the text
            // looks like a DXF file and stops.
            if (this.checkBox1.Checked == false)
            {
                if (System.Text.RegularExpressions.Regex.Match(this.CAM_text, "(SECTION|HEADER|ENTITIES)").Success)
                { System.Windows.Forms.MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな"); return; }
            }
            try
            {
                // Single.Parse throws on text that is not a number, and the catch treats that like
                // a non-positive value: it shows the "enter a number above 0" message and resets
                // the box to "0.5". For example, "abc" and "-2" both end as "0.5".
                System.Single n = System.Single.Parse(this.F111textBoxGEN.Text);
                // Zero also counts as invalid, so "0" becomes "0.5"; a positive value is rewritten
                // by numerical_check(1, ...) before use.
                if (n <= 0.0f)
                { System.Windows.Forms.MessageBox.Show("分割する弦の長さに\n0を超える数値を入力してください"); this.F111textBoxGEN.Text = "0.5"; }
                else this.F111textBoxGEN.Text = numerical_check(1, this.F111textBoxGEN.Text.ToString());
            }
            catch
            { System.Windows.Forms.MessageBox.Show("分割する弦の長さに\n0を超える数値を入力してください"); this.F111textBoxGEN.Text = "0.5"; }
            // Reparses the box after the try block, so the value used is either "0.5" or the text
            // numerical_check returned. The converted result gets a trailing newline before it
            // goes into richTextBox2.
            this.richTextBox2.Text = NC_G0203chengeG01(this.CAM_text, System.Single.Parse(this.F111textBoxGEN.Text)) + "\n";
        }
    }
}
