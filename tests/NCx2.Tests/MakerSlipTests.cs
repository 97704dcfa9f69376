using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;
using static NCx2.Tests.FormDriver;

namespace NCx2.Tests
{
    /// <summary>Program makers that gave a wrong program on good input.</summary>
    public class MakerSlipTests : IDisposable
    {
        readonly Form1 form;

        public MakerSlipTests()
        {
            ResetSettings();
            form = StartMain();
        }

        public void Dispose()
        {
            form.Close();
        }

        /// <summary>
        /// A DXF drawing from a short spec: entities split by ';', each a letter and its numbers split by ','
        /// (a layer name may follow): L x1,y1,x2,y2 line; R x,y,w,h rectangle of lines; C x,y,r circle;
        /// A x,y,r,start,end arc; W (LWPOLYLINE) or P (POLYLINE) vertices x,y[,bulge] split by '|'.
        /// A spec holding a line end is an NC program and is used as it is.
        /// </summary>
        internal static string Drawing(string spec)
        {
            if (spec == "" || spec.Contains("\n")) return spec;
            string Line(string x1, string y1, string x2, string y2, string layer) =>
                $"  0\nLINE\n  8\n{layer}\n 10\n{x1}\n 20\n{y1}\n 30\n0.0\n 11\n{x2}\n 21\n{y2}\n 31\n0.0\n";
            var dxf = new System.Text.StringBuilder("  0\nSECTION\n  2\nENTITIES\n");
            foreach (string e in spec.Split(';'))
            {
                string[] f = e.Substring(1).Split(',');
                string layer = f.Length > 4 && e[0] != 'A' || f.Length > 5 ? f[f.Length - 1] : e[0] == 'C' && f.Length > 3 ? f[3] : "0";
                switch (e[0])
                {
                    case 'L': dxf.Append(Line(f[0], f[1], f[2], f[3], layer)); break;
                    case 'R':
                        float x = float.Parse(f[0]), y = float.Parse(f[1]), w = float.Parse(f[2]), h = float.Parse(f[3]);
                        var p = new[] { x, y, x + w, y, x + w, y + h, x, y + h, x, y };
                        for (int i = 0; i < 8; i += 2) dxf.Append(Line(p[i] + "", p[i + 1] + "", p[i + 2] + "", p[i + 3] + "", layer));
                        break;
                    case 'C': dxf.Append($"  0\nCIRCLE\n  8\n{layer}\n 10\n{f[0]}\n 20\n{f[1]}\n 30\n0.0\n 40\n{f[2]}\n"); break;
                    case 'A': dxf.Append($"  0\nARC\n  8\n0\n 10\n{f[0]}\n 20\n{f[1]}\n 30\n0.0\n 40\n{f[2]}\n 50\n{f[3]}\n 51\n{f[4]}\n"); break;
                    default:
                        string[] vertices = e.Substring(1).Split('|');
                        dxf.Append(e[0] == 'W' ? $"  0\nLWPOLYLINE\n  8\n0\n 90\n{vertices.Length}\n 70\n0\n" : "  0\nPOLYLINE\n  8\n0\n 66\n1\n 10\n0.0\n 20\n0.0\n 30\n0.0\n 70\n0\n");
                        foreach (string[] v in vertices.Select(t => t.Split(',')))
                            dxf.Append((e[0] == 'W' ? "" : "  0\nVERTEX\n  8\n0\n") + $" 10\n{v[0]}\n 20\n{v[1]}\n" + (e[0] == 'W' ? "" : " 30\n0.0\n") + (v.Length > 2 ? $" 42\n{v[2]}\n" : ""));
                        if (e[0] == 'P') dxf.Append("  0\nSEQEND\n  8\n0\n");
                        break;
                }
            }
            return dxf.Append("  0\nENDSEC\n  0\nEOF\n").ToString();
        }

        /// <summary>Applies the setup, puts the drawing in the left text, runs the maker and returns the right text.</summary>
        string Make(string button, string input, string setup)
        {
            Setup(form, setup);
            Get<RichTextBox>(form, "richTextBox1").Text = Drawing(input);
            Messages(() => Click(form, button));
            return Get<RichTextBox>(form, "richTextBox2").Text;
        }

