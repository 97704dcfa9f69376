/*
 * Turns an NC program that uses cutter-radius compensation (G41/G42 up to G40) into one with the
 * compensated path written as plain coordinates, for milling radius or lathe nose radius.
 * Offset_kakou makes two passes. The first parses each line into an OffsetBlock, carrying modal
 * motion, plane, absolute/incremental mode and position, and gives each moving block an OffsetSeg
 * in the plane's (u, v) axes. The second finds each compensated span, shifts its segments with
 * OffsetShift, joins neighbours with OffsetJoint and rewrites the blocks through OffsetBlockText.
 * Arcs it cannot handle return the input with a note appended.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        // 径補正の1要素（直線か円弧）。平面の座標 (u, v)：G17=(X,Y) G18=(Z,X) G19=(Y,Z)
        private class OffsetSeg
        {
            /// <summary>
            /// Cw is set from G02; Cu and Cv hold the centre for arcs only. Lathe X is held as a
            /// radius.
            /// </summary>
            public bool Arc, Cw;
            public double Su, Sv, Eu, Ev, Cu, Cv;
        }

        // 1ブロックの解析結果
        private class OffsetBlock
        {
            /// <summary>
            /// Comment keeps the parenthesised text cut from the line. Motion, Plane and Abs are
            /// the modal states in force after the line. Moves is true for arcs and for lines whose
            /// end differs from their start.
            /// </summary>
            public string Line, Comment = "";
            public List<KeyValuePair<char, string>> Words = new List<KeyValuePair<char, string>>();
            public int Motion, Plane, Comp;     //Comp: 41,42 補正開始 40 キャンセル 0 なし
            public bool Abs, Moves;
            public OffsetSeg Seg;
        }

        /// <summary>
        /// 径補正（G41/G42～G40）を使ったNCプログラムを、径補正を使わない座標値のプログラムに変換する。
        /// milling=true はフライス系の径補正（半径 amount）、false は旋盤系のノーズR補正（刃先R amount、
        /// 仮想刃先番号 textBoxNoseR_Num、G18平面の X は直径値）。
        /// </summary>
        private string Offset_kakou(string program, float amount, bool milling)
        {
            string[] lines = program.Split('\n');
            var blocks = new List<OffsetBlock>();
            // In lathe mode, X is stored as a radius, so a programmed X20 becomes 10.
            double[] pos = { 0, 0, 0 };                   //X(半径値) Y Z
            int motion = 0, plane = milling ? 17 : 18, comp = 0;
            bool abs = true;

            foreach (string line in lines)
            {
                var b = new OffsetBlock { Line = line };
                // Comments, including an unclosed one running to the line end, are removed before
                // parsing so their letters are not read as words.
                string body = Regex.Replace(line, @"\(.*?(\)|$)", m => { b.Comment += m.Value; return ""; });
                // Upper-casing lets lower-case letters parse as words; a letter with no digits
                // gets an empty value.
                foreach (Match m in Regex.Matches(body.ToUpper(), @"([A-Z])\s*([-+]?[0-9]*\.?[0-9]*)"))
                    b.Words.Add(new KeyValuePair<char, string>(m.Groups[1].Value[0], m.Groups[2].Value));
                bool axis = false, noMove = false;
                double[] end = (double[])pos.Clone();
                foreach (var w in b.Words)
                {
                    if (w.Key == 'G')
                    {
                        float g;
                        if (!float.TryParse(w.Value, out g)) continue;
                        // The states are modal: a G1 keeps motion at 1 on later lines until
                        // another motion code appears. G4, G10, G28, G30, G53 and G92 mark the
                        // line as not a cut move.
                        if (g == 0 || g == 1 || g == 2 || g == 3) motion = (int)g;
                        else if (g == 17 || g == 18 || g == 19) plane = (int)g;
                        else if (g == 90) abs = true;
                        else if (g == 91) abs = false;
                        else if (g == 40 || g == 41 || g == 42) b.Comp = (int)g;
                        else if (g == 4 || g == 10 || g == 28 || g == 30 || g == 53 || g == 92) noMove = true;
                    }
                }
                foreach (var w in b.Words)
                {
                    int a = "XYZ".IndexOf(w.Key);
                    if (a < 0 || w.Value == "") continue;
                    // Lathe X diameters are halved. In incremental mode, the value is added to the
                    // running end.
                    double v = OffsetValue(w.Value) / (a == 0 && !milling ? 2 : 1);
                    end[a] = abs ? v : end[a] + v;
                    axis = true;
                }
                b.Motion = motion; b.Plane = plane; b.Abs = abs;
                // An arc with only its centre words (a full circle) moves too: its end is its start.
                if ((axis || motion >= 2 && b.Words.Exists(w => "IJKR".IndexOf(w.Key) >= 0)) && !noMove)
                {
                    int[] uv = OffsetAxes(plane);
                    var s = new OffsetSeg { Su = pos[uv[0]], Sv = pos[uv[1]], Eu = end[uv[0]], Ev = end[uv[1]] };
                    if (motion >= 2)
                    {
                        s.Arc = true; s.Cw = motion == 2;
                        // An arc whose centre cannot be found stops the whole conversion.
                        if (!OffsetCenter(b, s, plane, milling)) return program + "\n(径補正：円弧の中心が計算できません)\n";
                    }
                    // A line to its own start is not a move and is never offset.
                    b.Moves = s.Arc || Math.Abs(s.Eu - s.Su) > 1e-9 || Math.Abs(s.Ev - s.Sv) > 1e-9;
                    b.Seg = s;
                    pos = end;
                }
                else if (axis && b.Words.Exists(w => w.Key == 'G' && w.Value.TrimStart('0') == "92")) pos = end;
                blocks.Add(b);
            }

            var output = new List<string>();
            double side = 0;
            for (int i = 0; i < blocks.Count; i++)
            {
                OffsetBlock b = blocks[i];
                // A G40 outside a span is copied with its G40 and D words stripped.
                if (b.Comp == 40) comp = 0;
                // A G41/G42 line without a move in the plane is copied unchanged and opens no
                // span.
                if ((b.Comp != 41 && b.Comp != 42) || !b.Moves)
                {
                    output.Add(b.Comp == 40 ? OffsetStrip(b.Line) : b.Line);
                    continue;
                }
                // 補正開始ブロック i から キャンセル（G40）ブロック k まで
                comp = b.Comp;
                // Positive side is left of travel (G41); G42 gives right.
                side = comp == 41 ? amount : -amount;
                int k = i + 1;
                var elements = new List<int>();
                // A span runs to the next G40 or to the end of the program.
                while (k < blocks.Count && blocks[k].Comp != 40)
                {
                    if (blocks[k].Moves) elements.Add(k);
                    k++;
                }
                // A span without moves is written with only its compensation words stripped.
                if (elements.Count == 0)
                {
                    output.Add(OffsetStrip(b.Line));
                    continue;
                }
                var segs = new Dictionary<int, List<OffsetSeg>>();
                var offs = new List<OffsetSeg>();
                foreach (int e in elements)
                {
                    // OffsetShift returns null when an arc's offset radius would be zero or less;
                    // that aborts the conversion.
                    OffsetSeg o = OffsetShift(blocks[e].Seg, side);
                    if (o == null) return program + "\n(径補正量が円弧の半径より大きいため変換できません)\n";
                    offs.Add(o);
                    segs[e] = new List<OffsetSeg> { o };
                }
                // Each pair of neighbours is joined, using the unshifted segments for tangents and
                // the corner point. The joint either moves the shared endpoints of both offsets in
                // place or appends corner moves to the earlier element's list.
                for (int n = 0; n + 1 < offs.Count; n++)
                    segs[elements[n]].AddRange(OffsetJoint(blocks[elements[n]].Seg, blocks[elements[n + 1]].Seg, offs[n], offs[n + 1], side));

                // 旋盤系（G18）：刃先R中心から仮想刃先への移動
                double tu = 0, tv = 0;
                if (!milling && b.Plane == 18)
                {
                    int tip;
                    int.TryParse(textBoxNoseR_Num.Text, out tip);
                    double[,] tips = { { 0, 0 }, { 1, 1 }, { -1, 1 }, { -1, -1 }, { 1, -1 }, { 1, 0 }, { 0, 1 }, { -1, 0 }, { 0, -1 }, { 0, 0 } };
                    // For lathe G18, tip numbers 0–9 pick the unit shift from the nose-radius
                    // centre to the imaginary tip, scaled by amount. Example: tip 3 with amount
                    // 0.4 shifts every point by (-0.4, -0.4) in (Z, X radius). An unparsable
                    // number reads as 0; any number outside 0–9 gives no shift.
                    if (tip >= 0 && tip <= 9) { tu = tips[tip, 0] * amount; tv = tips[tip, 1] * amount; }
                }
                foreach (var list in segs.Values)
                    foreach (OffsetSeg o in list)
                    {
                        // Centres shift with the endpoints, so arc radii are kept.
                        o.Su += tu; o.Sv += tv; o.Eu += tu; o.Ev += tv; o.Cu += tu; o.Cv += tv;
                    }

                // 補正開始：プログラムの始点から最初の要素の補正後の始点へ
                OffsetSeg first = offs[0];
                // The compensation-start block becomes a straight move from its programmed start
                // to the first offset element's start, replacing its programmed end.
                output.Add(OffsetBlockText(b, new List<OffsetSeg> { new OffsetSeg { Su = b.Seg.Su, Sv = b.Seg.Sv, Eu = first.Su, Ev = first.Sv } }, milling));
                for (int n = i + 1; n < k; n++)
                    output.Add(segs.ContainsKey(n) ? OffsetBlockText(blocks[n], segs[n], milling) : blocks[n].Line);
                if (k < blocks.Count)
                {
                    // キャンセル：最後の要素の補正後の終点からプログラムの終点へ
                    OffsetSeg last = offs[offs.Count - 1];
                    OffsetBlock c = blocks[k];
                    // A G40 block with a move leaves from the last offset end to its programmed
                    // end. Without a move, only its G40 and D words are removed.
                    if (c.Seg != null)
                        output.Add(OffsetBlockText(c, new List<OffsetSeg> { new OffsetSeg { Su = last.Eu, Sv = last.Ev, Eu = c.Seg.Eu, Ev = c.Seg.Ev } }, milling));
                    else
                        output.Add(OffsetStrip(c.Line));
                }
                // The loop's increment then continues after the G40 block, which has already been
                // written.
                i = k;
            }
            return string.Join("\n", output.ToArray());
        }

        // 数値：小数点なしは 1=1μm（FANUC系）のとき 0.001 倍
        private double OffsetValue(string s)
        {
            double v = double.Parse(s);
            // Example with the 1 µm setting: X150 becomes 0.15, while X150. stays 150.
            return (s.IndexOf('.') < 0 && F111checkBox_ForO.Checked) ? v * 0.001 : v;
        }

        // 平面の u, v 軸（0=X 1=Y 2=Z）
        private static int[] OffsetAxes(int plane)
        {
            // G18 maps u to Z and v to X; G19 maps u to Y and v to Z. Any other plane value, G17
            // included, maps to X and Y.
            return plane == 18 ? new[] { 2, 0 } : plane == 19 ? new[] { 1, 2 } : new[] { 0, 1 };
        }

        // 円弧の中心（I J K は始点からの増分、R は負で 180°を超える円弧）
        private bool OffsetCenter(OffsetBlock b, OffsetSeg s, int plane, bool milling)
        {
            string cu = plane == 18 ? "K" : plane == 19 ? "J" : "I";
            string cv = plane == 18 ? "I" : plane == 19 ? "K" : "J";
            double? i = null, j = null, r = null;
            foreach (var w in b.Words)
            {
                if (w.Value == "") continue;
                if (w.Key.ToString() == cu) i = OffsetValue(w.Value);
                else if (w.Key.ToString() == cv) j = OffsetValue(w.Value);
                else if (w.Key == 'R') r = OffsetValue(w.Value);
            }
            // When R and I/J/K both appear, R is used.
            if (r.HasValue)
            {
                double du = s.Eu - s.Su, dv = s.Ev - s.Sv, d = Math.Sqrt(du * du + dv * dv);
                // R fails for a zero-length chord (no full circles) or when |R| is shorter than
                // half the chord beyond a 1e-6 tolerance.
                if (d < 1e-9 || Math.Abs(r.Value) < d / 2 - 1e-6) return false;
                // h is the centre's distance from the chord midpoint. Example: start (0, 0), end
                // (10, 0), R 5 gives d 10, h 0, centre (5, 0).
                double h = Math.Sqrt(Math.Max(0, r.Value * r.Value - d * d / 4));
                // 時計回りで 180°以下の円弧は、弦の右側に中心がある
                double sign = (s.Cw ? 1 : -1) * (r.Value > 0 ? 1 : -1);
                // The offset vector (dv, -du)/d points to the right of the chord; a negative R or
                // a counter-clockwise arc flips it.
                s.Cu = s.Su + du / 2 + sign * h * dv / d;
                s.Cv = s.Sv + dv / 2 - sign * h * du / d;
                return true;
            }
            // Without R, at least one centre word is needed, and a missing one counts as 0.
            if (!i.HasValue && !j.HasValue) return false;
            s.Cu = s.Su + (i ?? 0);
            s.Cv = s.Sv + (j ?? 0);
            return true;
        }

        // 始点(start=true)または終点での進行方向の単位ベクトル
        private static double[] OffsetTangent(OffsetSeg s, bool start)
        {
            if (!s.Arc)
            {
                double du = s.Eu - s.Su, dv = s.Ev - s.Sv, d = Math.Sqrt(du * du + dv * dv);
                return new[] { du / d, dv / d };
            }
            double pu = (start ? s.Su : s.Eu) - s.Cu, pv = (start ? s.Sv : s.Ev) - s.Cv, r = Math.Sqrt(pu * pu + pv * pv);
            // An arc's tangent is the radius vector turned 90°. Example: CCW at (r, 0) from the
            // centre gives (0, 1).
            return s.Cw ? new[] { pv / r, -pu / r } : new[] { -pv / r, pu / r };
        }

        // 進行方向の左（side>0）または右（side<0）へ |side| だけずらした要素
        private static OffsetSeg OffsetShift(OffsetSeg s, double side)
        {
            var o = new OffsetSeg { Arc = s.Arc, Cw = s.Cw, Cu = s.Cu, Cv = s.Cv };
            if (!s.Arc)
            {
                double[] t = OffsetTangent(s, true);
                // The left normal is (-t.v, t.u), so a line along +u with side 2 moves up by 2.
                o.Su = s.Su - side * t[1]; o.Sv = s.Sv + side * t[0];
                o.Eu = s.Eu - side * t[1]; o.Ev = s.Ev + side * t[0];
                return o;
            }
            double r = Math.Sqrt((s.Su - s.Cu) * (s.Su - s.Cu) + (s.Sv - s.Cv) * (s.Sv - s.Cv));
            // A clockwise arc's centre lies to its right, so a right offset shrinks it. Example:
            // CW radius 10 under G42 with amount 3 gives 7.
            double r2 = r + (s.Cw ? side : -side);
            if (r2 <= 1e-9) return null;
            // Endpoints are scaled along their radii from the unchanged centre.
            o.Su = s.Cu + (s.Su - s.Cu) * r2 / r; o.Sv = s.Cv + (s.Sv - s.Cv) * r2 / r;
            o.Eu = s.Cu + (s.Eu - s.Cu) * r2 / r; o.Ev = s.Cv + (s.Ev - s.Cv) * r2 / r;
            return o;
        }

        // 要素 a と b の角：内側は交点で両方を切り詰め、外側は円弧（F111checkBoxAcuteR）か直線でつなぐ
        private List<OffsetSeg> OffsetJoint(OffsetSeg a, OffsetSeg b, OffsetSeg oa, OffsetSeg ob, double side)
        {
            var added = new List<OffsetSeg>();
            // Offsets that already meet, as on a tangent continuation, need no joint.
            if (Math.Abs(oa.Eu - ob.Su) < 1e-7 && Math.Abs(oa.Ev - ob.Sv) < 1e-7) return added;
            double[] t1 = OffsetTangent(a, false), t2 = OffsetTangent(b, true);
            // The sign of cross gives the turn direction, and a negative dot means the turn
            // exceeds 90°.
            double cross = t1[0] * t2[1] - t1[1] * t2[0], dot = t1[0] * t2[0] + t1[1] * t2[1];
            // Turning toward the offset side is an inner corner: both offsets are trimmed to the
            // intersection nearest the corner. If none exists, the straight fallback below is
            // used.
            if (cross * side > 0)
            {
                double[] x = OffsetIntersect(oa, ob, a.Eu, a.Ev);
                if (x != null)
                {
                    oa.Eu = ob.Su = x[0]; oa.Ev = ob.Sv = x[1];
                    return added;
                }
            }
            else if (dot < 0 && F111checkBoxAcuteR.Checked)
            {
                // An outer corner sharper than 90° gets an arc of radius |side| around the
                // original corner point; a left offset turning right travels it clockwise.
                added.Add(new OffsetSeg { Arc = true, Cw = side > 0, Su = oa.Eu, Sv = oa.Ev, Eu = ob.Su, Ev = ob.Sv, Cu = a.Eu, Cv = a.Ev });
                return added;
            }
            else if (dot < 0)
            {
                double r = Math.Abs(side);
                // Without the arc option, the corner gets three lines: the first offset extended
                // by r along its end tangent, a crossing line, and a line to r before the second
                // offset along its start tangent.
                double[] p1 = { oa.Eu + r * t1[0], oa.Ev + r * t1[1] }, p2 = { ob.Su - r * t2[0], ob.Sv - r * t2[1] };
                added.Add(new OffsetSeg { Su = oa.Eu, Sv = oa.Ev, Eu = p1[0], Ev = p1[1] });
                added.Add(new OffsetSeg { Su = p1[0], Sv = p1[1], Eu = p2[0], Ev = p2[1] });
                added.Add(new OffsetSeg { Su = p2[0], Sv = p2[1], Eu = ob.Su, Ev = ob.Sv });
                return added;
            }
            else
            {
                // 鈍角の外側：接線の延長の交点
                double[] x = OffsetLines(oa.Eu, oa.Ev, t1, ob.Su, ob.Sv, t2);
                // Two lines simply meet at the point. If either is an arc, it is kept and two
                // lines pass through the point.
                if (x != null && !oa.Arc && !ob.Arc)
                {
                    oa.Eu = ob.Su = x[0]; oa.Ev = ob.Sv = x[1];
                    return added;
                }
                if (x != null)
                {
                    added.Add(new OffsetSeg { Su = oa.Eu, Sv = oa.Ev, Eu = x[0], Ev = x[1] });
                    added.Add(new OffsetSeg { Su = x[0], Sv = x[1], Eu = ob.Su, Ev = ob.Sv });
                    return added;
                }
            }
            // Fallback when no intersection exists: one straight line between the offset ends.
            added.Add(new OffsetSeg { Su = oa.Eu, Sv = oa.Ev, Eu = ob.Su, Ev = ob.Sv });
            return added;
        }

        // 2直線 p1 + s t1, p2 + u t2 の交点
        private static double[] OffsetLines(double u1, double v1, double[] t1, double u2, double v2, double[] t2)
        {
            double den = t1[0] * t2[1] - t1[1] * t2[0];
            if (Math.Abs(den) < 1e-12) return null;
            // den is the cross product of the directions (parallel gives null). s solves p1 + s t1
            // = p2 + u t2 by Cramer's rule.
            double s = ((u2 - u1) * t2[1] - (v2 - v1) * t2[0]) / den;
            return new[] { u1 + s * t1[0], v1 + s * t1[1] };
        }

        // 補正後の2要素（直線は延長、円弧は全円）の交点のうち、角の点 (pu, pv) に近いもの
        private static double[] OffsetIntersect(OffsetSeg a, OffsetSeg b, double pu, double pv)
        {
            var found = new List<double[]>();
            if (!a.Arc && !b.Arc)
            {
                double[] x = OffsetLines(a.Su, a.Sv, OffsetTangent(a, true), b.Su, b.Sv, OffsetTangent(b, true));
                if (x != null) found.Add(x);
            }
            else if (a.Arc && b.Arc)
            {
                double ra = Math.Sqrt(Math.Pow(a.Su - a.Cu, 2) + Math.Pow(a.Sv - a.Cv, 2));
                double rb = Math.Sqrt(Math.Pow(b.Su - b.Cu, 2) + Math.Pow(b.Sv - b.Cv, 2));
                double du = b.Cu - a.Cu, dv = b.Cv - a.Cv, d = Math.Sqrt(du * du + dv * dv);
                if (d > 1e-12)
                {
                    // l is the distance from a's centre along the centre line to the common chord,
                    // and h is half that chord. Near-tangent circles within 1e-9 give a doubled
                    // point; concentric circles give none.
                    double l = (ra * ra - rb * rb + d * d) / (2 * d), h2 = ra * ra - l * l;
                    if (h2 >= -1e-9)
                    {
                        double h = Math.Sqrt(Math.Max(0, h2)), mu = a.Cu + l * du / d, mv = a.Cv + l * dv / d;
                        found.Add(new[] { mu - h * dv / d, mv + h * du / d });
                        found.Add(new[] { mu + h * dv / d, mv - h * du / d });
                    }
                }
            }
            else
            {
                OffsetSeg line = a.Arc ? b : a, arc = a.Arc ? a : b;
                double[] t = OffsetTangent(line, true);
                double r = Math.Sqrt(Math.Pow(arc.Su - arc.Cu, 2) + Math.Pow(arc.Sv - arc.Cv, 2));
                double fu = line.Su - arc.Cu, fv = line.Sv - arc.Cv;
                // With t a unit vector, |f + s t|² = r² gives s = -pb ± √(pb² - c).
                double pb = fu * t[0] + fv * t[1], c = fu * fu + fv * fv - r * r, disc = pb * pb - c;
                if (disc >= -1e-9)
                {
                    double q = Math.Sqrt(Math.Max(0, disc));
                    found.Add(new[] { line.Su + (-pb - q) * t[0], line.Sv + (-pb - q) * t[1] });
                    found.Add(new[] { line.Su + (-pb + q) * t[0], line.Sv + (-pb + q) * t[1] });
                }
            }
            // The candidate nearest the original corner wins; null when there is none.
            double[] best = null;
            double bestD = double.MaxValue;
            foreach (double[] x in found)
            {
                double dd = Math.Pow(x[0] - pu, 2) + Math.Pow(x[1] - pv, 2);
                if (dd < bestD) { bestD = dd; best = x; }
            }
            return best;
        }

        // G41 G42 G40 と補正番号 D を除いた行
        private static string OffsetStrip(string line)
        {
            // Matches G40–G42 with leading zeros (G041) but not G400, plus D with digits. Example:
            // "G41D12X10." becomes "X10.".
            return Regex.Replace(line, @"G0*4[012](?![0-9])|D[0-9]+", "");
        }

        // 要素のブロックを補正後の座標で書き直す（1つ目はブロックの他のワードと共に、残りは角の動作）
        private string OffsetBlockText(OffsetBlock b, List<OffsetSeg> segs, bool milling)
        {
            int[] uv = OffsetAxes(b.Plane);
            string axes = "XYZ", centers = "IJK";
            char au = axes[uv[0]], av = axes[uv[1]];
            // In lathe mode, whichever output axis is X is doubled back to a diameter.
            double su = milling || uv[0] != 0 ? 1 : 2, sv = milling || uv[1] != 0 ? 1 : 2;
            var lines = new List<string>();
            string head = "", tail = "";
            foreach (var w in b.Words)
            {
                if (w.Key == 'G')
                {
                    int g;
                    // Motion and compensation G codes are dropped because each output line writes
                    // its own G0x; other G codes go into the first line's head.
                    if (int.TryParse(w.Value, out g) && (g <= 3 || (g >= 40 && g <= 42))) continue;
                    head += "G" + w.Value;
                }
                else if (w.Key == 'N') head = "N" + w.Value + head;
                else if (w.Key == au || w.Key == av || w.Key == 'I' || w.Key == 'J' || w.Key == 'K' || w.Key == 'R' || (w.Key == 'D' && b.Comp != 0)) continue;
                else tail += w.Key + w.Value;
            }
            bool firstSeg = true;
            foreach (OffsetSeg s in segs)
            {
                // The first segment keeps G00 or G01, or G01 when its block is an arc but the
                // segment is a line; added corner lines are G01.
                int g = s.Arc ? (s.Cw ? 2 : 3) : (firstSeg ? (b.Motion <= 1 ? b.Motion : 1) : 1);
                // In incremental blocks, each segment writes its own end minus its own start.
                double eu = b.Abs ? s.Eu : s.Eu - s.Su, ev = b.Abs ? s.Ev : s.Ev - s.Sv;
                string pu = au + numerical_check(1, ((float)(eu * su)).ToString()), pv = av + numerical_check(1, ((float)(ev * sv)).ToString());
                // Axis words come out in letter order, so G18 writes X before Z.
                string text = (firstSeg ? head : "") + "G0" + g + (au < av ? pu + pv : pv + pu);
                if (s.Arc)
                {
                    // Centre offsets are always measured from the segment start and are not
                    // doubled for lathe X.
                    string cu = centers[uv[0]] + numerical_check(1, ((float)(s.Cu - s.Su)).ToString()), cv = centers[uv[1]] + numerical_check(1, ((float)(s.Cv - s.Sv)).ToString());
                    text += au < av ? cu + cv : cv + cu;
                }
                // Only the first line carries the tail words and the comment.
                lines.Add(text + (firstSeg ? tail + b.Comment : ""));
                firstSeg = false;
            }
            return string.Join("\n", lines.ToArray());
        }
    }
}
