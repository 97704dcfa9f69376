/*
 * Converts NC program text held by the form in two ways. XYABS rewrites the text in richTextBox2
 * so that X and Y words given under G91 become absolute values, tracked from a running position.
 * NcData_Reverse reads CAM_text and splits it into words using "⇒" marks. It rebuilds each line in
 * a fixed word order, turns G02/G03 R words into I/J centres in the G17 plane, and for each
 * G41/G42 block appends a reversed incremental second cut and an optional forward third cut. The
 * "(G91-INC)" marker that NcData_Reverse writes is removed again by XYABS. The remaining handlers
 * swap settings and labels and open Form8.
 */
using System;
using System.Linq;

namespace WindowsFormsApplication1 {
    public partial class Form1 : System.Windows.Forms.Form {
        /// <summary>
        /// Scans the whole text of richTextBox2 one token at a time and rebuilds each line into
        /// convLines. A G90/G91 state carries across lines, while a G28/G30 flag lasts only for the
        /// current line. Under G91, X and Y values are added onto a running position and written as
        /// absolute values. The rest of the text is copied as read, and a final pass of G-code
        /// replacements is applied before the text is written back.
        /// </summary>
        private void XYABS() {
            // countGyou is a form field; the line count sizes convLines and sets the progress bar
            // range.
            countGyou = richTextBox2.Lines.Length;
            int countGyouP = countGyou;
            int countGyouN = 0;
            int convGyouNum = 0;
            int mojiCount = 0;
            // One slot per source line; tokens are appended to the slot of the current line, and a
            // slot that was never written joins as an empty line.
            string[] convLines = new string[countGyouP];
            string convText;
            int hyojimode;
            int mdCurrentOUT;
            int sRetu = 0;
            string mojimoji = "";
            string convTextLine = "";
            // Fixed at "XY" in this method, so both X and Y words take the running-position branch
            // below.
            string mosMode = "XY";
            int milMos_x, milMos_y, milMos_G;
            // Set to 28 once G28 or G30 is read on the current line, so X and Y on that line are
            // written as read; cleared at every line advance.
            byte milMosMode = 0;
            // 1 after G91 and 0 after G90; not reset per line, so incremental mode lasts until the
            // next G90.
            byte milMosModePre = 0;
            byte gValue = 0;
            byte mojiCountP = 0;
            // 1 when the first digit after G is 0, so that a leading zero such as in G01 is kept
            // in the output.
            byte doubleDigit = 0;

            int kGyouCount;
            string kGyouABS;

            // Running absolute X; it starts at 0, so G91 moves read before any G90 value are
            // measured from zero.
            float milMosValueX = 0;

            float milMosValueY = 0;

            float milMosValueZ = 0;


            mojimoji = richTextBox2.Text;
            // Length bound for the scan; sRetu is the scan position, and Mid is always called with
            // sRetu + 1 as its start.
            mdCurrentOUT = mojimoji.Length;
            // One more than the line count, because convGyouNum can reach countGyouP before the
            // loops end.
            progressBar1.Maximum = countGyouP + 1;

            // Once the inner loop has used up the text, this loop only steps convGyouNum past
            // countGyouP so that the method can finish.
            while (!(convGyouNum > countGyouP)) {
                // Each pass handles one token at sRetu and leaves sRetu on the first character it
                // did not consume.
                while (!(mdCurrentOUT - 1 < sRetu)) {
                    convText = Mid(mojimoji, sRetu + 1, 1);
                    // Cleared on every pass; the "\n" case below tests it.
                    hyojimode = 0;
                    switch (convText) {
                        case "(":
                            kGyouCount = sRetu;
                            sRetu += 1;
                            convText = Mid(mojimoji, sRetu + 1, 1);
                            // Without a closing bracket the comment runs to the end of the text.
                            while (!convText.Equals(")") && convText != "") {
                                sRetu += 1;
                                convText = Mid(mojimoji, sRetu + 1, 1);
                            }

                            // Takes the text between "(" and the ")" that stopped the scan. The
                            // ")" is not consumed here; the default case copies it on the next
                            // pass. For "(AB)", kGyouCount is at "(", sRetu stops at ")", and
                            // "(AB" is appended here, then ")" is appended next.
                            kGyouABS = Mid(mojimoji, kGyouCount + 2, sRetu - kGyouCount - 1);
                            convLines[convGyouNum] = convLines[convGyouNum] + "(" + kGyouABS;
                            hyojimode = 1;
                            break;
                        case "G":
                            milMos_G = sRetu;
                            sRetu += 1;
                            convText = Mid(mojimoji, sRetu + 1, 1);
                            // Collects the run of digits after G; only digits count, so a sign or
                            // point ends the number. A 0 as the first digit sets doubleDigit.
                            while (Mid(mojimoji, sRetu + 1, 1) == "0" | Mid(mojimoji, sRetu + 1, 1) == "1"
                              | Mid(mojimoji, sRetu + 1, 1) == "2" | Mid(mojimoji, sRetu + 1, 1) == "3" | Mid(mojimoji, sRetu + 1, 1) == "4"
                              | Mid(mojimoji, sRetu + 1, 1) == "5" | Mid(mojimoji, sRetu + 1, 1) == "6" | Mid(mojimoji, sRetu + 1, 1) == "7"
                              | Mid(mojimoji, sRetu + 1, 1) == "8" | Mid(mojimoji, sRetu + 1, 1) == "9") {
                                if (Mid(mojimoji, sRetu + 1, 1) == "0" && mojiCountP == 0) {
                                    doubleDigit = 1;
                                }

                                sRetu += 1;
                                convText = Mid(mojimoji, sRetu + 1, 1);
                                mojiCountP = 1;
                            }

                            // A G with no digits, or a number above 255, is copied as read.
                            if (!byte.TryParse(Mid(mojimoji, milMos_G + 2, sRetu - milMos_G - 1), out gValue)) {
                                convLines[convGyouNum] = convLines[convGyouNum] + Mid(mojimoji, milMos_G + 1, sRetu - milMos_G);
                                mojiCountP = 0;
                                doubleDigit = 0;
                                hyojimode = 1;
                                break;
                            }

                            // G90 and G91 only switch the mode, while G28 and G30 mark the rest of
                            // the line so that its X/Y words are copied as read.
                            if (gValue == 90) {
                                milMosModePre = 0;
                            }
                            else if (gValue == 91) {
                                milMosModePre = 1;
                            }
                            else if (gValue == 28 || gValue == 30) {
                                milMosMode = 28;
                            }

                            // Rebuilds the word from its value: G01 gives "G01", G1 gives "G1",
                            // G001 gives "G01", and G00 gives "G00" (value 0 with a leading zero).
                            if (gValue < 10 && doubleDigit == 1) {
                                convLines[convGyouNum] = convLines[convGyouNum] + "G0" + gValue.ToString();
                            }
                            else {
                                convLines[convGyouNum] = convLines[convGyouNum] + "G" + gValue.ToString();
                            }

                            mojiCountP = 0;
                            doubleDigit = 0;
                            hyojimode = 1;
                            break;
                        case "X":
                            milMos_x = sRetu;
                            sRetu += 1;
                            convText = Mid(mojimoji, sRetu + 1, 1);
                            // Reads digits, points and minus signs. A point sets mojiCount to 1,
                            // which is passed to numerical_check with the value.
                            while (Mid(mojimoji, sRetu + 1, 1) == "0" | Mid(mojimoji, sRetu + 1, 1) == "1"
                              | Mid(mojimoji, sRetu + 1, 1) == "2" | Mid(mojimoji, sRetu + 1, 1) == "3" | Mid(mojimoji, sRetu + 1, 1) == "4"
                              | Mid(mojimoji, sRetu + 1, 1) == "5" | Mid(mojimoji, sRetu + 1, 1) == "6" | Mid(mojimoji, sRetu + 1, 1) == "7"
                              | Mid(mojimoji, sRetu + 1, 1) == "8" | Mid(mojimoji, sRetu + 1, 1) == "9" | Mid(mojimoji, sRetu + 1, 1) == "."
                              | Mid(mojimoji, sRetu + 1, 1) == "-") {
                                if (Mid(mojimoji, sRetu + 1, 1) == ".") {
                                    mojiCount = 1;
                                }

                                sRetu += 1;
                                convText = Mid(mojimoji, sRetu + 1, 1);
                            }

                            try {
                                if (mosMode == "X" | mosMode == "XY" | mosMode == "XZ" | mosMode == "XYZ") {
                                    if (milMosMode == 0) {
                                        // Under G91 the value is a delta added onto the running X:
                                        // with running X 10, X5 makes it 15, and "X" plus
                                        // numerical_check of "15" is written. Under G90 the value
                                        // replaces the running X.
                                        if (milMosModePre == 1) {
                                            milMosValueX = milMosValueX + float.Parse(Mid(mojimoji, milMos_x + 2, sRetu - milMos_x - 1));
                                        }
                                        else {
                                            milMosValueX = float.Parse(Mid(mojimoji, milMos_x + 2, sRetu - milMos_x - 1));
                                        }

                                        convLines[convGyouNum] = convLines[convGyouNum] + "X" + numerical_check(mojiCount, milMosValueX.ToString());
                                    }
                                    else {
                                        // On a G28/G30 line the value is written as read, but it
                                        // still replaces the running X, so later G91 moves add
                                        // onto it.
                                        milMosValueX = float.Parse(Mid(mojimoji, milMos_x + 2, sRetu - milMos_x - 1));
                                        convLines[convGyouNum] = convLines[convGyouNum] + "X" + numerical_check(mojiCount, milMosValueX.ToString());
                                    }
                                }
                                else {
                                    milMosValueZ = float.Parse(Mid(mojimoji, milMos_x + 2, sRetu - milMos_x - 1));
                                    convLines[convGyouNum] = convLines[convGyouNum] + "X" + numerical_check(mojiCount, milMosValueZ.ToString());
                                }
                            }
                            catch {
                                // 途中のエラーを確実に回避できてないのでここから追加
                                System.Windows.Forms.MessageBox.Show(System.Convert.ToString(convGyouNum + 1) + "行目の　X　に数値がありません");
                                // Reached when the characters after X do not parse, for example an
                                // X followed directly by a letter. The message gives the 1-based
                                // line number, a bare X is kept, and the running X is left
                                // unchanged.
                                convLines[convGyouNum] = convLines[convGyouNum] + "X";
                            }

                            // Reset so that a point in this word does not mark the next word.
                            mojiCount = 0;
                            hyojimode = 1;
                            break;
                        case "Y":
                            milMos_y = sRetu;
                            sRetu += 1;
                            convText = Mid(mojimoji, sRetu + 1, 1);
                            // Same handling as X, applied to the running Y.
                            while (Mid(mojimoji, sRetu + 1, 1) == "0" | Mid(mojimoji, sRetu + 1, 1) == "1"
                              | Mid(mojimoji, sRetu + 1, 1) == "2" | Mid(mojimoji, sRetu + 1, 1) == "3" | Mid(mojimoji, sRetu + 1, 1) == "4"
                              | Mid(mojimoji, sRetu + 1, 1) == "5" | Mid(mojimoji, sRetu + 1, 1) == "6" | Mid(mojimoji, sRetu + 1, 1) == "7"
                              | Mid(mojimoji, sRetu + 1, 1) == "8" | Mid(mojimoji, sRetu + 1, 1) == "9" | Mid(mojimoji, sRetu + 1, 1) == "."
                              | Mid(mojimoji, sRetu + 1, 1) == "-") {
                                if (Mid(mojimoji, sRetu + 1, 1) == ".") {
                                    mojiCount = 1;
                                }

                                sRetu += 1;
                                convText = Mid(mojimoji, sRetu + 1, 1);
                            }

                            try {
                                if (mosMode == "Y" | mosMode == "XY" | mosMode == "YZ" | mosMode == "XYZ") {
                                    if (milMosMode == 0)
                                    {
                                        if (milMosModePre == 1) {
                                            milMosValueY = milMosValueY + float.Parse(Mid(mojimoji, milMos_y + 2, sRetu - milMos_y - 1));
                                        }
                                        else {
                                            milMosValueY = float.Parse(Mid(mojimoji, milMos_y + 2, sRetu - milMos_y - 1));
                                        }

                                        convLines[convGyouNum] = convLines[convGyouNum] + "Y" + numerical_check(mojiCount, milMosValueY.ToString());
                                    }
                                    else {
                                        milMosValueY = float.Parse(Mid(mojimoji, milMos_y + 2, sRetu - milMos_y - 1));
                                        convLines[convGyouNum] = convLines[convGyouNum] + "Y" + numerical_check(mojiCount, milMosValueY.ToString());
                                    }
                                }
                                else {
                                    milMosValueZ = float.Parse(Mid(mojimoji, milMos_y + 2, sRetu - milMos_y - 1));
                                    convLines[convGyouNum] = convLines[convGyouNum] + "Y" + numerical_check(mojiCount, milMosValueZ.ToString());
                                }
                            }
                            catch {
                                // 途中のエラーを確実に回避できてないのでここから追加
                                System.Windows.Forms.MessageBox.Show(System.Convert.ToString(convGyouNum + 1) + "行目の　Y　に数値がありません");
                                convLines[convGyouNum] = convLines[convGyouNum] + "Y";
                            }

                            mojiCount = 0;
                            hyojimode = 1;
                            break;
                        // Reached only for a newline that the check after the previous token did
                        // not consume, that is, a blank line or a newline at the very start.
                        // hyojimode was cleared at the top of this pass, so this branch is taken
                        // each time. The blank line's slot is set to "", and each further
                        // consecutive newline gets its own empty slot.
                        case "\n":
                            if (hyojimode == 0) {
                                convLines[convGyouNum] = "";
                                sRetu += 1;
                                convGyouNum += 1;
                                // Clears the G28/G30 flag so that it affects only its own line.
                                milMosMode = 0;
                                progressBar1.Value = convGyouNum;
                                convText = Mid(mojimoji, sRetu + 1, 1);
                                while (convText == "\n") {
                                    convGyouNum += 1;
                                    progressBar1.Value = convGyouNum;
                                    convLines[convGyouNum] = "";
                                    sRetu += 1;
                                    convText = Mid(mojimoji, sRetu + 1, 1);
                                }
                            }

                            hyojimode = 0;
                            break;
                        default:
                            // Every other character is copied one at a time: other letters and
                            // their digits, spaces, ")" and words such as Z.
                            convLines[convGyouNum] = convLines[convGyouNum] + Mid(mojimoji, sRetu + 1, 1);
                            sRetu += 1;
                            hyojimode = 1;
                            break;
                    }

                    countGyouN = mojimoji.IndexOf('\n', sRetu);
                    if (countGyouN == sRetu) {
                        convGyouNum += 1;
                        sRetu += 1;
                        milMosMode = 0;
                    }

                    progressBar1.Value = convGyouNum;
                }

                convGyouNum += 1;
                milMosMode = 0;
            }

            // Each line's text was built without its newline, so the lines are joined back with
            // "\n".
            convTextLine = string.Join("\n", convLines);
            convText = convTextLine;

            // Removes the marker that NcData_Reverse places before incremental passes. This must
            // run before the G91 replacement, which would otherwise turn the marker into
            // "(G90-INC)".
            convText = convText.Replace("(G91-INC)", "");
            // X and Y are now absolute, so every G91 becomes G90, including any inside comments.
            convText = convText.Replace("G91", "G90");
            // Words on G28/G30 lines were copied as read, so a G90 next to G28 or G30 (joined or
            // with one space, in either order) is set back to G91. These replacements must follow
            // the global G91 change, which would otherwise undo them.
            convText = convText.Replace("G90G28", "G91G28");
            convText = convText.Replace("G90G30", "G91G30");
            convText = convText.Replace("G28G90", "G28G91");
            convText = convText.Replace("G30G90", "G30G91");
            convText = convText.Replace("G90 G28", "G91 G28");
            convText = convText.Replace("G90 G30", "G91 G30");
            convText = convText.Replace("G28 G90", "G28 G91");
            convText = convText.Replace("G30 G90", "G30 G91");
            // The converted text replaces the box contents, and the progress bar is reset.
            richTextBox2.Text = convText;
            progressBar1.Value = 0;
        }