        [Theory]
        // 1: an old-style POLYLINE arc turns the way of its own bulge: single part, several parts
        [InlineData("buttonMillCAM", "P10,0|20,0,0.41421356|30,10|30,20", "", "X20.F300\nG03X30.Y10.J10.")]
        [InlineData("buttonMillCAM", "C10,0,1.5;C110,0,1.5;P10,0|20,0,0.41421356|30,10|30,20;P110,0|120,0,0.41421356|130,10|130,20", "F121checkBoxMany=1", "G41X20.F300D1\nG03X30.Y10.J10.")]
        // 2: a clockwise arc over 180 degrees in R mode
        [InlineData("buttonMillCAM", "W0,0|10,0,-1.5|20,0|30,0", "checkBoxArcIJ=0", "G02X20.R-5.417")]
        // 3-5: the origin layer named ORIGIN, after a circle on another layer, and with ( ) in its name
        [InlineData("buttonDrillCAM", "C10,10,2;C5,5,1,ORIGIN;C20,10,2", "", "O3001(D4.)\nX5.Y5.\nX15.Y5.\nM99")]
        [InlineData("buttonDrillCAM", "C20,10,2;C5,5,1,ORIGIN;C10,10,2", "", "O3001(D4.)\nX15.Y5.\nX5.Y5.\nM99")]
        [InlineData("buttonDrillCAM", "C5,5,1,A(1);C10,10,2;C20,10,2", "textBoxOrigin=A(1)", "O3001(D4.)\nX5.Y5.\nX15.Y5.\nM99")]
        // 6-8: milling with N numbers keeps its last line, several parts end with the footer on its own line, wire EDM keeps M01
        [InlineData("buttonMillCAM", "L10,10,30,10;L30,10,30,20", "checkBoxSeqNum=1", "N11  M05\nN12  M30")]
        [InlineData("buttonMillCAM", "C10,0,1.5;C110,0,1.5;P10,0|20,0|30,10;P110,0|120,0|130,10", "F121checkBoxMany=1", "G00Z50.\nM05\nM30")]
        [InlineData("buttonWEDMCAM", "C10,10,1.5;C110,10,1.5;R10,10,20,10;R110,10,20,10", "F12_checkBox_WEDM_Many=1;F12_checkBox_WEDM_AutoConnection=1;checkBoxSeqNum=1", "N16 M21(WIRE CUT)\nN17 M01")]
        // 9-11: region cutting: face rows from a start Y, the R point in 1=1µm form, a circle pocket round its centre, G01 positioning
        [InlineData("F19button_RegionCat", "", "tabControl6=0;F19textBox_SY=50;F19textBox_AreaX=60;F19textBox_AreaY=40;F19textBox_ToolDiameter=10;F1t9_checkBox_G00=0", "Z5.F2000\nX-10.Y66.")]
        [InlineData("F19button_RegionCat", "", "tabControl6=2;F19textBox_SX=10;F19textBox_AreaY=40;F19textBox_ToolDiameter=10", "G01X25.F140\nG02I-15.")]
        [InlineData("F19button_RegionCat", "", "tabControl6=4;F1t9_checkBox_G00=0", "G90G01X-65.Y-65.F2000")]
        [InlineData("F19button_RegionCat", "", "tabControl6=5;F1t9_checkBox_G00=0", "G90G01X-15.Y-15.F2000")]
        // 13: engraving: a drawing as wide as the area, a polyline at lower left, an arc across 0 degrees, a vertex just below 0
        [InlineData("getglyph_button", "R0,0,30,10", "kakou_max_x=30;kakou_max_y=20", "X15.Y-5.\nG01Z-0.3F200\nX-15.F250")]
        [InlineData("getglyph_button", "W10,10|20,10|20,20|10,20", "checkBoxGLB=1", "X16.Y0\nG01Z-0.3F200\nX0F250\nY16.")]
        [InlineData("getglyph_button", "A0,0,10,300,120", "checkBoxGLB=1", "X4.287Y0.001\nG01Z-0.3F200\nG02X12.861Y14.851")]
        [InlineData("getglyph_button", "P0,-0.00001|10,0|10,10", "checkBoxGLB=1", "X16.Y0\nG01Z-0.3F200\nX0F250")]
        // 14: cutter compensation removal offsets a full circle given by I/J alone
        [InlineData("button38", "G90G00X0Y0\nG01G41X20.Y0D1F100\nG03I-20.\nG01G40X0Y0\nM30\n", "", "G01X18.Y0F100\nG03X18.Y0I-18.J0")]
        public void MakersGiveTheRightProgram(string button, string input, string setup, string expected)
        {
            Assert.Contains(expected, Make(button, input, setup));
        }

        public static IEnumerable<object[]> ThinPlates()
        {
            // rectangle, rounded rectangle, half-circle ends along X, along Y, circle
            foreach (var size in new[] { "120|100|0", "120|100|5", "40|100|20", "100|40|20", "40|40|20" })
                foreach (var gaps in new[] { "0|0", "6|0", "0|6", "6|6" })
                    foreach (bool ccw in new[] { true, false })
                        yield return new object[] { size + "|" + gaps, ccw };
        }

