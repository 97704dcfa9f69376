/*
 * Turns a newline-separated list of parsed geometry rows into one G-code program text for a wire
 * cutting path that starts at a given point. DXFtextCAM_WIRE_Many first checks the form's text
 * boxes. It then splits each row into a kind character, start and end coordinates and a body
 * string, and seeds a nearest-distance value from row 0. Its main loop keeps looking for the
 * element whose start or end lies on the current point, uses the turning angle to choose between
 * two such elements, emits their lines through NC_string_Chenge and marks them 済. The lines are
 * then wrapped with a G92 and G41/G42 header and a G40 return to the start point.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.Media;
using System.Data.SqlClient;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
		/// <summary>
		/// Returns the full program text. DXF_IntGyouCnt is the row count and sizes every per-row
		/// array. SPx/SPy is where the search begins and where the closing G40 move returns. iFarst
		/// and iEnd only affect the auto-connection edits at the end.
		/// </summary>
		private string DXFtextCAM_WIRE_Many(string Dxf_XYZ_text, int DXF_IntGyouCnt, float SPx, float SPy, int iFarst, int iEnd)
		{
			// The bar is set to outIndex after each main-loop pass, so its maximum is the number
			// of output slots.
			this.progressBar1.Maximum = DXF_IntGyouCnt;
			int row = 0;
			int nearestRow = 0;
			int found = 0;
			int pos = 0;
			int lineEnd = 0;
			int posA = 0;
			int posB = 0;
			int posC = 0;
			int posD = 0;
			int posE = 0;
			int posF = 0;
			int posG = 0;
			string kindChar = "";
			float diameter = float.Parse(this.textBoxDiameter.Text);
			float minDistance = 0f;
			bool resetMin = false;
			float nearDistance = 0f;
			float startDistance = 0f;
			float firstStartDistance = 0f;
			float firstEndDistance = 0f;
			float endDistance = 0f;
			// startHit and endHit hold the first exact or nearest row met at its start or end.
			// startHit2 and endHit2 hold the second exact row found in the same scan.
			int startHit = 0;
			int startHit2 = 0;
			int endHit = 0;
			int endHit2 = 0;
			string header = "";
			string result = "";
			// These are per-row tables with one slot per row. kinds is also the work list: emitted
			// rows are overwritten with 済, and no other value is ever written back after parsing.
			string[] kinds = new string[DXF_IntGyouCnt];
			string[] bodies = new string[DXF_IntGyouCnt];
			// points holds start X, start Y, end X and end Y in columns 0 to 3. The values between
			// the c/d and f/g markers go to extraValues.
			float[,] points = new float[DXF_IntGyouCnt, 4];
			float[,] extraValues = new float[DXF_IntGyouCnt, 2];
			string[] rawLines = new string[DXF_IntGyouCnt];
			// ncLines is indexed by outIndex, the output slot, not by row. A chain of n rows fills
			// n consecutive slots.
			string[] ncLines = new string[DXF_IntGyouCnt];
			int outIndex = 0;
			float approachAngle = 0f;
			float angle1 = 0f;
			float angle2 = 0f;
			// state records what the current scan found: 0 is nothing; 10 or 20 is one element
			// meeting the current point at its start or end; 11 or 21 is only a nearest inexact
			// start or end. 120, 220, 1220 and 2210 mean two exact meetings in the order seen:
			// start-start, end-end, start-then-end, end-then-start.
			int state = 0;
			// Tells NC_string_Chenge whether the element is cut from its start to its end (true)
			// or in reverse.
			bool forward = true;
			float accuracy = 0.001f;
			float curX = 0f;
			float curY = 0f;
			float fromX = 0f;
			float fromY = 0f;
			// There is one flag per searchable kind. A flag turns false once no row of that kind
			// remains, and because kinds only ever change to 済 it never has to turn true again.
			bool hasLine = true;
			bool hasArc = true;
			bool hasCircle = true;
			bool hasChainHead = true;
			bool hasBulgeHead = true;
			bool hasOpenTail = true;
			bool hasClosedTail = true;
			bool hasEnd = true;
			bool hasRear = true;
			bool takeFirst = true;
			bool headerDone = false;
			string startCode = "";
			string endCode = "";
			try
			{
				// A negative or unparsable tolerance is replaced by 0.001. The scan re-parses
				// textBoxAccuracy.Text at every comparison, so this reset text is the value that
				// takes effect there.
				float parsedAccuracy = float.Parse(this.textBoxAccuracy.Text);
				if ((double)parsedAccuracy >= 0.0)
				{
					accuracy = parsedAccuracy;
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("0以上の数値を入力してください");
					this.textBoxAccuracy.Text = "0.001";
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("0以上の数値を入力してください");
				this.textBoxAccuracy.Text = "0.001";
			}
			try
			{
				// The first pack number must be an integer of at least 1. A value below 1 is reset
				// to 941 before startCode is built, so startCode then carries 941.
				if ((double)int.Parse(this.textBoxEPack01.Text) >= 1.0)
				{
					int ePack1 = int.Parse(this.textBoxEPack01.Text);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("1 以上の整数を入力してください");
					this.textBoxEPack01.Text = "941";
				}
                // F12_checkBox_MorS picks the letter prefix for both the start and end codes: E
                // when checked, C otherwise.
                if(this.F12_checkBox_MorS.Checked)
                    startCode = "E" + this.textBoxEPack01.Text;
                else
                    startCode = "C" + this.textBoxEPack01.Text;
            }
			catch
			{
				System.Windows.Forms.MessageBox.Show("1 以上の整数を入力してください");
				this.textBoxEPack01.Text = "941";
			}
			try
			{
				// Same check for the second pack number, with 1001 as the replacement. endCode is
				// placed into the finished text later by TextInsert.
				if ((double)int.Parse(this.textBoxEPack02.Text) >= 1.0)
				{
					int ePack2 = int.Parse(this.textBoxEPack02.Text);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("1 以上の整数を入力してください");
					this.textBoxEPack02.Text = "1001";
				}
                if (this.F12_checkBox_MorS.Checked)
                    endCode = "E" + this.textBoxEPack02.Text;
                else
                    endCode = "C" + this.textBoxEPack02.Text;
            }
			catch
			{
				System.Windows.Forms.MessageBox.Show("1 以上の整数を入力してください");
				this.textBoxEPack02.Text = "1001";
			}
			try
			{
				// Only checks that the offset parses. The raw text is what goes into the header,
				// so the fallback 0.14 appears there exactly as typed.
				float wireOffset = float.Parse(this.textBoxWireOffset.Text);
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("整数を入力してください");
				this.textBoxWireOffset.Text = "0.14";
			}
			// With feed output on, both feed boxes are checked (fallbacks 3 and 5), and an F word
			// built by numerical_check is appended to each code.
			if (this.F12_checkBox_FeedON.Checked)
			{
				try
				{
					float feed1 = float.Parse(this.F12_textBoxFeed1.Text);
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("整数を入力してください");
					this.F12_textBoxFeed1.Text = "3";
				}
				try
				{
					float feed2 = float.Parse(this.F12_textBoxFeed2.Text);
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("整数を入力してください");
					this.F12_textBoxFeed2.Text = "5";
				}
				startCode = startCode + "F" + this.numerical_check(1, this.F12_textBoxFeed1.Text);
				endCode = endCode + "F" + this.numerical_check(1, this.F12_textBoxFeed2.Text);
			}
            // The H line is left open so the offset text appended in the header becomes its value.
            // With the box checked, pack 941, feed off and offset 0.14, the header holds E941 and
            // then H1 =0.14(OFFSET) on the next line.
            if (this.F12_checkBox_MorS.Checked)
                startCode += "\nH1 =";
            else
                startCode += "\nH";
            // Each row is its kind character followed by fields bounded by the markers a to g.
            // Each marker is searched after the previous one, so a field value must not contain
            // the next marker letter. Fields a–b and b–c are the start point, d–e and e–f the end
            // point, and the text from g through the newline is kept as the body for
            // NC_string_Chenge.
            while (DXF_IntGyouCnt > row)
			{
				kindChar = Mid_A(Dxf_XYZ_text, pos, 1);
				posA = Dxf_XYZ_text.IndexOf("a", pos);
				posB = Dxf_XYZ_text.IndexOf("b", posA);
				posC = Dxf_XYZ_text.IndexOf("c", posB);
				posD = Dxf_XYZ_text.IndexOf("d", posC);
				posE = Dxf_XYZ_text.IndexOf("e", posD);
				posF = Dxf_XYZ_text.IndexOf("f", posE);
				posG = Dxf_XYZ_text.IndexOf("g", posF);
				lineEnd = Dxf_XYZ_text.IndexOf("\n", posF);
				kinds[row] = Mid_A(Dxf_XYZ_text, pos, 1);
				points[row, 0] = float.Parse(Mid_A(Dxf_XYZ_text, posA + 1, posB - posA - 1));
				points[row, 1] = float.Parse(Mid_A(Dxf_XYZ_text, posB + 1, posC - posB - 1));
				extraValues[row, 0] = float.Parse(Mid_A(Dxf_XYZ_text, posC + 1, posD - posC - 1));
				points[row, 2] = float.Parse(Mid_A(Dxf_XYZ_text, posD + 1, posE - posD - 1));
				points[row, 3] = float.Parse(Mid_A(Dxf_XYZ_text, posE + 1, posF - posE - 1));
				extraValues[row, 1] = float.Parse(Mid_A(Dxf_XYZ_text, posF + 1, posG - posF - 1));
				bodies[row] = Mid_A(Dxf_XYZ_text, posG, lineEnd - posG + 1);
				rawLines[row] = Mid_A(Dxf_XYZ_text, pos, lineEnd - posG + 1);
				// pos moves row by row, so the text must contain at least DXF_IntGyouCnt rows in
				// this layout.
				pos = lineEnd + 1;
				row++;
			}
			// The cutting position starts at the given start point.
			curX = SPx;
			curY = SPy;
			// minDistance is seeded from row 0 only, using the end the scan would test for that
			// kind: the nearer end for 線, 円 and 弧, the start for 連 and 膨, the end for 閉, 開, 尻 and
			// 尾. Because resetMin starts false, the first scan measures every candidate against
			// this seed.
			firstStartDistance = this.PDistance(curX, points[0, 0], curY, points[0, 1]);
			firstEndDistance = this.PDistance(curX, points[0, 2], curY, points[0, 3]);
			if ((kinds[0] == "線" || kinds[0] == "円" || kinds[0] == "弧") && firstStartDistance <= firstEndDistance)
			{
				minDistance = firstStartDistance;
			}
			else if ((kinds[0] == "線" || kinds[0] == "円" || kinds[0] == "弧") && firstStartDistance > firstEndDistance)
			{
				minDistance = firstEndDistance;
			}
			else if (kinds[0] == "連" || kinds[0] == "膨")
			{
				minDistance = firstStartDistance;
			}
			else if (kinds[0] == "閉" || kinds[0] == "開" || kinds[0] == "尻" || kinds[0] == "尾")
			{
				minDistance = firstEndDistance;
			}
			else
			{
				// Any other first kind only shows the warning. minDistance stays 0, and the scan
				// cannot raise it, so the header treats the start point as met exactly.
				System.Windows.Forms.MessageBox.Show("想定外のDXFﾃﾞｰﾀ配列です。すいませんが、DXFを見直して下さい。");
			}
			// Each pass places one element or one chain and then advances outIndex. The loop ends
			// when outIndex reaches the row count or when an inexact-only match breaks it.
			while (DXF_IntGyouCnt > outIndex)
			{
				row = 0;
				// When row 0 is already done, the scan starts at the lowest row index of any kind
				// still present. That index comes from one Array.IndexOf per kind whose flag is
				// still set. Middle kinds 続 and 張 are not searched, so the scan always starts on a
				// searchable row.
				if (kinds[0] == "済")
				{
					nearestRow = -1;
					if (hasLine)
					{
						found = System.Array.IndexOf<string>(kinds, "線", row);
						if (found != -1)
						{
							nearestRow = found;
						}
						else
						{
							hasLine = false;
						}
					}
					if (hasCircle)
					{
						found = System.Array.IndexOf<string>(kinds, "円", row);
						if (found != -1)
						{
							if (nearestRow == -1 || found < nearestRow)
							{
								nearestRow = found;
							}
						}
						else
						{
							hasCircle = false;
						}
					}
					if (hasArc)
					{
						found = System.Array.IndexOf<string>(kinds, "弧", row);
						if (found != -1)
						{
							if (nearestRow == -1 || found < nearestRow)
							{
								nearestRow = found;
							}
						}
						else
						{
							hasArc = false;
						}
					}
					if (hasChainHead)
					{
						found = System.Array.IndexOf<string>(kinds, "連", row);
						if (found != -1)
						{
							if (nearestRow == -1 || found < nearestRow)
							{
								nearestRow = found;
							}
						}
						else
						{
							hasChainHead = false;
						}
					}
					if (hasBulgeHead)
					{
						found = System.Array.IndexOf<string>(kinds, "膨", row);
						if (found != -1)
						{
							if (nearestRow == -1 || found < nearestRow)
							{
								nearestRow = found;
							}
						}
						else
						{
							hasBulgeHead = false;
						}
					}
					if (hasClosedTail)
					{
						found = System.Array.IndexOf<string>(kinds, "閉", row);
						if (found != -1)
						{
							if (nearestRow == -1 || found < nearestRow)
							{
								nearestRow = found;
							}
						}
						else
						{
							hasClosedTail = false;
						}
					}
					if (hasOpenTail)
					{
						found = System.Array.IndexOf<string>(kinds, "開", row);
						if (found != -1)
						{
							if (nearestRow == -1 || found < nearestRow)
							{
								nearestRow = found;
							}
						}
						else
						{
							hasOpenTail = false;
						}
					}
					if (hasRear)
					{
						found = System.Array.IndexOf<string>(kinds, "尻", row);
						if (found != -1)
						{
							if (nearestRow == -1 || found < nearestRow)
							{
								nearestRow = found;
							}
						}
						else
						{
							hasRear = false;
						}
					}
					if (hasEnd)
					{
						found = System.Array.IndexOf<string>(kinds, "尾", row);
						if (found != -1)
						{
							if (nearestRow == -1 || found < nearestRow)
							{
								nearestRow = found;
							}
						}
						else
						{
							hasEnd = false;
						}
					}
					// No searchable row is left. Setting row to the count skips the scan, state
					// stays 0, and the pass emits nothing.
					if (nearestRow == -1)
					{
						row = DXF_IntGyouCnt;
					}
					else
					{
						row = nearestRow;
					}
				}
				// The scan visits every row from the start index onward. A distance below the
				// tolerance snaps to 0 and counts as an exact meeting. The first exact meeting
				// sets state 10 or 20; a second one sets a combined state and ends the scan by
				// pushing row to the count.
				while (DXF_IntGyouCnt > row)
				{
					// Standalone elements can be entered from either end, so both distances are
					// measured.
					if (kinds[row] == "線" || kinds[row] == "円" || kinds[row] == "弧")
					{
						startDistance = this.PDistance(curX, points[row, 0], curY, points[row, 1]);
						endDistance = this.PDistance(curX, points[row, 2], curY, points[row, 3]);
						// resetMin is true for the first candidate of every pass after the first,
						// so that candidate replaces the previous pass's minimum. Otherwise a
						// strictly nearer point clears an earlier inexact candidate (state 11 or
						// 21); an exact hit keeps minDistance at 0, and nothing can be nearer.
						if (!resetMin)
						{
							if (startDistance <= endDistance)
							{
								nearDistance = startDistance;
							}
							else
							{
								nearDistance = endDistance;
							}
							if (nearDistance < minDistance)
							{
								state = 0;
							}
						}
						else
						{
							if (startDistance <= endDistance)
							{
								minDistance = startDistance;
								nearDistance = startDistance;
							}
							else
							{
								minDistance = endDistance;
								nearDistance = endDistance;
							}
							resetMin = false;
						}
						// Snaps the distances to 0 when they fall below the tolerance. With 0.001,
						// for example, a gap of 0.0004 becomes 0 and counts as a meeting.
						if (minDistance < float.Parse(this.textBoxAccuracy.Text))
						{
							minDistance = 0f;
						}
						if (nearDistance < float.Parse(this.textBoxAccuracy.Text))
						{
							nearDistance = 0f;
						}
						if (startDistance < float.Parse(this.textBoxAccuracy.Text))
						{
							startDistance = 0f;
						}
						if (endDistance < float.Parse(this.textBoxAccuracy.Text))
						{
							endDistance = 0f;
						}
						if (nearDistance == 0f)
						{
							// A row whose start and end both lie on the current point first sets
							// state 10, then on its end sets 1220, with startHit and endHit2
							// pointing at the same row.
							if (startDistance == 0f)
							{
								if (state == 0)
								{
									startHit = row;
									state = 10;
								}
								else if (state == 10)
								{
									startHit2 = row;
									state = 120;
									row = DXF_IntGyouCnt;
								}
								else if (state == 20)
								{
									startHit2 = row;
									state = 2210;
									row = DXF_IntGyouCnt;
								}
							}
							if (endDistance == 0f)
							{
								if (state == 0)
								{
									endHit = row;
									state = 20;
								}
								else if (state == 20)
								{
									endHit2 = row;
									state = 220;
									row = DXF_IntGyouCnt;
								}
								else if (state == 10)
								{
									endHit2 = row;
									state = 1220;
									row = DXF_IntGyouCnt;
								}
							}
							// Once any exact hit is found, minDistance is held at 0 so no later
							// inexact row can take over.
							minDistance = 0f;
						}
						else if (minDistance != 0f && nearDistance <= minDistance)
						{
							if (startDistance == nearDistance)
							{
								if (state == 0)
								{
									startHit = row;
									state = 11;
								}
							}
							else if (endDistance == nearDistance && state == 0)
							{
								endHit = row;
								state = 21;
							}
							minDistance = nearDistance;
						}
						row++;
					}
					else if (kinds[row] == "連" || kinds[row] == "膨")
					{
						startDistance = this.PDistance(curX, points[row, 0], curY, points[row, 1]);
						if (!resetMin)
						{
							nearDistance = startDistance;
							if (nearDistance < minDistance)
							{
								state = 0;
							}
						}
						else
						{
							minDistance = startDistance;
							nearDistance = startDistance;
							resetMin = false;
						}
						if (minDistance < float.Parse(this.textBoxAccuracy.Text))
						{
							minDistance = 0f;
						}
						if (nearDistance < float.Parse(this.textBoxAccuracy.Text))
						{
							nearDistance = 0f;
						}
						if (startDistance < float.Parse(this.textBoxAccuracy.Text))
						{
							startDistance = 0f;
						}
						if (endDistance < float.Parse(this.textBoxAccuracy.Text))
						{
							endDistance = 0f;
						}
						if (startDistance == 0f)
						{
							if (state == 0)
							{
								startHit = row;
								state = 10;
							}
							else if (state == 10)
							{
								startHit2 = row;
								state = 120;
								row = DXF_IntGyouCnt;
							}
							else if (state == 20)
							{
								startHit2 = row;
								state = 2210;
								row = DXF_IntGyouCnt;
							}
							minDistance = 0f;
						}
						else
						{
							// Unlike the standalone branch, an inexact head takes over on a tie as
							// well and does not wait for state 0.
							if (startDistance <= minDistance)
							{
								startHit = row;
								state = 11;
								minDistance = startDistance;
							}
						}
						row++;
					}
					else if (kinds[row] == "閉" || kinds[row] == "開" || kinds[row] == "尻" || kinds[row] == "尾")
					{
						// Chain tails can only be entered at their end, so a match here leads to a
						// reversed walk back through the chain.
						endDistance = this.PDistance(curX, points[row, 2], curY, points[row, 3]);
						if (!resetMin)
						{
							nearDistance = endDistance;
							if (nearDistance < minDistance)
							{
								state = 0;
							}
						}
						else
						{
							minDistance = endDistance;
							nearDistance = endDistance;
							resetMin = false;
						}
						if (minDistance < float.Parse(this.textBoxAccuracy.Text))
						{
							minDistance = 0f;
						}
						if (nearDistance < float.Parse(this.textBoxAccuracy.Text))
						{
							nearDistance = 0f;
						}
						if (startDistance < float.Parse(this.textBoxAccuracy.Text))
						{
							startDistance = 0f;
						}
						if (endDistance < float.Parse(this.textBoxAccuracy.Text))
						{
							endDistance = 0f;
						}
						if (endDistance == 0f)
						{
							if (state == 0)
							{
								endHit = row;
								state = 20;
							}
							else if (state == 20)
							{
								endHit2 = row;
								state = 220;
								row = DXF_IntGyouCnt;
							}
							else if (state == 10)
							{
								endHit2 = row;
								state = 1220;
								row = DXF_IntGyouCnt;
							}
							minDistance = 0f;
						}
						else
						{
							if (endDistance <= minDistance)
							{
								endHit = row;
								state = 21;
								minDistance = nearDistance;
							}
						}
						row++;
					}
					else
					{
						// Any other kind, including 済, 続 and 張, is skipped together with the run
						// of 済, 続 and 張 rows after it. If that run reaches the last row, row is
						// pushed one past the count so the scan ends.
						row++;
						if (row < DXF_IntGyouCnt)
						{
							while (kinds[row] == "済" || kinds[row] == "続" || kinds[row] == "張")
							{
								row++;
								if (row == DXF_IntGyouCnt)
								{
									row++;
									break;
								}
							}
						}
						else
						{
							row++;
						}
					}
				}
				// The header is built only on the first pass, because only then is it known
				// whether the start point lies exactly on an element.
				if (outIndex == 0)
				{
					// With auto-connection on and iFarst not 1, the G92 line carries no
					// coordinates. In that mode an inexact first match keeps state 11 or 21, so
					// the break below stops output before any element is emitted.
					if (this.F12_checkBox_WEDM_AutoConnection.Checked && iFarst != 1)
					{
						header = this.textBox_hetter2.Text + startCode + this.textBoxWireOffset.Text + "(OFFSET)\nG92\n";
					}
					else if (minDistance == 0f)
					{
						header = this.textBox_hetter2.Text + startCode + this.textBoxWireOffset.Text + "(OFFSET)\nG92X" + this.numerical_check(1, SPx.ToString()) + "Y" + this.numerical_check(1, SPy.ToString()) + "\n";
					}
					else
					{
						// No element meets the start point. The user is warned, the nearest
						// candidate point becomes the G92 origin, and state is rewritten to 10 or
						// 20 so that element is emitted as if it had met exactly. Any state other
						// than 11 takes the end branch; with state 0, endHit is still 0, so row
						// 0's end point is used.
						System.Windows.Forms.MessageBox.Show("加工開始点 X" + this.numerical_check(1, SPx.ToString()) + "Y" + this.numerical_check(1, SPy.ToString()) + " と同じ点（図形要素の座標点）が見つかりません。\n最も近い点をワーク原点（G92)とします。");
						if (state == 11)
						{
							state = 10;
							header = this.textBox_hetter2.Text + startCode + this.textBoxWireOffset.Text + "(OFFSET)\nG92X" + this.numerical_check(1, points[startHit, 0].ToString()) + "Y" + this.numerical_check(1, points[startHit, 1].ToString()) + "\n";
						}
						else
						{
							state = 20;
							header = this.textBox_hetter2.Text + startCode + this.textBoxWireOffset.Text + "(OFFSET)\nG92X" + this.numerical_check(1, points[endHit, 2].ToString()) + "Y" + this.numerical_check(1, points[endHit, 3].ToString()) + "\n";
						}
					}
					// F12_checkBoxWireOffset picks G41 when checked and G42 otherwise. The header
					// ends without a newline, so the first element line is joined directly after
					// this code.
					if (this.F12_checkBoxWireOffset.Checked)
					{
						header += "G41";
					}
					else
					{
						header += "G42";
					}
					headerDone = true;
				}
				// Once the header exists, an inexact-only match means nothing continues from the
				// current point. The loop stops, and the closing code marks the partial result.
				if (headerDone && (state == 11 || state == 21))
				{
					break;
				}
				if (state == 10)
				{
					// State 10 cuts the element forward from its start. A standalone element takes
					// one slot. A chain head is followed, row by row, by middle rows of kind 続 or
					// 張 and one tail, each in its own slot, and curX/curY end on the last end
					// point.
					forward = true;
					fromX = points[startHit, 0];
					fromY = points[startHit, 1];
					curX = points[startHit, 2];
					curY = points[startHit, 3];
					if (kinds[startHit] == "線" || kinds[startHit] == "円" || kinds[startHit] == "弧")
					{
						ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit], bodies[startHit], curX, curY, fromX, fromY, forward);
						kinds[startHit] = "済";
					}
					else
					{
						ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit], bodies[startHit], curX, curY, fromX, fromY, forward);
						kinds[startHit] = "済";
						// The chain continues on the next row. The count guard keeps the first
						// extra slot inside ncLines.
						startHit++;
						if (DXF_IntGyouCnt > outIndex + 1)
						{
							outIndex++;
							// A tail right after the head closes a two-row chain. It is marked 済
							// here, so the while below does not run for it.
							if (kinds[startHit] == "開" || kinds[startHit] == "尾" || kinds[startHit] == "閉" || kinds[startHit] == "尻")
							{
								fromX = points[startHit, 0];
								fromY = points[startHit, 1];
								curX = points[startHit, 2];
								curY = points[startHit, 3];
								ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit], bodies[startHit], curX, curY, fromX, fromY, forward);
								kinds[startHit] = "済";
							}
							// Each middle row advances both the row and the slot. The tail test
							// after it closes the chain when the next row is a tail.
							while (kinds[startHit] == "続" || kinds[startHit] == "張")
							{
								fromX = points[startHit, 0];
								fromY = points[startHit, 1];
								curX = points[startHit, 2];
								curY = points[startHit, 3];
								ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit], bodies[startHit], curX, curY, fromX, fromY, forward);
								kinds[startHit] = "済";
								startHit++;
								outIndex++;
								if (kinds[startHit] == "開" || kinds[startHit] == "尾" || kinds[startHit] == "閉" || kinds[startHit] == "尻")
								{
									fromX = points[startHit, 0];
									fromY = points[startHit, 1];
									curX = points[startHit, 2];
									curY = points[startHit, 3];
									ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit], bodies[startHit], curX, curY, fromX, fromY, forward);
									kinds[startHit] = "済";
								}
							}
						}
					}
				}
				else if (state == 20)
				{
					// State 20 means the element meets the current point at its end, so it is cut
					// backward with from and cur swapped. A chain is walked toward lower rows
					// until its head.
					forward = false;
					fromX = points[endHit, 2];
					fromY = points[endHit, 3];
					curX = points[endHit, 0];
					curY = points[endHit, 1];
					if (kinds[endHit] == "線" || kinds[endHit] == "円" || kinds[endHit] == "弧")
					{
						ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit], bodies[endHit], curX, curY, fromX, fromY, forward);
						kinds[endHit] = "済";
					}
					else
					{
						ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit], bodies[endHit], curX, curY, fromX, fromY, forward);
						kinds[endHit] = "済";
						// Walking backward, the row before the tail is checked for a head first,
						// and then middle rows are consumed downward.
						endHit--;
						if (DXF_IntGyouCnt > outIndex + 1)
						{
							outIndex++;
							if (kinds[endHit] == "連" || kinds[endHit] == "膨")
							{
								fromX = points[endHit, 2];
								fromY = points[endHit, 3];
								curX = points[endHit, 0];
								curY = points[endHit, 1];
								ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit], bodies[endHit], curX, curY, fromX, fromY, forward);
								kinds[endHit] = "済";
							}
							while (kinds[endHit] == "続" || kinds[endHit] == "張")
							{
								fromX = points[endHit, 2];
								fromY = points[endHit, 3];
								curX = points[endHit, 0];
								curY = points[endHit, 1];
								ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit], bodies[endHit], curX, curY, fromX, fromY, forward);
								kinds[endHit] = "済";
								endHit--;
								outIndex++;
								if (kinds[endHit] == "連" || kinds[endHit] == "膨")
								{
									fromX = points[endHit, 2];
									fromY = points[endHit, 3];
									curX = points[endHit, 0];
									curY = points[endHit, 1];
									ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit], bodies[endHit], curX, curY, fromX, fromY, forward);
									kinds[endHit] = "済";
								}
							}
						}
					}
				}
				else if (state == 120)
				{
					// State 120 means two elements start at the current point. approachAngle is
					// the direction from the previous from point to the current point, and each
					// candidate angle points at that element's far end. 57.29578 converts radians
					// to degrees, and every angle is brought into 0 to 360 relative to the
					// approach.
					forward = true;
					// On the first pass fromX and fromY are still 0, so the approach runs from
					// (0,0) to the start point.
					approachAngle = (float)System.Math.Atan2((double)(curY - fromY), (double)(curX - fromX));
					angle1 = (float)System.Math.Atan2((double)(points[startHit, 3] - curY), (double)(points[startHit, 2] - curX));
					angle2 = (float)System.Math.Atan2((double)(points[startHit2, 3] - curY), (double)(points[startHit2, 2] - curX));
					approachAngle *= 57.29578f;
					angle1 *= 57.29578f;
					angle2 *= 57.29578f;
					if (approachAngle < 0f)
					{
						approachAngle += 360f;
					}
					if (angle1 < 0f)
					{
						angle1 += 360f;
					}
					if (angle2 < 0f)
					{
						angle2 += 360f;
					}
					angle1 -= approachAngle;
					angle2 -= approachAngle;
					if (angle1 < 0f)
					{
						angle1 += 360f;
					}
					if (angle2 < 0f)
					{
						angle2 += 360f;
					}
					// With checkBoxRL checked, the larger relative angle wins; otherwise the
					// smaller one does. Example: approach 0° with candidates toward 90° and 270°
					// gives 90 and 270, so unchecked takes the first and checked the second. Equal
					// angles fail both tests, so the second candidate is used.
					if ((this.checkBoxRL.Checked && (double)angle1 > (double)angle2) || (!this.checkBoxRL.Checked && (double)angle1 < (double)angle2))
					{
						takeFirst = true;
					}
					else
					{
						takeFirst = false;
					}
					if (!takeFirst)
					{
						startHit = startHit2;
					}
					fromX = points[startHit, 0];
					fromY = points[startHit, 1];
					curX = points[startHit, 2];
					curY = points[startHit, 3];
					if (kinds[startHit] == "線" || kinds[startHit] == "円" || kinds[startHit] == "弧")
					{
						ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit], bodies[startHit], curX, curY, fromX, fromY, forward);
						kinds[startHit] = "済";
					}
					else
					{
						ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit], bodies[startHit], curX, curY, fromX, fromY, forward);
						kinds[startHit] = "済";
						startHit++;
						if (DXF_IntGyouCnt > outIndex + 1)
						{
							outIndex++;
							// As in state 10, this branch also accepts "閉" and "尻" as the row
							// that closes the chain.
							if (kinds[startHit] == "開" || kinds[startHit] == "尾" || kinds[startHit] == "閉" || kinds[startHit] == "尻")
							{
								fromX = points[startHit, 0];
								fromY = points[startHit, 1];
								curX = points[startHit, 2];
								curY = points[startHit, 3];
								ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit], bodies[startHit], curX, curY, fromX, fromY, forward);
								kinds[startHit] = "済";
							}
							while (kinds[startHit] == "続" || kinds[startHit] == "張")
							{
								fromX = points[startHit, 0];
								fromY = points[startHit, 1];
								curX = points[startHit, 2];
								curY = points[startHit, 3];
								ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit], bodies[startHit], curX, curY, fromX, fromY, forward);
								kinds[startHit] = "済";
								startHit++;
								outIndex++;
								if (kinds[startHit] == "開" || kinds[startHit] == "尾" || kinds[startHit] == "閉" || kinds[startHit] == "尻")
								{
									fromX = points[startHit, 0];
									fromY = points[startHit, 1];
									curX = points[startHit, 2];
									curY = points[startHit, 3];
									ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit], bodies[startHit], curX, curY, fromX, fromY, forward);
									kinds[startHit] = "済";
								}
							}
						}
					}
				}
				else if (state == 220)
				{
					// State 220 means two elements end at the current point. Their start points
					// are compared the same way, and the winner is cut backward.
					forward = false;
					approachAngle = (float)System.Math.Atan2((double)(curY - fromY), (double)(curX - fromX));
					angle1 = (float)System.Math.Atan2((double)(points[endHit, 1] - curY), (double)(points[endHit, 0] - curX));
					angle2 = (float)System.Math.Atan2((double)(points[endHit2, 1] - curY), (double)(points[endHit2, 0] - curX));
					approachAngle *= 57.29578f;
					angle1 *= 57.29578f;
					angle2 *= 57.29578f;
					if (approachAngle < 0f)
					{
						approachAngle += 360f;
					}
					if (angle1 < 0f)
					{
						angle1 += 360f;
					}
					if (angle2 < 0f)
					{
						angle2 += 360f;
					}
					angle1 -= approachAngle;
					angle2 -= approachAngle;
					if (angle1 < 0f)
					{
						angle1 += 360f;
					}
					if (angle2 < 0f)
					{
						angle2 += 360f;
					}
					if ((this.checkBoxRL.Checked && (double)angle1 > (double)angle2) || (!this.checkBoxRL.Checked && (double)angle1 < (double)angle2))
					{
						takeFirst = true;
					}
					else
					{
						takeFirst = false;
					}
					if (!takeFirst)
					{
						endHit = endHit2;
					}
					fromX = points[endHit, 2];
					fromY = points[endHit, 3];
					curX = points[endHit, 0];
					curY = points[endHit, 1];
					if (kinds[endHit] == "線" || kinds[endHit] == "円" || kinds[endHit] == "弧")
					{
						ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit], bodies[endHit], curX, curY, fromX, fromY, forward);
						kinds[endHit] = "済";
					}
					else
					{
						ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit], bodies[endHit], curX, curY, fromX, fromY, forward);
						kinds[endHit] = "済";
						endHit--;
						if (DXF_IntGyouCnt > outIndex + 1)
						{
							outIndex++;
							if (kinds[endHit] == "連" || kinds[endHit] == "膨")
							{
								fromX = points[endHit, 2];
								fromY = points[endHit, 3];
								curX = points[endHit, 0];
								curY = points[endHit, 1];
								ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit], bodies[endHit], curX, curY, fromX, fromY, forward);
								kinds[endHit] = "済";
							}
							while (kinds[endHit] == "続" || kinds[endHit] == "張")
							{
								fromX = points[endHit, 2];
								fromY = points[endHit, 3];
								curX = points[endHit, 0];
								curY = points[endHit, 1];
								ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit], bodies[endHit], curX, curY, fromX, fromY, forward);
								kinds[endHit] = "済";
								endHit--;
								outIndex++;
								if (kinds[endHit] == "連" || kinds[endHit] == "膨")
								{
									fromX = points[endHit, 2];
									fromY = points[endHit, 3];
									curX = points[endHit, 0];
									curY = points[endHit, 1];
									ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit], bodies[endHit], curX, curY, fromX, fromY, forward);
									kinds[endHit] = "済";
								}
							}
						}
					}
				}
				else if (state == 1220)
				{
					// State 1220 means startHit meets at its start and endHit2 at its end. angle1
					// aims at startHit's end and angle2 at endHit2's start, and the result chooses
					// between a forward cut of startHit and a backward cut of endHit2.
					approachAngle = (float)System.Math.Atan2((double)(curY - fromY), (double)(curX - fromX));
					angle1 = (float)System.Math.Atan2((double)(points[startHit, 3] - curY), (double)(points[startHit, 2] - curX));
					angle2 = (float)System.Math.Atan2((double)(points[endHit2, 1] - curY), (double)(points[endHit2, 0] - curX));
					approachAngle *= 57.29578f;
					angle1 *= 57.29578f;
					angle2 *= 57.29578f;
					if (approachAngle < 0f)
					{
						approachAngle += 360f;
					}
					if (angle1 < 0f)
					{
						angle1 += 360f;
					}
					if (angle2 < 0f)
					{
						angle2 += 360f;
					}
					angle1 -= approachAngle;
					angle2 -= approachAngle;
					if (angle1 < 0f)
					{
						angle1 += 360f;
					}
					if (angle2 < 0f)
					{
						angle2 += 360f;
					}
					if ((this.checkBoxRL.Checked && (double)angle1 > (double)angle2) || (!this.checkBoxRL.Checked && (double)angle1 < (double)angle2))
					{
						takeFirst = true;
					}
					else
					{
						takeFirst = false;
					}
					if (takeFirst)
					{
						forward = true;
						fromX = points[startHit, 0];
						fromY = points[startHit, 1];
						curX = points[startHit, 2];
						curY = points[startHit, 3];
						if (kinds[startHit] == "線" || kinds[startHit] == "円" || kinds[startHit] == "弧")
						{
							ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit], bodies[startHit], curX, curY, fromX, fromY, forward);
							kinds[startHit] = "済";
						}
						else
						{
							ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit], bodies[startHit], curX, curY, fromX, fromY, forward);
							kinds[startHit] = "済";
							startHit++;
							if (DXF_IntGyouCnt > outIndex + 1)
							{
								outIndex++;
								if (kinds[startHit] == "開" || kinds[startHit] == "尾" || kinds[startHit] == "閉" || kinds[startHit] == "尻")
								{
									fromX = points[startHit, 0];
									fromY = points[startHit, 1];
									curX = points[startHit, 2];
									curY = points[startHit, 3];
									ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit], bodies[startHit], curX, curY, fromX, fromY, forward);
									kinds[startHit] = "済";
								}
								while (kinds[startHit] == "続" || kinds[startHit] == "張")
								{
									fromX = points[startHit, 0];
									fromY = points[startHit, 1];
									curX = points[startHit, 2];
									curY = points[startHit, 3];
									ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit], bodies[startHit], curX, curY, fromX, fromY, forward);
									kinds[startHit] = "済";
									startHit++;
									outIndex++;
									if (kinds[startHit] == "開" || kinds[startHit] == "尾" || kinds[startHit] == "閉" || kinds[startHit] == "尻")
									{
										fromX = points[startHit, 0];
										fromY = points[startHit, 1];
										curX = points[startHit, 2];
										curY = points[startHit, 3];
										ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit], bodies[startHit], curX, curY, fromX, fromY, forward);
										kinds[startHit] = "済";
									}
								}
							}
						}
					}
					else
					{
						forward = false;
						fromX = points[endHit2, 2];
						fromY = points[endHit2, 3];
						curX = points[endHit2, 0];
						curY = points[endHit2, 1];
						if (kinds[endHit2] == "線" || kinds[endHit2] == "円" || kinds[endHit2] == "弧")
						{
							ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit2], bodies[endHit2], curX, curY, fromX, fromY, forward);
							kinds[endHit2] = "済";
						}
						else
						{
							ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit2], bodies[endHit2], curX, curY, fromX, fromY, forward);
							kinds[endHit2] = "済";
							endHit2--;
							if (DXF_IntGyouCnt > outIndex + 1)
							{
								outIndex++;
								if (kinds[endHit2] == "連" || kinds[endHit2] == "膨")
								{
									fromX = points[endHit2, 2];
									fromY = points[endHit2, 3];
									curX = points[endHit2, 0];
									curY = points[endHit2, 1];
									ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit2], bodies[endHit2], curX, curY, fromX, fromY, forward);
									kinds[endHit2] = "済";
								}
								while (kinds[endHit2] == "続" || kinds[endHit2] == "張")
								{
									fromX = points[endHit2, 2];
									fromY = points[endHit2, 3];
									curX = points[endHit2, 0];
									curY = points[endHit2, 1];
									ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit2], bodies[endHit2], curX, curY, fromX, fromY, forward);
									kinds[endHit2] = "済";
									endHit2--;
									outIndex++;
									if (kinds[endHit2] == "連" || kinds[endHit2] == "膨")
									{
										fromX = points[endHit2, 2];
										fromY = points[endHit2, 3];
										curX = points[endHit2, 0];
										curY = points[endHit2, 1];
										ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit2], bodies[endHit2], curX, curY, fromX, fromY, forward);
										kinds[endHit2] = "済";
									}
								}
							}
						}
					}
				}
				else if (state == 2210)
				{
					// State 2210 makes the same choice with the hits seen in the other order.
					// angle1 belongs to the start hit startHit2 and angle2 to the end hit endHit.
					approachAngle = (float)System.Math.Atan2((double)(curY - fromY), (double)(curX - fromX));
					angle1 = (float)System.Math.Atan2((double)(points[startHit2, 3] - curY), (double)(points[startHit2, 2] - curX));
					angle2 = (float)System.Math.Atan2((double)(points[endHit, 1] - curY), (double)(points[endHit, 0] - curX));
					approachAngle *= 57.29578f;
					angle1 *= 57.29578f;
					angle2 *= 57.29578f;
					if (approachAngle < 0f)
					{
						approachAngle += 360f;
					}
					if (angle1 < 0f)
					{
						angle1 += 360f;
					}
					if (angle2 < 0f)
					{
						angle2 += 360f;
					}
					angle1 -= approachAngle;
					angle2 -= approachAngle;
					if (angle1 < 0f)
					{
						angle1 += 360f;
					}
					if (angle2 < 0f)
					{
						angle2 += 360f;
					}
					if ((this.checkBoxRL.Checked && (double)angle1 > (double)angle2) || (!this.checkBoxRL.Checked && (double)angle1 < (double)angle2))
					{
						takeFirst = true;
					}
					else
					{
						takeFirst = false;
					}
					if (takeFirst)
					{
						forward = true;
						fromX = points[startHit2, 0];
						fromY = points[startHit2, 1];
						curX = points[startHit2, 2];
						curY = points[startHit2, 3];
						if (kinds[startHit2] == "線" || kinds[startHit2] == "円" || kinds[startHit2] == "弧")
						{
							ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit2], bodies[startHit2], curX, curY, fromX, fromY, forward);
							kinds[startHit2] = "済";
						}
						else
						{
							ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit2], bodies[startHit2], curX, curY, fromX, fromY, forward);
							kinds[startHit2] = "済";
							startHit2++;
							if (DXF_IntGyouCnt > outIndex + 1)
							{
								outIndex++;
								if (kinds[startHit2] == "開" || kinds[startHit2] == "尾" || kinds[startHit2] == "閉" || kinds[startHit2] == "尻")
								{
									fromX = points[startHit2, 0];
									fromY = points[startHit2, 1];
									curX = points[startHit2, 2];
									curY = points[startHit2, 3];
									ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit2], bodies[startHit2], curX, curY, fromX, fromY, forward);
									kinds[startHit2] = "済";
								}
								while (kinds[startHit2] == "続" || kinds[startHit2] == "張")
								{
									fromX = points[startHit2, 0];
									fromY = points[startHit2, 1];
									curX = points[startHit2, 2];
									curY = points[startHit2, 3];
									ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit2], bodies[startHit2], curX, curY, fromX, fromY, forward);
									kinds[startHit2] = "済";
									startHit2++;
									outIndex++;
									if (kinds[startHit2] == "開" || kinds[startHit2] == "尾" || kinds[startHit2] == "閉" || kinds[startHit2] == "尻")
									{
										fromX = points[startHit2, 0];
										fromY = points[startHit2, 1];
										curX = points[startHit2, 2];
										curY = points[startHit2, 3];
										ncLines[outIndex] = this.NC_string_Chenge(kinds[startHit2], bodies[startHit2], curX, curY, fromX, fromY, forward);
										kinds[startHit2] = "済";
									}
								}
							}
						}
					}
					else
					{
						forward = false;
						fromX = points[endHit, 2];
						fromY = points[endHit, 3];
						curX = points[endHit, 0];
						curY = points[endHit, 1];
						if (kinds[endHit] == "線" || kinds[endHit] == "円" || kinds[endHit] == "弧")
						{
							ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit], bodies[endHit], curX, curY, fromX, fromY, forward);
							kinds[endHit] = "済";
						}
						else
						{
							ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit], bodies[endHit], curX, curY, fromX, fromY, forward);
							kinds[endHit] = "済";
							endHit--;
							if (DXF_IntGyouCnt > outIndex + 1)
							{
								outIndex++;
								if (kinds[endHit] == "連" || kinds[endHit] == "膨")
								{
									fromX = points[endHit, 2];
									fromY = points[endHit, 3];
									curX = points[endHit, 0];
									curY = points[endHit, 1];
									ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit], bodies[endHit], curX, curY, fromX, fromY, forward);
									kinds[endHit] = "済";
								}
								while (kinds[endHit] == "続" || kinds[endHit] == "張")
								{
									fromX = points[endHit, 2];
									fromY = points[endHit, 3];
									curX = points[endHit, 0];
									curY = points[endHit, 1];
									ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit], bodies[endHit], curX, curY, fromX, fromY, forward);
									kinds[endHit] = "済";
									endHit--;
									outIndex++;
									if (kinds[endHit] == "連" || kinds[endHit] == "膨")
									{
										fromX = points[endHit, 2];
										fromY = points[endHit, 3];
										curX = points[endHit, 0];
										curY = points[endHit, 1];
										ncLines[outIndex] = this.NC_string_Chenge(kinds[endHit], bodies[endHit], curX, curY, fromX, fromY, forward);
										kinds[endHit] = "済";
									}
								}
							}
						}
					}
				}
				// Prepares the next pass: its first candidate reseeds minDistance, state clears,
				// and outIndex moves past the slot just written. A pass that emitted nothing still
				// uses up a slot and leaves it null, which string.Join writes as an empty string.
				resetMin = true;
				state = 0;
				outIndex++;
				this.progressBar1.Value = outIndex;
			}
			// All slots are used, so the whole ncLines array follows the header. The path returns
			// to the start point with G40G01 and ends with M02.
			if (DXF_IntGyouCnt - outIndex == 0)
			{
				result = header + string.Join("\n", ncLines) + "\nG40G01X" + this.numerical_check(1, SPx.ToString()) + "Y" + this.numerical_check(1, SPy.ToString()) + "\nM02";
			}
			else
			{
				// After an early stop, only the written slots are joined, and the return move
				// carries the start-point marker text.
				string[] usedLines = new string[outIndex];
				System.Array.Copy(ncLines, 0, usedLines, 0, outIndex);
				result = header + string.Join("\n", usedLines) + "\nG40G01X" + this.numerical_check(1, SPx.ToString()) + "Y" + this.numerical_check(1, SPy.ToString()) + "(- STRAT POINT -)\nM02";
			}
			// endCode is inserted relative to the G92 text before the auto-connection edits, which
			// may remove a bare G92 line.
			result = this.TextInsert(result, "G92", 2, endCode + "\n");
			if (this.F12_checkBox_WEDM_AutoConnection.Checked)
			{
				// In auto-connection mode, every program except the one with iFarst equal to 1
				// loses its M20 text and its bare G92 line.
				if (iFarst != 1)
				{
					result = result.Replace("M20\r\n", "");
					result = result.Replace("M20", "");
					result = result.Replace("G92\n", "");
				}
				// When iEnd - 1 >= iFarst, for example iFarst 1 and iEnd 3, every M02 becomes
				// M21(WIRE CUT). With iFarst 3 and iEnd 3, M02 stays.
				if (iEnd - 1 >= iFarst)
				{
					result = result.Replace("M02", "M21(WIRE CUT)");
				}
			}
			// The bar is cleared only on this normal exit.
			this.progressBar1.Value = 0;
			return result;
		}
    }
}