        /// <summary>
        /// Reads CAM_text, marks each handled word with "⇒", and rebuilds every line in the order N
        /// G X Y Z I J S F T (A) M, followed by any text that was not handled. It tracks the start
        /// and end point of each axis. For G02/G03 in G17 it turns R into I/J. Between G41/G42 and
        /// G40 it collects reversed moves for a second cut and forward copies for a third. The
        /// result goes through Modality_B into richTextBox2, and CAM_text is emptied.
        /// </summary>
        private void NcData_Reverse() {
            int convGyouNum = 0;
            string c;
            string currentG = "";
            int convText = 0;
            int hyojimode = 0;
            int retu = 0;
            int closeBracket = 0;
            string convTextLine = "";
            // Ametsu[axis, 0] is the line's start point and Ametsu[axis, 1] its end point, for
            // axes 0 X, 1 Y and 2 Z, both absolute; at each line end, the end is copied into the
            // start.
            float[,] Ametsu = new float[3, 2];
            Ametsu[0, 0] = 0f;
            Ametsu[0, 1] = 0f;
            Ametsu[1, 0] = 0f;
            Ametsu[1, 1] = 0f;
            Ametsu[2, 0] = 0f;
            Ametsu[2, 1] = 0f;
            float milMosValueI = 0;
            float milMosValueJ = 0;
            float milMosValueR = 0;
            // Held as a float, so the G number is parsed with float.Parse and compared by value.
            float milMos_G = 0;
            string txtX = "";
            string txtY = "";
            string txtZ = "";
            string txtI = "";
            string txtJ = "";
            string txtF = "";
            string txtS = "";
            string txtT = "";
            string txtM = "";
            string txtN = "";
            // Collects every G word of the line in the order read.
            string txtG_kihon = "";
            // Collects text that is not a handled word (unmarked letters with their values, K
            // words, comments) together with messages; it is written at the end of the line.
            string txtIs_G = "";
            // The reverse-pass X, Y and Z words hold the negated delta of their axis.
            string txtX_G = "";
            string txtY_G = "";
            string txtZ_G = "";
            string txtA = "";
            // A word for the reverse pass: the A value negated.
            string txtA10 = "";
            string txtI_G = "";
            string txtJ_G = "";
            // True under G90 and false after G91; it carries across lines.
            bool zenZaiHyouji = true;
            // Current plane, 17 to 19; R is converted only when it is 17.
            int plusMinus = 17;
            // Current motion code, 0 to 3; it carries across lines and starts at 0.
            int gofstlcl = 0;
            // Current compensation code, 40 to 42, starting at 40.
            int gofstrr = 40;
            // Latches 41 or 42 when compensation is turned on and keeps it through the block until
            // the G40 line is handled, which sets it back to 0.
            int gofstrrOut = 0;
            bool feature_R_writeout = false;
            bool feature_I_J_writeout = false;
            float jyusinX = 0f;
            float jyusinY = 0f;
            float hojouZensansyutuG = 0f;
            float hojouZensansyutu1 = 0f;
            float hojouZensansyutu2 = 0f;
            float Cos1, Cos2, Cos3, Cos4;
            // True until the first line of a compensation block has been handled, and set back to
            // true when that block closes.
            bool is1stCutOnly = true;

            // All original spaces are removed first, so the only spaces left are the ones inserted
            // below, and they mark where each value ends.
            CAM_text = CAM_text.Replace(" ", "");

            // ■ここから一文字づつ読んで"⇒"を挿入していく
            CAM_text += "\n";
            // Collapses runs of newlines; a run of five becomes two after the first replacement
            // and one after the last.
            CAM_text = CAM_text.Replace("\n\n\n\n", "\n");
            CAM_text = CAM_text.Replace("\n\n\n", "\n");
            CAM_text = CAM_text.Replace("\n\n", "\n");
            // Counts newlines, which gives the line count; the appended "\n" makes sure the last
            // line ends in one and is counted.
            int outArrayCount = CAM_text.Length - CAM_text.Replace("\n", "").Length;
            string[] outArray = new string[outArrayCount];
            // outArrayG01Tmp holds reversed second-cut lines, filled from the back;
            // outArrayG01Tmp2 holds forward third-cut lines by line index.
            string[] outArrayG01Tmp = new string[outArrayCount];
            string[] outArrayG01Tmp2 = new string[outArrayCount];
            // Two-letter codes become single placeholder characters so that the later splits on H,
            // D, A, B and C cannot cut them apart; they are restored after the loop. The space in
            // front makes them pass-through text.
            CAM_text = CAM_text.Replace("HA", " 蝶");
            CAM_text = CAM_text.Replace("HB", " 諜");
            CAM_text = CAM_text.Replace("HC", " 牒");
            CAM_text = CAM_text.Replace("DA", " 硅");
            CAM_text = CAM_text.Replace("DB", " 珪");
            CAM_text = CAM_text.Replace("DC", " 畦");
            // Stray arrows are removed because "⇒" is the word marker from here on.
            CAM_text = CAM_text.Replace("⇒", "");
            // A space alone is put before symbols and unhandled letters. The space ends the
            // previous value, but no "⇒" is added, so this text is later collected into txtIs_G.
            CAM_text = CAM_text.Replace("#", " #");
            CAM_text = CAM_text.Replace("$", " $");
            CAM_text = CAM_text.Replace("=", " =");
            CAM_text = CAM_text.Replace("!", " !");
            CAM_text = CAM_text.Replace("*", " *");
            CAM_text = CAM_text.Replace("+", " +");
            // " ⇒" goes before each handled letter, before "(" and before the newline, so
            // "G01X12.5\n" becomes " ⇒G01 ⇒X12.5 ⇒\n". K is also marked but has no case below.
            CAM_text = CAM_text.Replace("(", " ⇒(");
            CAM_text = CAM_text.Replace("A", " ⇒A");
            CAM_text = CAM_text.Replace("B", " B");
            CAM_text = CAM_text.Replace("C", " C");
            CAM_text = CAM_text.Replace("D", " D");
            CAM_text = CAM_text.Replace("E", " E");
            CAM_text = CAM_text.Replace("F", " ⇒F");
            CAM_text = CAM_text.Replace("G", " ⇒G");
            CAM_text = CAM_text.Replace("H", " H");
            CAM_text = CAM_text.Replace("I", " ⇒I");
            CAM_text = CAM_text.Replace("J", " ⇒J");
            CAM_text = CAM_text.Replace("K", " ⇒K");
            CAM_text = CAM_text.Replace("L", " L");
            CAM_text = CAM_text.Replace("M", " ⇒M");
            CAM_text = CAM_text.Replace("N", " ⇒N");
            CAM_text = CAM_text.Replace("O", " O");
            CAM_text = CAM_text.Replace("P", " P");
            CAM_text = CAM_text.Replace("Q", " Q");
            CAM_text = CAM_text.Replace("R", " ⇒R");
            CAM_text = CAM_text.Replace("S", " ⇒S");
            CAM_text = CAM_text.Replace("T", " ⇒T");
            CAM_text = CAM_text.Replace("U", " U");
            CAM_text = CAM_text.Replace("V", " V");
            CAM_text = CAM_text.Replace("W", " W");
            CAM_text = CAM_text.Replace("X", " ⇒X");
            CAM_text = CAM_text.Replace("Y", " ⇒Y");
            CAM_text = CAM_text.Replace("Z", " ⇒Z");
            CAM_text = CAM_text.Replace("\n", " ⇒\n");
            // Reused as the length bound for the scan.
            hyojimode = CAM_text.Length;
            int indexOfTmp = 0;

            // Each pass finds the next "⇒" from convText, adds the text skipped since the last
            // pass to txtIs_G without newlines, and dispatches on the character after the mark.
            while (hyojimode > convText) {
                // ******* 何文字目の⇒かを指定
                indexOfTmp = convText;
                convText = CAM_text.IndexOf("⇒", convText);
                // No marks remain once the final newline's mark has been handled.
                if (convText < 0)
                    break;
                txtIs_G += Mid_A(CAM_text, indexOfTmp, convText - indexOfTmp);
                txtIs_G = txtIs_G.Replace("\n", "");
                c = Mid_A(CAM_text, convText + 1, 1);
                // A marked letter with no case here, such as K, is not consumed: this pass only
                // steps past "⇒", and the next pass copies the letter and its value into txtIs_G.
                switch (c ?? "") {
                    case "(":
                        {
                            closeBracket = convText;
                            // When no ")" comes before the line end, the comment is taken up to
                            // the space before " ⇒\n" and a ")" is added; otherwise it is taken
                            // through the ")". In both cases the newline's mark is still found
                            // afterwards.
                            if (CAM_text.IndexOf(')', convText) < 0 || CAM_text.IndexOf(')', convText) > CAM_text.IndexOf('\n', convText)) {
                                convText = CAM_text.IndexOf(" ⇒\n", convText);
                                txtIs_G += Mid_A(CAM_text, closeBracket + 1, convText - closeBracket - 1) + ")";
                            }
                            else {
                                convText = CAM_text.IndexOf(')', convText);
                                txtIs_G += Mid_A(CAM_text, closeBracket + 1, convText - closeBracket);
                                convText += 1;
                            }

                            break;
                        }

                    case "X":
                        {
                            // The value runs from two past the mark to the next space: in " ⇒G01
                            // ⇒X12.5 ⇒\n" the mark is at 6 and the space at 12, so Mid_A reads 4
                            // characters, "12.5".
                            retu = convText;
                            convText = CAM_text.IndexOf(" ", retu);
                            currentG = Mid_A(CAM_text, retu + 2, convText - retu - 2);
                            // A letter with no number, as before a macro variable, is kept as
                            // written; Modality_B reports the line afterwards.
                            if (currentG == "") { txtX = "X"; break; }
                            Ametsu[0, 1] = float.Parse(currentG);
                            // In G91 the value read is a delta. The reverse move is the negated
                            // delta, and the stored end point becomes absolute by adding the start
                            // point. A zero delta emits nothing for this axis, except on a G28 or
                            // G30 line, where the word names the axis that returns.
                            if (zenZaiHyouji == false) {
                                if (!(Ametsu[0, 1] == 0f) || txtG_kihon.Contains("G28") || txtG_kihon.Contains("G30")) {
                                    txtX_G = "X" + numerical_check(1, ((-1) * Ametsu[0, 1]).ToString());
                                    txtX = "X" + numerical_check(1, Ametsu[0, 1].ToString());
                                }

                                Ametsu[0, 1] = Ametsu[0, 1] + Ametsu[0, 0];
                            }
                            else {
                                // Under G90, with a start of X10, X25 gives txtX "X25" and txtX_G
                                // "X-15" (through numerical_check); the reverse word is written
                                // even when the delta is zero.
                                txtX_G = "X" + numerical_check(1, ((-1) * (Ametsu[0, 1] - Ametsu[0, 0])).ToString());
                                txtX = "X" + numerical_check(1, Ametsu[0, 1].ToString());
                            }

                            // Marks the line as having a move or centre word; R is converted only
                            // on such a line.
                            feature_I_J_writeout = true;
                            break;
                        }

                    case "Y":
                        {
                            // Same handling as X, for Y and Ametsu row 1.
                            retu = convText;
                            convText = CAM_text.IndexOf(" ", retu);
                            currentG = Mid_A(CAM_text, retu + 2, convText - retu - 2);
                            if (currentG == "") { txtY = "Y"; break; }
                            Ametsu[1, 1] = float.Parse(currentG);
                            if (zenZaiHyouji == false) {
                                if (!(Ametsu[1, 1] == 0f) || txtG_kihon.Contains("G28") || txtG_kihon.Contains("G30")) {
                                    txtY_G = "Y" + numerical_check(1, ((-1) * Ametsu[1, 1]).ToString());
                                    txtY = "Y" + numerical_check(1, Ametsu[1, 1].ToString());
                                }

                                Ametsu[1, 1] = Ametsu[1, 1] + Ametsu[1, 0];
                            }
                            else {
                                txtY_G = "Y" + numerical_check(1, ((-1) * (Ametsu[1, 1] - Ametsu[1, 0])).ToString());
                                txtY = "Y" + numerical_check(1, Ametsu[1, 1].ToString());
                            }

                            feature_I_J_writeout = true;
                            break;
                        }

                    case "Z":
                        {
                            // Same handling as X, for Z and Ametsu row 2; Z takes no part in the R
                            // conversion.
                            retu = convText;
                            convText = CAM_text.IndexOf(" ", retu);
                            currentG = Mid_A(CAM_text, retu + 2, convText - retu - 2);
                            if (currentG == "") { txtZ = "Z"; break; }
                            Ametsu[2, 1] = float.Parse(currentG);
                            if (zenZaiHyouji == false) {
                                if (!(Ametsu[2, 1] == 0f) || txtG_kihon.Contains("G28") || txtG_kihon.Contains("G30")) {
                                    txtZ_G = "Z" + numerical_check(1, ((-1) * Ametsu[2, 1]).ToString());
                                    txtZ = "Z" + numerical_check(1, Ametsu[2, 1].ToString());
                                }

                                Ametsu[2, 1] = Ametsu[2, 1] + Ametsu[2, 0];
                            }
                            else {
                                txtZ_G = "Z" + numerical_check(1, ((-1) * (Ametsu[2, 1] - Ametsu[2, 0])).ToString());
                                txtZ = "Z" + numerical_check(1, Ametsu[2, 1].ToString());
                            }

                            feature_I_J_writeout = true;
                            break;
                        }

                    case "I":
                        {
                            retu = convText;
                            convText = CAM_text.IndexOf(" ", retu);
                            currentG = Mid_A(CAM_text, retu + 2, convText - retu - 2);
                            if (currentG == "") { txtI = txtI + "I"; break; }
                            milMosValueI = float.Parse(currentG);
                            txtI = txtI + "I" + currentG;
                            feature_I_J_writeout = true;
                            break;
                        }

                    case "J":
                        {
                            retu = convText;
                            convText = CAM_text.IndexOf(" ", retu);
                            currentG = Mid_A(CAM_text, retu + 2, convText - retu - 2);
                            if (currentG == "") { txtJ = txtJ + "J"; break; }
                            milMosValueJ = float.Parse(currentG);
                            txtJ = txtJ + "J" + currentG;
                            feature_I_J_writeout = true;
                            break;
                        }

                    case "R":
                        {
                            retu = convText;
                            convText = CAM_text.IndexOf(" ", retu);
                            currentG = Mid_A(CAM_text, retu + 2, convText - retu - 2);
                            if (currentG == "") { txtI = txtI + "R"; break; }
                            // The value is kept for the conversion at the line end. Under G02/G03
                            // it leaves the output and is replaced by I/J, or by the message text.
                            milMosValueR = float.Parse(currentG);
                            feature_R_writeout = true;
                            // Only an arc turns R into I/J; under G00 or G01, as in a drilling
                            // cycle's R point, the word is kept.
                            if (gofstlcl < 2) txtI = txtI + "R" + currentG;
                            break;
                        }

                    case "G":
                        {
                            retu = convText;
                            convText = CAM_text.IndexOf(" ", retu);
                            currentG = Mid_A(CAM_text, retu + 2, convText - retu - 2);
                            // A G with no digits, as before a macro variable, is copied as read.
                            if (currentG == "") { txtG_kihon += "G"; break; }
                            milMos_G = float.Parse(currentG);
                            // G91 and G90 switch how X, Y and Z values are read from here on.
                            if (milMos_G == 91) {
                                zenZaiHyouji = false;
                                txtG_kihon += "G91";
                            }
                            else if (milMos_G == 90) {
                                zenZaiHyouji = true;
                                txtG_kihon += "G90";
                            }
                            else if (milMos_G >= 0 && milMos_G <= 3)
                            {
                                gofstlcl = (int)milMos_G;
                                txtG_kihon = txtG_kihon + "G0" + gofstlcl.ToString();
                            }
                            else if (milMos_G >= 17 && milMos_G <= 19) // G17-G19
                            {
                                plusMinus = (int)milMos_G;
                                txtG_kihon = txtG_kihon + "G" + plusMinus.ToString();
                            }
                            else if (milMos_G >= 40 && milMos_G <= 42) // G40-G42
                            {
                                // G41/G42 are latched in gofstrrOut; G40 only sets gofstrr, and
                                // the pair is tested at the line end.
                                if (milMos_G == 41 || milMos_G == 42)
                                {
                                    gofstrrOut = (int)milMos_G;
                                }

                                gofstrr = (int)milMos_G;
                                txtG_kihon = txtG_kihon + "G" + currentG;
                            }
                            else {
                                txtG_kihon = txtG_kihon + "G" + currentG;
                            }

                            break;
                        }

                    case "A":
                        {
                            retu = convText;
                            convText = CAM_text.IndexOf(" ", retu);
                            currentG = Mid_A(CAM_text, retu + 2, convText - retu - 2);
                            // The reverse A is the value negated, not a delta: A30 gives A-30
                            // through numerical_check. An A with no number becomes a marker
                            // comment followed by a line break.
                            if (currentG != "") {
                                txtA = "A" + currentG;
                                txtA10 = "A" + numerical_check(1, ((-1f) * float.Parse(currentG)).ToString());
                            }
                            else
                                txtA = "A(A？)\n";

                            break;
                        }

                    // S, T, N, F and M are copied as read; a second one of the same letter on a
                    // line replaces the first.
                    case "S":
                        {
                            retu = convText;
                            convText = CAM_text.IndexOf(" ", retu);
                            currentG = Mid_A(CAM_text, retu + 2, convText - retu - 2);
                            txtS = "S" + currentG;
                            break;
                        }

                    case "T":
                        {
                            retu = convText;
                            convText = CAM_text.IndexOf(" ", retu);
                            currentG = Mid_A(CAM_text, retu + 2, convText - retu - 2);
                            txtT = "T" + currentG;
                            break;
                        }

                    case "N":
                        {
                            retu = convText;
                            convText = CAM_text.IndexOf(" ", retu);
                            currentG = Mid_A(CAM_text, retu + 2, convText - retu - 2);
                            txtN = "N" + currentG;
                            break;
                        }

                    case "F":
                        {
                            retu = convText;
                            convText = CAM_text.IndexOf(" ", retu);
                            currentG = Mid_A(CAM_text, retu + 2, convText - retu - 2);
                            txtF = "F" + currentG;
                            break;
                        }

                    case "M":
                        {
                            retu = convText;
                            convText = CAM_text.IndexOf(" ", retu);
                            currentG = Mid_A(CAM_text, retu + 2, convText - retu - 2);
                            txtM = "M" + currentG;
                            break;
                        }

                    // Line end: converts R, builds the output line and the cut passes, then resets
                    // the per-line state.
                    case "\n":
                        {
                            // **************** R指定を中心指定Iに変更する*********************
                            if (feature_I_J_writeout)
                            {
                                // R is converted only on a line with a move word, under G02 or
                                // G03, in the G17 plane.
                                if (feature_R_writeout) {
                                    if (gofstlcl == 2) // G02
                                    {
                                        if (plusMinus == 17) {
                                            // Cos1 and Cos2 are the chord from the start to the
                                            // end point.
                                            Cos1 = Ametsu[0, 1] - Ametsu[0, 0];
                                            Cos2 = Ametsu[1, 1] - Ametsu[1, 0];
                                            // Half-circle case: 2|R| equals the chord length
                                            // rounded to 2 places, so the centre is the chord's
                                            // midpoint. From (0,0) to (10,0) with R5 the centre is
                                            // (5,0), giving I5.000 and no J.
                                            if (System.Math.Abs(milMosValueR) * 2f == (float)System.Math.Round(System.Math.Pow(System.Math.Pow(Cos1, 2d) + System.Math.Pow(Cos2, 2d), 0.5d), 2)) {
                                                // 2点の距離(直径)とR(直径値)が等しく、180°
                                                jyusinX = (float)System.Math.Round((double)(0.5f * Cos1 + Ametsu[0, 0]), 2);
                                                jyusinY = (float)System.Math.Round((double)(0.5f * Cos2 + Ametsu[1, 0]), 2);
                                            }
                                            else if (milMosValueR > 0f) {
                                                // 角度180°足りないとき
                                                Cos3 = (float)System.Math.Pow(System.Math.Pow(Cos1, 2d) + System.Math.Pow(Cos2, 2d), 0.5d);
                                                Cos4 = (float)System.Math.Pow(System.Math.Pow(milMosValueR, 2d) - System.Math.Pow(0.5f * Cos3, 2d), 0.5d);
                                                hojouZensansyutuG = Cos1 * (Cos4 / Cos3);
                                                hojouZensansyutu1 = Cos2 * (Cos4 / Cos3);
                                                jyusinX = (float)System.Math.Round((double)(0.5f * Cos1 + Ametsu[0, 0] + hojouZensansyutu1), 2);
                                                jyusinY = (float)System.Math.Round((double)(0.5f * Cos2 + Ametsu[1, 0] - hojouZensansyutuG), 2);
                                            }
                                            else {
                                                // A negative R puts the centre on the other side:
                                                // the same points with R-5 give the centre (3,4).
                                                Cos3 = (float)System.Math.Pow(System.Math.Pow(Cos1, 2d) + System.Math.Pow(Cos2, 2d), 0.5d);
                                                Cos4 = (float)System.Math.Pow(System.Math.Pow(milMosValueR, 2d) - System.Math.Pow(0.5f * Cos3, 2d), 0.5d);
                                                hojouZensansyutuG = Cos1 * (Cos4 / Cos3);
                                                hojouZensansyutu2 = Cos2 * (Cos4 / Cos3);
                                                jyusinX = (float)System.Math.Round((double)(0.5f * Cos1 + Ametsu[0, 0] - hojouZensansyutu2), 2);
                                                jyusinY = (float)System.Math.Round((double)(0.5f * Cos2 + Ametsu[1, 0] + hojouZensansyutuG), 2);
                                            }

                                            // The given R is kept for the message, and
                                            // milMosValueR becomes half the chord, the smallest R
                                            // that can join the two points.
                                            hojouZensansyutu1 = milMosValueR;
                                            milMosValueR = (float)(System.Math.Round(System.Math.Pow(System.Math.Pow(Cos1, 2d) + System.Math.Pow(Cos2, 2d), 0.5d), 2) / 2.0);
                                            // NaN appears when R is shorter than half the chord
                                            // (the root of a negative) or when the start equals
                                            // the end (a zero chord gives 0 times infinity). With
                                            // a chord of 10 and R4, the message asks for an R
                                            // above 5.000 and "R5.000(I?J?)" is written.
                                            if (double.IsNaN(jyusinX)) {
                                                System.Windows.Forms.MessageBox.Show((convGyouNum + 1).ToString() + "行目(G02)のR" + hojouZensansyutu1.ToString() + "が繋がりません。\n可能であれば、Rを" + milMosValueR.ToString("F3") + "より大きくして下さい。");
                                                txtIs_G = txtIs_G + "R" + milMosValueR.ToString("F3") + "(I?J?)";
                                            }
                                            else if (double.IsNaN(jyusinY)) {
                                                System.Windows.Forms.MessageBox.Show((convGyouNum + 1).ToString() + "行目(G02)のR" + hojouZensansyutu1.ToString() + "が繋がりません。\n可能であれば、Rを" + milMosValueR.ToString("F3") + "より大きくして下さい。");
                                                txtIs_G = txtIs_G + "R" + milMosValueR.ToString("F3") + "(I?J?)";
                                            }
                                            else {
                                                // I/J are the centre minus the start, kept in
                                                // milMosValueI/J for the reverse arc; a zero
                                                // component is not written.
                                                milMosValueI = jyusinX - Ametsu[0, 0];
                                                milMosValueJ = jyusinY - Ametsu[1, 0];
                                                if (!(jyusinX - Ametsu[0, 0] == 0f))
                                                    txtI = "I" + (jyusinX - Ametsu[0, 0]).ToString("F3");
                                                if (!(jyusinY - Ametsu[1, 0] == 0f))
                                                    txtJ = "J" + (jyusinY - Ametsu[1, 0]).ToString("F3");
                                            }
                                        }
                                    }
                                    else if (gofstlcl == 3) {
                                        if (plusMinus == 17) {
                                            // Same construction for G03 with the offsets mirrored:
                                            // from (0,0) to (6,0) with R5 the centre is (3,4),
                                            // giving I3.000 J4.000.
                                            Cos1 = Ametsu[0, 1] - Ametsu[0, 0];
                                            Cos2 = Ametsu[1, 1] - Ametsu[1, 0];
                                            if (System.Math.Abs(milMosValueR) * 2f == (float)System.Math.Round(System.Math.Pow(System.Math.Pow(Cos1, 2d) + System.Math.Pow(Cos2, 2d), 0.5d), 2)) {
                                                // 2点の距離(直径)とR(直径値)が等しく、180°
                                                jyusinX = (float)System.Math.Round((double)(0.5f * Cos1 + Ametsu[0, 0]), 2);
                                                jyusinY = (float)System.Math.Round((double)(0.5f * Cos2 + Ametsu[1, 0]), 2);
                                            }
                                            else if (milMosValueR > 0f) {
                                                // 角度180°足りないとき
                                                Cos3 = (float)System.Math.Pow(System.Math.Pow(Cos1, 2d) + System.Math.Pow(Cos2, 2d), 0.5d);
                                                Cos4 = (float)System.Math.Pow(System.Math.Pow(milMosValueR, 2d) - System.Math.Pow(0.5f * Cos3, 2d), 0.5d);
                                                hojouZensansyutuG = Cos1 * (Cos4 / Cos3);
                                                hojouZensansyutu1 = Cos2 * (Cos4 / Cos3);
                                                jyusinX = (float)System.Math.Round((double)(0.5f * Cos1 + Ametsu[0, 0] - hojouZensansyutu1), 2);
                                                jyusinY = (float)System.Math.Round((double)(0.5f * Cos2 + Ametsu[1, 0] + hojouZensansyutuG), 2);
                                            }
                                            else {
                                                Cos3 = (float)System.Math.Pow(System.Math.Pow(Cos1, 2d) + System.Math.Pow(Cos2, 2d), 0.5d);
                                                Cos4 = (float)System.Math.Pow(System.Math.Pow(milMosValueR, 2d) - System.Math.Pow(0.5f * Cos3, 2d), 0.5d);
                                                hojouZensansyutuG = Cos1 * (Cos4 / Cos3);
                                                hojouZensansyutu2 = Cos2 * (Cos4 / Cos3);
                                                jyusinX = (float)System.Math.Round((double)(0.5f * Cos1 + Ametsu[0, 0] + hojouZensansyutu2), 2);
                                                jyusinY = (float)System.Math.Round((double)(0.5f * Cos2 + Ametsu[1, 0] - hojouZensansyutuG), 2);
                                            }

                                            hojouZensansyutu1 = milMosValueR;
                                            milMosValueR = (float)(System.Math.Round(System.Math.Pow(System.Math.Pow(Cos1, 2d) + System.Math.Pow(Cos2, 2d), 0.5d), 2) / 2.0);
                                            if (double.IsNaN(jyusinX)) {
                                                System.Windows.Forms.MessageBox.Show((convGyouNum + 1).ToString() + "行目(G03)のR" + hojouZensansyutu1.ToString() + "が繋がりません。\n可能であれば、Rを" + milMosValueR.ToString("F3") + "より大きくして下さい。");
                                                txtIs_G = txtIs_G + "R" + milMosValueR.ToString("F3") + "(I?J?)";
                                            }
                                            else if (double.IsNaN(jyusinY)) {
                                                System.Windows.Forms.MessageBox.Show((convGyouNum + 1).ToString() + "行目(G03)のR" + hojouZensansyutu1.ToString() + "が繋がりません。\n可能であれば、Rを" + milMosValueR.ToString("F3") + "より大きくして下さい。");
                                                txtIs_G = txtIs_G + "R" + milMosValueR.ToString("F3") + "(I?J?)";
                                            }
                                            else {
                                                milMosValueI = jyusinX - Ametsu[0, 0];
                                                milMosValueJ = jyusinY - Ametsu[1, 0];
                                                if (!(jyusinX - Ametsu[0, 0] == 0f))
                                                    txtI = "I" + (jyusinX - Ametsu[0, 0]).ToString("F3");
                                                if (!(jyusinY - Ametsu[1, 0] == 0f))
                                                    txtJ = "J" + (jyusinY - Ametsu[1, 0]).ToString("F3");
                                            }
                                        }
                                    }
                                }
                            }

                            outArray[convGyouNum] = txtN + txtG_kihon + txtX + txtY + txtZ + txtI + txtJ + txtS + txtF + txtT + txtM + txtIs_G;
                            // Inside a compensation block: G41/G42 has been latched and not yet
                            // cancelled.
                            if (gofstrrOut > 40 && gofstrr > 40)
                            {
                                if (is1stCutOnly) {
                                    outArray[convGyouNum] = "(---1ST-CUT---S)\n" + txtN + txtG_kihon + txtX + txtY + txtZ + txtI + txtJ + txtS + txtF + txtT + txtA + txtM + txtIs_G;
                                    outArrayG01Tmp[outArrayCount - convGyouNum - 1] = "G40G01" + txtX_G + txtY_G + txtZ_G + txtI_G + txtJ_G + txtA10 + "\n"; // 後ろから入れる！
                                    is1stCutOnly = false;
                                }
                                else {
                                    outArray[convGyouNum] = txtN + txtG_kihon + txtX + txtY + txtZ + txtI + txtJ + txtS + txtF + txtT + txtA + txtM + txtIs_G;
                                    if (gofstlcl >= 2) {
                                        // For the reverse arc, a full circle (start equals end)
                                        // keeps its I/J. Otherwise the centre is measured from the
                                        // end point as start + I − end: the arc from (0,0) to
                                        // (6,0) with I3 J-4 reverses from (6,0) with I-3 J-4.
                                        if (Ametsu[0, 1] == Ametsu[0, 0] && Ametsu[1, 1] == Ametsu[1, 0]) // 始点と終了が同じだったら
                                        {
                                            txtI_G = txtI;
                                            txtJ_G = txtJ;
                                        }
                                        else {
                                            milMosValueI = Ametsu[0, 0] + milMosValueI - Ametsu[0, 1];
                                            milMosValueJ = Ametsu[1, 0] + milMosValueJ - Ametsu[1, 1];
                                            if (!(milMosValueI == 0f))
                                                txtI_G = "I" + numerical_check(1, milMosValueI.ToString());
                                            if (!(milMosValueJ == 0f))
                                                txtJ_G = "J" + numerical_check(1, milMosValueJ.ToString());
                                        }

                                        // The reverse arc runs the other way, so G02 becomes G03
                                        // and G03 becomes G02.
                                        if (gofstlcl == 2) {
                                            outArrayG01Tmp[outArrayCount - convGyouNum - 1] = "G03" + txtX_G + txtY_G + txtZ_G + txtI_G + txtJ_G + txtA10 + "\n";
                                        }
                                        else if (gofstlcl == 3) {
                                            outArrayG01Tmp[outArrayCount - convGyouNum - 1] = "G02" + txtX_G + txtY_G + txtZ_G + txtI_G + txtJ_G + txtA10 + "\n";
                                        }
                                    }
                                    else {
                                        if (txtX_G + txtY_G + txtZ_G + txtA10 != "") {
                                            // The motion code becomes the motion word of the return
                                            // line. A line with no axis or A change adds nothing to
                                            // the return pass.
                                            outArrayG01Tmp[outArrayCount - convGyouNum - 1] = "G0" + gofstlcl.ToString() + txtX_G + txtY_G + txtZ_G + txtA10 + "\n";
                                        }
                                    }
                                }

                                // Unless the box is checked, a forward copy of the line is kept
                                // for the third cut.
                                if (!F111checkBoxR2nd.Checked)
                                    outArrayG01Tmp2[convGyouNum] = txtG_kihon + txtX + txtY + txtZ + txtI + txtJ + txtA + "\n";
                            }
                            else if (gofstrrOut > 40 && gofstrr == 40)
                            {
                                // The G40 line closes the block: it ends the first cut and stores
                                // its own reverse deltas, with no motion code, in the front-most
                                // slot that is filled.
                                outArray[convGyouNum] = txtN + txtG_kihon + txtX + txtY + txtZ + txtI + txtJ + txtS + txtF + txtT + txtA + txtM + txtIs_G + "\n(---1ST-CUT---E)";
                                outArrayG01Tmp[outArrayCount - convGyouNum - 1] = txtX_G + txtY_G + txtZ_G + txtI_G + txtJ_G + txtA10 + "\n";
                                // A block opened with G41 is reversed under G42, and any other
                                // latched code under G41. The pass runs in G91 because the stored
                                // words are deltas.
                                if (gofstrrOut == 41) // G42
                                    txtIs_G = "G91G42G01";
                                else
                                    txtIs_G = "G91G41G01";
                                // Joins every slot in order; empty slots add nothing, so the
                                // reversed lines come out last-to-first.
                                outArray[convGyouNum] += "\n(---2ND-CUT---S)\n(G91-INC)" + txtIs_G + string.Join("", outArrayG01Tmp, 0, outArrayCount) + "(---2ND-CUT---E)\n";
                                // Clearing the slots and the latch lets a later G41/G42 block
                                // start fresh.
                                System.Array.Clear(outArrayG01Tmp, 0, outArrayCount);
                                gofstrrOut = 0;
                                is1stCutOnly = true;
                                // The third cut repeats the block's lines forward, in line order,
                                // under a header that matches the current G90/G91 mode.
                                if (!F111checkBoxR2nd.Checked) {
                                    outArrayG01Tmp2[convGyouNum] = txtG_kihon + txtX + txtY + txtZ + txtI + txtJ + txtA + "\n";
                                    if (zenZaiHyouji == true)
                                        outArray[convGyouNum] += "(---3RD-CUT---S)\nG90改";
                                    else
                                        outArray[convGyouNum] += "(---3RD-CUT---S)\n(G91-INC)";
                                    outArray[convGyouNum] += string.Join("", outArrayG01Tmp2, 0, outArrayCount) + "(---3RD-CUT---E)\n";
                                    System.Array.Clear(outArrayG01Tmp2, 0, outArrayCount);
                                }
                                else {
                                    // With only two cuts, the marker alone returns the program to
                                    // G90 on the next line.
                                    if (zenZaiHyouji == true)
                                        outArray[convGyouNum] += "G90改";
                                }
                            }
                            else // 半径補正書かない行の場合
                            {
                                outArray[convGyouNum] = txtN + txtG_kihon + txtX + txtY + txtZ + txtI + txtJ + txtS + txtF + txtT + txtA + txtM + txtIs_G;
                            }

                            // A block-skip slash after the first character, and before any comment,
                            // is moved to the front of the line. A slash already at position 0 is
                            // left alone, and one inside a comment stays where it is.
                            int slash = outArray[convGyouNum].IndexOf("/", 0);
                            if (slash > 0 && outArray[convGyouNum].IndexOf("(", 0, slash) < 0) {
                                outArray[convGyouNum] = outArray[convGyouNum].Remove(slash, 1);
                                outArray[convGyouNum] = "/" + outArray[convGyouNum];
                            }

                            // Per-line words and flags are cleared; modal state (G90/G91, motion,
                            // plane, compensation) carries on.
                            txtG_kihon = "";
                            txtN = "";
                            txtM = "";
                            txtT = "";
                            txtX = "";
                            txtY = "";
                            txtZ = "";
                            txtF = "";
                            txtS = "";
                            txtI = "";
                            txtJ = "";
                            txtIs_G = "";
                            txtT = "";
                            txtA = "";
                            txtZ_G = "";
                            txtX_G = "";
                            txtY_G = "";
                            txtI_G = "";
                            txtJ_G = "";
                            txtA10 = "";
                            // The end point becomes the next line's start, so its deltas and chord
                            // are measured from here.
                            Ametsu[0, 0] = Ametsu[0, 1];
                            Ametsu[1, 0] = Ametsu[1, 1];
                            Ametsu[2, 0] = Ametsu[2, 1];
                            milMosValueI = 0f;
                            milMosValueJ = 0f;
                            feature_I_J_writeout = false;
                            feature_R_writeout = false;
                            convGyouNum += 1;
                            break;
                        }
                }

                // Steps past the space that ended a value, or past the mark for cases that consume
                // nothing.
                convText += 1;
            }

            convTextLine = string.Join("\n", outArray, 0, outArrayCount) + "\n";
            // Removes the marks and every inserted space, so the output has no spaces at all.
            convTextLine = convTextLine.Replace(" ⇒", "");
            convTextLine = convTextLine.Replace(" ", "");
            // A "G90改" marker before M02 or M30 is dropped; any other is joined as G90 to the
            // front of the next line, and a leftover 改 is removed. The specific replacements must
            // run before the general one.
            convTextLine = convTextLine.Replace("G90改\nM02", "M02");
            convTextLine = convTextLine.Replace("G90改\nM30", "M30");
            convTextLine = convTextLine.Replace("G90改\n", "G90");
            convTextLine = convTextLine.Replace("改", "");
            // Restores the two-letter codes from their placeholders.
            convTextLine = convTextLine.Replace("蝶", "HA");
            convTextLine = convTextLine.Replace("諜", "HB");
            convTextLine = convTextLine.Replace("牒", "HC");
            convTextLine = convTextLine.Replace("硅", "DA");
            convTextLine = convTextLine.Replace("珪", "DB");
            convTextLine = convTextLine.Replace("畦", "DC");
            richTextBox2.Text = Modality_B(convTextLine) + "\n";
            // CAM_text is emptied once the result has been shown.
            CAM_text = "";
        }
        /// <summary>
        /// The label names the last pass NcData_Reverse will produce: checked means no third cut is
        /// added.
        /// </summary>
        private void F111checkBoxR2nd_CheckedChanged(object sender, System.EventArgs e) {
            if (F111checkBoxR2nd.Checked) {
                F111checkBoxR2nd.Text = "2nd Cut";
            }
            else {
                F111checkBoxR2nd.Text = "3rd Cut";
            }
        }

