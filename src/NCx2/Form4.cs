/*
 * Three-tab window built in code: drawing, memo and coordinates. The constructor picks text from
 * the main form and parses it as DXF or as NC into two lists of polylines, F4rapid and F4feed. The
 * Paint handler fits both lists to the picture box and draws them. The memo tab is exposed through
 * F4richTextBox1, and a double-click opens Form6. On the coordinates tab, eleven boxes each
 * trigger F4Calculate, which reports line and circle intersections. The chosen tab and the
 * maximized state are saved to Settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindowsFormsApplication1;

namespace NCx2
{
    /// <summary>
    /// 描画（NCプログラムとDXFの図形）、メモ帳、座標（交点の計算）の3ページの窓。
    /// 開くページは D_F4tabControl1、描くテキストは D_F1TextChoiceNum（1:左 2:右 0:右、空なら左）。
    /// </summary>
    public partial class Form4 : Form
    {
        /// <summary>
        /// Set to the latest constructed instance so other forms can reach this window.
        /// </summary>
        public static Form4 Form4Instance;

        private TabControl F4tabControl1;
        private PictureBox F4pictureBox1;
        private RichTextBox F4textBoxMemo;
        private TextBox[] F4textBoxLine = new TextBox[8];       // 直線1 (X1 Y1 X2 Y2) と 直線2 (X3 Y3 X4 Y4)
        private TextBox[] F4textBoxCircle = new TextBox[3];     // 円 (X Y R)
        private Label F4labelResult;

        // 描く線：早送り（G00）とそれ以外の折れ線
        private List<PointF[]> F4rapid = new List<PointF[]>(), F4feed = new List<PointF[]>();

        public string F4richTextBox1
        {
            get { return F4textBoxMemo.Text; }
            set { F4textBoxMemo.Text = value; }
        }

        public Form4()
        {
            Form4Instance = this;
            Name = "Form4";
            Text = "描画・メモ帳・座標";
            ClientSize = new Size(640, 480);
            F4tabControl1 = new TabControl { Dock = DockStyle.Fill };
            var page0 = new TabPage("描画");
            var page1 = new TabPage("メモ帳");
            var page2 = new TabPage("座標");
            F4tabControl1.TabPages.AddRange(new[] { page0, page1, page2 });
            Controls.Add(F4tabControl1);

            F4pictureBox1 = new PictureBox { Dock = DockStyle.Fill, BackColor = Color.Black };
            F4pictureBox1.Paint += F4pictureBox1_Paint;
            // Redraws on resize because the scale depends on the box size.
            F4pictureBox1.Resize += (s, e) => F4pictureBox1.Invalidate();
            page0.Controls.Add(F4pictureBox1);

            F4textBoxMemo = new RichTextBox { Dock = DockStyle.Fill, ScrollBars = RichTextBoxScrollBars.Both };
            F4textBoxMemo.DoubleClick += F4textBoxMemo_DoubleClick;
            page1.Controls.Add(F4textBoxMemo);

            string[] names = { "直線1 X1", "Y1", "X2", "Y2", "直線2 X3", "Y3", "X4", "Y4", "円 X", "Y", "R" };
            for (int i = 0; i < names.Length; i++)
            {
                // Four fields per row, with i % 4 as column and i / 4 as row. For example, i = 8
                // (circle X) puts its box at (80, 80).
                var box = new TextBox { Location = new Point(80 + (i % 4) * 130, 20 + (i / 4) * 30), Width = 70, Text = "0" };
                page2.Controls.Add(new Label { Text = names[i], Location = new Point(10 + (i % 4) * 130, 23 + (i / 4) * 30), Width = 68, TextAlign = ContentAlignment.TopRight });
                page2.Controls.Add(box);
                // The first eight boxes are the two line endpoints; the last three are the circle.
                if (i < 8) F4textBoxLine[i] = box; else F4textBoxCircle[i - 8] = box;
                box.TextChanged += (s, e) => F4Calculate();
            }
            F4labelResult = new Label { Location = new Point(10, 120), Size = new Size(600, 100) };
            page2.Controls.Add(F4labelResult);

            int choice = Properties.Settings.Default.D_F1TextChoiceNum;
            Form1 main = Form1.Form1Instance;
            // Choice 1 takes the left text and 2 the right. Any other value takes the right text
            // unless it is empty, then the left. Without a main form the text is "".
            string text = main == null ? "" : choice == 1 ? main.F1richTextBox1 : choice == 2 ? main.F1richTextBox2 : main.F1richTextBox2 != "" ? main.F1richTextBox2 : main.F1richTextBox1;
            if (Regex.IsMatch(text, "(SECTION|HEADER|ENTITIES)")) F4ReadDxf(text); else F4ReadNc(text);
            // Clamps the saved tab index into 0..2.
            F4tabControl1.SelectedIndex = Math.Min(Math.Max(Properties.Settings.Default.D_F4tabControl1, 0), 2);
            F4tabControl1.SelectedIndexChanged += (s, e) => Properties.Settings.Default.D_F4tabControl1 = F4tabControl1.SelectedIndex;
            F4Calculate();
            FormClosed += (s, e) => Properties.Settings.Default.D_Form4_SizeMaximum = WindowState == FormWindowState.Maximized;
        }

        // メモ帳のダブルクリックで Form6 を開く（Form6 が F4richTextBox1 を読み書きする）
        private void F4textBoxMemo_DoubleClick(object sender, EventArgs e)
        {
            new Form6().Show();
        }

        private static float F4Number(string s)
        {
            // Uses the invariant culture, so '.' is the decimal point whatever the system locale.
            return float.Parse(s, CultureInfo.InvariantCulture);
        }

        // NCプログラム（G17平面）：G00 G01 G02 G03、G90 G91、X Y と I J または R
        private void F4ReadNc(string text)
        {
            // Parsing starts at (0,0), in G00 motion, in absolute mode.
            float x = 0, y = 0;
            int motion = 0;
            bool abs = true;
            foreach (string raw in text.Split('\n'))
            {
                // Removes parenthesised comments, including an unclosed one up to the end of the
                // line, e.g. "G01X10(CUT" becomes "G01X10".
                string line = Regex.Replace(raw.ToUpper(), @"\(.*?(\)|$)", "");
                var words = new Dictionary<char, float>();
                // G words are modal: G0 to G3 set the motion and G90/G91 set the mode, while other
                // G codes are ignored. Other letters are stored, and a repeated letter keeps its
                // last value.
                foreach (Match m in Regex.Matches(line, @"([A-Z])\s*([-+]?[0-9]*\.?[0-9]+)"))
                {
                    char key = m.Groups[1].Value[0];
                    float v = F4Number(m.Groups[2].Value);
                    if (key == 'G')
                    {
                        if (v <= 3) motion = (int)v;
                        else if (v == 90) abs = true;
                        else if (v == 91) abs = false;
                    }
                    else words[key] = v;
                }
                // Lines with neither X nor Y draw nothing and leave the position unchanged, so
                // Z-only moves are skipped.
                if (!words.ContainsKey('X') && !words.ContainsKey('Y')) continue;
                // In incremental mode the value is added to the last position; a missing axis
                // keeps its old value.
                float ex = words.ContainsKey('X') ? (abs ? words['X'] : x + words['X']) : x;
                float ey = words.ContainsKey('Y') ? (abs ? words['Y'] : y + words['Y']) : y;
                var points = new List<PointF> { new PointF(x, y) };
                if (motion >= 2)
                {
                    float cx, cy;
                    if (words.ContainsKey('R'))
                    {
                        // R form: the centre lies on the chord's perpendicular bisector at
                        // distance h. Its sign comes from G02/G03 and from the sign of R. When the
                        // chord is longer than 2R, h is 0 and the centre sits at the midpoint.
                        // Example: G03 from (0,0) to (10,0) with R10 gives h ≈ -8.66 and a centre
                        // at (5, 8.66).
                        float r = words['R'], dx = ex - x, dy = ey - y, d = (float)Math.Sqrt(dx * dx + dy * dy);
                        float h = (float)Math.Sqrt(Math.Max(0, r * r - d * d / 4)) * (motion == 2 ? 1 : -1) * Math.Sign(r);
                        cx = x + dx / 2 + h * dy / Math.Max(d, 1e-6f);
                        cy = y + dy / 2 - h * dx / Math.Max(d, 1e-6f);
                    }
                    else
                    {
                        cx = x + (words.ContainsKey('I') ? words['I'] : 0);
                        cy = y + (words.ContainsKey('J') ? words['J'] : 0);
                    }
                    // The radius is taken from the start point only.
                    double a0 = Math.Atan2(y - cy, x - cx), a1 = Math.Atan2(ey - cy, ex - cx), radius = Math.Sqrt((x - cx) * (x - cx) + (y - cy) * (y - cy));
                    double sweep = a1 - a0;
                    // Forces G03 sweeps into (0, 2π] and G02 sweeps into [-2π, 0). Equal start and
                    // end angles therefore draw a full circle.
                    if (motion == 3 && sweep <= 0) sweep += 2 * Math.PI;
                    if (motion == 2 && sweep >= 0) sweep -= 2 * Math.PI;
                    F4Arc(points, cx, cy, radius, a0, sweep);
                }
                points.Add(new PointF(ex, ey));
                (motion == 0 ? F4rapid : F4feed).Add(points.ToArray());
                x = ex;
                y = ey;
            }
        }

        private static void F4Arc(List<PointF> points, double cx, double cy, double r, double start, double sweep)
        {
            // One segment per 5° (π/36), with at least 2 segments. Only interior points are added;
            // callers add both ends. For example, a quarter turn gives 18 steps and 17 points.
            int steps = Math.Max(2, (int)(Math.Abs(sweep) / (Math.PI / 36)));
            for (int i = 1; i < steps; i++)
            {
                double a = start + sweep * i / steps;
                points.Add(new PointF((float)(cx + r * Math.Cos(a)), (float)(cy + r * Math.Sin(a))));
            }
        }

        // DXF：LINE ARC CIRCLE と LWPOLYLINE / POLYLINE の頂点。その他は無視
        private void F4ReadDxf(string text)
        {
            string[] lines = text.Replace("\r", "").Split('\n');
            // Scanning starts at an exact "ENTITIES" line, or at the top when there is none.
            int start = Array.IndexOf(lines, "ENTITIES");
            for (int i = Math.Max(start, 0); i + 1 < lines.Length; i++)
            {
                // Each entity starts with group code 0 on one line and its type name on the next.
                if (lines[i].Trim() != "0") continue;
                string kind = lines[i + 1].Trim();
                var codes = new List<KeyValuePair<int, float>>();
                int j = i + 2;
                // Collects code/value pairs up to the next 0 code. Pairs whose value is not
                // numeric, such as layer names, are skipped.
                for (; j + 1 < lines.Length && lines[j].Trim() != "0"; j += 2)
                {
                    int code;
                    float v;
                    if (int.TryParse(lines[j].Trim(), out code) && float.TryParse(lines[j + 1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                        codes.Add(new KeyValuePair<int, float>(code, v));
                }
                // Returns the first value for a code, or 0 when the code is absent.
                Func<int, float> get = c => codes.Find(k => k.Key == c).Value;
                var points = new List<PointF>();
                if (kind == "LINE")
                {
                    points.Add(new PointF(get(10), get(20)));
                    points.Add(new PointF(get(11), get(21)));
                }
                else if (kind == "CIRCLE" || kind == "ARC")
                {
                    // ARC angles are converted from degrees; a CIRCLE spans 0 to 2π. The wrap
                    // below turns a start of 350 and an end of 10 into a 20° sweep.
                    double a0 = kind == "ARC" ? get(50) * Math.PI / 180 : 0, a1 = kind == "ARC" ? get(51) * Math.PI / 180 : 2 * Math.PI;
                    if (a1 <= a0) a1 += 2 * Math.PI;
                    points.Add(new PointF(get(10) + get(40) * (float)Math.Cos(a0), get(20) + get(40) * (float)Math.Sin(a0)));
                    F4Arc(points, get(10), get(20), get(40), a0, a1 - a0);
                    points.Add(new PointF(get(10) + get(40) * (float)Math.Cos(a1), get(20) + get(40) * (float)Math.Sin(a1)));
                }
                else if (kind == "LWPOLYLINE")
                {
                    // Vertices are adjacent 10/20 pairs. Bit 1 of code 70 marks the shape closed,
                    // so the first point is repeated at the end.
                    for (int k = 0; k < codes.Count; k++)
                        if (codes[k].Key == 10 && k + 1 < codes.Count && codes[k + 1].Key == 20) points.Add(new PointF(codes[k].Value, codes[k + 1].Value));
                    if (((int)get(70) & 1) == 1 && points.Count > 0) points.Add(points[0]);
                }
                else if (kind == "POLYLINE")
                {
                    bool closed = ((int)get(70) & 1) == 1;
                    // Consumes the VERTEX entities that follow and advances j past them, so the
                    // outer loop does not revisit them. A vertex missing 10 or 20 uses 0.
                    while (j + 1 < lines.Length && lines[j + 1].Trim() == "VERTEX")
                    {
                        float vx = 0, vy = 0;
                        for (j += 2; j + 1 < lines.Length && lines[j].Trim() != "0"; j += 2)
                        {
                            if (lines[j].Trim() == "10") vx = F4Number(lines[j + 1].Trim());
                            if (lines[j].Trim() == "20") vy = F4Number(lines[j + 1].Trim());
                        }
                        points.Add(new PointF(vx, vy));
                    }
                    if (closed && points.Count > 0) points.Add(points[0]);
                }
                // Only shapes with at least two points are kept, and all of them go in the feed
                // list.
                if (points.Count > 1) F4feed.Add(points.ToArray());
                // Makes the next pass start at the 0 line that ended this entity.
                i = j - 1;
            }
        }

        // 全体が収まる倍率で、Y を上向きに描く
        private void F4pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            var all = new List<PointF>();
            foreach (PointF[] p in F4rapid) all.AddRange(p);
            foreach (PointF[] p in F4feed) all.AddRange(p);
            if (all.Count == 0) return;
            float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
            foreach (PointF p in all)
            {
                minX = Math.Min(minX, p.X); maxX = Math.Max(maxX, p.X);
                minY = Math.Min(minY, p.Y); maxY = Math.Max(maxY, p.Y);
            }
            // Leaves a 10 px margin on each side and takes the smaller of the X and Y scales. Each
            // span is floored at 1e-3 so a single point does not divide by zero. For example, a
            // 640 px width and a 100-unit span give 6.2 px per unit.
            float scale = Math.Min((F4pictureBox1.Width - 20) / Math.Max(maxX - minX, 1e-3f), (F4pictureBox1.Height - 20) / Math.Max(maxY - minY, 1e-3f));
            // Flips Y so that minY lands at Height - 10, the bottom margin.
            Func<PointF[], PointF[]> map = ps => Array.ConvertAll(ps, p => new PointF(10 + (p.X - minX) * scale, F4pictureBox1.Height - 10 - (p.Y - minY) * scale));
            using (var rapid = new Pen(Color.Yellow) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                foreach (PointF[] p in F4rapid) e.Graphics.DrawLines(rapid, map(p));
            foreach (PointF[] p in F4feed) e.Graphics.DrawLines(Pens.White, map(p));
        }

        // 座標：直線1と直線2の交点、直線1と円の交点
        private void F4Calculate()
        {
            var v = new float[11];
            for (int i = 0; i < 11; i++)
                if (!float.TryParse((i < 8 ? F4textBoxLine[i] : F4textBoxCircle[i - 8]).Text, out v[i]))
                {
                    F4labelResult.Text = "";
                    return;
                }
            float dx1 = v[2] - v[0], dy1 = v[3] - v[1], dx2 = v[6] - v[4], dy2 = v[7] - v[5];
            // Cross product of the two directions. It is zero for parallel lines or when either
            // line has zero length.
            float den = dx1 * dy2 - dy1 * dx2;
            string result = "直線1と直線2の交点：";
            if (Math.Abs(den) < 1e-9) result += "なし（平行）";
            else
            {
                float t = ((v[4] - v[0]) * dy2 - (v[5] - v[1]) * dx2) / den;
                result += F4Point(v[0] + t * dx1, v[1] + t * dy1);
            }
            result += "\n直線1と円の交点：";
            // Substituting P1 + t·d into the circle gives a·t² + 2b·t + c = 0, where b is half the
            // linear coefficient. Hence disc = b² - a·c and t = (-b ± √disc)/a.
            float fx = v[0] - v[8], fy = v[1] - v[9], a = dx1 * dx1 + dy1 * dy1, b = fx * dx1 + fy * dy1, c = fx * fx + fy * fy - v[10] * v[10];
            float disc = b * b - a * c;
            if (a < 1e-9 || disc < 0) result += "なし";
            else
            {
                float q = (float)Math.Sqrt(disc), t1 = (-b - q) / a, t2 = (-b + q) / a;
                result += F4Point(v[0] + t1 * dx1, v[1] + t1 * dy1);
                // The second point is shown only when the roots differ, so a tangent line shows a
                // single point.
                if (q > 1e-6) result += "  " + F4Point(v[0] + t2 * dx1, v[1] + t2 * dy1);
            }
            F4labelResult.Text = result;
        }

        private static string F4Point(float x, float y)
        {
            return "X" + x.ToString("0.000") + " Y" + y.ToString("0.000");
        }
    }
}
