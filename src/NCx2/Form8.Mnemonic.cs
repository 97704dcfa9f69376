/*
 * Rewrites OSP hole-pattern mnemonics, one line at a time, into plain XY coordinate lines; every
 * other line is copied unchanged. For each match, the original command is echoed as a comment, and
 * a point list is then generated either by the grid branch or by the per-hole loop.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace NCx2
{
    public partial class Form8 : Form
    {
        /// <summary>
        /// OSPの座標計算のニーモニック（穴位置のパターン）を、穴ごとのXY座標の行に置き換える。
        /// BHC（円周等分）X Y I半径 J開始角 K個数、ARC（円弧）X Y I半径 J開始角 P角度間隔 K個数、
        /// LAA（角度線上）X Y I間隔 J角度 K個数、GRDX / GRDY（格子：X方向 / Y方向の順）X Y I J P K。
        /// その他の行はそのまま。元の命令はコメントとして残す。
        /// </summary>
        private string NcData_mnemonic(string text)
        {
            var output = new List<string>();
            foreach (string line in text.Replace("\r\n", "\n").Split('\n'))
            {
                // Matches an optional N word, then the mnemonic as a whole word. Group 3 holds the
                // parameters up to the first '(' and group 4 holds any trailing comment, which is
                // not written out.
                Match m = Regex.Match(line, @"^\s*(N\S*\s+)?(BHC|ARC|LAA|GRDX|GRDY)\b([^(]*)(\(.*)?$");
                if (!m.Success)
                {
                    output.Add(line);
                    continue;
                }
                var word = new Dictionary<char, float>();
                // Reads only X, Y, I, J, K and P words, parsed with the current culture. A missing
                // word counts as 0, and a repeated letter keeps its last value.
                foreach (Match w in Regex.Matches(m.Groups[3].Value, @"([XYIJKP])\s*([-+]?[0-9]*\.?[0-9]+)"))
                    word[w.Groups[1].Value[0]] = float.Parse(w.Groups[2].Value);
                Func<char, float> get = c => word.ContainsKey(c) ? word[c] : 0;
                float x = get('X'), y = get('Y'), i = get('I'), j = get('J'), p = get('P');
                // K is truncated to an int; when it is 0 or less, BHC, ARC and LAA produce no
                // points.
                int k = (int)get('K');
                string name = m.Groups[2].Value;
                // For example, "N10 BHC X0Y0I50J0K4" is echoed as "N10 (BHC X0Y0I50J0K4)".
                output.Add(m.Groups[1].Value + "(" + name + m.Groups[3].Value.TrimEnd() + ")");
                if (name == "GRDX" || name == "GRDY")
                {
                    // 格子：行を往復しながら進む
                    int nx = (int)p, ny = k;
                    // GRDX walks K rows along Y with P holes along X, and GRDY swaps the two. Odd
                    // rows run backwards. Example: GRDX X0 Y0 I10 J5 P3 K2 gives (0,0), (10,0),
                    // (20,0), (20,5), (10,5), (0,5).
                    for (int a = 0; a < (name == "GRDX" ? ny : nx); a++)
                        for (int b0 = 0; b0 < (name == "GRDX" ? nx : ny); b0++)
                        {
                            int b = a % 2 == 0 ? b0 : (name == "GRDX" ? nx : ny) - 1 - b0;
                            int cx = name == "GRDX" ? b : a, cy = name == "GRDX" ? a : b;
                            output.Add(MnemonicPoint(x + cx * i, y + cy * j));
                        }
                    continue;
                }
                for (int n = 0; n < k; n++)
                {
                    if (name == "LAA")
                    {
                        double rad = j * Math.PI / 180.0;
                        output.Add(MnemonicPoint(x + (float)(n * i * Math.Cos(rad)), y + (float)(n * i * Math.Sin(rad))));
                    }
                    else
                    {
                        // BHC spreads K holes evenly over 360° starting at J, while ARC steps P
                        // degrees per hole. Example: BHC I50 J0 K4 uses 0°, 90°, 180° and 270°.
                        double deg = j + n * (name == "BHC" ? 360.0 / k : p), rad = deg * Math.PI / 180.0;
                        output.Add(MnemonicPoint(x + (float)(i * Math.Cos(rad)), y + (float)(i * Math.Sin(rad))));
                    }
                }
            }
            // Input line breaks are normalized to '\n' for splitting, and output is joined with
            // "\r\n".
            return string.Join("\r\n", output.ToArray());
        }

        private string MnemonicPoint(float x, float y)
        {
            // Each coordinate goes through numerical_check with a first argument of 1 before it is
            // written.
            return "X" + numerical_check(1, x.ToString()) + " Y" + numerical_check(1, y.ToString());
        }
    }
}
