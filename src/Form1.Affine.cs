/*
 * Converts an NC program text for one copy. Each X, Y and Z end point and each arc centre is
 * shifted, rotated, scaled and moved by values read from the form's text boxes, and the rebuilt
 * text is returned. A single loop walks the text. Each case parses one word, either into modal
 * state (current position, G90/G91, motion mode, plane) or into word buffers for the current line,
 * and a newline test after every step finishes the line. Finishing a line finds the arc centre
 * from I/J/K or R, transforms the end point and the centre, writes the axes that need writing, and
 * stores the line in an array that is joined at the end. An arc that cannot be computed or carried
 * through the transform stops the conversion with two bracketed error lines; the progress bar is
 * shared across copies through CopyNum and CopyTotalNum.
 */
using System;

namespace WindowsFormsApplication1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns the converted text as lines joined by '\n', with no trailing newline. CopyNum
        /// picks this copy's share of the progress bar. When CopyNum equals CopyTotalNum, it also
        /// turns on the end-code restore and the bar reset at the end.
        /// </summary>
        private string NC_Affine(string NCtext, int CopyNum, int CopyTotalNum)
        {
            // G28 is swapped for a single marker character before parsing, so the switch can catch
            // it before the generic "G" case. That line is then copied as text and its coordinates
            // are not transformed.
            NCtext = NCtext.Replace("G28", "鰐"); // G28 replace
            // Runs of newlines are cut down from seven to two in turn. Runs up to seven become one
            // newline, and longer runs are only shortened.
            NCtext = NCtext.Replace("\n\n\n\n\n\n\n", "\n");
            // Example: a run of nine newlines loses seven to the first Replace and becomes three,
            // and the '\n\n\n' pass below then turns those three into one.
            NCtext = NCtext.Replace("\n\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n", "\n");
            // Only '\n' is touched by these replaces. With '\r\n' endings, blank lines each keep a
            // '\r' and are not merged, and each '\r' is later copied as an ordinary character into
            // otherWord.
            NCtext = NCtext.Replace("\n\n", "\n");
            // The added newline gives the last line its end-of-line pass, and it ensures that the
            // IndexOf('\n', pos) calls in the comment and G28 cases find a newline. Empty text
            // gets no newline, so it stays empty, the loop never runs and the result is an empty
            // string.
            if (NCtext.Length > 0 && !NCtext.EndsWith("\n")) NCtext += "\n";
            // lineCount is the number of newline characters. It sizes the progress bar and, with
            // room for the error lines of the last line, the output array.
            int lineCount = NCtext.Length - NCtext.Replace("\n", "").Length;
            // lineIndex is the next free slot in lines. It advances once for each written line,
            // once for each empty line, and by two for each error message pair.
            int lineIndex = 0;
            // hasDecimal is set to 1 by a word whose number holds a '.', and each word case resets
            // it to 0 before it breaks, so it never carries over to the next word.
            int hasDecimal = 0;
            // At most two error pairs can be added for one input line: one from finding the centre
            // and one from the transform check. Even on the last line these fit in the three spare
            // slots. Example: lineCount 2 gives five slots, and the worst case fills index 4.
            string[] lines = new string[lineCount + 3];
            string currentChar;
            string numberText = "";
            // nextNewline is used only for the end-of-line test after each switch.
            int nextNewline = 0;
            // pos is the index of the character being read. Each case leaves it on the first
            // character it has not consumed, or on the newline that ends the line.
            int pos = 0;
            // endPos is the loop bound. It starts at the text length and is lowered to pos by an
            // error, which ends the loop.
            int endPos = NCtext.Length;
            int start;
            string result = "";
            // cmdX, cmdY and cmdZ hold the commanded position in input coordinates and are always
            // absolute. They start at 0 and carry from line to line, so a line that names only Y
            // keeps the last X.
            float cmdX = 0f;
            float cmdY = 0f;
            float cmdZ = 0f;
            // arcI, arcJ and arcK hold the offsets from the start point to the arc centre given on
            // the current line. They are reset to 0 after each written line.
            float arcI = 0f;
            float arcJ = 0f;
            float arcK = 0f;
            // radius holds the last R value with its sign. It is read only in the R branches,
            // which run only when hasR was set on the same line.
            float radius = 0f;
            // gCode is a float so that a dotted code such as 43.4 still parses and can be written
            // back.
            float gCode = 0f;
            // programNumber only receives the parsed O number; the O word is written from its
            // text.
            float programNumber = 0f;
            // prevX, prevY and prevZ are the current line's start point in input coordinates. They
            // start at 0, so an arc on the first moving line measures its chord from the origin.
            float prevX = 0f;
            float prevY = 0f;
            float prevZ = 0f;
            // prevOutX, prevOutY and prevOutZ start at 0 as well. An axis whose first transformed
            // value is 0 would therefore look unchanged without the first-time flags below.
            float prevOutX = 0f;
            float prevOutY = 0f;
            float prevOutZ = 0f;
            // outX, outY and outZ are the end point after the transform. Only these values are
            // written.
            float outX = 0f;
            float outY = 0f;
            float outZ = 0f;
            // Each Word string collects one output word for the line being read. All of them are
            // emptied after the line is written.
            string xWord = "";
            string yWord = "";
            string zWord = "";
            string iWord = "";
            string jWord = "";
            string kWord = "";
            string gWord = "";
            string oWord = "";
            // commentWord holds a bracketed comment or the text of a G28 line. It is placed last
            // on the output line.
            string commentWord = "";
            // otherWord collects every character the switch does not handle, plus R words outside
            // arc mode, in the order they appear.
            string otherWord = "";
            // forceOutput is modal. G92, G54–G59 and G15 set it, only G00–G03 clear it, and the
            // end of a line leaves it as it is.
            bool forceOutput = false;
            // The text starts in absolute mode until a G91 is read.
            bool absoluteMode = true;
            // G90_again is passed by ref to G90_Again, so its value lasts from one line to the
            // next.
            bool G90_again = false;
            bool hasX = false;
            bool hasY = false;
            bool hasZ = false;
            // Each first-time flag stays true until its axis has been named on a line that was
            // written.
            bool X_first = true, Y_first = true, Z_first = true;
            bool hasIJ = false;
            bool hasJK = false;
            bool hasKI = false;
            bool hasR = false;
            // motionMode is 0 to 3 for G00 to G03. It is modal and starts at 0.
            int motionMode = 0;
            // plane only ever holds 17, 18 or 19. The end-of-line code tests 17 and 18 and treats
            // anything else as G19.
            int plane = 17;
            // centerA and centerB are the arc centre in the active plane's two axes, in input
            // coordinates: (X, Y) for G17, (Z, X) for G18 and (Y, Z) for G19. They keep their last
            // value when a line does not compute a centre.
            float centerA = 0f;
            float centerB = 0f;
            // chordLength, centerDistance, shiftA and shiftB are scratch values for the R branches
            // and are set anew on each use.
            float chordLength;
            float centerDistance;
            float shiftA;
            float shiftB;
            // centerX, centerY and centerZ are the arc centre mapped back to X, Y and Z, then run
            // through the same transform as the end point.
            float centerX = 0f;
            float centerY = 0f;
            float centerZ = 0f;
            // The base point, move, scale and rotation values come from the text boxes.
            // float.Parse throws if a box is empty or not a number.
            float baseX = float.Parse(F115textBoxPBx.Text);
            float baseY = float.Parse(F115textBoxPBy.Text);
            float baseZ = float.Parse(F115textBoxPBz.Text);
            // The move is added after scaling, in output units.
            float moveX = float.Parse(F115textBoxPMx.Text);
            float moveY = float.Parse(F115textBoxPMy.Text);
            float moveZ = float.Parse(F115textBoxPMz.Text);
            // The scale values are compared with 1 below, and the rotations and moves with 0, so a
            // box holding 1 or 0 skips that step entirely.
            float scaleX = float.Parse(F115textBoxPSx.Text);
            float scaleY = float.Parse(F115textBoxPSy.Text);
            float scaleZ = float.Parse(F115textBoxPSz.Text);
            // Like the NC numbers, these values go through float.Parse, which follows the current
            // culture's decimal separator.
            float rotX = float.Parse(F115textBoxPRx.Text);
            float rotY = float.Parse(F115textBoxPRy.Text);
            float rotZ = float.Parse(F115textBoxPRz.Text);

            // The bar spans every copy: (CopyTotalNum + 1) copies times lineCount lines, so
            // CopyNum counts from zero.
            this.progressBar1.Maximum = (CopyTotalNum + 1) * lineCount;
            // Each pass reads one character or one whole word at pos, then checks whether pos now
            // sits on a newline and, if so, finishes the line. The loop ends when pos passes the
            // last character or when an error sets endPos to pos.
            while (endPos - 1 >= pos)
            {
                // The cases match upper-case letters only, so a lower-case word such as 'x1.' goes
                // to default and is copied unchanged, with no transform.
                currentChar = Mid_A(NCtext, pos, 1);
                switch (currentChar)
                {
                    case "(":
                        // start keeps the position of '(' so the comment text can be cut out after
                        // pos moves.
                        start = pos;
                        // A comment with no ")" before the line end is closed at the line end, and
                        // a ")" is added to it.
                        if (NCtext.IndexOf(')', pos) < 0 | NCtext.IndexOf(')', pos) > NCtext.IndexOf('\n', pos))
                        {
                            // Example: '(ABC' followed by a newline, with '(' at 0, leaves pos on
                            // the newline at 4. The characters between give '(ABC)'. With pos on
                            // the newline, the end-of-line test closes this line at once.
                            pos = NCtext.IndexOf('\n', pos);
                            commentWord = "(" + Mid_A(NCtext, start + 1, pos - start - 1) + ")";
                        }
                        else
                        {
                            // pos stops on ")" and then steps past it, so the closing bracket is
                            // part of commentWord.
                            pos = NCtext.IndexOf(')', pos);
                            // Example: '(ABC)' with '(' at 0 finds ')' at 4. The cut from 1 of
                            // length 4 is 'ABC)', so commentWord becomes '(ABC)' and pos then
                            // moves to 5.
                            commentWord = "(" + Mid_A(NCtext, start + 1, pos - start);
                            pos += 1;
                        }
                        break;
                    // The rest of the G28 line, up to the newline, is kept as plain text in
                    // commentWord.
                    case "鰐":
                        // pos is left on the newline, so the end-of-line test runs next and
                        // nothing after G28 on this line is parsed. In 'G28Z0' the Z0 never
                        // reaches cmdZ, and a G91 placed after G28 does not change the mode.
                        start = pos;
                        pos = NCtext.IndexOf('\n', pos);
                        // Example: the marker, then 'Z0', then the newline gives commentWord
                        // 'G28Z0'. It is written after all other words of the line.
                        commentWord = "G28" + Mid_A(NCtext, start + 1, pos - start - 1);
                        // In incremental mode the G28 line is written with G91 as given, and G90
                        // is written again on the next line that names an axis.
                        if (!absoluteMode) gWord = gWord.Replace("G90", "") + "G91";
                        break;
                    case "X":
                        // start marks the letter. The number's text lies between it and the index
                        // returned by moziNumberEnd_B.
                        start = pos;
                        // moziNumberEnd_B gives the index of the number's last character. pos + 1
                        // then points to the next word.
                        pos = moziNumberEnd_B(pos, NCtext);
                        // Example: 'X12.5Y' with X at 0 and the number ending at 4 gives
                        // numberText '12.5'.
                        numberText = Mid_A(NCtext, start + 1, pos - start);
                        // A number without a decimal point is taken in units of 0.001: X1500 reads
                        // as 1.5, X1.5 as 1.5. A bare "0" is marked as decimal; it is zero either
                        // way.
                        if (numberText.IndexOf('.', 0) >= 0 | numberText == "0")
                            hasDecimal = 1;
                        // pos + 1 is the first character after the number, so the end-of-line test
                        // sees a newline that follows at once.
                        pos += 1;
                        try
                        {
                            // absoluteMode is read when the word is parsed, so a G90 or G91
                            // earlier on the same line already applies. In 'G91X5.' the X adds 5
                            // to cmdX, while in 'X5.G91' it sets cmdX to 5.
                            if (absoluteMode)
                            {
                                if (hasDecimal == 0)
                                {
                                    // In absolute mode X replaces the current value. In
                                    // incremental mode it adds to it.
                                    cmdX = float.Parse(numberText) * 0.001f;
                                }
                                else
                                {
                                    cmdX = float.Parse(numberText);
                                }
                            }
                            else
                            {
                                if (hasDecimal == 0)
                                {
                                    // Example: in incremental mode, with cmdX 10, 'X-250' gives 10
                                    // + (−0.25) = 9.75.
                                    cmdX = cmdX + float.Parse(numberText) * 0.001f;
                                }
                                else
                                {
                                    cmdX = cmdX + float.Parse(numberText);
                                }
                            }
                        }
                        catch
                        {
                            // If the number fails to parse, the value from before is kept, a
                            // message names the line, and the word still counts as given.
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000X\u3000に数値がありません");
                        }
                        hasDecimal = 0;
                        // hasX sends the line through the coordinate rebuild and, once the line is
                        // written, clears X_first.
                        hasX = true;
                        break;
                    // U, V and W always add to X, Y and Z, whatever the G90/G91 state.
                    case "U":
                        // Example: after X10., 'U2.' gives cmdX 12. The result is written as an X
                        // word, never as U.
                        start = pos;
                        pos = moziNumberEnd_B(pos, NCtext);
                        numberText = Mid_A(NCtext, start + 1, pos - start);
                        if (numberText.IndexOf('.', 0) >= 0 | numberText == "0")
                            hasDecimal = 1;
                        pos += 1;
                        try
                        {
                            // Same 0.001 rule as X, but always incremental.
                            if (hasDecimal == 0)
                            {
                                // Example: 'U-500' has no point, so it subtracts 0.5 from cmdX.
                                cmdX = cmdX + float.Parse(numberText) * 0.001f;
                            }
                            else
                            {
                                cmdX = cmdX + float.Parse(numberText);
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000U\u3000に数値がありません");
                        }
                        hasDecimal = 0;
                        hasX = true;
                        break;
                    // Y follows the same parse, the same 0.001 rule and the same absolute or
                    // incremental choice as X, applied to cmdY.
                    case "Y":
                        start = pos;
                        pos = moziNumberEnd_B(pos, NCtext);
                        numberText = Mid_A(NCtext, start + 1, pos - start);
                        if (numberText.IndexOf('.', 0) >= 0 | numberText == "0")
                            hasDecimal = 1;
                        pos += 1;
                        try
                        {
                            if (absoluteMode)
                            {
                                if (hasDecimal == 0)
                                {
                                    cmdY = float.Parse(numberText) * 0.001f;
                                }
                                else
                                {
                                    cmdY = float.Parse(numberText);
                                }
                            }
                            else
                            {
                                if (hasDecimal == 0)
                                {
                                    cmdY = cmdY + float.Parse(numberText) * 0.001f;
                                }
                                else
                                {
                                    cmdY = cmdY + float.Parse(numberText);
                                }
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000Y\u3000に数値がありません");
                        }
                        hasDecimal = 0;
                        hasY = true;
                        break;
                    // V adds to cmdY as U adds to cmdX and sets hasY, so it comes out as a Y word.
                    case "V":
                        start = pos;
                        pos = moziNumberEnd_B(pos, NCtext);
                        numberText = Mid_A(NCtext, start + 1, pos - start);
                        if (numberText.IndexOf('.', 0) >= 0 | numberText == "0")
                            hasDecimal = 1;
                        pos += 1;
                        try
                        {
                            if (hasDecimal == 0)
                            {
                                cmdY = cmdY + float.Parse(numberText) * 0.001f;
                            }
                            else
                            {
                                cmdY = cmdY + float.Parse(numberText);
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000V\u3000に数値がありません");
                        }
                        hasDecimal = 0;
                        hasY = true;
                        break;
                    // Z uses the X rules on cmdZ.
                    case "Z":
                        start = pos;
                        pos = moziNumberEnd_B(pos, NCtext);
                        numberText = Mid_A(NCtext, start + 1, pos - start);
                        if (numberText.IndexOf('.', 0) >= 0 | numberText == "0")
                            hasDecimal = 1;
                        pos += 1;
                        try
                        {
                            if (absoluteMode)
                            {
                                if (hasDecimal == 0)
                                {
                                    cmdZ = float.Parse(numberText) * 0.001f;
                                }
                                else
                                {
                                    cmdZ = float.Parse(numberText);
                                }
                            }
                            else
                            {
                                if (hasDecimal == 0)
                                {
                                    cmdZ = cmdZ + float.Parse(numberText) * 0.001f;
                                }
                                else
                                {
                                    cmdZ = cmdZ + float.Parse(numberText);
                                }
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000Z\u3000に数値がありません");
                        }
                        hasDecimal = 0;
                        hasZ = true;
                        break;
                    // W adds to cmdZ as U adds to cmdX and sets hasZ.
                    case "W":
                        start = pos;
                        pos = moziNumberEnd_B(pos, NCtext);
                        numberText = Mid_A(NCtext, start + 1, pos - start);
                        if (numberText.IndexOf('.', 0) >= 0 | numberText == "0")
                            hasDecimal = 1;
                        pos += 1;
                        try
                        {
                            if (hasDecimal == 0)
                            {
                                cmdZ = cmdZ + float.Parse(numberText) * 0.001f;
                            }
                            else
                            {
                                cmdZ = cmdZ + float.Parse(numberText);
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000W\u3000に数値がありません");
                        }
                        hasDecimal = 0;
                        hasZ = true;
                        break;
                    // I, J and K are offsets from the start point. They are assigned, never added
                    // up, and G90/G91 does not affect them; an offset missing from the line counts
                    // as 0.
                    case "I":
                        start = pos;
                        pos = moziNumberEnd_B(pos, NCtext);
                        numberText = Mid_A(NCtext, start + 1, pos - start);
                        if (numberText.IndexOf('.', 0) >= 0 | numberText == "0")
                            hasDecimal = 1;
                        pos += 1;
                        try
                        {
                            if (hasDecimal == 0)
                            {
                                arcI = float.Parse(numberText) * 0.001f;
                            }
                            else
                            {
                                arcI = float.Parse(numberText);
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000I\u3000に数値がありません");
                        }
                        hasDecimal = 0;
                        hasIJ = true;
                        hasKI = true;
                        break;
                    // J sets the flags for the G17 pair (I, J) and the G19 pair (J, K).
                    case "J":
                        start = pos;
                        pos = moziNumberEnd_B(pos, NCtext);
                        numberText = Mid_A(NCtext, start + 1, pos - start);
                        if (numberText.IndexOf('.', 0) >= 0 | numberText == "0")
                            hasDecimal = 1;
                        pos += 1;
                        try
                        {
                            if (hasDecimal == 0)
                            {
                                arcJ = float.Parse(numberText) * 0.001f;
                            }
                            else
                            {
                                arcJ = float.Parse(numberText);
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000J\u3000に数値がありません");
                        }
                        hasDecimal = 0;
                        hasIJ = true;
                        hasJK = true;
                        break;
                    // K uses the same parse and 0.001 rule as I, on arcK.
                    case "K":
                        start = pos;
                        pos = moziNumberEnd_B(pos, NCtext);
                        numberText = Mid_A(NCtext, start + 1, pos - start);
                        if (numberText.IndexOf('.', 0) >= 0 | numberText == "0")
                            hasDecimal = 1;
                        pos += 1;
                        try
                        {
                            if (hasDecimal == 0)
                            {
                                arcK = float.Parse(numberText) * 0.001f;
                            }
                            else
                            {
                                arcK = float.Parse(numberText);
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000K\u3000に数値がありません");
                        }
                        hasDecimal = 0;
                        // K counts for both the G19 (JK) and G18 (KI) pairs.
                        hasJK = true;
                        hasKI = true;
                        break;
                    // R is parsed with the same 0.001 rule. Its sign and size are used in the arc
                    // branches only when the line is in arc mode.
                    case "R":
                        start = pos;
                        pos = moziNumberEnd_B(pos, NCtext);
                        numberText = Mid_A(NCtext, start + 1, pos - start);
                        if (numberText.IndexOf('.', 0) >= 0 | numberText == "0")
                            hasDecimal = 1;
                        pos += 1;
                        try
                        {
                            // R is a size, not a coordinate, so it is never made incremental. Its
                            // sign picks the centre side below.
                            if (hasDecimal == 0)
                            {
                                radius = float.Parse(numberText) * 0.001f;
                            }
                            else
                            {
                                radius = float.Parse(numberText);
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000R\u3000に数値がありません");
                        }
                        hasDecimal = 0;
                        hasR = true;
                        // Outside arc mode R is not a radius, so its word is kept as written.
                        if (motionMode < 2)
                            otherWord = otherWord + "R" + numberText;
                        break;
                    case "G":
                        // start marks the G. The code's number is cut out the same way as for the
                        // axis words.
                        start = pos;
                        pos = moziNumberEnd_B(pos, NCtext);
                        numberText = Mid_A(NCtext, start + 1, pos - start);
                        // For G the bare "0" is not marked as decimal, so G0 goes through the
                        // numeric compare like any other code.
                        if (numberText.IndexOf('.', 0) >= 0)
                            hasDecimal = 1;
                        pos += 1;
                        try
                        {
                            // Example: 'G0' and 'G00' both parse to 0 and are written as 'G00',
                            // and 'G1' is written as 'G01'.
                            gCode = float.Parse(numberText);
                            // Only G00–G03 set motion mode, and they clear forceOutput so that the
                            // mode line itself is not forced.
                            if (gCode == 0)
                            {
                                gWord = gWord + "G00";
                                motionMode = 0;
                                forceOutput = false;
                            }
                            else if (gCode == 1)
                            {
                                gWord = gWord + "G01";
                                motionMode = 1;
                                forceOutput = false;
                            }
                            else if (gCode == 2)
                            {
                                gWord = gWord + "G02";
                                motionMode = 2;
                                forceOutput = false;
                            }
                            else if (gCode == 3)
                            {
                                gWord = gWord + "G03";
                                motionMode = 3;
                                forceOutput = false;
                            }
                            else if (gCode == 17)
                            {
                                // plane is modal and only chooses the end-of-line branch. G17
                                // stays in force until G18 or G19 appears.
                                gWord = gWord + "G17";
                                plane = 17;
                            }
                            else if (gCode == 18)
                            {
                                gWord = gWord + "G18";
                                plane = 18;
                            }
                            else if (gCode == 19)
                            {
                                gWord = gWord + "G19";
                                plane = 19;
                            }
                            else if (gCode == 92)
                            {
                                gWord = gWord + "G92";
                                // forceOutput stays set on later lines too. After a G92 line,
                                // plain moves keep writing every named axis until a G00–G03
                                // appears.
                                forceOutput = true;
                            }
                            else if (gCode >= 54 & gCode <= 59)
                            {
                                gWord = gWord + "G" + gCode;
                                forceOutput = true;
                            }
                            else if (gCode == 15)
                            {
                                gWord = gWord + "G15";
                                forceOutput = true;
                            }
                            else
                            {
                                // G90 and G91 only switch absoluteMode and leave cmdX, cmdY and
                                // cmdZ as they are.
                                if (gCode == 90)
                                {
                                    absoluteMode = true;
                                }
                                else if (gCode == 91)
                                {
                                    // Incremental values are accumulated into absolute cmdX/Y/Z,
                                    // and output coordinates are always absolute. G91 is therefore
                                    // written out as G90, except on a G28 line.
                                    absoluteMode = false;
                                    gCode = 90;
                                }
                                // Any other G code is copied as it stands. hasDecimal lets
                                // numerical_check keep a dotted code such as G43.4 in that form.
                                gWord = gWord + "G" + numerical_check(hasDecimal, gCode.ToString());
                            }
                        }
                        catch
                        {
                        }

                        // If float.Parse threw above, nothing was added to gWord and no message
                        // was shown; hasDecimal is still reset here.
                        hasDecimal = 0;
                        break;
                    case "O":
                        // O takes its number the same way but never sets hasDecimal.
                        start = pos;
                        pos = moziNumberEnd_B(pos, NCtext);
                        numberText = Mid_A(NCtext, start + 1, pos - start);
                        pos += 1;
                        try
                        {
                            // The parse only checks that the number is valid. The written text is
                            // numberText as read, so 'O0010' keeps its leading zeros.
                            programNumber = float.Parse(numberText);
                            // When copies are joined and the comment option is on, each program
                            // number is wrapped in brackets, so only one program header is left in
                            // force.
                            if (this.F115checkBoxCopySEcomm.Checked && this.F115checkBoxCopy.Checked)
                                oWord = "(O" + numberText + ")";
                            else
                                oWord = "O" + numberText;
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(lineIndex + 1) + "行目の\u3000O\u3000に数値がありません");
                            // A bad O number is shown as "(O)" in the G text, so the line still
                            // shows where it was.
                            gWord = "(O)";
                        }
                        hasDecimal = 0;
                        break;
                    // An empty line gets an empty entry so that output lines keep their positions.
                    case "\n":
                        // The slot is set to an empty string, so the empty line keeps its place in
                        // the joined output.
                        lines[lineIndex] = "";
                        pos += 1;
                        lineIndex += 1;
                        this.progressBar1.Value = lineIndex;
                        currentChar = Mid_A(NCtext, pos, 1);
                        // Any further newlines in a row each get an empty entry too.
                        while (currentChar == "\n")
                        {
                            // Each further newline moves lineIndex first and then fills the new
                            // slot. After this loop pos is on a character that is not a newline,
                            // or at the end.
                            lineIndex += 1;
                            this.progressBar1.Value = lineIndex;
                            lines[lineIndex] = "";
                            pos += 1;
                            currentChar = Mid_A(NCtext, pos, 1);
                        }
                        break;
                    // Every other character, such as F, S, M, spaces or digits, is copied as it is
                    // into otherWord, after the rebuilt coordinates.
                    default:
                        // Example: 'G01X1.F200' leaves 'F200' in otherWord. 'N10G01X1.' is written
                        // as G01, then the X word, then 'N10', because otherWord comes after the
                        // coordinates.
                        otherWord = otherWord + Mid_A(NCtext, pos, 1);
                        pos += 1;
                        break;
                }
                // The end-of-line work runs only when the next character is the newline. So text
                // after the last newline is not built into a line.
                nextNewline = NCtext.IndexOf('\n', pos);
                // nextNewline equals pos only when the character now at pos is '\n'. A case that
                // ends its line leaves pos right on that newline.
                if (nextNewline == pos)
                {
                    // Coordinates are only rebuilt on lines that gave an axis or an arc offset.
                    // Other lines pass their words through untouched.
                    if (hasX | hasY | hasZ | hasIJ | hasKI | hasJK)
                    {
                        // The three plane branches run the same steps on the plane's two axes:
                        // find the centre, transform the end point, then transform the centre and
                        // write the offsets.
                        if (plane == 17)
                        {
                            // motionMode keeps its value across lines, so an arc mode from an
                            // earlier G02/G03 still applies to a line that only gives coordinates.
                            if (motionMode >= 2)
                            {
                                // Start equals end means a full circle. Only I/J can place its
                                // centre, because R gives no side and the chord length is zero.
                                if (cmdX == prevX & cmdY == prevY & hasIJ)
                                {
                                    // Example: start (0,0) with I5. and J0 gives centre (5,0),
                                    // whatever the end point.
                                    centerA = prevX + arcI;
                                    centerB = prevY + arcJ;
                                }
                                else if (cmdX == prevX & cmdY == prevY & !hasIJ)
                                {
                                    lines[lineIndex] = "(!!! ERROR !!!)";
                                    lineIndex += 1;
                                    lines[lineIndex] = "(IJの値がないため計算出来ません。)";
                                    lineIndex += 1;
                                    // Setting endPos to pos ends the main loop after this pass,
                                    // and makes the check below skip writing the current line. The
                                    // two error lines become the last text in the output.
                                    endPos = pos;
                                }
                                else if (hasIJ)
                                {
                                    // When a line gives both I/J and R, I/J wins, because this
                                    // test comes before the R test.
                                    centerA = prevX + arcI;
                                    centerB = prevY + arcJ;
                                }
                                else if (hasR)
                                {
                                    // Widens |R| by 0.0005 away from zero, keeping its sign.
                                    // Example: R5.0 becomes 5.0005 and R−5.0 becomes −5.0005, so a
                                    // radius exactly half the chord stays on the real side of the
                                    // square root.
                                    if (radius < 0)
                                    {
                                        radius -= 0.0005f;
                                    }
                                    else
                                    {
                                        radius += 0.0005f;
                                    }
                                    // motionMode 2 is G02 and 3 is G03. The branch chooses on
                                    // which side of the chord the centre lies.
                                    if (motionMode == 2)
                                    {
                                        // An R arc is treated as a half circle when 2·|R| as given
                                        // (before the 0.0005 widening) equals the chord, both
                                        // rounded to two decimals.
                                        if (((float)Math.Round(Math.Abs(radius) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow(cmdX - prevX, 2d) + Math.Pow(cmdY - prevY, 2d), 0.5), 2)))
                                        {
                                            // Example: start (0,0), end (10,0), R5.: radius
                                            // becomes 5.0005, 2·5.0005 − 0.001 = 10.00, and the
                                            // chord is 10.00, so the centre is the midpoint (5,0).
                                            centerA = (float)Math.Round(0.5f * (cmdX - prevX) + prevX, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdY - prevY) + prevY, 2);
                                        }
                                        else if (radius > 0)
                                        {
                                            // Centre from R: step half the chord, then sideways by
                                            // centerDistance = √(R² − (chord/2)²). Example: start
                                            // (0,0), end (10,0), R 13 gives chord 10,
                                            // centerDistance 12, shiftA 12, shiftB 0, so the
                                            // centre is (5, −12).
                                            chordLength = (float)Math.Pow(Math.Pow(cmdX - prevX, 2d) + Math.Pow(cmdY - prevY, 2d), 0.5);
                                            // Example: R4 over a chord of 10 gives 4.0005² − 5² =
                                            // 16.004 − 25. The negative value makes Math.Pow
                                            // return NaN, which the check below reports.
                                            centerDistance = (float)Math.Pow(Math.Pow(radius, 2d) - Math.Pow(0.5f * chordLength, 2d), 0.5);
                                            // shiftA and shiftB are the chord vector (end minus
                                            // start) scaled to length centerDistance. For start
                                            // (0,0), end (0,10) and R13 they are (0, 12), and G02
                                            // with a positive R puts the centre at (12, 5).
                                            shiftA = (cmdX - prevX) * (centerDistance / chordLength);
                                            shiftB = (cmdY - prevY) * (centerDistance / chordLength);
                                            // For G02 with positive R the sideways step is
                                            // (+shiftB, −shiftA), a right-hand normal to the
                                            // chord. A negative R, or G03, flips both signs and
                                            // takes the centre on the other side.
                                            centerA = (float)Math.Round(0.5f * (cmdX - prevX) + prevX + shiftB, 2);
                                            // Centres from R are rounded to two decimals here,
                                            // while centres from I/J/K are not rounded. The
                                            // offsets written for an R arc can therefore differ
                                            // from the exact centre by up to 0.005 per axis.
                                            centerB = (float)Math.Round(0.5f * (cmdY - prevY) + prevY - shiftA, 2);
                                        }
                                        else
                                        {
                                            // Negative R: Math.Pow squares it, so only the side
                                            // changes, not centerDistance.
                                            chordLength = (float)Math.Pow(Math.Pow(cmdX - prevX, 2d) + Math.Pow(cmdY - prevY, 2d), 0.5);
                                            centerDistance = (float)Math.Pow(Math.Pow(radius, 2d) - Math.Pow(0.5f * chordLength, 2d), 0.5);
                                            shiftA = (cmdX - prevX) * (centerDistance / chordLength);
                                            shiftB = (cmdY - prevY) * (centerDistance / chordLength);
                                            // Example: start (0,0), end (10,0), R−13 on G02 gives
                                            // centre (5, 12), the mirror of the R13 centre (5,
                                            // −12).
                                            centerA = (float)Math.Round(0.5f * (cmdX - prevX) + prevX - shiftB, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdY - prevY) + prevY + shiftA, 2);
                                        }
                                    }
                                    else
                                    {
                                        // This is the same half-circle test as for G02.
                                        if (((float)Math.Round(Math.Abs(radius) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow(cmdX - prevX, 2d) + Math.Pow(cmdY - prevY, 2d), 0.5), 2)))
                                        {
                                            centerA = (float)Math.Round(0.5f * (cmdX - prevX) + prevX, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdY - prevY) + prevY, 2);
                                        }
                                        else if (radius > 0)
                                        {
                                            // G03 mirrors the G02 sign choice: a positive R steps
                                            // to (−shiftB, +shiftA).
                                            chordLength = (float)Math.Pow(Math.Pow(cmdX - prevX, 2d) + Math.Pow(cmdY - prevY, 2d), 0.5);
                                            centerDistance = (float)Math.Pow(Math.Pow(radius, 2d) - Math.Pow(0.5f * chordLength, 2d), 0.5);
                                            shiftA = (cmdX - prevX) * (centerDistance / chordLength);
                                            shiftB = (cmdY - prevY) * (centerDistance / chordLength);
                                            // Example: start (0,0), end (10,0), R13 on G03 gives
                                            // centre (5, 12).
                                            centerA = (float)Math.Round(0.5f * (cmdX - prevX) + prevX - shiftB, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdY - prevY) + prevY + shiftA, 2);
                                        }
                                        else
                                        {
                                            chordLength = (float)Math.Pow(Math.Pow(cmdX - prevX, 2d) + Math.Pow(cmdY - prevY, 2d), 0.5);
                                            centerDistance = (float)Math.Pow(Math.Pow(radius, 2d) - Math.Pow(0.5f * chordLength, 2d), 0.5);
                                            shiftA = (cmdX - prevX) * (centerDistance / chordLength);
                                            shiftB = (cmdY - prevY) * (centerDistance / chordLength);
                                            // Example: start (0,0), end (10,0), R−13 on G03 gives
                                            // centre (5, −12).
                                            centerA = (float)Math.Round(0.5f * (cmdX - prevX) + prevX + shiftB, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdY - prevY) + prevY - shiftA, 2);
                                        }
                                    }
                                    // When |R| is less than half the chord, the square root gets a
                                    // negative argument and gives NaN, which is caught here rather
                                    // than written out as a centre.
                                    if (float.IsNaN(centerA) | float.IsNaN(centerB))
                                    {
                                        lines[lineIndex] = "(!!! ERROR !!!)";
                                        lineIndex += 1;
                                        lines[lineIndex] = "(R？ 円弧の中心が計算できません。)";
                                        lineIndex += 1;
                                        endPos = pos;
                                    }
                                }
                                else
                                {
                                    // Reached in arc mode when the end differs from the start but
                                    // the line gives neither I/J nor R.
                                    lines[lineIndex] = "(!!! ERROR !!!)";
                                    lineIndex += 1;
                                    lines[lineIndex] = "(RIJの値がないため計算できません。)";
                                    lineIndex += 1;
                                    endPos = pos;
                                }
                            }

                            // The end point is copied so the transform works on outX, outY and
                            // outZ, while cmdX, cmdY and cmdZ stay in input coordinates for the
                            // next line.
                            outX = cmdX;
                            outY = cmdY;
                            outZ = cmdZ;
                            // Point transform order: shift so the base point is the origin, rotate
                            // about X, then Y, then Z, shift back, scale about the program origin,
                            // then add the move. Changing this order changes every output
                            // coordinate.
                            if (baseX != 0 | baseY != 0 | baseZ != 0)
                                PointAffine_move(ref outX, ref outY, ref outZ, -1 * baseX, -1 * baseY, -1 * baseZ);
                            // Each rotation helper is called only when its value is nonzero. Each
                            // takes all three coordinates by ref and changes them in place.
                            if (rotX != 0)
                                PointAffine_Xrote(ref outX, ref outY, ref outZ, rotX);
                            if (rotY != 0)
                                PointAffine_Yrote(ref outX, ref outY, ref outZ, rotY);
                            if (rotZ != 0)
                                PointAffine_Zrote(ref outX, ref outY, ref outZ, rotZ);
                            if (baseX != 0 | baseY != 0 | baseZ != 0)
                                PointAffine_move(ref outX, ref outY, ref outZ, baseX, baseY, baseZ);
                            // Scaling comes after the base point is restored, so it works about
                            // the program zero, not about the base point.
                            if (scaleX != 1 | scaleY != 1 | scaleZ != 1)
                                PointAffine_zoom(ref outX, ref outY, ref outZ, scaleX, scaleY, scaleZ);
                            // The move is the last step, after scaling.
                            if (moveX != 0 | moveY != 0 | moveZ != 0)
                                PointAffine_move(ref outX, ref outY, ref outZ, moveX, moveY, moveZ);
                            if (motionMode >= 2)
                            {
                                // The arc centre is only carried through a rotation that stays in
                                // the G17 plane (Z). An X or Y rotation would tilt the arc out of
                                // its plane, and unequal X and Y factors would make it an ellipse, so
                                // that line is reported as an error instead.
                                if (rotX == 0 & rotY == 0 & scaleX == scaleY)
                                {
                                    // The rotation check above has passed, so only the Z rotation
                                    // is applied to the centre below. It uses the same base point,
                                    // scale and move as the end point.
                                    centerX = centerA;
                                    centerY = centerB;
                                    // The centre takes the end point's Z so the Z rotation and the
                                    // scale act on it with the same Z as the end point.
                                    centerZ = cmdZ;
                                    if (baseX != 0 | baseY != 0 | baseZ != 0)
                                        PointAffine_move(ref centerX, ref centerY, ref centerZ, -1 * baseX, -1 * baseY, -1 * baseZ);
                                    if (rotZ != 0)
                                        PointAffine_Zrote(ref centerX, ref centerY, ref centerZ, rotZ);
                                    if (baseX != 0 | baseY != 0 | baseZ != 0)
                                        PointAffine_move(ref centerX, ref centerY, ref centerZ, baseX, baseY, baseZ);
                                    if (scaleX != 1 | scaleY != 1 | scaleZ != 1)
                                        PointAffine_zoom(ref centerX, ref centerY, ref centerZ, scaleX, scaleY, scaleZ);
                                    if (moveX != 0 | moveY != 0 | moveZ != 0)
                                        PointAffine_move(ref centerX, ref centerY, ref centerZ, moveX, moveY, moveZ);
                                    // I/J are written relative to the previous output point, not
                                    // the previous input point, so they match the transformed
                                    // start. Offsets within ±0.0005 are left out.
                                    if (centerX - prevOutX > 0.0005f | centerX - prevOutX < -0.0005f)
                                        iWord = "I" + numerical_check(1, (centerX - prevOutX).ToString());
                                    if (centerY - prevOutY > 0.0005f | centerY - prevOutY < -0.0005f)
                                        jWord = "J" + numerical_check(1, (centerY - prevOutY).ToString());
                                }
                                else
                                {
                                    // This error ends the conversion even when the centre itself
                                    // was found.
                                    lines[lineIndex] = "(!!! ERROR !!!)";
                                    lineIndex += 1;
                                    lines[lineIndex] = "(G17-G02,03-X軸,Y軸回転,X,Y異倍率は出来ません。)";
                                    lineIndex += 1;
                                    endPos = pos;
                                }
                            }
                        }
                        else if (plane == 18)
                        {
                            if (motionMode >= 2)
                            {
                                // Example: start Z0 X0 with K−5 and I0 on a full circle gives
                                // centerA (Z) −5 and centerB (X) 0.
                                if (cmdZ == prevZ & cmdX == prevX & hasKI)
                                {
                                    centerA = prevZ + arcK;
                                    centerB = prevX + arcI;
                                }
                                else if (cmdZ == prevZ & cmdX == prevX & !hasKI)
                                {
                                    lines[lineIndex] = "(!!! ERROR !!!)";
                                    lineIndex += 1;
                                    lines[lineIndex] = "(KIの値がないため計算出来ません。)";
                                    lineIndex += 1;
                                    endPos = pos;
                                }
                                else if (hasKI)
                                {
                                    centerA = prevZ + arcK;
                                    centerB = prevX + arcI;
                                }
                                else if (hasR)
                                {
                                    if (radius < 0)
                                    {
                                        radius -= 0.0005f;
                                    }
                                    else
                                    {
                                        radius += 0.0005f;
                                    }
                                    if (motionMode == 2)
                                    {
                                        if (((float)Math.Round(Math.Abs(radius) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow(cmdZ - prevZ, 2d) + Math.Pow(cmdX - prevX, 2d), 0.5), 2)))
                                        {
                                            centerA = (float)Math.Round(0.5f * (cmdZ - prevZ) + prevZ, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdX - prevX) + prevX, 2);
                                        }
                                        else if (radius > 0)
                                        {
                                            // With a positive R on G02, the centre is Z = mid Z +
                                            // shiftB and X = mid X − shiftA. Example: start Z0 X0,
                                            // end Z10 X0, R13 gives Z 5 and X −12.
                                            chordLength = (float)Math.Pow(Math.Pow(cmdZ - prevZ, 2d) + Math.Pow(cmdX - prevX, 2d), 0.5);
                                            centerDistance = (float)Math.Pow(Math.Pow(radius, 2d) - Math.Pow(0.5f * chordLength, 2d), 0.5);
                                            shiftA = (cmdZ - prevZ) * (centerDistance / chordLength);
                                            shiftB = (cmdX - prevX) * (centerDistance / chordLength);
                                            centerA = (float)Math.Round(0.5f * (cmdZ - prevZ) + prevZ + shiftB, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdX - prevX) + prevX - shiftA, 2);
                                        }
                                        else
                                        {
                                            chordLength = (float)Math.Pow(Math.Pow(cmdZ - prevZ, 2d) + Math.Pow(cmdX - prevX, 2d), 0.5);
                                            centerDistance = (float)Math.Pow(Math.Pow(radius, 2d) - Math.Pow(0.5f * chordLength, 2d), 0.5);
                                            shiftA = (cmdZ - prevZ) * (centerDistance / chordLength);
                                            shiftB = (cmdX - prevX) * (centerDistance / chordLength);
                                            centerA = (float)Math.Round(0.5f * (cmdZ - prevZ) + prevZ - shiftB, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdX - prevX) + prevX + shiftA, 2);
                                        }
                                    }
                                    else
                                    {
                                        if (((float)Math.Round(Math.Abs(radius) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow(cmdZ - prevZ, 2d) + Math.Pow(cmdX - prevX, 2d), 0.5), 2)))
                                        {
                                            centerA = (float)Math.Round(0.5f * (cmdZ - prevZ) + prevZ, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdX - prevX) + prevX, 2);
                                        }
                                        else if (radius > 0)
                                        {
                                            chordLength = (float)Math.Pow(Math.Pow(cmdZ - prevZ, 2d) + Math.Pow(cmdX - prevX, 2d), 0.5);
                                            centerDistance = (float)Math.Pow(Math.Pow(radius, 2d) - Math.Pow(0.5f * chordLength, 2d), 0.5);
                                            shiftA = (cmdZ - prevZ) * (centerDistance / chordLength);
                                            shiftB = (cmdX - prevX) * (centerDistance / chordLength);
                                            centerA = (float)Math.Round(0.5f * (cmdZ - prevZ) + prevZ - shiftB, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdX - prevX) + prevX + shiftA, 2);
                                        }
                                        else
                                        {
                                            chordLength = (float)Math.Pow(Math.Pow(cmdZ - prevZ, 2d) + Math.Pow(cmdX - prevX, 2d), 0.5);
                                            centerDistance = (float)Math.Pow(Math.Pow(radius, 2d) - Math.Pow(0.5f * chordLength, 2d), 0.5);
                                            shiftA = (cmdZ - prevZ) * (centerDistance / chordLength);
                                            shiftB = (cmdX - prevX) * (centerDistance / chordLength);
                                            centerA = (float)Math.Round(0.5f * (cmdZ - prevZ) + prevZ + shiftB, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdX - prevX) + prevX - shiftA, 2);
                                        }
                                    }

                                    // The NaN check covers all four R branches above, as in G17.
                                    if (float.IsNaN(centerA) | float.IsNaN(centerB))
                                    {
                                        lines[lineIndex] = "(!!! ERROR !!!)";
                                        lineIndex += 1;
                                        lines[lineIndex] = "(R？ 円弧の中心が計算できません。)";
                                        lineIndex += 1;
                                        endPos = pos;
                                    }
                                }
                                else
                                {
                                    lines[lineIndex] = "(!!! ERROR !!!)";
                                    lineIndex += 1;
                                    lines[lineIndex] = "(RKIの値がないため計算できません。)";
                                    lineIndex += 1;
                                    endPos = pos;
                                }
                            }

                            // The end point goes through the full transform, the same as in G17.
                            outX = cmdX;
                            outY = cmdY;
                            outZ = cmdZ;
                            if (baseX != 0 | baseY != 0 | baseZ != 0)
                                PointAffine_move(ref outX, ref outY, ref outZ, -1 * baseX, -1 * baseY, -1 * baseZ);
                            if (rotX != 0)
                                PointAffine_Xrote(ref outX, ref outY, ref outZ, rotX);
                            if (rotY != 0)
                                PointAffine_Yrote(ref outX, ref outY, ref outZ, rotY);
                            if (rotZ != 0)
                                PointAffine_Zrote(ref outX, ref outY, ref outZ, rotZ);
                            if (baseX != 0 | baseY != 0 | baseZ != 0)
                                PointAffine_move(ref outX, ref outY, ref outZ, baseX, baseY, baseZ);
                            if (scaleX != 1 | scaleY != 1 | scaleZ != 1)
                                PointAffine_zoom(ref outX, ref outY, ref outZ, scaleX, scaleY, scaleZ);
                            if (moveX != 0 | moveY != 0 | moveZ != 0)
                                PointAffine_move(ref outX, ref outY, ref outZ, moveX, moveY, moveZ);
                            if (motionMode >= 2)
                            {
                                // In G18 only a Y rotation keeps the arc in its plane. centerA
                                // holds Z and centerB holds X, so they are mapped back here.
                                if (rotZ == 0 & rotX == 0 & scaleX == scaleZ)
                                {
                                    centerX = centerB;
                                    // centerY is the end point's input Y, and no J word is set in
                                    // this branch.
                                    centerY = cmdY;
                                    centerZ = centerA;
                                    if (baseX != 0 | baseY != 0 | baseZ != 0)
                                        PointAffine_move(ref centerX, ref centerY, ref centerZ, -1 * baseX, -1 * baseY, -1 * baseZ);
                                    if (rotY != 0)
                                        PointAffine_Yrote(ref centerX, ref centerY, ref centerZ, rotY);
                                    if (baseX != 0 | baseY != 0 | baseZ != 0)
                                        PointAffine_move(ref centerX, ref centerY, ref centerZ, baseX, baseY, baseZ);
                                    if (scaleX != 1 | scaleY != 1 | scaleZ != 1)
                                        PointAffine_zoom(ref centerX, ref centerY, ref centerZ, scaleX, scaleY, scaleZ);
                                    if (moveX != 0 | moveY != 0 | moveZ != 0)
                                        PointAffine_move(ref centerX, ref centerY, ref centerZ, moveX, moveY, moveZ);
                                    if (centerX - prevOutX > 0.0005f | centerX - prevOutX < -0.0005f)
                                        iWord = "I" + numerical_check(1, (centerX - prevOutX).ToString());
                                    if (centerZ - prevOutZ > 0.0005f | centerZ - prevOutZ < -0.0005f)
                                        kWord = "K" + numerical_check(1, (centerZ - prevOutZ).ToString());
                                }
                                else
                                {
                                    // In G18 a Z or X rotation, or unequal X and Z scale, ends the
                                    // conversion here.
                                    lines[lineIndex] = "(!!! ERROR !!!)";
                                    lineIndex += 1;
                                    lines[lineIndex] = "(G18-G02,03-Z軸,X軸回転,Z,X異倍率は出来ません。)";
                                    lineIndex += 1;
                                    endPos = pos;
                                }
                            }
                        }
                        else
                        {
                            // Any plane value other than 17 or 18 runs these steps with (Y, Z) as
                            // the plane axes.
                            if (motionMode >= 2)
                            {
                                // Example: start Y0 Z0 with J5. and K0 on a full circle gives
                                // centre Y5, Z0.
                                if (cmdY == prevY & cmdZ == prevZ & hasJK)
                                {
                                    centerA = prevY + arcJ;
                                    centerB = prevZ + arcK;
                                }
                                else if (cmdY == prevY & cmdZ == prevZ & !hasJK)
                                {
                                    lines[lineIndex] = "(!!! ERROR !!!)";
                                    lineIndex += 1;
                                    lines[lineIndex] = "(JKの値がないため計算出来ません。)";
                                    lineIndex += 1;
                                    endPos = pos;
                                }
                                else if (hasJK)
                                {
                                    centerA = prevY + arcJ;
                                    centerB = prevZ + arcK;
                                }
                                else if (hasR)
                                {
                                    if (radius < 0)
                                    {
                                        radius -= 0.0005f;
                                    }
                                    else
                                    {
                                        radius += 0.0005f;
                                    }
                                    if (motionMode == 2)
                                    {
                                        if (((float)Math.Round(Math.Abs(radius) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow(cmdY - prevY, 2d) + Math.Pow(cmdZ - prevZ, 2d), 0.5), 2)))
                                        {
                                            centerA = (float)Math.Round(0.5f * (cmdY - prevY) + prevY, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdZ - prevZ) + prevZ, 2);
                                        }
                                        else if (radius > 0)
                                        {
                                            // With a positive R on G02, the centre is Y = mid Y +
                                            // shiftB and Z = mid Z − shiftA. Example: start Y0 Z0,
                                            // end Y10 Z0, R13 gives Y 5 and Z −12.
                                            chordLength = (float)Math.Pow(Math.Pow(cmdY - prevY, 2d) + Math.Pow(cmdZ - prevZ, 2d), 0.5);
                                            centerDistance = (float)Math.Pow(Math.Pow(radius, 2d) - Math.Pow(0.5f * chordLength, 2d), 0.5);
                                            shiftA = (cmdY - prevY) * (centerDistance / chordLength);
                                            shiftB = (cmdZ - prevZ) * (centerDistance / chordLength);
                                            centerA = (float)Math.Round(0.5f * (cmdY - prevY) + prevY + shiftB, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdZ - prevZ) + prevZ - shiftA, 2);
                                        }
                                        else
                                        {
                                            chordLength = (float)Math.Pow(Math.Pow(cmdY - prevY, 2d) + Math.Pow(cmdZ - prevZ, 2d), 0.5);
                                            centerDistance = (float)Math.Pow(Math.Pow(radius, 2d) - Math.Pow(0.5f * chordLength, 2d), 0.5);
                                            shiftA = (cmdY - prevY) * (centerDistance / chordLength);
                                            shiftB = (cmdZ - prevZ) * (centerDistance / chordLength);
                                            centerA = (float)Math.Round(0.5f * (cmdY - prevY) + prevY - shiftB, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdZ - prevZ) + prevZ + shiftA, 2);
                                        }
                                    }
                                    else
                                    {
                                        if (((float)Math.Round(Math.Abs(radius) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow(cmdY - prevY, 2d) + Math.Pow(cmdZ - prevZ, 2d), 0.5), 2)))
                                        {
                                            centerA = (float)Math.Round(0.5f * (cmdY - prevY) + prevY, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdZ - prevZ) + prevZ, 2);
                                        }
                                        else if (radius > 0)
                                        {
                                            chordLength = (float)Math.Pow(Math.Pow(cmdY - prevY, 2d) + Math.Pow(cmdZ - prevZ, 2d), 0.5);
                                            centerDistance = (float)Math.Pow(Math.Pow(radius, 2d) - Math.Pow(0.5f * chordLength, 2d), 0.5);
                                            shiftA = (cmdY - prevY) * (centerDistance / chordLength);
                                            shiftB = (cmdZ - prevZ) * (centerDistance / chordLength);
                                            centerA = (float)Math.Round(0.5f * (cmdY - prevY) + prevY - shiftB, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdZ - prevZ) + prevZ + shiftA, 2);
                                        }
                                        else
                                        {
                                            chordLength = (float)Math.Pow(Math.Pow(cmdY - prevY, 2d) + Math.Pow(cmdZ - prevZ, 2d), 0.5);
                                            centerDistance = (float)Math.Pow(Math.Pow(radius, 2d) - Math.Pow(0.5f * chordLength, 2d), 0.5);
                                            shiftA = (cmdY - prevY) * (centerDistance / chordLength);
                                            shiftB = (cmdZ - prevZ) * (centerDistance / chordLength);
                                            centerA = (float)Math.Round(0.5f * (cmdY - prevY) + prevY + shiftB, 2);
                                            centerB = (float)Math.Round(0.5f * (cmdZ - prevZ) + prevZ - shiftA, 2);
                                        }
                                    }
                                    // The NaN check covers the four G19 R branches.
                                    if (float.IsNaN(centerA) | float.IsNaN(centerB))
                                    {
                                        lines[lineIndex] = "(!!! ERROR !!!)";
                                        lineIndex += 1;
                                        lines[lineIndex] = "(R？ 円弧の中心が計算できません。)";
                                        lineIndex += 1;
                                        endPos = pos;
                                    }
                                }
                                else
                                {
                                    // Reached in G19 arc mode when the end differs from the start
                                    // but the line gives neither J/K nor R.
                                    lines[lineIndex] = "(!!! ERROR !!!)";
                                    lineIndex += 1;
                                    lines[lineIndex] = "(RJKの値がないため計算できません。)";
                                    lineIndex += 1;
                                    endPos = pos;
                                }
                            }

                            // The end point goes through the full transform here too.
                            outX = cmdX;
                            outY = cmdY;
                            outZ = cmdZ;
                            if (baseX != 0 | baseY != 0 | baseZ != 0)
                                PointAffine_move(ref outX, ref outY, ref outZ, -1 * baseX, -1 * baseY, -1 * baseZ);
                            if (rotX != 0)
                                PointAffine_Xrote(ref outX, ref outY, ref outZ, rotX);
                            if (rotY != 0)
                                PointAffine_Yrote(ref outX, ref outY, ref outZ, rotY);
                            if (rotZ != 0)
                                PointAffine_Zrote(ref outX, ref outY, ref outZ, rotZ);
                            if (baseX != 0 | baseY != 0 | baseZ != 0)
                                PointAffine_move(ref outX, ref outY, ref outZ, baseX, baseY, baseZ);
                            if (scaleX != 1 | scaleY != 1 | scaleZ != 1)
                                PointAffine_zoom(ref outX, ref outY, ref outZ, scaleX, scaleY, scaleZ);
                            if (moveX != 0 | moveY != 0 | moveZ != 0)
                                PointAffine_move(ref outX, ref outY, ref outZ, moveX, moveY, moveZ);
                            if (motionMode >= 2)
                            {
                                // In G19 only an X rotation keeps the arc in its plane. centerA is
                                // Y and centerB is Z.
                                if (rotY == 0 & rotZ == 0 & scaleY == scaleZ)
                                {
                                    centerX = cmdX;
                                    centerY = centerA;
                                    centerZ = centerB;
                                    if (baseX != 0 | baseY != 0 | baseZ != 0)
                                        PointAffine_move(ref centerX, ref centerY, ref centerZ, -1 * baseX, -1 * baseY, -1 * baseZ);
                                    if (rotX != 0)
                                        PointAffine_Xrote(ref centerX, ref centerY, ref centerZ, rotX);
                                    if (baseX != 0 | baseY != 0 | baseZ != 0)
                                        PointAffine_move(ref centerX, ref centerY, ref centerZ, baseX, baseY, baseZ);
                                    if (scaleX != 1 | scaleY != 1 | scaleZ != 1)
                                        PointAffine_zoom(ref centerX, ref centerY, ref centerZ, scaleX, scaleY, scaleZ);
                                    if (moveX != 0 | moveY != 0 | moveZ != 0)
                                        PointAffine_move(ref centerX, ref centerY, ref centerZ, moveX, moveY, moveZ);
                                    // J is measured from the previous output Y and K from the
                                    // previous output Z.
                                    if (centerY - prevOutY > 0.0005f | centerY - prevOutY < -0.0005f)
                                        jWord = "J" + numerical_check(1, (centerY - prevOutY).ToString());
                                    if (centerZ - prevOutZ > 0.0005f | centerZ - prevOutZ < -0.0005f)
                                        kWord = "K" + numerical_check(1, (centerZ - prevOutZ).ToString());
                                }
                                else
                                {
                                    // In G19 a Y or Z rotation, or unequal Y and Z scale, ends the
                                    // conversion here.
                                    lines[lineIndex] = "(!!! ERROR !!!)";
                                    lineIndex += 1;
                                    lines[lineIndex] = "(G19-G02,03-Y軸,Z軸回転,Y,Z異倍率は出来ません。)";
                                    lineIndex += 1;
                                    endPos = pos;
                                }
                            }
                        }
                        // After G92, G54–G59 or G15, an axis written on the line is output even if
                        // its value did not change, so the setting line keeps its coordinates.
                        if (forceOutput)
                        {
                            // An axis the line does not name is still written when its transformed
                            // value moved.
                            if (hasX | outX != prevOutX)
                                xWord = "X" + numerical_check(1, outX.ToString());
                            if (hasY | outY != prevOutY)
                                yWord = "Y" + numerical_check(1, outY.ToString());
                            if (hasZ | outZ != prevOutZ)
                                zWord = "Z" + numerical_check(1, outZ.ToString());
                        }
                        else
                        {
                            // On an ordinary line an axis is written when its transformed value
                            // differs from the previous output, or when the input names it before
                            // it has been written once.
                            if (outX != prevOutX || (hasX && X_first)) 
                                xWord = "X" + numerical_check(1, outX.ToString());
                            // outY is compared even when the line names no Y. A transform step
                            // that moves outY on an X-only line therefore makes a Y word appear.
                            if (outY != prevOutY || (hasY && Y_first)) 
                                yWord = "Y" + numerical_check(1, outY.ToString());
                            if (outZ != prevOutZ || (hasZ && Z_first)) 
                                zWord = "Z" + numerical_check(1, outZ.ToString());
                        }
                    }
                    // False only after an error set endPos = pos on this pass. The line is then
                    // not written and the previous-point state is not advanced.
                    if (endPos != pos)
                    {
                        // Word order in the output is fixed: O, G, X, Y, Z, I, J, K, other words,
                        // then the comment.
                        gWord = G90_Again(ref G90_again, hasX || hasY || hasZ, gWord);
                        lines[lineIndex] = oWord + gWord + xWord + yWord + zWord + iWord + jWord + kWord + otherWord + commentWord;
                        // The buffers are emptied only here. After an error pass they stay filled,
                        // but the loop ends at once.
                        oWord = "";
                        gWord = "";
                        xWord = "";
                        yWord = "";
                        zWord = "";
                        iWord = "";
                        jWord = "";
                        kWord = "";
                        otherWord = "";
                        commentWord = "";
                        // pos steps past the newline that ended this line.
                        pos += 1;
                        // lineIndex now points to the slot for the next input line.
                        lineIndex += 1;
                        // Previous-point state advances only after a line has been written. Input
                        // values feed the next arc centre, output values the next I/J/K and change
                        // tests.
                        prevX = cmdX;
                        prevY = cmdY;
                        prevZ = cmdZ;
                        prevOutX = outX;
                        prevOutY = outY;
                        prevOutZ = outZ;
                        this.progressBar1.Value = CopyNum * lineCount + lineIndex;
                        // Example: a line that names X clears X_first for good, while Y_first and
                        // Z_first stay true until their axes are named.
                        X_first &= !hasX;
                        Y_first &= !hasY;
                        Z_first &= !hasZ;
                        hasX = false;
                        hasY = false;
                        hasZ = false;
                        hasIJ = false;
                        hasJK = false;
                        hasKI = false;
                        hasR = false;
                        // Arc offsets are cleared per line, so a later arc without I/J/K falls
                        // back to R or an error.
                        arcI = 0;
                        arcJ = 0;
                        arcK = 0;
                    }
                }
            }
            // string.Join writes the unset slots, which are null, as empty strings. Math.Max
            // covers a run that ended in error lines, where lineIndex can pass lineCount. A normal
            // run yields lineCount lines with no trailing newline.
            result = string.Join("\n", lines, 0, Math.Max(lineCount, lineIndex));
            // When copies are joined, end codes that were bracketed in the earlier copies are
            // restored in the last copy only.
            if (this.F115checkBoxCopySEcomm.Checked && this.F115checkBoxCopy.Checked)
            {
                // Only the last copy, where CopyNum equals CopyTotalNum, gets its end codes back.
                if (CopyNum == CopyTotalNum)
                {
                    // Each Replace acts on the whole text, so every bracketed M2, M02 or M30 in
                    // this copy is restored. The restore runs before the ')(' merge, so
                    // '(M30)(END)' becomes 'M30(END)' and is not merged.
                    result = result.Replace("(M2)", "M2");
                    result = result.Replace("(M02)", "M02");
                    result = result.Replace("(M30)", "M30");
                }
                // Comments that sit next to each other, such as a bracketed O number followed by a
                // comment, are merged into one with " - ".
                result = result.Replace(")(", " - ");
            }
            // After the last copy the bar is reset to zero.
            if (CopyNum == CopyTotalNum) this.progressBar1.Value = 0;
            // Example of the merge above: '(O100)(PART A)' is returned as '(O100 - PART A)'.
            return result;
        }
    }
}
