/*
 * Dialog built entirely in code that computes spindle speed S and feed F from four inputs. Field
 * adds each label and text box pair and hooks TextChanged to Calculate, so both result labels
 * update on every keystroke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 加工条件：工具径 D、切削速度 V、刃数 z、1刃当たりの送り fz から、回転数 S = 1000V / (πD) と送り速度 F = S z fz。
    /// </summary>
    public partial class Form3 : Form
    {
        private TextBox F3textBoxD, F3textBoxV, F3textBoxZ, F3textBoxFz;
        private Label F3labelS, F3labelF;

        public Form3()
        {
            Name = "Form3";
            Text = "加工条件";
            ClientSize = new Size(420, 200);
            Controls.Add(new PictureBox { Image = NCx2.Properties.Resources.F3t6fig, Location = new Point(260, 10), Size = new Size(150, 120), SizeMode = PictureBoxSizeMode.Zoom });
            F3textBoxD = Field("工具径 D (mm)", 0, "10");
            F3textBoxV = Field("切削速度 V (m/min)", 1, "100");
            F3textBoxZ = Field("刃数 z", 2, "2");
            F3textBoxFz = Field("1刃当たりの送り fz (mm)", 3, "0.05");
            F3labelS = new Label { Location = new Point(10, 140), Size = new Size(400, 20) };
            F3labelF = new Label { Location = new Point(10, 165), Size = new Size(400, 20) };
            Controls.Add(F3labelS);
            Controls.Add(F3labelF);
            // First calculation from the default values, run once both labels exist.
            Calculate();
        }

        /// <summary>
        /// Rows are 30 px apart; for example, row 2 puts the text box at y = 70.
        /// </summary>
        private TextBox Field(string name, int row, string value)
        {
            Controls.Add(new Label { Text = name, Location = new Point(10, 13 + row * 30), Size = new Size(160, 20) });
            var box = new TextBox { Location = new Point(175, 10 + row * 30), Width = 70, Text = value };
            box.TextChanged += (s, e) => Calculate();
            Controls.Add(box);
            return box;
        }

        private void Calculate()
        {
            // Calculate writes to both labels, so it returns while they are not yet created.
            if (F3labelF == null) return;
            double d, v, z, fz;
            // Parsing uses the current culture. Any unparsable field, or D <= 0, blanks both
            // results. A z or fz of zero is accepted and gives F = 0.
            if (!double.TryParse(F3textBoxD.Text, out d) || !double.TryParse(F3textBoxV.Text, out v) || !double.TryParse(F3textBoxZ.Text, out z)
                || !double.TryParse(F3textBoxFz.Text, out fz) || d <= 0)
            {
                F3labelS.Text = "回転数 S =";
                F3labelF.Text = "送り速度 F =";
                return;
            }
            // With the defaults D=10 and V=100: S = 100000/(π·10) ≈ 3183, and F = 3183·2·0.05 ≈
            // 318.
            double s = 1000 * v / (Math.PI * d);
            F3labelS.Text = "回転数 S = " + s.ToString("0") + " (min-1)";
            F3labelF.Text = "送り速度 F = " + (s * z * fz).ToString("0") + " (mm/min)";
        }
    }
}