        /// <summary>
        /// Thin plate: every arc has the same radius at both ends, and at the last depth the tool-centre contour
        /// is cut everywhere but at the joints, where the cut is lifted.
        /// </summary>
        [Theory]
        [MemberData(nameof(ThinPlates))]
        public void ThinPlatePathIsCutAroundTheJoints(string shape, bool ccw)
        {
            float[] v = shape.Split('|').Select(float.Parse).ToArray();
            float sizeX = v[0], sizeY = v[1], r = v[2], gapX = v[3], gapY = v[4], tool = 4f, z3 = -5.2f;
            foreach (var (name, value) in new[] { ("F1t6_textBox_sizeX", v[0]), ("F1t6_textBox_sizeY", v[1]), ("F1t6_textBox_sizeR", v[2]),
                ("F1t6_textBox_GX", v[3]), ("F1t6_textBox_GY", v[4]), ("F1t6_textBox_toolD", tool), ("F1t6_textBox_Z0", 1f),
                ("F1t6_textBox_Z1", -3f), ("F1t6_textBox_Z2", -4.5f), ("F1t6_textBox_Z3", z3) })
                Get<TextBox>(form, name).Text = value.ToString(CultureInfo.InvariantCulture);
            Get<CheckBox>(form, "F1t6_checkBox_ABS").Checked = false;
            Get<CheckBox>(form, "F1t6_checkBox_CCW").Checked = ccw;
            Messages(() => Click(form, "button_UsuitaCut"));

            var cut = new List<(double x, double y)>();
            double x = 0, y = 0, z = 100;
            int motion = 0;
            foreach (string line in Get<RichTextBox>(form, "richTextBox2").Text.Split('\n'))
            {
                var words = new Dictionary<string, double>();
                foreach (Match m in Regex.Matches(Regex.Replace(line, @"\(.*?\)", ""), @"([A-Z])(-?[0-9.]+)"))
                {
                    double value = double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
                    if (m.Groups[1].Value != "G") words[m.Groups[1].Value] = value;
                    else if (value <= 3) motion = (int)value;
                }
                double nx = words.TryGetValue("X", out double wx) ? wx : x, ny = words.TryGetValue("Y", out double wy) ? wy : y;
                double nz = words.TryGetValue("Z", out double wz) ? wz : z;
                bool atDepth = Math.Abs(z - z3) < 0.001 && Math.Abs(nz - z3) < 0.001;
                if (motion >= 2 && (words.ContainsKey("I") || words.ContainsKey("J")))
                {
                    double cx = x + (words.TryGetValue("I", out double i) ? i : 0), cy = y + (words.TryGetValue("J", out double j) ? j : 0);
                    double r0 = Math.Sqrt((x - cx) * (x - cx) + (y - cy) * (y - cy)), r1 = Math.Sqrt((nx - cx) * (nx - cx) + (ny - cy) * (ny - cy));
                    Assert.True(Math.Abs(r0 - r1) < 0.01, $"{line}: radius {r0:f3} at the start, {r1:f3} at the end");
                    double a0 = Math.Atan2(y - cy, x - cx), a1 = Math.Atan2(ny - cy, nx - cx);
                    double sweep = motion == 3 ? a1 - a0 : a0 - a1;
                    while (sweep <= 1e-9) sweep += 2 * Math.PI;
                    for (int k = 0, n = (int)(sweep * r0 / 0.02) + 1; atDepth && k <= n; k++)
                    {
                        double a = a0 + (motion == 3 ? 1 : -1) * sweep * k / n;
                        cut.Add((cx + r0 * Math.Cos(a), cy + r0 * Math.Sin(a)));
                    }
                }
                else
                    for (int k = 0, n = (int)(Math.Abs(nx - x) / 0.02 + Math.Abs(ny - y) / 0.02) + 1; atDepth && k <= n; k++)
                        cut.Add((x + (nx - x) * k / n, y + (ny - y) * k / n));
                x = nx; y = ny; z = nz;
            }

            double tx = (gapX + tool) / 2, ty = (gapY + tool) / 2, xx = (sizeX + tool) / 2, yy = (sizeY + tool) / 2;
            double tw = r == 0 ? 0 : r + tool / 2, ex = xx - tw, ey = yy - tw;
            Assert.DoesNotContain(cut, p => (gapX > 0 && Math.Abs(p.x) < tx - 0.01) || (gapY > 0 && Math.Abs(p.y) < ty - 0.01));
            var cells = new HashSet<(long, long)>(cut.Select(p => ((long)Math.Round(p.x * 10), (long)Math.Round(p.y * 10))));
            for (int k = 0; k < 720; k++)
            {
                // a point of the tool-centre contour: a rounded rectangle around X0 Y0
                double a = Math.PI * k / 360, dx = Math.Cos(a), dy = Math.Sin(a);
                double t = Math.Min(dx == 0 ? double.MaxValue : xx / Math.Abs(dx), dy == 0 ? double.MaxValue : yy / Math.Abs(dy));
                double px = dx * t, py = dy * t;
                if (Math.Abs(px) > ex && Math.Abs(py) > ey)
                {
                    double cx = Math.Sign(px) * ex, cy = Math.Sign(py) * ey, d = Math.Sqrt((px - cx) * (px - cx) + (py - cy) * (py - cy));
                    px = cx + (px - cx) * tw / d; py = cy + (py - cy) * tw / d;
                }
                if ((gapX > 0 && Math.Abs(px) < tx + 0.05) || (gapY > 0 && Math.Abs(py) < ty + 0.05)) continue;
                Assert.True(cells.Contains(((long)Math.Round(px * 10), (long)Math.Round(py * 10))), $"X{px:f3} Y{py:f3} is not cut at the last depth");
            }
        }
    }
}
