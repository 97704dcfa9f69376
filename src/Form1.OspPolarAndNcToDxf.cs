/*
 * Converts an NC program written with Cartesian X/Y words into a polar form. Each X/Y position
 * becomes X, twice its distance from the origin, plus C, its angle in degrees. G0/G1 lines become
 * G101, and G2/G3 arcs become G102/G103 with the arc radius as L. The click handler scans the
 * source text one character at a time, building each output line in saved[j] and carrying modal
 * state (G code, last X/Y/Z, feed, radius) in locals from line to line. At each line end it writes
 * the converted words, then joins the lines into richTextBox2; the other handler passes
 * richTextBox1 to DXF_Changed when it has text.
 */
using System.Text.RegularExpressions;
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsFormsApplication1
{
public partial class Form1
{
	/// <summary>
	/// Reads richTextBox2 when checkBox1 is checked and richTextBox1 otherwise, and writes the
	/// result to richTextBox2. An empty source does nothing, input problems are reported in message
	/// boxes, and a failed arc-centre calculation returns before richTextBox2 is changed.
	/// </summary>
	private void button31_Click(object sender, EventArgs e)
	{
		if (richTextBox1.Text == "" && ! checkBox1.Checked)
		{
			return;
		}
		if (richTextBox2.Text == "" && checkBox1.Checked)
		{
			return;
		}
		
		// The value from Line_check sizes the output array, one slot per line index j, and becomes
		// the progress bar's maximum.
		countGyou = Line_check(countGyou);
		int z = countGyou;
		int j = 0;
		var saved = new string[z];
		string sss;
		float n = 0;
		int s = 0;
		int test = 0;
		int fComma = 0;
		int ff = 0;
		int eoe = 0, eox = 0, eey = 0, zze = 0, fne = 0, fu = 0, g00 = 0, g01 = 0;
		string sGyou = "";
		string saveGyou = "";
		int xx, yy, zz, sa, shi, gg, ko, ei, oi;
		byte Gcord = 0, Gee = 0;
		int sSTR;
		string strO;
		// Row 1 of GCD holds the current X, Y and Z in columns 1 to 3, and row 0 holds the X and Y
		// from before the latest X or Y word, so an arc uses row 0 as its start and row 1 as its
		// end.
		float[,] GCD = new float[3 + 1, 3 + 1];
		float cl = 0, ct = 0;
		float eRR = 0;
		float eRRx = 0, eRRy = 0;
		bool Gi = false;
		GCD[1, 1] = 0;
		GCD[1, 2] = 0;
		GCD[1, 3] = 0;
		// Ruimen and Rotate are the polar X (diameter) and C (angle) of the latest point; the bef
		// copies let a line leave out whichever word did not change.
		float befRuimen = 0, befRotate = 0, Ruimen = 0, Rotate = 0;
		float Cx, Cy, sandi, sss2, rx, ry, sijun, sijun2;
		float s1 = 0, s2 = 0, sa2 = 0, GxR = 0;
		float cst = 0, cut = 0, Kakudo = 0;
		if (checkBox1.Checked)
		{
			saveGyou = richTextBox2.Text;
		}
		else
		{
			saveGyou = richTextBox1.Text;

			// Text containing DXF section keywords is refused when it comes from richTextBox1.
			if (Regex.Match(saveGyou, @"(SECTION|HEADER|ENTITIES)").Success)
			{
				MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
				return;
			}
		}


		test = saveGyou.Length;
		progressBar1.Maximum = z;

		// The inner loop walks the whole text on the first pass; later passes of this loop only
		// advance j until it passes z.
		while (! (j > z))
		{
			while (! (test - 1 < s))
			{
				// Strings.Mid is 1-based, so Mid(saveGyou, s + 1, 1) is the character at 0-based
				// index s, and it gives an empty string past the end.
				sss = Strings.Mid(saveGyou, s + 1, 1);
				fComma = 0;
				switch (sss)
				{
					case "(":
					{
						sSTR = s;
						s++;
						sss = Strings.Mid(saveGyou, s + 1, 1);
						// This scans to the closing parenthesis, or to the end of the text if a
						// comment is never closed.
						while (sss != ")" && sss != "")
						{
							s++;
							sss = Strings.Mid(saveGyou, s + 1, 1);
						}
						// strO is the text between the parentheses; the closing ")" stays at s and
						// is copied by the default case on the next pass, so comments pass through
						// unchanged.
						strO = Strings.Mid(saveGyou, sSTR + 2, s - sSTR - 1);
						saved[j] = saved[j] + "(" + strO;
						fComma = 1;
						break;
					}

					case "G":
					{
						gg = s;
						s++;
						sss = Strings.Mid(saveGyou, s + 1, 1);
						while (sss == "0" | sss == "1" | sss == "2" | sss == "3" | sss == "4" | sss == "5" | sss == "6" | sss == "7" | sss == "8" | sss == "9")
						{
							s++;
							sss = Strings.Mid(saveGyou, s + 1, 1);
						}

						// The G number is parsed as a byte. A G word with no digits or a value
						// above 255 is copied as read.
						if (!byte.TryParse(Strings.Mid(saveGyou, gg + 2, s - gg - 1), out Gee))
						{
							saved[j] = saved[j] + "G" + Strings.Mid(saveGyou, gg + 2, s - gg - 1);
							break;
						}
						// G0 and G1 also set a flag that lasts for this line only, so only lines
						// with an explicit G0 or G1 get G101, while G2 and G3 set just the modal
						// Gcord. None of G0 to G3 is copied to the output.
						if (Gee == 0)
						{
							Gcord = 0;
							g00 = 1;
						}
						else if (Gee == 1)
						{
							Gcord = 1;
							g01 = 1;
						}
						else if (Gee == 2)
						{
							Gcord = 2;
						}
						else if (Gee == 3)
						{
							Gcord = 3;
						}
						else
						{
							saved[j] = saved[j] + "G" + Strings.Mid(saveGyou, gg + 2, s - gg - 1);
						}

						break;
					}

					case " ":
					{
						// Spaces are dropped from the output.
						s++;
						break;
					}

					case "X":
					{
						xx = s;
						s++;
						sss = Strings.Mid(saveGyou, s + 1, 1);
						while (sss == "0" | sss == "1" | sss == "2" | sss == "3" | sss == "4" | sss == "5" | sss == "6" | sss == "7" | sss == "8" | sss == "9" | sss == "." | sss == "-")
						{
							s++;
							sss = Strings.Mid(saveGyou, s + 1, 1);
						}

						try
						{
							// The previous X moves to row 0 before the new value is parsed, giving
							// the arc code its start X.
							GCD[0, 1] = GCD[1, 1];
							GCD[1, 1] = float.Parse(Strings.Mid(saveGyou, xx + 2, s - xx - 1));
						}
						catch
						{
							MessageBox.Show(Convert.ToString(j + 1) + "行目の　X　に数値がありません");
							saved[j] = saved[j] + "X";
						}

						fComma = 1;
						eox = 1;
						break;
					}

					case "Y":
					{
						yy = s;
						s++;
						sss = Strings.Mid(saveGyou, s + 1, 1);
						while (sss == "0" | sss == "1" | sss == "2" | sss == "3" | sss == "4" | sss == "5" | sss == "6" | sss == "7" | sss == "8" | sss == "9" | sss == "." | sss == "-")
						{
							s++;
							sss = Strings.Mid(saveGyou, s + 1, 1);
						}

						try
						{
							GCD[0, 2] = GCD[1, 2];
							GCD[1, 2] = float.Parse(Strings.Mid(saveGyou, yy + 2, s - yy - 1));
						}
						catch
						{
							MessageBox.Show(Convert.ToString(j + 1) + "行目の　Y　に数値がありません");
							saved[j] = saved[j] + "Y";
						}

						fComma = 1;
						eey = 1;

						break;
					}

					case "Z":
					{
						zz = s;
						s++;
						sss = Strings.Mid(saveGyou, s + 1, 1);
						while (sss == "0" | sss == "1" | sss == "2" | sss == "3" | sss == "4" | sss == "5" | sss == "6" | sss == "7" | sss == "8" | sss == "9" | sss == "." | sss == "-")
						{
							s++;
							sss = Strings.Mid(saveGyou, s + 1, 1);
						}

						try
						{
							// Z keeps no previous value; zze marks that this line carries a Z
							// word.
							GCD[1, 3] = float.Parse(Strings.Mid(saveGyou, zz + 2, s - zz - 1));
						}
						catch
						{
							MessageBox.Show(Convert.ToString(j + 1) + "行目の　Z　に数値がありません");
							saved[j] = saved[j] + "Z";
						}

						fComma = 1;
						zze = 1;

						break;
					}

					case "R":
					{
						ko = s;
						s++;
						sss = Strings.Mid(saveGyou, s + 1, 1);
						while (sss == "0" | sss == "1" | sss == "2" | sss == "3" | sss == "4" | sss == "5" | sss == "6" | sss == "7" | sss == "8" | sss == "9" | sss == "." | sss == "-")
						{
							s++;
							sss = Strings.Mid(saveGyou, s + 1, 1);
						}

						eRR = float.Parse(Strings.Mid(saveGyou, ko + 2, s - ko - 1));
						Gi = true;
						break;
					}

					case "I":
					{
						ei = s;
						s++;
						sss = Strings.Mid(saveGyou, s + 1, 1);
						while (sss == "0" | sss == "1" | sss == "2" | sss == "3" | sss == "4" | sss == "5" | sss == "6" | sss == "7" | sss == "8" | sss == "9" | sss == "." | sss == "-")
						{
							s++;
							sss = Strings.Mid(saveGyou, s + 1, 1);
						}

						eRRx = float.Parse(Strings.Mid(saveGyou, ei + 2, s - ei - 1));
						eRR = 0;
						Gi = false;
						eoe = 1;
						break;
					}

					case "J":
					{
						oi = s;
						s++;
						sss = Strings.Mid(saveGyou, s + 1, 1);
						while (sss == "0" | sss == "1" | sss == "2" | sss == "3" | sss == "4" | sss == "5" | sss == "6" | sss == "7" | sss == "8" | sss == "9" | sss == "." | sss == "-")
						{
							s++;
							sss = Strings.Mid(saveGyou, s + 1, 1);
						}

						eRRy = float.Parse(Strings.Mid(saveGyou, oi + 2, s - oi - 1));
						eRR = 0;
						Gi = false;
						fne = 1;
						break;
					}

					case "F":
					{
						sa = s;
						s++;
						sss = Strings.Mid(saveGyou, s + 1, 1);
						while (sss == "0" | sss == "1" | sss == "2" | sss == "3" | sss == "4" | sss == "5" | sss == "6" | sss == "7" | sss == "8" | sss == "9" | sss == "." | sss == "-")
						{
							s++;
							sss = Strings.Mid(saveGyou, s + 1, 1);
						}

						try
						{
							cl = float.Parse(Strings.Mid(saveGyou, sa + 2, s - sa - 1));
						}
						catch
						{
							MessageBox.Show(Convert.ToString(j + 1) + "行目の　F　に数値がありません");
							saved[j] = saved[j] + "F";
						}

						fComma = 1;
						ff = 1;
						break;
					}

					case "M":
					{
						shi = s;
						s++;
						sss = Strings.Mid(saveGyou, s + 1, 1);
						while (sss == "0" | sss == "1" | sss == "2" | sss == "3" | sss == "4" | sss == "5" | sss == "6" | sss == "7" | sss == "8" | sss == "9" | sss == "." | sss == "-")
						{
							s++;
							sss = Strings.Mid(saveGyou, s + 1, 1);
						}

						try
						{
							// M numbers are parsed as floats and rewritten below with at least two
							// digits.
							ct = float.Parse(Strings.Mid(saveGyou, shi + 2, s - shi - 1));
						}
						catch
						{
							MessageBox.Show(Convert.ToString(j + 1) + "行目の　F　に数値がありません");
							saved[j] = saved[j] + "F";
						}

						fComma = 1;
						fu = 1;

						break;
					}

					// A newline that ends a line with content is consumed by the end-of-line block
					// below, so this case is reached for further newlines such as blank lines;
					// each one advances j and leaves an empty output line.
					case "\n":
					{
						if (fComma != 0)
						{
						}
						else
						{
							s++;
							j++;
							progressBar1.Value = j;
							sss = Strings.Mid(saveGyou, s + 1, 1);

							while (sss == "\n")
							{
								j++;
								progressBar1.Value = j;
								saved[j] = "";
								s++;
								sss = Strings.Mid(saveGyou, s + 1, 1);
							}

							fComma = 0;
						}
						break;
					}

					default:
					{
						// Any other character, such as an N word or a letter with no case above,
						// is copied unchanged.
						saved[j] = saved[j] + Strings.Mid(saveGyou, s + 1, 1);
						s++;
						fComma = 1;
						break;
					}
				}


				// n == s means the next character is this line's newline; that, or reaching the
				// end of text without a trailing newline, marks the end of a source line and
				// triggers output.
				n = saveGyou.IndexOf('\n', s);
				if (n == s || (s == test && !saveGyou.EndsWith("\n")))
				{
					// Command 座標出力
					if (eox + eey > 0)
					{
						befRuimen = Ruimen;
						befRotate = Rotate;
						// Example: X3 Y4 gives Ruimen = 2 * 5 = 10 and Rotate = atan2(4, 3) ≈
						// 53.13°, while X0 Y-5 gives -90°, shifted to 270° so C stays within [0,
						// 360).
						Ruimen = 2 * (float)Math.Pow(GCD[1, 1] * GCD[1, 1] + GCD[1, 2] * GCD[1, 2], 0.5d);
						Rotate = (float)Math.Atan2(GCD[1, 2], GCD[1, 1]) * 180 / 3.1415926f;
						if (Rotate < 0)
							Rotate = 360 + Rotate;

						if (g00 == 1 || g01 == 1)
						{
							// If radius and angle both changed, X and C are written; if the angle
							// is unchanged, only X is written (also when nothing changed); if only
							// the angle changed, only C.
							if (befRuimen != Ruimen && !(befRotate == Rotate))
								saved[j] = saved[j] + "G101X" + numerical_check(1, Ruimen.ToString()) + "C" + numerical_check(1, Rotate.ToString());
							else if (befRotate == Rotate)
								saved[j] = saved[j] + "G101X" + numerical_check(1, Ruimen.ToString());
							else
								saved[j] = saved[j] + "G101C" + numerical_check(1, Rotate.ToString());

							// Z is written literally when zero and through numerical_check
							// otherwise; clearing zze keeps the Z-only block below from writing it
							// again.
							if (zze > 0)
							{
								if (GCD[1, 3] == 0f)
								{
									saved[j] = saved[j] + "Z" + GCD[1, 3].ToString();
								}
								else
								{
									saved[j] = saved[j] + "Z" + numerical_check(1, GCD[1, 3].ToString());
								}

								zze = 0;
							}

							if (!(cl == 0))
								saved[j] = saved[j] + "F" + cl.ToString();
						}
						else if (Gcord == 2 || Gcord == 3)
						{
							// The start point is the X/Y from before this line and the end point
							// the current one; an axis missing from the line keeps its current
							// value for both, so a line with only X gives start and end the same
							// Y.
							if (eox == 1 && eey == 1)
							{
								s1 = GCD[0, 1];
								sa2 = GCD[1, 1];
								s2 = GCD[0, 2];
								GxR = GCD[1, 2];
							}
							else if (eox == 1 && eey == 0)
							{
								s1 = GCD[0, 1];
								sa2 = GCD[1, 1];
								s2 = GCD[1, 2];
								GxR = GCD[1, 2];
							}
							else if (eox == 0 && eey == 1)
							{
								s1 = GCD[1, 1];
								sa2 = GCD[1, 1];
								s2 = GCD[0, 2];
								GxR = GCD[1, 2];
							}
							sijun = sa2 - s1;
							sijun2 = GxR - s2;
							if (Gi)
							{
								if (Gcord == 2)
								{
									// When the diameter 2|R| equals the chord length rounded to
									// two places, the arc is a half circle centred on the chord
									// midpoint. Example: (0,0) to (10,0) with R5 gives centre
									// (5,0).
									if (Math.Abs(eRR) * 2 == (float)Math.Round(Math.Pow(Math.Pow(sijun, 2) + Math.Pow(sijun2, 2), 0.5d), 2))
									{
										Cx = (float)Math.Round(0.5f * (sa2 - s1) + s1, 2);
										Cy = (float)Math.Round(0.5f * (GxR - s2) + s2, 2);
									}
									else if (eRR > 0)
									{
										// The centre lies sss2 = √(R² − (chord/2)²) from the chord
										// midpoint, perpendicular to the chord, on the side chosen
										// by the sign of R. Example for G02 from (0,0) to (6,0)
										// with R5: sandi 6, sss2 4, rx 4, ry 0, so the centre is
										// (3,−4).
										sandi = (float)Math.Pow(Math.Pow(sa2 - s1, 2.0) + Math.Pow(GxR - s2, 2.0), 0.5d);
										sss2 = (float)Math.Pow(Math.Pow(eRR, 2.0) - Math.Pow(0.5f * sandi, 2.0), 0.5d);
										rx = (sa2 - s1) * (sss2 / sandi);
										ry = (GxR - s2) * (sss2 / sandi);
										Cx = (float)Math.Round(0.5f * (sa2 - s1) + s1 + ry, 2);
										Cy = (float)Math.Round(0.5f * (GxR - s2) + s2 - rx, 2);
									}
									else
									{
										sandi = (float)Math.Pow(Math.Pow(sa2 - s1, 2.0) + Math.Pow(GxR - s2, 2.0), 0.5d);
										sss2 = (float)Math.Pow(Math.Pow(eRR, 2.0) - Math.Pow(0.5f * sandi, 2.0), 0.5d);
										rx = (sa2 - s1) * (sss2 / sandi);
										ry = (GxR - s2) * (sss2 / sandi);
										Cx = (float)Math.Round(0.5f * (sa2 - s1) + s1 - ry, 2);
										Cy = (float)Math.Round(0.5f * (GxR - s2) + s2 + rx, 2);
									}
								}
								else
								{
									// G03 mirrors the G02 cases, so the same sign of R puts the
									// centre on the other side of the chord.
									if (Math.Abs(eRR) * 2 == (float)Math.Round(Math.Pow(Math.Pow(sijun, 2) + Math.Pow(sijun2, 2), 0.5d), 2))
									{
										Cx = (float)Math.Round(0.5f * (sa2 - s1) + s1, 2);
										Cy = (float)Math.Round(0.5f * (GxR - s2) + s2, 2);
									}
									else if (eRR > 0)
									{
										sandi = (float)Math.Pow(Math.Pow(sa2 - s1, 2.0) + Math.Pow(GxR - s2, 2.0), 0.5d);
										sss2 = (float)Math.Pow(Math.Pow(eRR, 2.0) - Math.Pow(0.5f * sandi, 2.0), 0.5d);
										rx = (sa2 - s1) * (sss2 / sandi);
										ry = (GxR - s2) * (sss2 / sandi);
										Cx = (float)Math.Round(0.5f * (sa2 - s1) + s1 - ry, 2);
										Cy = (float)Math.Round(0.5f * (GxR - s2) + s2 + rx, 2);
									}
									else
									{
										sandi = (float)Math.Pow(Math.Pow(sa2 - s1, 2.0) + Math.Pow(GxR - s2, 2.0), 0.5d);
										sss2 = (float)Math.Pow(Math.Pow(eRR, 2.0) - Math.Pow(0.5f * sandi, 2.0), 0.5d);
										rx = (sa2 - s1) * (sss2 / sandi);
										ry = (GxR - s2) * (sss2 / sandi);
										Cx = (float)Math.Round(0.5f * (sa2 - s1) + s1 + ry, 2);
										Cy = (float)Math.Round(0.5f * (GxR - s2) + s2 - rx, 2);
									}
								}

								// When |R| is less than half the chord, the square root yields NaN
								// and the conversion stops with nothing written.
								if (double.IsNaN(Cx))
								{
									MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません");
									return;
								}
							}
							else
							{
								Cx = s1 + eRRx;
								Cy = s2 + eRRy;
								eRR = (float)Math.Pow(Math.Pow(sa2 - Cx, 2.0) + Math.Pow(GxR - Cy, 2.0), 0.5d);
							}


							// cst and cut are the start and end angles around the centre, in
							// degrees between −180 and 180.
							cst = (float)Math.Atan2(s2 - Cy, s1 - Cx) * 180 / 3.1415926f;
							cut = (float)Math.Atan2(GxR - Cy, sa2 - Cx) * 180 / 3.1415926f;
							// Kakudo is the angle swept in the arc's direction; G02 is clockwise,
							// so the angle falls from cst to cut. Example: cst 126.87° and cut
							// 53.13° give 73.74°; equal angles give 360.
							if (Gcord == 2) // G02
							{
								if (cst > cut)
									Kakudo = cst - cut;
								else
									Kakudo = 360 - (cut - cst);
							}
							else // G03
							{
								if (cut > cst)
									Kakudo = cut - cst;
								else
									Kakudo = 360 - (cst - cut);
							}

							if (Gcord == 2)
							{ // G02
								// Only arcs of 180° or less are converted, choosing X and C by the
								// same rule as G101, with L holding the radius.
								if (Kakudo <= 180)
								{
									if (befRuimen != Ruimen && !(befRotate == Rotate))
										saved[j] = saved[j] + "G102X" + numerical_check(1, Ruimen.ToString()) + "C" + numerical_check(1, Rotate.ToString()) + "L" + numerical_check(1, eRR.ToString());
									else if (befRotate == Rotate)
										saved[j] = saved[j] + "G102X" + numerical_check(1, Ruimen.ToString()) + "L" + numerical_check(1, eRR.ToString());
									else
										saved[j] = saved[j] + "G102C" + numerical_check(1, Rotate.ToString()) + "L" + numerical_check(1, eRR.ToString());

									// A radius below 4.9 only raises a warning; the line is still
									// written.
									if (eRR < 4.9f)
									{
										MessageBox.Show("L" + numerical_check(1, eRR.ToString()) + "となり、Ｌの値（円弧半径）が小さすぎてＮＣで計算できないかも");
									}
								}
								else
								{
									MessageBox.Show("G102,G103は、180°を超える円弧には対応していません。\n円弧を180°以下に分割してください。");
									// An arc over 180° is written inside parentheses so it becomes
									// a comment, and eRR is cleared.
									saved[j] = saved[j] + "(G102X" + numerical_check(1, Ruimen.ToString()) + "C" + numerical_check(1, Rotate.ToString()) + " - 180 OVER ARC ? -)"; // comment out
									eRR = 0;
								}

								// Z on an arc line is written with a "(G102 Z ?)" marker and a
								// warning.
								if (zze > 0)
								{
									if (GCD[1, 3] == 0f)
									{
										saved[j] = saved[j] + "Z" + GCD[1, 3].ToString() + "(G102 Z ?)";
									}
									else
									{
										saved[j] = saved[j] + "Z" + numerical_check(1, GCD[1, 3].ToString()) + "(G102 Z ?)";
									}

									zze = 0;
									MessageBox.Show("G102,G103指令中は、Zの制御はできません。");
								}

								if (!(cl == 0))
									saved[j] = saved[j] + "F" + cl.ToString();
							}
							else
							{ // G03
								if (Kakudo <= 180)
								{
									if (befRuimen != Ruimen && !(befRotate == Rotate))
										saved[j] = saved[j] + "G103X" + numerical_check(1, Ruimen.ToString()) + "C" + numerical_check(1, Rotate.ToString()) + "L" + numerical_check(1, eRR.ToString());
									else if (befRotate == Rotate)
										saved[j] = saved[j] + "G103X" + numerical_check(1, Ruimen.ToString()) + "L" + numerical_check(1, eRR.ToString());
									else
										saved[j] = saved[j] + "G103C" + numerical_check(1, Rotate.ToString()) + "L" + numerical_check(1, eRR.ToString());

									if (eRR < 4.9f)
									{
										MessageBox.Show("L" + numerical_check(1, eRR.ToString()) + "となり、Ｌの値（円弧半径）が小さすぎてＮＣで計算できないかも");
									}
								}
								else
								{
									MessageBox.Show("G102,G103は、180°を超える円弧には対応していません。\n円弧を180°以下に分割してください。");
									saved[j] = saved[j] + "(G103X" + numerical_check(1, Ruimen.ToString()) + "C" + numerical_check(1, Rotate.ToString()) + " - 180 OVER ARC ? -)"; // comment out
									eRR = 0;
								}

								if (zze > 0)
								{
									if (GCD[1, 3] == 0f)
									{
										saved[j] = saved[j] + "Z" + GCD[1, 3].ToString() + "(G103 Z ?)";
									}
									else
									{
										saved[j] = saved[j] + "Z" + numerical_check(1, GCD[1, 3].ToString()) + "(G103 Z ?)";
									}

									MessageBox.Show("G102,G103指令中は、Zの制御はできません。");
									zze = 0;
								}

								if (!(cl == 0))
									saved[j] = saved[j] + "F" + cl.ToString();
							}

							// Clearing eoe and fne stops the full-circle branch from firing for an
							// arc that had an end point.
							eoe = 0;
							fne = 0;
						}
						else
						{
							// 直線固定
							if (befRuimen != Ruimen && !(befRotate == Rotate))
								saved[j] = saved[j] + "X" + numerical_check(1, Ruimen.ToString()) + "C" + numerical_check(1, Rotate.ToString());
							else if (befRotate == Rotate)
								saved[j] = saved[j] + "X" + numerical_check(1, Ruimen.ToString());
							else
								saved[j] = saved[j] + "C" + numerical_check(1, Rotate.ToString());

							if (zze > 0)
							{
								if (GCD[1, 3] == 0f)
								{
									saved[j] = saved[j] + "Z" + GCD[1, 3].ToString();
								}
								else
								{
									saved[j] = saved[j] + "Z" + numerical_check(1, GCD[1, 3].ToString());
								}

								zze = 0;
							}
						}

						// These per-line flags are cleared after every X/Y line, while Gcord stays
						// modal.
						g00 = 0;
						g01 = 0;
						ff = 0;
						eox = 0;
						eey = 0;
					}
					else if ((Gcord == 2 || Gcord == 3) && (eoe == 1 || fne == 1))
					{
						MessageBox.Show("G102,G103は、円には対応していません。\n円を180°以下の円弧に分割してください。");
						if (Gcord == 2)
							saved[j] = saved[j] + "(G102 -  CIRCLE ?  -)"; // comment out
						else
							saved[j] = saved[j] + "(G103 -  CIRCLE ?  -)"; // comment out
						eRR = 0;
						eoe = 0;
						fne = 0;
					}

					// zze can still be set here only on a line with Z but no X or Y, because every
					// X/Y branch above clears it. Such a move becomes G101Z when checkBox_G00G101
					// is checked, G00Z after a G0, and a plain Z otherwise.
					if (zze > 0)
					{
						if (checkBox_G00G101.Checked)
						{
							if (GCD[1, 3] == 0f)
							{
								saved[j] = saved[j] + "G101Z" + GCD[1, 3].ToString();
							}
							else
							{
								saved[j] = saved[j] + "G101Z" + numerical_check(1, GCD[1, 3].ToString());
							}

							if (g00 == 1)
							{
								// For a rapid, the G101 feed comes from textBox_G101F500; other Z
								// moves reuse the last F value.
								saved[j] = saved[j] + "F" + textBox_G101F500.Text;
							}
							else
							{
								saved[j] = saved[j] + "F" + cl.ToString();
							}
						}
						else if (g00 == 1)
						{
							if (GCD[1, 3] == 0)
							{
								saved[j] = saved[j] + "G00Z" + GCD[1, 3].ToString();
							}
							else
							{
								saved[j] = saved[j] + "G00Z" + numerical_check(1, GCD[1, 3].ToString());
							}
						}
						else
						{
							if (GCD[1, 3] == 0)
							{
								saved[j] = saved[j] + "Z" + GCD[1, 3].ToString();
							}
							else
							{
								saved[j] = saved[j] + "Z" + numerical_check(1, GCD[1, 3].ToString());
							}

							if (ff > 0)
							{
								if (!(cl == 0))
									saved[j] = saved[j] + "F" + cl.ToString();
								ff = 0;
							}
						}

						g00 = 0;
						g01 = 0;
						zze = 0;
						ff = 0;
					}

					// ff can still be set here only on a line with neither X/Y nor Z, since both
					// blocks above clear it, so a lone nonzero F word is written here.
					if (ff > 0)
					{
						if (!(cl == 0))
							saved[j] = saved[j] + "F" + cl.ToString();
						ff = 0;
					}

					if (fu > 0)
					{
						// Example: M3 gives "M03" and M30 gives "M30".
						if (ct < 10)
							saved[j] = saved[j] + "M0" + ct.ToString();
						else
							saved[j] = saved[j] + "M" + ct.ToString();
						fu = 0;
					}

					eRRx = 0;
					eRRy = 0;
					j++;
					s++;
				}


				progressBar1.Value = j;
			}

			j++;
		}

		// Slots never filled are null and join as empty lines.
		sGyou = string.Join("\n", saved);
		saveGyou = sGyou;
		richTextBox2.Text = saveGyou;
		progressBar1.Value = 0;
	}

	/// <summary>
	/// Passes richTextBox1 to DXF_Changed only when it has text.
	/// </summary>
	private void button30_Click(object sender, EventArgs e)
	{
		if (richTextBox1.Text == "")
		{
		}
		else
			DXF_Changed();
	}
}
}