        /// <summary>
        /// Swaps the two text boxes between two pairs of settings: the current texts are stored
        /// under the pair of the mode being left, and the other pair is loaded, with the label
        /// naming the new mode.
        /// </summary>
        private void F12checkBoxDrillCAM_FO_CheckedChanged(object sender, System.EventArgs e) {
            if (F12checkBoxDrillCAM_FO.Checked) {
                NCx2.Properties.Settings.Default.D_textBox_D_MainPO = textBox_D_MainP.Text;
                NCx2.Properties.Settings.Default.D_textBox_D_memoO = textBox_D_memo.Text;
                F12checkBoxDrillCAM_FO.Text = "FANUC";
                textBox_D_MainP.Text = NCx2.Properties.Settings.Default.D_textBox_D_MainPF;
                textBox_D_memo.Text = NCx2.Properties.Settings.Default.D_textBox_D_memoF;
            }
            else {
                NCx2.Properties.Settings.Default.D_textBox_D_MainPF = textBox_D_MainP.Text;
                NCx2.Properties.Settings.Default.D_textBox_D_memoF = textBox_D_memo.Text;
                F12checkBoxDrillCAM_FO.Text = "OSP";
                textBox_D_MainP.Text = NCx2.Properties.Settings.Default.D_textBox_D_MainPO;
                textBox_D_memo.Text = NCx2.Properties.Settings.Default.D_textBox_D_memoO;
            }
        }

        private void F12checkBoxDrillCAM_MS_CheckedChanged(object sender, System.EventArgs e) {
            if (F12checkBoxDrillCAM_MS.Checked) {
                // Only the text colour shows the checked state.
                F12checkBoxDrillCAM_MS.ForeColor = System.Drawing.Color.OrangeRed;
            }
            else {
                F12checkBoxDrillCAM_MS.ForeColor = System.Drawing.Color.Gray;
            }
        }

        private void F11buttonOtoF_Click(object sender, System.EventArgs e) {
            // Any open form4 is closed first; DoEvents lets the close be processed before form8 is
            // shown.
            if (form4 != null) form4.Close();
            System.Windows.Forms.Application.DoEvents();
            // The static instance is set so that it refers to this form.
            Form1.Form1Instance = this;
            // An existing form8 is reused; a new one is created only when none exists or the old
            // one was disposed, and Activate brings it to the front.
            if (form8 == null || form8.IsDisposed) {
                form8 = new NCx2.Form8();
                form8.Show();
            }

            form8.Activate();
        }
    }
}
