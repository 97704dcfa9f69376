/*
 * Rewrites the coordinate words of NC program text and handles the form events around that work.
 * kakou_max_powered, shift_Changed and inverse_Changed share one character scanner. It walks the
 * text, copies parenthesised comments and other characters through, parses the number after
 * selected address letters, transforms it, and rebuilds the lines into richTextBox2. Scaling
 * always reads richTextBox2, and the other two read it when text12 is 2, so transforms can be
 * chained on the output. Dropped files load richTextBox1 and clear the output, and richTextBox1
 * and TextBox1 mirror each other under the isSyncing1 flag. countGyou and progressBar1 are shared
 * across these steps.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
	public partial class Form1 : Form
	{
		private void kakou_max_powered(float poweredVal)
		{
			int lineCount = richTextBox2.Lines.Length;
			int lineIndex = 0;
			int hasDecimal = 0;
			// One output slot per source line; lineIndex selects the slot that scanned words are
			// appended to.
			string[] lines = new string[lineCount];
			string ch;
			float newlinePos = 0f;
			int pos = 0;
			int textLength;
			int lineHasContent = 0;
			string source = richTextBox2.Text;
			string result = "";
			int startX, startY, commentStart;
			string comment;
			float valueX = 0f;
			float valueY = 0f;
			textLength = source.Length;
			// The inner loop consumes the whole text on the first pass; later passes of the outer
			// loop only step lineIndex until it passes lineCount.
			while (lineIndex <= lineCount)
			{
				while (textLength - 1 >= pos)
				{
					// Mid is called with a 1-based start throughout, so pos + 1 reads the
					// character at pos. lineHasContent is cleared for every character, so a '\n'
					// that reaches the switch always takes the empty-line branch.
					ch = Mid(source, pos + 1, 1);
					lineHasContent = 0;
					switch (ch)
					{
					// A comment is copied without its ')': pos stops on the ')', and the next
					// iteration copies it through the default branch.
					case "(":
						commentStart = pos;
						pos++;
						ch = Mid(source, pos + 1, 1);
						// Scans to the closing parenthesis, or to the end of the text when a
						// comment has no ")".
						while (ch != ")" && pos < textLength)
						{
							pos++;
							ch = Mid(source, pos + 1, 1);
						}
						// For "(AB)" at pos 0, pos stops at 3 and Mid(source, 2, 2) yields "AB",
						// the text between the parentheses.
						comment = Mid(source, commentStart + 2, pos - commentStart - 1);
						lines[lineIndex] = lines[lineIndex] + "(" + comment;
						lineHasContent = 1;
						break;
					case "X":
						startX = pos;
						pos++;
						ch = Mid(source, pos + 1, 1);
						// Accepts digits, '.' and '-' in any order and stops at the first other
						// character. hasDecimal records whether a '.' was seen, so numerical_check
						// can receive that with the text.
						while (ch == "0" || ch == "1" || ch == "2" || ch == "3" || ch == "4" || ch == "5" || ch == "6" || ch == "7" || ch == "8" || ch == "9" || ch == "." || ch == "-")
						{
							if (ch == ".")
							{
								hasDecimal = 1;
							}
							pos++;
							ch = Mid(source, pos + 1, 1);
						}
						try
						{
							// The numeric text runs from just after the letter up to pos. When no
							// digit follows the letter it is empty, float.Parse throws, and the
							// catch reports the 1-based line number and writes the bare letter.
							valueX = poweredVal * float.Parse(Mid(source, startX + 2, pos - startX - 1));
							// A zero result is written with ToString directly and does not go
							// through numerical_check.
							if (valueX == 0f)
							{
								lines[lineIndex] = lines[lineIndex] + "X" + valueX.ToString();
							}
							else
							{
								lines[lineIndex] = lines[lineIndex] + "X" + numerical_check(hasDecimal, valueX.ToString());
							}
						}
						catch
						{
							MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000X\u3000に数値がありません");
							lines[lineIndex] = lines[lineIndex] + "X";
						}
						// hasDecimal is shared by every address letter, so it is cleared after
						// each word to keep one word's '.' from affecting the next.
						hasDecimal = 0;
						lineHasContent = 1;
						break;
					case "Y":
						startY = pos;
						pos++;
						ch = Mid(source, pos + 1, 1);
						while (ch == "0" || ch == "1" || ch == "2" || ch == "3" || ch == "4" || ch == "5" || ch == "6" || ch == "7" || ch == "8" || ch == "9" || ch == "." || ch == "-")
						{
							if (ch == ".")
							{
								hasDecimal = 1;
							}
							pos++;
							ch = Mid(source, pos + 1, 1);
						}
						try
						{
							valueY = poweredVal * float.Parse(Mid(source, startY + 2, pos - startY - 1));
							if (valueY == 0f)
							{
								lines[lineIndex] = lines[lineIndex] + "Y" + valueY.ToString();
							}
							else
							{
								lines[lineIndex] = lines[lineIndex] + "Y" + numerical_check(hasDecimal, valueY.ToString());
							}
						}
						catch
						{
							MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000Y\u3000に数値がありません");
							lines[lineIndex] = lines[lineIndex] + "Y";
						}
						hasDecimal = 0;
						lineHasContent = 1;
						break;
					case "I":
						startX = pos;
						pos++;
						ch = Mid(source, pos + 1, 1);
						while (ch == "0" || ch == "1" || ch == "2" || ch == "3" || ch == "4" || ch == "5" || ch == "6" || ch == "7" || ch == "8" || ch == "9" || ch == "." || ch == "-")
						{
							if (ch == ".")
							{
								hasDecimal = 1;
							}
							pos++;
							ch = Mid(source, pos + 1, 1);
						}
						try
						{
							valueX = poweredVal * float.Parse(Mid(source, startX + 2, pos - startX - 1));
							if (valueX == 0f)
							{
								lines[lineIndex] = lines[lineIndex] + "I" + valueX.ToString();
							}
							else
							{
								lines[lineIndex] = lines[lineIndex] + "I" + numerical_check(hasDecimal, valueX.ToString());
							}
						}
						catch
						{
							MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000I\u3000に数値がありません");
							lines[lineIndex] = lines[lineIndex] + "I";
						}
						hasDecimal = 0;
						lineHasContent = 1;
						break;
					case "J":
						startY = pos;
						pos++;
						ch = Mid(source, pos + 1, 1);
						while (ch == "0" || ch == "1" || ch == "2" || ch == "3" || ch == "4" || ch == "5" || ch == "6" || ch == "7" || ch == "8" || ch == "9" || ch == "." || ch == "-")
						{
							if (ch == ".")
							{
								hasDecimal = 1;
							}
							pos++;
							ch = Mid(source, pos + 1, 1);
						}
						try
						{
							valueY = poweredVal * float.Parse(Mid(source, startY + 2, pos - startY - 1));
							if (valueY == 0f)
							{
								lines[lineIndex] = lines[lineIndex] + "J" + valueY.ToString();
							}
							else
							{
								lines[lineIndex] = lines[lineIndex] + "J" + numerical_check(hasDecimal, valueY.ToString());
							}
						}
						catch
						{
							MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000J\u3000に数値がありません");
							lines[lineIndex] = lines[lineIndex] + "J";
						}
						hasDecimal = 0;
						lineHasContent = 1;
						break;
					// Reached for a '\n' that follows another line break or starts the text. Each
					// '\n' in the run advances lineIndex and leaves an empty slot. Slots never
					// written stay null, which string.Join treats as empty.
					case "\n":
						if (lineHasContent == 0)
						{
							lines[lineIndex] = "";
							pos++;
							lineIndex++;
							progressBar1.Value = lineIndex;
							ch = Mid(source, pos + 1, 1);
							while (ch == "\n")
							{
								lineIndex++;
								progressBar1.Value = lineIndex;
								lines[lineIndex] = "";
								pos++;
								ch = Mid(source, pos + 1, 1);
							}
							lineHasContent = 0;
						}
						break;
					// Any other character, including G, F, spaces and the closing ')', is copied
					// one at a time into the current line.
					default:
						lines[lineIndex] = lines[lineIndex] + Mid(source, pos + 1, 1);
						pos++;
						lineHasContent = 1;
						break;
					}
					// A '\n' right after the token just handled ends the current output line:
					// lineIndex moves on and the '\n' is consumed here, so it never enters the
					// line text. string.Join restores the breaks.
					newlinePos = source.IndexOf('\n', pos);
					if (newlinePos == pos)
					{
						lineIndex++;
						pos++;
					}
					progressBar1.Value = lineIndex;
				}
				lineIndex++;
			}
			// Joining with '\n' rebuilds the text with one break between slots, matching the '\n'
			// breaks RichTextBox text holds.
			result = string.Join("\n", lines);
			source = result;
			richTextBox2.Text = source;
		}

		/// <summary>
		/// Adds XshiftVal to every X value and YshiftVal to every Y value and writes the result to
		/// richTextBox2; I, J and all other words are copied unchanged through the default branch.
		/// With shifts 2.5 and 1, "X10Y0" becomes "X" + numerical_check(0, "12.5") and "Y" +
		/// numerical_check(1, "1").
		/// </summary>
		private void shift_Changed(float XshiftVal, float YshiftVal, float ZshiftVal, int text12)
		{
			// The empty check looks at richTextBox1 even when text12 selects richTextBox2 as the
			// source.
			if (richTextBox1.Text == "")
			{
				return;
			}
			string text = "";
			// Choosing 2 chains on the previous output. Otherwise the input box is used, after
			// rejecting text that contains the DXF section words SECTION, HEADER or ENTITIES.
			if (text12 == 2)
			{
				text = richTextBox2.Text;
				countGyou = richTextBox2.Lines.Length;
			}
			else
			{
				text = richTextBox1.Text;
				if (Regex.Match(text, "(SECTION|HEADER|ENTITIES)").Success)
				{
					MessageBox.Show("SECTION\u3000HEADER\u3000ENTITIES\u3000が含まれいます。dxfファイルかな");
					return;
				}
				countGyou = richTextBox1.Lines.Length;
			}
			int lineCount = countGyou;
			int lineIndex = 0;
			int hasDecimal = 0;
			string[] lines = new string[lineCount];
			string ch;
			float newlinePos = 0f;
			int pos = 0;
			int textLength;
			int lineHasContent = 0;
			string result = "";
			int startX, startY, commentStart;
			string comment;
			float valueX = 0f;
			float valueY = 0f;
			textLength = text.Length;
			// The bar tracks output lines, so its maximum is the source line count.
			progressBar1.Maximum = lineCount;
			while (lineIndex <= lineCount)
			{
				while (textLength - 1 >= pos)
				{
					ch = Mid(text, pos + 1, 1);
					lineHasContent = 0;
					switch (ch)
					{
					case "(":
						commentStart = pos;
						pos++;
						ch = Mid(text, pos + 1, 1);
						while (ch != ")" && pos < textLength)
						{
							pos++;
							ch = Mid(text, pos + 1, 1);
						}
						comment = Mid(text, commentStart + 2, pos - commentStart - 1);
						lines[lineIndex] = lines[lineIndex] + "(" + comment;
						lineHasContent = 1;
						break;
					case "X":
						startX = pos;
						pos++;
						ch = Mid(text, pos + 1, 1);
						while (ch == "0" || ch == "1" || ch == "2" || ch == "3" || ch == "4" || ch == "5" || ch == "6" || ch == "7" || ch == "8" || ch == "9" || ch == "." || ch == "-")
						{
							if (ch == ".")
							{
								hasDecimal = 1;
							}
							pos++;
							ch = Mid(text, pos + 1, 1);
						}
						try
						{
							valueX = float.Parse(Mid(text, startX + 2, pos - startX - 1));
							// A source value of zero is flagged as if it had a decimal point
							// before the shift is added, so numerical_check receives 1 for it.
							// This is where the Y0 in the example above gets its flag.
							if (valueX == 0f)
							{
								hasDecimal = 1;
							}
							valueX += XshiftVal;
							// A value that the shift brings to exactly 0, such as X-2 with shift
							// 2, is written as "X0".
							if (valueX == 0f)
							{
								lines[lineIndex] = lines[lineIndex] + "X" + valueX.ToString();
							}
							else
							{
								lines[lineIndex] = lines[lineIndex] + "X" + numerical_check(hasDecimal, valueX.ToString());
							}
						}
						catch
						{
							MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000X\u3000に数値がありません");
							lines[lineIndex] = lines[lineIndex] + "X";
						}
						hasDecimal = 0;
						lineHasContent = 1;
						break;
					case "Y":
						startY = pos;
						pos++;
						ch = Mid(text, pos + 1, 1);
						while (ch == "0" || ch == "1" || ch == "2" || ch == "3" || ch == "4" || ch == "5" || ch == "6" || ch == "7" || ch == "8" || ch == "9" || ch == "." || ch == "-")
						{
							if (ch == ".")
							{
								hasDecimal = 1;
							}
							pos++;
							ch = Mid(text, pos + 1, 1);
						}
						try
						{
							valueY = float.Parse(Mid(text, startY + 2, pos - startY - 1));
							if (valueY == 0f)
							{
								hasDecimal = 1;
							}
							valueY += YshiftVal;
							if (valueY == 0f)
							{
								lines[lineIndex] = lines[lineIndex] + "Y" + valueY.ToString();
							}
							else
							{
								lines[lineIndex] = lines[lineIndex] + "Y" + numerical_check(hasDecimal, valueY.ToString());
							}
						}
						catch
						{
							MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000Y\u3000に数値がありません");
							lines[lineIndex] = lines[lineIndex] + "Y";
						}
						hasDecimal = 0;
						lineHasContent = 1;
						break;
					case "\n":
						if (lineHasContent == 0)
						{
							lines[lineIndex] = "";
							pos++;
							lineIndex++;
							progressBar1.Value = lineIndex;
							ch = Mid(text, pos + 1, 1);
							while (ch == "\n")
							{
								lineIndex++;
								progressBar1.Value = lineIndex;
								lines[lineIndex] = "";
								pos++;
								ch = Mid(text, pos + 1, 1);
							}
							lineHasContent = 0;
						}
						break;
					default:
						lines[lineIndex] = lines[lineIndex] + Mid(text, pos + 1, 1);
						pos++;
						lineHasContent = 1;
						break;
					}
					newlinePos = text.IndexOf('\n', pos);
					if (newlinePos == pos)
					{
						lineIndex++;
						pos++;
					}
					progressBar1.Value = lineIndex;
				}
				lineIndex++;
			}
			result = string.Join("\n", lines);
			text = result;
			// Output always goes to richTextBox2, and the bar is reset to 0 once the text is
			// written.
			richTextBox2.Text = text;
			progressBar1.Value = 0;
		}

		private void inverse_Changed(float XshiftVal, int text12)
		{
			if (richTextBox1.Text == "")
			{
				return;
			}
			string text = "";
			if (text12 == 2)
			{
				text = richTextBox2.Text;
				countGyou = richTextBox2.Lines.Length;
			}
			else
			{
				text = richTextBox1.Text;
				if (Regex.Match(text, "(SECTION|HEADER|ENTITIES)").Success)
				{
					MessageBox.Show("SECTION\u3000HEADER\u3000ENTITIES\u3000が含まれいます。dxfファイルかな");
					return;
				}
				countGyou = richTextBox1.Lines.Length;
			}
			int lineCount = countGyou;
			int lineIndex = 0;
			int hasDecimal = 0;
			string[] lines = new string[lineCount];
			string ch;
			float newlinePos = 0f;
			int pos = 0;
			int textLength;
			int lineHasContent = 0;
			string result = "";
			int startX, commentStart;
			string comment;
			float valueX = 0f;
			textLength = text.Length;
			progressBar1.Maximum = lineCount;
			while (lineIndex <= lineCount)
			{
				while (textLength - 1 >= pos)
				{
					ch = Mid(text, pos + 1, 1);
					lineHasContent = 0;
					switch (ch)
					{
					case "(":
						commentStart = pos;
						pos++;
						ch = Mid(text, pos + 1, 1);
						while (ch != ")" && pos < textLength)
						{
							pos++;
							ch = Mid(text, pos + 1, 1);
						}
						comment = Mid(text, commentStart + 2, pos - commentStart - 1);
						lines[lineIndex] = lines[lineIndex] + "(" + comment;
						lineHasContent = 1;
						break;
					case "X":
						startX = pos;
						pos++;
						ch = Mid(text, pos + 1, 1);
						while (ch == "0" || ch == "1" || ch == "2" || ch == "3" || ch == "4" || ch == "5" || ch == "6" || ch == "7" || ch == "8" || ch == "9" || ch == "." || ch == "-")
						{
							if (ch == ".")
							{
								hasDecimal = 1;
							}
							pos++;
							ch = Mid(text, pos + 1, 1);
						}
						try
						{
							valueX = float.Parse(Mid(text, startX + 2, pos - startX - 1));
							if (valueX == 0f)
							{
								hasDecimal = 1;
							}
							// The shift is added after negation, so a source X0 lands exactly on
							// XshiftVal.
							valueX = -1f * valueX + XshiftVal;
							if (valueX == 0f)
							{
								lines[lineIndex] = lines[lineIndex] + "X" + valueX.ToString();
							}
							else
							{
								lines[lineIndex] = lines[lineIndex] + "X" + numerical_check(hasDecimal, valueX.ToString());
							}
						}
						catch
						{
							MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000X\u3000に数値がありません");
							lines[lineIndex] = lines[lineIndex] + "X";
						}
						hasDecimal = 0;
						lineHasContent = 1;
						break;
					case "I":
						startX = pos;
						pos++;
						ch = Mid(text, pos + 1, 1);
						while (ch == "0" || ch == "1" || ch == "2" || ch == "3" || ch == "4" || ch == "5" || ch == "6" || ch == "7" || ch == "8" || ch == "9" || ch == "." || ch == "-")
						{
							if (ch == ".")
							{
								hasDecimal = 1;
							}
							pos++;
							ch = Mid(text, pos + 1, 1);
						}
						try
						{
							valueX = float.Parse(Mid(text, startX + 2, pos - startX - 1));
							if (valueX == 0f)
							{
								hasDecimal = 1;
							}
							valueX *= -1f;
							if (valueX == 0f)
							{
								lines[lineIndex] = lines[lineIndex] + "I" + valueX.ToString();
							}
							else
							{
								lines[lineIndex] = lines[lineIndex] + "I" + numerical_check(hasDecimal, valueX.ToString());
							}
						}
						catch
						{
							MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000I\u3000に数値がありません");
							lines[lineIndex] = lines[lineIndex] + "I";
						}
						hasDecimal = 0;
						lineHasContent = 1;
						break;
					case "\n":
						if (lineHasContent == 0)
						{
							lines[lineIndex] = "";
							pos++;
							lineIndex++;
							progressBar1.Value = lineIndex;
							ch = Mid(text, pos + 1, 1);
							while (ch == "\n")
							{
								lineIndex++;
								progressBar1.Value = lineIndex;
								lines[lineIndex] = "";
								pos++;
								ch = Mid(text, pos + 1, 1);
							}
							lineHasContent = 0;
						}
						break;
					default:
						lines[lineIndex] = lines[lineIndex] + Mid(text, pos + 1, 1);
						pos++;
						lineHasContent = 1;
						break;
					}
					newlinePos = text.IndexOf('\n', pos);
					if (newlinePos == pos)
					{
						lineIndex++;
						pos++;
					}
					progressBar1.Value = lineIndex;
				}
				lineIndex++;
			}
			result = string.Join("\n", lines);
			text = result;
			// Mirroring reverses the arc direction, so arc codes are rewritten. "G02" and "G03"
			// are swapped here; the short forms G2 and G3 are left as
			// they are.
			richTextBox2.Text = Regex.Replace(text, "G0[23]", m => m.Value == "G02" ? "G03" : "G02");
			progressBar1.Value = 0;
		}

		/// <summary>
		/// Makes the five placement boxes GLB, GLU, GC, GRU and GRB act as one choice. Checking one
		/// clears the other four, and a click that leaves this box unchecked sets it back, so one
		/// box stays checked. The four handlers below apply the same rule to their own box.
		/// </summary>
		private void checkBoxGLB_Click(object sender, EventArgs e)
		{
			if (checkBoxGLB.Checked)
			{
				checkBoxGLU.Checked = false;
				checkBoxGRU.Checked = false;
				checkBoxGRB.Checked = false;
				checkBoxGC.Checked = false;
			}
			else
			{
				checkBoxGLB.Checked = true;
			}
		}

		private void checkBoxGLU_Click(object sender, EventArgs e)
		{
			if (checkBoxGLU.Checked)
			{
				checkBoxGLB.Checked = false;
				checkBoxGRU.Checked = false;
				checkBoxGRB.Checked = false;
				checkBoxGC.Checked = false;
			}
			else
			{
				checkBoxGLU.Checked = true;
			}
		}

		private void checkBoxGC_Click(object sender, EventArgs e)
		{
			if (checkBoxGC.Checked)
			{
				checkBoxGLU.Checked = false;
				checkBoxGRU.Checked = false;
				checkBoxGRB.Checked = false;
				checkBoxGLB.Checked = false;
			}
			else
			{
				checkBoxGC.Checked = true;
			}
		}

		private void checkBoxGRU_Click(object sender, EventArgs e)
		{
			if (checkBoxGRU.Checked)
			{
				checkBoxGLU.Checked = false;
				checkBoxGLB.Checked = false;
				checkBoxGRB.Checked = false;
				checkBoxGC.Checked = false;
			}
			else
			{
				checkBoxGRU.Checked = true;
			}
		}

		private void checkBoxGRB_Click(object sender, EventArgs e)
		{
			if (checkBoxGRB.Checked)
			{
				checkBoxGLU.Checked = false;
				checkBoxGRU.Checked = false;
				checkBoxGLB.Checked = false;
				checkBoxGC.Checked = false;
			}
			else
			{
				checkBoxGRB.Checked = true;
			}
		}

		private void Form1_DragDrop(object sender, DragEventArgs e)
		{
			// Only the first of the dropped files is loaded.
			string text = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
			StreamReader streamReader;
			// This first read only counts lines for countGyou and the progress bar, using the
			// reader's default encoding; the text itself is read again below with code page 932.
			using (StreamReader streamReader2 = new StreamReader(text))
			{
				// num starts at 1, so countGyou ends one above the file's line count; a 250-line
				// file gives 251. The bar moves every 100 lines and stays at 5000 for longer
				// files.
				int num = 1;
				progressBar1.Maximum = 5000;
				while (streamReader2.ReadLine() != null)
				{
					num++;
					if (num < 5000)
					{
						if (num % 100 == 0)
						{
							progressBar1.Value = num;
						}
					}
					else
					{
						progressBar1.Value = 5000;
					}
				}
				countGyou = num;
			}
			richTextBox1.Clear();
			streamReader = new StreamReader(text, Encoding.GetEncoding(932));
			textBoxFile.Text = text;
			richTextBox1.Text = streamReader.ReadToEnd();
			streamReader.Close();
			progressBar1.Value = 1;
			// A new file clears the previous output and unchecks checkBox1, so button28 works from
			// richTextBox1 again.
			richTextBox2.Text = "";
			checkBox1.Checked = false;
		}

		private void Form1_DragEnter(object sender, DragEventArgs e)
		{
			// Offers a copy only when the data carries a file list; anything else is refused.
			e.Effect = (e.Data.GetData(DataFormats.FileDrop) == null) ? DragDropEffects.None : DragDropEffects.Copy;
		}

		/// <summary>
		/// Updates the line count label and sets up the conversion group on the second tab from the
		/// G codes found. It then mirrors the text into TextBox1.
		/// </summary>
		private void richTextBox1_TextChanged(object sender, EventArgs e)
		{
			if (richTextBox1.Text != "")
			{
				label1.Text = string.Format("{0:0}\u3000行", richTextBox1.Lines.Length);
			}
			else
			{
				label1.Text = "";
			}
			if (tabControl5.SelectedIndex == 1)
			{
				// When none of G41, G42, G02, G03, G2 or G3 appears anywhere in the text, the
				// whole group is disabled.
				if (-1 >= richTextBox1.Text.IndexOf("G41") && -1 >= richTextBox1.Text.IndexOf("G42") && -1 >= richTextBox1.Text.IndexOf("G02") && -1 >= richTextBox1.Text.IndexOf("G03") && -1 >= richTextBox1.Text.IndexOf("G2") && -1 >= richTextBox1.Text.IndexOf("G3"))
				{
					groupBox_textBoxOffset2.Enabled = false;
				}
				else
				{
					groupBox_textBoxOffset2.Enabled = true;
					// Only G41 or G42 is present: the offset value box is enabled and the
					// arc-to-line option is cleared.
					if (-1 >= richTextBox1.Text.IndexOf("G02") && -1 >= richTextBox1.Text.IndexOf("G03") && -1 >= richTextBox1.Text.IndexOf("G2") && -1 >= richTextBox1.Text.IndexOf("G3"))
					{
						label195.ForeColor = Color.Black;
						textBoxOffset2.Enabled = true;
						F17checkBoxPSG0203toG01.Checked = false;
						groupBox_textBoxOffset2.Text = "「径補正」を座標変換";
						toolTip1.SetToolTip(button40, "・径補正（G41、G42～G40）を使ったNCプログラムを\n径補正を使わない座標値に変換します。\n※変換はFANUC系の1 = 1μmで計算します。\n（小数点の有無に注意して下さい。）");
					}
					else
					{
						// Any arc code turns the arc-to-line option on. The offset box stays
						// usable only when G41 or G42 also appears, and is greyed out otherwise.
						F17checkBoxPSG0203toG01.Checked = true;
						if (-1 < richTextBox1.Text.IndexOf("G41") || -1 < richTextBox1.Text.IndexOf("G42"))
						{
							label195.ForeColor = Color.Black;
							textBoxOffset2.Enabled = true;
							groupBox_textBoxOffset2.Text = "「径補正」と「G02G03→G01」を座標変換";
							toolTip1.SetToolTip(button40, "・径補正（G41、G42～G40）を使ったNCプログラムを\n径補正を使わない座標値に変換します。\n・円、円弧（G02、G03）を使ったNCプログラムを\n線分G01の座標値に変換します。\n※変換はFANUC系の1 = 1μmで計算します。\n（小数点の有無に注意して下さい。）");
						}
						else
						{
							label195.ForeColor = Color.Gray;
							textBoxOffset2.Enabled = false;
							groupBox_textBoxOffset2.Text = "「G02G03→G01」を座標変換";
							toolTip1.SetToolTip(button40, "・円、円弧（G02、G03）を使ったNCプログラムを\n線分G01の座標値に変換します。\n※変換はFANUC系の1 = 1μmで計算します。\n（小数点の有無に注意して下さい。）");
						}
					}
				}
			}
			// isSyncing1 breaks the loop between the two TextChanged handlers, because setting
			// TextBox1.Text raises TextBox1_TextChanged, which would write richTextBox1 back. The
			// code above still runs during a sync, so the label and group follow edits made in
			// TextBox1.
			if (isSyncing1)
			{
				return;
			}
			try
			{
				isSyncing1 = true;
				// TextBox shows line breaks only for "\r\n", while RichTextBox text holds "\n".
				TextBox1.Text = richTextBox1.Text.Replace("\n", "\r\n");
			}
			finally
			{
				isSyncing1 = false;
			}
		}

		private void TextBox1_TextChanged(object sender, EventArgs e)
		{
			if (isSyncing1)
			{
				return;
			}
			try
			{
				isSyncing1 = true;
				// The reverse conversion keeps richTextBox1 free of '\r', so the scanners, which
				// split lines on '\n', see the same text either way.
				richTextBox1.Text = TextBox1.Text.Replace("\r\n", "\n");
			}
			finally
			{
				isSyncing1 = false;
			}
		}

		private void button28_Click(object sender, EventArgs e)
		{
			// Works on richTextBox1, or on richTextBox2 when checkBox1 is checked; the empty check
			// follows the same choice.
			if ((richTextBox1.Text == "" && !checkBox1.Checked) || (richTextBox2.Text == "" && checkBox1.Checked))
			{
				return;
			}
			LineCheckAndTextCopy();
			// CAM_text is read after LineCheckAndTextCopy. The DXF keyword test applies only when
			// working from the input box, not to text taken from the output.
			if (!checkBox1.Checked && Regex.Match(CAM_text, "(SECTION|HEADER|ENTITIES)").Success)
			{
				MessageBox.Show("SECTION\u3000HEADER\u3000ENTITIES\u3000が含まれいます。dxfファイルかな");
			}
			else
			{
				ConvertCamLines();
			}
		}
	}
}
