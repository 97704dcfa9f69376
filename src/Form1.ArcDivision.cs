/*
 * Turns G02/G03 arc blocks of an NC program into runs of G01 straight moves whose points lie about
 * Gen apart along the arc, and passes other lines through almost unchanged. NC_G0203chengeG01
 * reads the text one character at a time. Address letters update modal state (position X0/Y0/Z0,
 * motion mode, plane, G90/G91) or add pieces to the output row. At each newline the finished row
 * goes into kari. The previous row's end point, kept in X0buff/Y0buff/Z0buff, is both the start of
 * the next arc and the reference for dropping coordinate words that did not change. Mid_A and
 * moziNumberEnd_B do the character and number scanning, numerical_check formats each number
 * written, and progressBar1 follows the row count.
 */
using System;

namespace WindowsFormsApplication1 {
    public partial class Form1 : System.Windows.Forms.Form {
        /// <summary>
        /// Returns the kari rows joined with "\n". Gen is the arc length wanted between generated
        /// points, in the same units as the parsed coordinates; each arc's step angle is Gen
        /// divided by its radius. When an arc's centre cannot be found, two error rows are written
        /// in place of that line and the scan stops there. The rest of the result is then empty
        /// rows up to the input's row count.
        /// </summary>
        private string NC_G0203chengeG01(string NCtext, float Gen) {
            // "G28"を3D表示用に「鰐」に変換する。
            NCtext = NCtext.Replace("G28", "鰐");
            // Shrinks runs of newlines, longest pattern first. For example, nine newlines become
            // 7+2, which the first Replace turns into three newlines, and the three-newline step
            // turns those into one. Fewer blank lines left here means fewer empty rows made by the
            // "\n" case below.
            NCtext = NCtext.Replace("\n\n\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n", "\n");
            // The number of newline characters is the number of output rows. It sizes kari, with
            // one more row for an arc error on the last line, and is the progress bar maximum.
            // Text after the final newline gets no row of its own.
            int gyou = NCtext.Length - NCtext.Replace("\n", "").Length;
            // Index of the kari row being built. It is also the 1-based line number in parse error
            // messages (gyoucnt + 1) and the progress bar value.
            int gyoucnt = 0;
            // Scan position in NCtext. Each switch case moves it past the token it consumed, and
            // the end-of-line step moves it past the newline.
            int mojiima = 0;
            string[] kari = new string[gyou + 1];
            string moji;
            string yojiseisu = "";
            int moziRetNum;
            int NumberDecimalENDflag = 0;
            // Scan limit. An arc error sets it to mojiima, which ends the while loop and also
            // fails the NCleng != mojiima test, so the failing line itself is never written.
            int NCleng = NCtext.Length;
            int NClengSeisu = 0;
            int NumberchecktempNum;
            string Numbercheckchartemp = "";
            float Numberchecktemp = 0;

            // Position after the words read so far. X/Y/Z in G90 replace it, while X/Y/Z in G91
            // and U/V/W add to it, so it holds absolute coordinates and the output can write every
            // axis from it directly.
            float X0 = 0;
            float Y0 = 0;
            float Z0 = 0;
            // Centre offsets and radius as parsed. Ibuff/Jbuff/Kbuff are cleared after each
            // written row, so an offset the line leaves out counts as 0. Rbuff is not cleared, but
            // it is read only when Rsyn shows that an R appeared on this line.
            float Ibuff = 0;
            float Jbuff = 0;
            float Kbuff = 0;
            float Rbuff = 0;
            // End point of the previous written row. It serves as the arc start point and as the
            // reference for deciding whether a coordinate changed.
            float X0buff = 0;
            float Y0buff = 0;
            float Z0buff = 0;

            // Pieces of the output row, collected while scanning one line and joined at its
            // newline. They are G words, coordinate words, centre words, characters passed through
            // unparsed, and one comment or G28 tail.
            string Ssignals = "";
            string Xsignal = "";
            string Ysignal = "";
            string Zsignal = "";
            string Isignal = "";
            string Jsignal = "";
            string Ksignal = "";
            string Rsignal = "";
            string Msignals = "";
            string Comentsignal = "";
            // Set by G92, G54–G59 and G15 and cleared by G00–G03. It is not reset per row. While
            // set, an axis word that appeared on the line is written even if its value did not
            // change.
            Boolean absolutMODE = false;//absolutMODE false=INC true=ABS
            // Modal absolute/incremental state for X, Y and Z words only. I/J/K are always
            // offsets, and U/V/W always add.
            Boolean G90mode = true;
            Boolean Xsyn = false;
            Boolean Ysyn = false;
            Boolean Zsyn = false;
            Boolean Isyn = false;
            Boolean Jsyn = false;
            Boolean Ksyn = false;
            Boolean Rsyn = false;
            // Gmode is modal: 0/1 for G00/G01 and 2/3 for G02/G03. It is not reset per row, so a
            // later line with only coordinates after a G02 line is treated as another arc.
            // planeflag picks the arc plane and starts at 17 (XY).
            int Gmode = 0;
            int planeflag = 17;
            // Scratch values reused with two meanings. In the R branches, angleSTART is the chord
            // length, angleEND is the centre's distance from the chord, and angleGen/midptsaida
            // are the parts of that offset. After that, angleSTART/angleEND are the start and end
            // angles in degrees and angleGen is the step angle in radians.
            float angleSTART, angleEND, angleGen, midptsaida;
            // XTemp/YTemp hold the arc centre in the active plane's horizontal and vertical
            // coordinates: (X, Y) in G17, (Z, X) in G18 and (Y, Z) in G19. distance is the radius.
            float XTemp = 0;
            float YTemp = 0;
            float distance = 0;
            string G02textTemp = "";
            // Travel per generated point along the axis normal to the arc plane. This makes a
            // helix when that axis also moves on the arc line.
            float Z0acbTemp;
            // 1 when the number just read is taken as written, 0 when it is read in thousandths.
            // It is also passed to numerical_check when I/J/K/R and pass-through G values are
            // turned back into text.
            int NumberFinalYZ = 0;
            // Number of angle steps in the current arc. The generated lines are its intermediate
            // points plus a final line at the exact end point.
            int NumberTemp = 0;
            Boolean Xsyn2 = true;//最初の１回だけ印字する
            Boolean Ysyn2 = true;
            Boolean Zsyn2 = true;
            // The bar advances once per row, so its range is the number of rows counted above.
            progressBar1.Maximum = gyou;
            // Each iteration handles one token at mojiima, then checks whether mojiima now sits on
            // a newline, which completes the line.
            while (NCleng - 1 >= mojiima) {
                moji = Mid_A(NCtext, mojiima, 1);
                NumberDecimalENDflag = 0;
                switch (moji) {
                    case "(":
                        moziRetNum = mojiima;
                        // A comment whose ')' is missing or lies beyond the next newline runs to
                        // the end of the line and is closed with ')' here, leaving mojiima on the
                        // newline. Otherwise it runs through its own ')'. Msignals is assigned
                        // rather than appended, so a second comment or G28 tail on the same line
                        // replaces the first.
                        if ((NCtext.IndexOf(')', mojiima) < 0) ||
                            (NCtext.IndexOf(')', mojiima) > NCtext.IndexOf('\n', mojiima))) {
                            mojiima = NCtext.IndexOf('\n', mojiima);
                            Msignals = "(" + Mid_A(NCtext, moziRetNum + 1, mojiima - moziRetNum - 1) + ")";
                        } else {
                            mojiima = NCtext.IndexOf(')', mojiima);
                            Msignals = "(" + Mid_A(NCtext, moziRetNum + 1, mojiima - moziRetNum);
                            mojiima++;
                        }
                        NumberDecimalENDflag = 1;
                        break;
                    // The whole rest of the line after the G28 marker is copied into Msignals, and
                    // mojiima is left on the newline. Any X/Y/Z words after G28 are therefore kept
                    // only as text and never change X0/Y0/Z0.
                    case "鰐":
                        moziRetNum = mojiima;
                        mojiima = NCtext.IndexOf('\n', mojiima);
                        Msignals = "G28" + Mid_A(NCtext, moziRetNum + 1, mojiima - moziRetNum - 1);
                        NumberDecimalENDflag = 1;
                        break;
                    case "X":
                        moziRetNum = mojiima;
                        // moziNumberEnd_B returns an index, and Mid_A takes the text from just
                        // after the letter through that index. mojiima++ then steps past it, so
                        // the next token starts right after the number.
                        mojiima = moziNumberEnd_B(mojiima, NCtext);
                        yojiseisu = Mid_A(NCtext, moziRetNum + 1, mojiima - moziRetNum);
                        // A number with a decimal point, or a bare 0, is taken as written. A whole
                        // number without a point is read in thousandths: X1500 and X1.5 both give
                        // 1.5, and in G91 X-250 moves X0 by -0.25.
                        if ((yojiseisu.IndexOf('.', 0) >= 0) || (yojiseisu == "0")) {
                            NumberFinalYZ = 1;
                        }
                        mojiima++;
                        try {
                            if (G90mode == true) {
                                if (NumberFinalYZ == 0) {
                                    X0 = float.Parse(yojiseisu) * 0.001f;
                                } else {
                                    X0 = float.Parse(yojiseisu);
                                }
                            } else {
                                if (NumberFinalYZ == 0) {
                                    X0 += float.Parse(yojiseisu) * 0.001f;
                                } else {
                                    X0 += float.Parse(yojiseisu);
                                }
                            }
                        }
                        catch {
                            // When the number does not parse, this message names row gyoucnt + 1.
                            // X0 keeps its old value, but Xsyn is still set below, so the line is
                            // still processed as having an X word.
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(gyoucnt + 1) + "行目の　X　に数値がありません");
                        }
                        NumberFinalYZ = 0;
                        NumberDecimalENDflag = 1;
                        Xsyn = true;
                        break;
                    // U adds to X0 whatever G90mode says, so it gives an incremental X move even
                    // in G90. V and W do the same for Y0 and Z0.
                    case "U":
                        moziRetNum = mojiima;
                        mojiima = moziNumberEnd_B(mojiima, NCtext);
                        yojiseisu = Mid_A(NCtext, moziRetNum + 1, mojiima - moziRetNum);
                        if ((yojiseisu.IndexOf('.', 0) >= 0) || (yojiseisu == "0")) {
                            NumberFinalYZ = 1;
                        }
                        mojiima++;
                        try {
                            if (NumberFinalYZ == 0) {
                                X0 += float.Parse(yojiseisu) * 0.001f;
                            } else {
                                X0 += float.Parse(yojiseisu);
                            }

                        }
                        catch {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(gyoucnt + 1) + "行目の　U　に数値がありません");
                        }
                        NumberFinalYZ = 0;
                        NumberDecimalENDflag = 1;
                        Xsyn = true;
                        break;
                    case "Y":
                        moziRetNum = mojiima;
                        mojiima = moziNumberEnd_B(mojiima, NCtext);
                        yojiseisu = Mid_A(NCtext, moziRetNum + 1, mojiima - moziRetNum);
                        if ((yojiseisu.IndexOf('.', 0) >= 0) || (yojiseisu == "0")) {
                            NumberFinalYZ = 1;
                        }
                        mojiima++;
                        try {
                            if (G90mode == true) {
                                if (NumberFinalYZ == 0) {
                                    Y0 = float.Parse(yojiseisu) * 0.001f;
                                } else {
                                    Y0 = float.Parse(yojiseisu);
                                }
                            } else {
                                if (NumberFinalYZ == 0) {
                                    Y0 += float.Parse(yojiseisu) * 0.001f;
                                } else {
                                    Y0 += float.Parse(yojiseisu);
                                }
                            }
                        }
                        catch {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(gyoucnt + 1) + "行目の　Y　に数値がありません");
                        }
                        NumberFinalYZ = 0;
                        NumberDecimalENDflag = 1;
                        Ysyn = true;
                        break;
                    case "V":
                        moziRetNum = mojiima;
                        mojiima = moziNumberEnd_B(mojiima, NCtext);
                        yojiseisu = Mid_A(NCtext, moziRetNum + 1, mojiima - moziRetNum);
                        if ((yojiseisu.IndexOf('.', 0) >= 0) || (yojiseisu == "0")) {
                            NumberFinalYZ = 1;
                        }
                        mojiima++;
                        try {
                            if (NumberFinalYZ == 0) {
                                Y0 += float.Parse(yojiseisu) * 0.001f;
                            } else {
                                Y0 += float.Parse(yojiseisu);
                            }
                        }
                        catch {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(gyoucnt + 1) + "行目の　V　に数値がありません");
                        }
                        NumberFinalYZ = 0;
                        NumberDecimalENDflag = 1;
                        Ysyn = true;
                        break;
                    // Z and W update Z0. Z0 is the helical axis of a G17 arc, the horizontal plane
                    // axis of a G18 arc and the vertical one of a G19 arc.
                    case "Z":
                        moziRetNum = mojiima;
                        mojiima = moziNumberEnd_B(mojiima, NCtext);
                        yojiseisu = Mid_A(NCtext, moziRetNum + 1, mojiima - moziRetNum);
                        if ((yojiseisu.IndexOf('.', 0) >= 0) || (yojiseisu == "0")) {
                            NumberFinalYZ = 1;
                        }
                        mojiima++;
                        try {
                            if (G90mode == true) {
                                if (NumberFinalYZ == 0) {
                                    Z0 = float.Parse(yojiseisu) * 0.001f;
                                } else {
                                    Z0 = float.Parse(yojiseisu);
                                }
                            } else {
                                if (NumberFinalYZ == 0) {
                                    Z0 += float.Parse(yojiseisu) * 0.001f;
                                } else {
                                    Z0 += float.Parse(yojiseisu);
                                }
                            }
                        }
                        catch {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(gyoucnt + 1) + "行目の　Z　に数値がありません");
                        }
                        NumberFinalYZ = 0;
                        NumberDecimalENDflag = 1;
                        Zsyn = true;
                        break;
                    case "W":
                        moziRetNum = mojiima;
                        mojiima = moziNumberEnd_B(mojiima, NCtext);
                        yojiseisu = Mid_A(NCtext, moziRetNum + 1, mojiima - moziRetNum);
                        if ((yojiseisu.IndexOf('.', 0) >= 0) || (yojiseisu == "0")) {
                            NumberFinalYZ = 1;
                        }
                        mojiima++;
                        try {
                            if (NumberFinalYZ == 0) {
                                Z0 += float.Parse(yojiseisu) * 0.001f;
                            } else {
                                Z0 += float.Parse(yojiseisu);
                            }
                        }
                        catch {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(gyoucnt + 1) + "行目の　W　に数値がありません");
                        }
                        NumberFinalYZ = 0;
                        NumberDecimalENDflag = 1;
                        Zsyn = true;
                        break;
                    // I, J and K are offsets from the arc start. They ignore G90mode and are not
                    // added up. The Isignal text is rebuilt from the parsed value and only appears
                    // in the arc row's header comment.
                    case "I":
                        moziRetNum = mojiima;
                        mojiima = moziNumberEnd_B(mojiima, NCtext);
                        yojiseisu = Mid_A(NCtext, moziRetNum + 1, mojiima - moziRetNum);
                        if ((yojiseisu.IndexOf('.', 0) >= 0) || (yojiseisu == "0")) {
                            NumberFinalYZ = 1;
                        }
                        mojiima++;
                        try {
                            if (NumberFinalYZ == 0) {
                                Ibuff = float.Parse(yojiseisu) * 0.001f;
                            } else {
                                Ibuff = float.Parse(yojiseisu);
                            }
                            Isignal = "I" + numerical_check(NumberFinalYZ, Ibuff.ToString());
                        }
                        catch {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(gyoucnt + 1) + "行目の　I　に数値がありません");
                        }
                        NumberFinalYZ = 0;
                        NumberDecimalENDflag = 1;
                        Isyn = true;
                        Ksyn = true;
                        break;
                    case "J":
                        moziRetNum = mojiima;
                        mojiima = moziNumberEnd_B(mojiima, NCtext);
                        yojiseisu = Mid_A(NCtext, moziRetNum + 1, mojiima - moziRetNum);
                        if ((yojiseisu.IndexOf('.', 0) >= 0) || (yojiseisu == "0")) {
                            NumberFinalYZ = 1;
                        }
                        mojiima++;
                        try {
                            if (NumberFinalYZ == 0) {
                                Jbuff = float.Parse(yojiseisu) * 0.001f;
                            } else {
                                Jbuff = float.Parse(yojiseisu);
                            }
                            Jsignal = "J" + numerical_check(NumberFinalYZ, Jbuff.ToString());
                        }
                        catch {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(gyoucnt + 1) + "行目の　J　に数値がありません");
                        }
                        NumberFinalYZ = 0;
                        NumberDecimalENDflag = 1;
                        Isyn = true;
                        Jsyn = true;
                        break;
                    case "K":
                        moziRetNum = mojiima;
                        mojiima = moziNumberEnd_B(mojiima, NCtext);
                        yojiseisu = Mid_A(NCtext, moziRetNum + 1, mojiima - moziRetNum);
                        if ((yojiseisu.IndexOf('.', 0) >= 0) || (yojiseisu == "0")) {
                            NumberFinalYZ = 1;
                        }
                        mojiima++;
                        try {
                            if (NumberFinalYZ == 0) {
                                Kbuff = float.Parse(yojiseisu) * 0.001f;
                            } else {
                                Kbuff = float.Parse(yojiseisu);
                            }
                            Ksignal = "K" + numerical_check(NumberFinalYZ, Kbuff.ToString());
                        }
                        catch {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(gyoucnt + 1) + "行目の　K　に数値がありません");
                        }
                        NumberFinalYZ = 0;
                        NumberDecimalENDflag = 1;
                        Jsyn = true;
                        Ksyn = true;
                        break;
                    // R is used only when the line gives no centre offset for the active plane.
                    // Its sign then chooses on which side of the chord the centre lies.
                    case "R":
                        moziRetNum = mojiima;
                        mojiima = moziNumberEnd_B(mojiima, NCtext);
                        yojiseisu = Mid_A(NCtext, moziRetNum + 1, mojiima - moziRetNum);
                        if ((yojiseisu.IndexOf('.', 0) >= 0) || (yojiseisu == "0")) {
                            NumberFinalYZ = 1;
                        }
                        mojiima++;
                        try {
                            if (NumberFinalYZ == 0) {
                                Rbuff = float.Parse(yojiseisu) * 0.001f;
                            } else {
                                Rbuff = float.Parse(yojiseisu);
                            }
                            Rsignal = "R" + numerical_check(NumberFinalYZ, Rbuff.ToString());
                        }
                        catch {
                            System.Windows.Forms.MessageBox.Show(Convert.ToString(gyoucnt + 1) + "行目の　R　に数値がありません");
                        }
                        NumberFinalYZ = 0;
                        NumberDecimalENDflag = 1;
                        Rsyn = true;
                        break;
                    // A G word that does not parse is dropped silently, with no message and
                    // nothing added to Ssignals.
                    case "G":
                        moziRetNum = mojiima;
                        mojiima = moziNumberEnd_B(mojiima, NCtext);
                        yojiseisu = Mid_A(NCtext, moziRetNum + 1, mojiima - moziRetNum);
                        // Only a decimal point sets NumberFinalYZ here; a bare 0 does not, so G0
                        // and G00 both parse as 0. The flag affects only the formatting of G codes
                        // that are passed through at the end of this case.
                        if (yojiseisu.IndexOf('.', 0) >= 0) NumberFinalYZ = 1;
                        mojiima++;
                        try {
                            Numberchecktemp = float.Parse(yojiseisu);
                            // G00–G03 are written in two-digit form whatever digits the input
                            // used. They set the modal motion mode and clear absolutMODE.
                            if (Numberchecktemp == 0) {
                                Ssignals += "G00";
                                Gmode = 0;
                                absolutMODE = false;
                            } else if (Numberchecktemp == 1) {
                                Ssignals += "G01";
                                Gmode = 1;
                                absolutMODE = false;
                            } else if (Numberchecktemp == 2) {
                                Ssignals += "G02";
                                Gmode = 2;
                                absolutMODE = false;
                            } else if (Numberchecktemp == 3) {
                                Ssignals += "G03";
                                Gmode = 3;
                                absolutMODE = false;
                            } else if (Numberchecktemp == 17) {
                                Ssignals += "G17";
                                planeflag = 17;
                            } else if (Numberchecktemp == 18) {
                                Ssignals += "G18";
                                planeflag = 18;
                            } else if (Numberchecktemp == 19) {
                                Ssignals += "G19";
                                planeflag = 19;
                            } else if (Numberchecktemp == 92) {
                                Ssignals += "G92";
                                absolutMODE = true;
                            } else if (Numberchecktemp >= 54 && Numberchecktemp <= 59) {
                                Ssignals = Ssignals + "G" + Numberchecktemp.ToString() + "";
                                absolutMODE = true;
                            } else if (Numberchecktemp == 15) {
                                Ssignals += "G15";
                                absolutMODE = true;
                            } else {
                                // The output writes every coordinate from the absolute X0/Y0/Z0.
                                // So G91 only switches how later X/Y/Z words are read and is
                                // written out as G90, which keeps the output consistent with the
                                // coordinates it carries.
                                if (Numberchecktemp == 90) {
                                    G90mode = true;
                                } else if (Numberchecktemp == 91) {
                                    G90mode = false;
                                    Numberchecktemp = 90;
                                }
                                Ssignals = Ssignals + "G" + numerical_check(NumberFinalYZ, Numberchecktemp.ToString()) + "";
                            }
                        }
                        catch {
                        }
                        NumberFinalYZ = 0;
                        NumberDecimalENDflag = 1;
                        break;
                    // A newline reached here was not consumed by the end-of-line step. Examples
                    // are a newline at the very start of the text, or a second newline right after
                    // a written row. Each such newline becomes an empty row.
                    case "\n":
                        if (NumberDecimalENDflag == 0) {
                            kari[gyoucnt] = "";
                            mojiima++;
                            gyoucnt++;
                            progressBar1.Value = gyoucnt;
                            moji = Mid_A(NCtext, mojiima, 1);
                            while (moji == "\n") {
                                gyoucnt++;
                                progressBar1.Value = gyoucnt;
                                kari[gyoucnt] = "";
                                mojiima++;
                                moji = Mid_A(NCtext, mojiima, 1);
                            }
                            NumberDecimalENDflag = 0;
                        }
                        break;
                    default:
                        Comentsignal += Mid_A(NCtext, mojiima, 1);
                        mojiima++;
                        NumberDecimalENDflag = 1;
                        break;
                }

                // IndexOf returns mojiima exactly when the token just read ended on a newline.
                // That is the only way a line is completed and written.
                NClengSeisu = NCtext.IndexOf('\n', mojiima);
                //指令１つ分取り出し終わりXYZを比較して小数点付きに直す
                if (NClengSeisu == mojiima) {
                    // Coordinate and arc work runs only when the line had an X/Y/Z/U/V/W word or a
                    // centre offset. A line with R alone, or with none of these, keeps empty
                    // coordinate text and is written with only its G words and passed-through
                    // text.
                    if (!(Xsyn == false && Ysyn == false && Zsyn == false && Isyn == false && Jsyn == false) || (Ksyn == true)) {

                        // XY plane: the centre is start + (I, J), angles are measured from +X
                        // toward +Y, and Z is the helical axis.
                        if (planeflag == 17) {
                            if (Gmode >= 2) {
                                // Start equal to end means a full circle. Only I/J can place its
                                // centre, so without I/J this is an error even if R is given.
                                if ((X0 == X0buff) && (Y0 == Y0buff) && (Isyn == true)) {
                                    XTemp = X0buff + Ibuff;
                                    YTemp = Y0buff + Jbuff;
                                    // The radius is the length of the offset vector: I=3, J=4
                                    // gives 5.
                                    distance = (float)Math.Pow(Math.Pow((X0buff - XTemp), 2) + Math.Pow((Y0buff - YTemp), 2), 1 / 2.0);
                                } else if ((X0 == X0buff) && (Y0 == Y0buff) && (Isyn == false)) {
                                    // Two error rows replace the line, and NCleng = mojiima stops
                                    // the scan. The arc generation after this still runs, but its
                                    // text is never written, because the row step below requires
                                    // NCleng != mojiima.
                                    kari[gyoucnt] = "(!!! ERROR !!!)";
                                    gyoucnt++;
                                    kari[gyoucnt] = "(IJの値がないため計算出来ません。)";
                                    gyoucnt++;
                                    NCleng = mojiima;
                                } else if (Isyn == true) {
                                    XTemp = X0buff + Ibuff;
                                    YTemp = Y0buff + Jbuff;
                                    distance = (float)Math.Pow(Math.Pow((X0buff - XTemp), 2) + Math.Pow((Y0buff - YTemp), 2), 1 / 2.0);
                                } else if (Rsyn == true) {
                                    // Rbuff is moved 0.0005 away from zero and keeps that value
                                    // for the radius and the centre: R5 becomes 5.0005 and R-5
                                    // becomes -5.0005.
                                    if (Rbuff < 0) Rbuff -= 0.0005f;
                                    else Rbuff += 0.0005f;
                                    distance = Rbuff;
                                    if (Gmode == 2) {
                                        // If the diameter as given (without the 0.0005 nudge),
                                        // rounded to 2 decimals, matches the chord, the arc is a
                                        // half circle and its centre is the chord midpoint.
                                        if ((float)Math.Round(Math.Abs(Rbuff) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow((X0 - X0buff), 2) + Math.Pow((Y0 - Y0buff), 2), 1 / 2.0), 2)) {
                                            XTemp = (float)Math.Round(0.5f * (X0 - X0buff) + X0buff, 2);
                                            YTemp = (float)Math.Round(0.5f * (Y0 - Y0buff) + Y0buff, 2);
                                        } else if (Rbuff > 0) {
                                            // Chord length c is held in angleSTART, and the
                                            // centre's distance from the chord midpoint, h =
                                            // sqrt(R² − (c/2)²), in angleEND. For G02 with
                                            // positive R, the centre is the midpoint moved h along
                                            // (dy, −dx)/c, to the right of start→end. From (0,0)
                                            // to (6,0) with R5: c=6, h≈4, centre (3, −4). This
                                            // gives the shorter clockwise arc.
                                            angleSTART = (float)Math.Pow(Math.Pow((X0 - X0buff), 2) + Math.Pow((Y0 - Y0buff), 2), 1 / 2.0);
                                            angleEND = (float)Math.Pow(Math.Pow(Rbuff, 2) - Math.Pow(0.5 * angleSTART, 2), 1 / 2.0);
                                            angleGen = (X0 - X0buff) * (angleEND / angleSTART);
                                            midptsaida = (Y0 - Y0buff) * (angleEND / angleSTART);
                                            XTemp = (float)Math.Round(0.5f * (X0 - X0buff) + X0buff + midptsaida, 2);
                                            YTemp = (float)Math.Round(0.5f * (Y0 - Y0buff) + Y0buff - angleGen, 2);
                                        } else {
                                            angleSTART = (float)Math.Pow(Math.Pow((X0 - X0buff), 2) + Math.Pow((Y0 - Y0buff), 2), 1 / 2.0);
                                            angleEND = (float)Math.Pow(Math.Pow(Rbuff, 2) - Math.Pow(0.5 * angleSTART, 2), 1 / 2.0);
                                            angleGen = (X0 - X0buff) * (angleEND / angleSTART);
                                            midptsaida = (Y0 - Y0buff) * (angleEND / angleSTART);
                                            XTemp = (float)Math.Round(0.5f * (X0 - X0buff) + X0buff - midptsaida, 2);
                                            YTemp = (float)Math.Round(0.5f * (Y0 - Y0buff) + Y0buff + angleGen, 2);
                                            // With a negative R, distance becomes positive again,
                                            // as in the G03 branch below, so the radius and the
                                            // step angle used when generating points are positive.
                                            distance *= -1;
                                        }
                                    } else {
                                        // For G03 the sides swap: positive R puts the centre left
                                        // of start→end and negative R right. So positive R again
                                        // gives the shorter arc, now counter-clockwise.
                                        if ((float)Math.Round(Math.Abs(Rbuff) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow((X0 - X0buff), 2) + Math.Pow((Y0 - Y0buff), 2), 1 / 2.0), 2)) {
                                            XTemp = (float)Math.Round(0.5f * (X0 - X0buff) + X0buff, 2);
                                            YTemp = (float)Math.Round(0.5f * (Y0 - Y0buff) + Y0buff, 2);
                                        } else if (Rbuff > 0) {
                                            angleSTART = (float)Math.Pow(Math.Pow((X0 - X0buff), 2) + Math.Pow((Y0 - Y0buff), 2), 1 / 2.0);
                                            angleEND = (float)Math.Pow(Math.Pow(Rbuff, 2) - Math.Pow(0.5 * angleSTART, 2), 1 / 2.0);
                                            angleGen = (X0 - X0buff) * (angleEND / angleSTART);
                                            midptsaida = (Y0 - Y0buff) * (angleEND / angleSTART);
                                            XTemp = (float)Math.Round(0.5f * (X0 - X0buff) + X0buff - midptsaida, 2);
                                            YTemp = (float)Math.Round(0.5f * (Y0 - Y0buff) + Y0buff + angleGen, 2);
                                        } else {
                                            angleSTART = (float)Math.Pow(Math.Pow((X0 - X0buff), 2) + Math.Pow((Y0 - Y0buff), 2), 1 / 2.0);
                                            angleEND = (float)Math.Pow(Math.Pow(Rbuff, 2) - Math.Pow(0.5 * angleSTART, 2), 1 / 2.0);
                                            angleGen = (X0 - X0buff) * (angleEND / angleSTART);
                                            midptsaida = (Y0 - Y0buff) * (angleEND / angleSTART);
                                            XTemp = (float)Math.Round(0.5f * (X0 - X0buff) + X0buff + midptsaida, 2);
                                            YTemp = (float)Math.Round(0.5f * (Y0 - Y0buff) + Y0buff - angleGen, 2);
                                            distance *= -1;
                                        }
                                    }
                                    // NaN can only come from the square root when R is shorter
                                    // than half the chord by more than the semicircle test's
                                    // rounding allows. Then no centre exists, and the scan stops
                                    // with an error.
                                    if (double.IsNaN(XTemp) || double.IsNaN(YTemp)) {
                                        kari[gyoucnt] = "(!!! ERROR !!!)";
                                        gyoucnt++;
                                        kari[gyoucnt] = "(R？ 円弧の中心が計算できません。)";
                                        gyoucnt++;
                                        NCleng = mojiima;
                                    }
                                } else {
                                    // Neither a centre offset for this plane nor R: no centre can
                                    // be found, so the scan stops with an error.
                                    kari[gyoucnt] = "(!!! ERROR !!!)";
                                    gyoucnt++;
                                    kari[gyoucnt] = "(RIJの値がないため計算できません。)";
                                    gyoucnt++;
                                    NCleng = mojiima;
                                }

                                // Angles of the start and end points about the centre in degrees,
                                // moved from (−180, 180] into [0, 360) so the sweep tests below
                                // compare like ranges. For example, −126.87° becomes 233.13°.
                                angleSTART = (float)Math.Atan2(Y0buff - YTemp, X0buff - XTemp) * 180 / 3.1415925f;
                                angleEND = (float)Math.Atan2(Y0 - YTemp, X0 - XTemp) * 180 / 3.1415925f;
                                if (angleSTART < 0) angleSTART = 360 + angleSTART;
                                if (angleEND < 0) angleEND = 360 + angleEND;
                                // Step angle in radians is arc length over radius: Gen 0.5 on
                                // radius 5 gives 0.1 rad between points.
                                angleGen = Gen / distance;
                                // G02 runs clockwise, so the angle decreases. The sweep is start −
                                // end, wrapped through 360 when end is larger, and equal angles
                                // mean a full turn. The count is truncated: a 73.74° sweep (1.287
                                // rad) at 0.1 rad gives 12.
                                if (Gmode == 2) {
                                    if (angleSTART == angleEND) {
                                        NumberTemp = (int)(6.28318f / angleGen);
                                    } else if (angleSTART > angleEND) {
                                        NumberTemp = (int)((angleSTART - angleEND) * 3.14159f / 180 / angleGen);
                                    } else {
                                        NumberTemp = (int)((360 - angleEND + angleSTART) * 3.14159f / 180 / angleGen);
                                    }
                                    // Float division by NumberTemp 0 gives NaN or infinity instead
                                    // of throwing, and both compare unequal to 0. So a zero count
                                    // reaches the inner else, which writes one G01 straight to X0
                                    // Y0 Z0.
                                    Z0acbTemp = (Z0 - Z0buff) / NumberTemp;
                                    if (Z0acbTemp != 0) {
                                        if (NumberTemp != 0) {
                                            // Points lie 1 … NumberTemp−1 steps from the start,
                                            // and the last line lands exactly on X0/Y0/Z0, so the
                                            // final segment takes up the truncated remainder. For
                                            // 12.87 steps there are points at 1…11 steps and a
                                            // last gap of 1.87 steps. Z rises by Z0acbTemp at each
                                            // point.
                                            G02textTemp = "G01X" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 - angleGen) + XTemp).ToString()) +
                                                "Y" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 - angleGen) + YTemp).ToString()) +
                                                "Z" + numerical_check(1, (Z0buff + Z0acbTemp).ToString()) + "\n";
                                            for (NumberchecktempNum = 2; NumberchecktempNum < NumberTemp; NumberchecktempNum++) {
                                                G02textTemp = G02textTemp + "X" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 - angleGen * NumberchecktempNum) + XTemp).ToString()) +
                                                    "Y" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 - angleGen * NumberchecktempNum) + YTemp).ToString()) +
                                                    "Z" + numerical_check(1, (Z0buff + Z0acbTemp * NumberchecktempNum).ToString()) + "\n";
                                            }
                                            G02textTemp = G02textTemp + "X" + numerical_check(1, X0.ToString()) + "Y" + numerical_check(1, Y0.ToString()) + "Z" + numerical_check(1, Z0.ToString());
                                        } else {
                                            G02textTemp = "G01X" + numerical_check(1, X0.ToString()) +
                                                "Y" + numerical_check(1, Y0.ToString()) +
                                                "Z" + numerical_check(1, Z0.ToString());
                                        }
                                    } else {
                                        // With no travel on the normal axis, only the two plane
                                        // axes are written, so Z stays modal in the output.
                                        if (NumberTemp != 0) {
                                            G02textTemp = "G01X" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 - angleGen) + XTemp).ToString()) +
                                                "Y" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 - angleGen) + YTemp).ToString()) + "\n";
                                            for (NumberchecktempNum = 2; NumberchecktempNum < NumberTemp; NumberchecktempNum++) {
                                                G02textTemp = G02textTemp + "X" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 - angleGen * NumberchecktempNum) + XTemp).ToString()) +
                                                    "Y" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 - angleGen * NumberchecktempNum) + YTemp).ToString()) + "\n";
                                            }
                                            G02textTemp = G02textTemp + "X" + numerical_check(1, X0.ToString()) +
                                                "Y" + numerical_check(1, Y0.ToString());
                                        } else {
                                            G02textTemp = "G01X" + numerical_check(1, X0.ToString()) +
                                                "Y" + numerical_check(1, Y0.ToString());
                                        }
                                    }
                                } else {
                                    if (angleSTART == angleEND) {
                                        NumberTemp = (int)(6.28318f / angleGen);
                                    } else if (angleSTART < angleEND) {
                                        NumberTemp = (int)((angleEND - angleSTART) * 3.14159f / 180 / angleGen);
                                    } else {
                                        NumberTemp = (int)((360 + angleEND - angleSTART) * 3.14159f / 180 / angleGen);
                                    }
                                    Z0acbTemp = (Z0 - Z0buff) / NumberTemp;
                                    if (Z0acbTemp != 0) {
                                        if (NumberTemp != 0) {
                                            G02textTemp = "G01X" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 + angleGen) + XTemp).ToString()) +
                                                "Y" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 + angleGen) + YTemp).ToString()) +
                                                "Z" + numerical_check(1, (Z0buff + Z0acbTemp).ToString()) + "\n";
                                            for (NumberchecktempNum = 2; NumberchecktempNum < NumberTemp; NumberchecktempNum++) {
                                                G02textTemp = G02textTemp + "X" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 + angleGen * NumberchecktempNum) + XTemp).ToString()) +
                                                    "Y" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 + angleGen * NumberchecktempNum) + YTemp).ToString()) +
                                                    "Z" + numerical_check(1, (Z0buff + Z0acbTemp * NumberchecktempNum).ToString()) + "\n";
                                            }
                                            G02textTemp = G02textTemp + "X" + numerical_check(1, X0.ToString()) + "Y" + numerical_check(1, Y0.ToString()) + "Z" + numerical_check(1, Z0.ToString());
                                        } else {
                                            G02textTemp = "G01X" + numerical_check(1, X0.ToString()) +
                                                "Y" + numerical_check(1, Y0.ToString()) +
                                                "Z" + numerical_check(1, Z0.ToString());
                                        }
                                    } else {
                                        if (NumberTemp != 0) {
                                            G02textTemp = "G01X" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 + angleGen) + XTemp).ToString()) +
                                                "Y" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 + angleGen) + YTemp).ToString()) + "\n";
                                            for (NumberchecktempNum = 2; NumberchecktempNum < NumberTemp; NumberchecktempNum++) {
                                                G02textTemp = G02textTemp + "X" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 + angleGen * NumberchecktempNum) + XTemp).ToString()) +
                                                    "Y" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 + angleGen * NumberchecktempNum) + YTemp).ToString()) + "\n";
                                            }
                                            G02textTemp = G02textTemp + "X" + numerical_check(1, X0.ToString()) +
                                                "Y" + numerical_check(1, Y0.ToString());
                                        } else {
                                            G02textTemp = "G01X" + numerical_check(1, X0.ToString()) +
                                                "Y" + numerical_check(1, Y0.ToString());
                                        }
                                    }
                                }
                            }
                        } else if (planeflag == 18) {
                            if (Gmode >= 2) {
                                if ((Z0 == Z0buff) && (X0 == X0buff) && (Ksyn == true)) {
                                    XTemp = Z0buff + Kbuff;
                                    YTemp = X0buff + Ibuff;
                                    distance = (float)Math.Pow(Math.Pow((Z0buff - XTemp), 2) + Math.Pow((X0buff - YTemp), 2), 1 / 2.0);
                                } else if ((Z0 == Z0buff) && (X0 == X0buff) && (Ksyn == false)) {
                                    kari[gyoucnt] = "(!!! ERROR !!!)";
                                    gyoucnt++;
                                    kari[gyoucnt] = "(KIの値がないため計算出来ません。)";
                                    gyoucnt++;
                                    NCleng = mojiima;
                                } else if (Ksyn == true) {
                                    XTemp = Z0buff + Kbuff;
                                    YTemp = X0buff + Ibuff;
                                    distance = (float)Math.Pow(Math.Pow((Z0buff - XTemp), 2) + Math.Pow((X0buff - YTemp), 2), 1 / 2.0);
                                } else if (Rsyn == true) {
                                    if (Rbuff < 0) Rbuff -= 0.0005f;
                                    else Rbuff += 0.0005f;
                                    distance = Rbuff;
                                    if (Gmode == 2) {
                                        if ((float)Math.Round(Math.Abs(Rbuff) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow((Z0 - Z0buff), 2) + Math.Pow((X0 - X0buff), 2), 1 / 2.0), 2)) {
                                            XTemp = (float)Math.Round(0.5f * (Z0 - Z0buff) + Z0buff, 2);
                                            YTemp = (float)Math.Round(0.5f * (X0 - X0buff) + X0buff, 2);
                                        } else if (Rbuff > 0) {
                                            angleSTART = (float)Math.Pow(Math.Pow((Z0 - Z0buff), 2) + Math.Pow((X0 - X0buff), 2), 1 / 2.0);
                                            angleEND = (float)Math.Pow(Math.Pow(Rbuff, 2) - Math.Pow(0.5 * angleSTART, 2), 1 / 2.0);
                                            angleGen = (Z0 - Z0buff) * (angleEND / angleSTART);
                                            midptsaida = (X0 - X0buff) * (angleEND / angleSTART);
                                            XTemp = (float)Math.Round(0.5f * (Z0 - Z0buff) + Z0buff + midptsaida, 2);
                                            YTemp = (float)Math.Round(0.5f * (X0 - X0buff) + X0buff - angleGen, 2);
                                        } else {
                                            angleSTART = (float)Math.Pow(Math.Pow((Z0 - Z0buff), 2) + Math.Pow((X0 - X0buff), 2), 1 / 2.0);
                                            angleEND = (float)Math.Pow(Math.Pow(Rbuff, 2) - Math.Pow(0.5 * angleSTART, 2), 1 / 2.0);
                                            angleGen = (Z0 - Z0buff) * (angleEND / angleSTART);
                                            midptsaida = (X0 - X0buff) * (angleEND / angleSTART);
                                            XTemp = (float)Math.Round(0.5f * (Z0 - Z0buff) + Z0buff - midptsaida, 2);
                                            YTemp = (float)Math.Round(0.5f * (X0 - X0buff) + X0buff + angleGen, 2);
                                            distance *= -1;
                                        }
                                    } else {
                                        if ((float)Math.Round(Math.Abs(Rbuff) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow((Z0 - Z0buff), 2) + Math.Pow((X0 - X0buff), 2), 1 / 2.0), 2)) {
                                            XTemp = (float)Math.Round(0.5f * (Z0 - Z0buff) + Z0buff, 2);
                                            YTemp = (float)Math.Round(0.5f * (X0 - X0buff) + X0buff, 2);
                                        } else if (Rbuff > 0) {
                                            angleSTART = (float)Math.Pow(Math.Pow((Z0 - Z0buff), 2) + Math.Pow((X0 - X0buff), 2), 1 / 2.0);
                                            angleEND = (float)Math.Pow(Math.Pow(Rbuff, 2) - Math.Pow(0.5 * angleSTART, 2), 1 / 2.0);
                                            angleGen = (Z0 - Z0buff) * (angleEND / angleSTART);
                                            midptsaida = (X0 - X0buff) * (angleEND / angleSTART);
                                            XTemp = (float)Math.Round(0.5f * (Z0 - Z0buff) + Z0buff - midptsaida, 2);
                                            YTemp = (float)Math.Round(0.5f * (X0 - X0buff) + X0buff + angleGen, 2);
                                        } else {
                                            angleSTART = (float)Math.Pow(Math.Pow((Z0 - Z0buff), 2) + Math.Pow((X0 - X0buff), 2), 1 / 2.0);
                                            angleEND = (float)Math.Pow(Math.Pow(Rbuff, 2) - Math.Pow(0.5 * angleSTART, 2), 1 / 2.0);
                                            angleGen = (Z0 - Z0buff) * (angleEND / angleSTART);
                                            midptsaida = (X0 - X0buff) * (angleEND / angleSTART);
                                            XTemp = (float)Math.Round(0.5f * (Z0 - Z0buff) + Z0buff + midptsaida, 2);
                                            YTemp = (float)Math.Round(0.5f * (X0 - X0buff) + X0buff - angleGen, 2);
                                            distance *= -1;
                                        }
                                    }
                                    if (double.IsNaN(XTemp) || double.IsNaN(YTemp)) {
                                        kari[gyoucnt] = "(!!! ERROR !!!)";
                                        gyoucnt++;
                                        kari[gyoucnt] = "(R？ 円弧の中心が計算できません。)";
                                        gyoucnt++;
                                        NCleng = mojiima;
                                    }
                                } else {
                                    kari[gyoucnt] = "(!!! ERROR !!!)";
                                    gyoucnt++;
                                    kari[gyoucnt] = "(RKIの値がないため計算できません。)";
                                    gyoucnt++;
                                    NCleng = mojiima;
                                }

                                // In G18, angles are atan2(X offset, Z offset) about the centre.
                                // Points are written back as X = r·sin + YTemp and Z = r·cos +
                                // XTemp.
                                angleSTART = (float)Math.Atan2(X0buff - YTemp, Z0buff - XTemp) * 180 / 3.1415925f;
                                angleEND = (float)Math.Atan2(X0 - YTemp, Z0 - XTemp) * 180 / 3.1415925f;
                                if (angleSTART < 0) angleSTART = 360 + angleSTART;
                                if (angleEND < 0) angleEND = 360 + angleEND;
                                angleGen = Gen / distance;
                                if (Gmode == 2) {
                                    if (angleSTART == angleEND) {
                                        NumberTemp = (int)(6.28318f / angleGen);
                                    } else if (angleSTART > angleEND) {
                                        NumberTemp = (int)((angleSTART - angleEND) * 3.14159f / 180 / angleGen);
                                    } else {
                                        NumberTemp = (int)((360 - angleEND + angleSTART) * 3.14159f / 180 / angleGen);
                                    }
                                    // Helical travel in the ZX plane is along Y, so Y gets the
                                    // per-step increment and its exact end value on the last line.
                                    Z0acbTemp = (Y0 - Y0buff) / NumberTemp;
                                    if (Z0acbTemp != 0) {
                                        if (NumberTemp != 0) {
                                            G02textTemp = "G01X" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 - angleGen) + YTemp).ToString()) +
                                                "Y" + numerical_check(1, (Y0buff + Z0acbTemp).ToString()) +
                                                "Z" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 - angleGen) + XTemp).ToString()) + "\n";
                                            for (NumberchecktempNum = 2; NumberchecktempNum < NumberTemp; NumberchecktempNum++) {
                                                G02textTemp = G02textTemp + "X" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 - angleGen * NumberchecktempNum) + YTemp).ToString()) +
                                                    "Y" + numerical_check(1, (Y0buff + Z0acbTemp * NumberchecktempNum).ToString()) +
                                                    "Z" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 - angleGen * NumberchecktempNum) + XTemp).ToString()) + "\n";
                                            }
                                            G02textTemp = G02textTemp + "X" + numerical_check(1, X0.ToString()) + "Y" + numerical_check(1, Y0.ToString()) + "Z" + numerical_check(1, Z0.ToString());
                                        } else {
                                            G02textTemp = "G01X" + numerical_check(1, X0.ToString()) +
                                                "Y" + numerical_check(1, Y0.ToString()) +
                                                "Z" + numerical_check(1, Z0.ToString());
                                        }
                                    } else {
                                        if (NumberTemp != 0) {
                                            // Without Y travel, only X and Z are written for each
                                            // point.
                                            G02textTemp = "G01X" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 - angleGen) + YTemp).ToString()) +
                                                "Z" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 - angleGen) + XTemp).ToString()) + "\n";
                                            for (NumberchecktempNum = 2; NumberchecktempNum < NumberTemp; NumberchecktempNum++) {
                                                G02textTemp = G02textTemp + "X" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 - angleGen * NumberchecktempNum) + YTemp).ToString()) +
                                                    "Z" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 - angleGen * NumberchecktempNum) + XTemp).ToString()) + "\n";
                                            }
                                            G02textTemp = G02textTemp + "X" + numerical_check(1, X0.ToString()) +
                                                "Z" + numerical_check(1, Z0.ToString());
                                        } else {
                                            G02textTemp = "G01X" + numerical_check(1, X0.ToString()) +
                                                "Z" + numerical_check(1, Z0.ToString());
                                        }
                                    }
                                } else {
                                    if (angleSTART == angleEND) {
                                        NumberTemp = (int)(6.28318f / angleGen);
                                    } else if (angleSTART < angleEND) {
                                        NumberTemp = (int)((angleEND - angleSTART) * 3.14159f / 180 / angleGen);
                                    } else {
                                        NumberTemp = (int)((360 + angleEND - angleSTART) * 3.14159f / 180 / angleGen);
                                    }
                                    Z0acbTemp = (Y0 - Y0buff) / NumberTemp;
                                    if (Z0acbTemp != 0) {
                                        if (NumberTemp != 0) {
                                            G02textTemp = "G01X" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 + angleGen) + YTemp).ToString()) +
                                                "Y" + numerical_check(1, (Y0buff + Z0acbTemp).ToString()) +
                                                "Z" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 + angleGen) + XTemp).ToString()) + "\n";
                                            for (NumberchecktempNum = 2; NumberchecktempNum < NumberTemp; NumberchecktempNum++) {
                                                G02textTemp = G02textTemp + "X" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 + angleGen * NumberchecktempNum) + YTemp).ToString()) +
                                                    "Y" + numerical_check(1, (Y0buff + Z0acbTemp * NumberchecktempNum).ToString()) +
                                                    "Z" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 + angleGen * NumberchecktempNum) + XTemp).ToString()) + "\n";
                                            }
                                            G02textTemp = G02textTemp + "X" + numerical_check(1, X0.ToString()) + "Y" + numerical_check(1, Y0.ToString()) + "Z" + numerical_check(1, Z0.ToString());
                                        } else {
                                            G02textTemp = "G01X" + numerical_check(1, X0.ToString()) +
                                                "Y" + numerical_check(1, Y0.ToString()) +
                                                "Z" + numerical_check(1, Z0.ToString());
                                        }
                                    } else {
                                        if (NumberTemp != 0) {
                                            G02textTemp = "G01X" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 + angleGen) + YTemp).ToString()) +
                                                "Z" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 + angleGen) + XTemp).ToString()) + "\n";
                                            for (NumberchecktempNum = 2; NumberchecktempNum < NumberTemp; NumberchecktempNum++) {
                                                G02textTemp = G02textTemp + "X" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 + angleGen * NumberchecktempNum) + YTemp).ToString()) +
                                                    "Z" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 + angleGen * NumberchecktempNum) + XTemp).ToString()) + "\n";
                                            }
                                            G02textTemp = G02textTemp + "X" + numerical_check(1, X0.ToString()) +
                                                "Z" + numerical_check(1, Z0.ToString());
                                        } else {
                                            G02textTemp = "G01X" + numerical_check(1, X0.ToString()) +
                                                "Z" + numerical_check(1, Z0.ToString());
                                        }
                                    }
                                }
                            }
                        } else {
                            if (Gmode >= 2) {
                                if ((Y0 == Y0buff) && (Z0 == Z0buff) && (Jsyn == true)) {
                                    XTemp = Y0buff + Jbuff;
                                    YTemp = Z0buff + Kbuff;
                                    distance = (float)Math.Pow(Math.Pow((Y0buff - XTemp), 2) + Math.Pow((Z0buff - YTemp), 2), 1 / 2.0);
                                } else if ((Y0 == Y0buff) && (Z0 == Z0buff) && (Jsyn == false)) {
                                    kari[gyoucnt] = "(!!! ERROR !!!)";
                                    gyoucnt++;
                                    kari[gyoucnt] = "(JKの値がないため計算出来ません。)";
                                    gyoucnt++;
                                    NCleng = mojiima;
                                } else if (Jsyn == true) {
                                    XTemp = Y0buff + Jbuff;
                                    YTemp = Z0buff + Kbuff;
                                    distance = (float)Math.Pow(Math.Pow((Y0buff - XTemp), 2) + Math.Pow((Z0buff - YTemp), 2), 1 / 2.0);
                                } else if (Rsyn == true) {
                                    if (Rbuff < 0) Rbuff -= 0.0005f;
                                    else Rbuff += 0.0005f;
                                    distance = Rbuff;
                                    if (Gmode == 2) {
                                        if ((float)Math.Round(Math.Abs(Rbuff) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow((Y0 - Y0buff), 2) + Math.Pow((Z0 - Z0buff), 2), 1 / 2.0), 2)) {
                                            XTemp = (float)Math.Round(0.5f * (Y0 - Y0buff) + Y0buff, 2);
                                            YTemp = (float)Math.Round(0.5f * (Z0 - Z0buff) + Z0buff, 2);
                                        } else if (Rbuff > 0) {
                                            angleSTART = (float)Math.Pow(Math.Pow((Y0 - Y0buff), 2) + Math.Pow((Z0 - Z0buff), 2), 1 / 2.0);
                                            angleEND = (float)Math.Pow(Math.Pow(Rbuff, 2) - Math.Pow(0.5 * angleSTART, 2), 1 / 2.0);
                                            angleGen = (Y0 - Y0buff) * (angleEND / angleSTART);
                                            midptsaida = (Z0 - Z0buff) * (angleEND / angleSTART);
                                            XTemp = (float)Math.Round(0.5f * (Y0 - Y0buff) + Y0buff + midptsaida, 2);
                                            YTemp = (float)Math.Round(0.5f * (Z0 - Z0buff) + Z0buff - angleGen, 2);
                                        } else {
                                            angleSTART = (float)Math.Pow(Math.Pow((Y0 - Y0buff), 2) + Math.Pow((Z0 - Z0buff), 2), 1 / 2.0);
                                            angleEND = (float)Math.Pow(Math.Pow(Rbuff, 2) - Math.Pow(0.5 * angleSTART, 2), 1 / 2.0);
                                            angleGen = (Y0 - Y0buff) * (angleEND / angleSTART);
                                            midptsaida = (Z0 - Z0buff) * (angleEND / angleSTART);
                                            XTemp = (float)Math.Round(0.5f * (Y0 - Y0buff) + Y0buff - midptsaida, 2);
                                            YTemp = (float)Math.Round(0.5f * (Z0 - Z0buff) + Z0buff + angleGen, 2);
                                            distance *= -1;
                                        }
                                    } else {
                                        if ((float)Math.Round(Math.Abs(Rbuff) * 2 - 0.001, 2) == (float)Math.Round(Math.Pow(Math.Pow((Y0 - Y0buff), 2) + Math.Pow((Z0 - Z0buff), 2), 1 / 2.0), 2)) {
                                            XTemp = (float)Math.Round(0.5f * (Y0 - Y0buff) + Y0buff, 2);
                                            YTemp = (float)Math.Round(0.5f * (Z0 - Z0buff) + Z0buff, 2);
                                        } else if (Rbuff > 0) {
                                            angleSTART = (float)Math.Pow(Math.Pow((Y0 - Y0buff), 2) + Math.Pow((Z0 - Z0buff), 2), 1 / 2.0);
                                            angleEND = (float)Math.Pow(Math.Pow(Rbuff, 2) - Math.Pow(0.5 * angleSTART, 2), 1 / 2.0);
                                            angleGen = (Y0 - Y0buff) * (angleEND / angleSTART);
                                            midptsaida = (Z0 - Z0buff) * (angleEND / angleSTART);
                                            XTemp = (float)Math.Round(0.5f * (Y0 - Y0buff) + Y0buff - midptsaida, 2);
                                            YTemp = (float)Math.Round(0.5f * (Z0 - Z0buff) + Z0buff + angleGen, 2);
                                        } else {
                                            angleSTART = (float)Math.Pow(Math.Pow((Y0 - Y0buff), 2) + Math.Pow((Z0 - Z0buff), 2), 1 / 2.0);
                                            angleEND = (float)Math.Pow(Math.Pow(Rbuff, 2) - Math.Pow(0.5 * angleSTART, 2), 1 / 2.0);
                                            angleGen = (Y0 - Y0buff) * (angleEND / angleSTART);
                                            midptsaida = (Z0 - Z0buff) * (angleEND / angleSTART);
                                            XTemp = (float)Math.Round(0.5f * (Y0 - Y0buff) + Y0buff + midptsaida, 2);
                                            YTemp = (float)Math.Round(0.5f * (Z0 - Z0buff) + Z0buff - angleGen, 2);
                                            distance *= -1;
                                        }
                                    }
                                    if (double.IsNaN(XTemp) || double.IsNaN(YTemp)) {
                                        kari[gyoucnt] = "(!!! ERROR !!!)";
                                        gyoucnt++;
                                        kari[gyoucnt] = "(R？ 円弧の中心が計算できません。)";
                                        gyoucnt++;
                                        NCleng = mojiima;
                                    }
                                } else {
                                    kari[gyoucnt] = "(!!! ERROR !!!)";
                                    gyoucnt++;
                                    kari[gyoucnt] = "(RJKの値がないため計算できません。)";
                                    gyoucnt++;
                                    NCleng = mojiima;
                                }
                                angleSTART = (float)Math.Atan2(Z0buff - YTemp, Y0buff - XTemp) * 180 / 3.1415925f;
                                angleEND = (float)Math.Atan2(Z0 - YTemp, Y0 - XTemp) * 180 / 3.1415925f;
                                if (angleSTART < 0) angleSTART = 360 + angleSTART;
                                if (angleEND < 0) angleEND = 360 + angleEND;
                                angleGen = Gen / distance;
                                if (Gmode == 2) {
                                    if (angleSTART == angleEND) {
                                        NumberTemp = (int)(6.28318f / angleGen);
                                    } else if (angleSTART > angleEND) {
                                        NumberTemp = (int)((angleSTART - angleEND) * 3.14159f / 180 / angleGen);
                                    } else {
                                        NumberTemp = (int)((360 - angleEND + angleSTART) * 3.14159f / 180 / angleGen);
                                    }
                                    // Helical travel in the YZ plane is along X, so X gets the
                                    // per-step increment.
                                    Z0acbTemp = (X0 - X0buff) / NumberTemp;
                                    if (Z0acbTemp != 0) {
                                        if (NumberTemp != 0) {
                                            G02textTemp = "G01X" + numerical_check(1, (X0buff + Z0acbTemp).ToString()) +
                                                "Y" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 - angleGen) + XTemp).ToString()) +
                                                "Z" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 - angleGen) + YTemp).ToString()) + "\n";
                                            for (NumberchecktempNum = 2; NumberchecktempNum < NumberTemp; NumberchecktempNum++) {
                                                G02textTemp = G02textTemp + "X" + numerical_check(1, (X0buff + Z0acbTemp * NumberchecktempNum).ToString()) +
                                                    "Y" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 - angleGen * NumberchecktempNum) + XTemp).ToString()) +
                                                    "Z" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 - angleGen * NumberchecktempNum) + YTemp).ToString()) + "\n";
                                            }
                                            G02textTemp = G02textTemp + "X" + numerical_check(1, X0.ToString()) + "Y" + numerical_check(1, Y0.ToString()) + "Z" + numerical_check(1, Z0.ToString());
                                        } else {
                                            G02textTemp = "G01X" + numerical_check(1, X0.ToString()) +
                                                "Y" + numerical_check(1, Y0.ToString()) +
                                                "Z" + numerical_check(1, Z0.ToString());
                                        }
                                    } else {
                                        if (NumberTemp != 0) {
                                            // Without X travel, only Y and Z are written, so these
                                            // lines start with G01Y.
                                            G02textTemp = "G01Y" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 - angleGen) + XTemp).ToString()) +
                                                "Z" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 - angleGen) + YTemp).ToString()) + "\n";
                                            for (NumberchecktempNum = 2; NumberchecktempNum < NumberTemp; NumberchecktempNum++) {
                                                G02textTemp = G02textTemp + "Y" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 - angleGen * NumberchecktempNum) + XTemp).ToString()) +
                                                    "Z" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 - angleGen * NumberchecktempNum) + YTemp).ToString()) + "\n";
                                            }
                                            G02textTemp = G02textTemp + "Y" + numerical_check(1, Y0.ToString()) +
                                                "Z" + numerical_check(1, Z0.ToString());
                                        } else {
                                            G02textTemp = "G01Y" + numerical_check(1, Y0.ToString()) +
                                                "Z" + numerical_check(1, Z0.ToString());
                                        }
                                    }
                                } else {
                                    if (angleSTART == angleEND) {
                                        NumberTemp = (int)(6.28318f / angleGen);
                                    } else if (angleSTART < angleEND) {
                                        NumberTemp = (int)((angleEND - angleSTART) * 3.14159f / 180 / angleGen);
                                    } else {
                                        NumberTemp = (int)((360 + angleEND - angleSTART) * 3.14159f / 180 / angleGen);
                                    }
                                    Z0acbTemp = (X0 - X0buff) / NumberTemp;
                                    if (Z0acbTemp != 0) {
                                        if (NumberTemp != 0) {
                                            G02textTemp = "G01X" + numerical_check(1, (X0buff + Z0acbTemp).ToString()) +
                                                "Y" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 + angleGen) + XTemp).ToString()) +
                                                "Z" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 + angleGen) + YTemp).ToString()) + "\n";
                                            for (NumberchecktempNum = 2; NumberchecktempNum < NumberTemp; NumberchecktempNum++) {
                                                G02textTemp = G02textTemp + "X" + numerical_check(1, (X0buff + Z0acbTemp * NumberchecktempNum).ToString()) +
                                                    "Y" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 + angleGen * NumberchecktempNum) + XTemp).ToString()) +
                                                    "Z" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 + angleGen * NumberchecktempNum) + YTemp).ToString()) + "\n";
                                            }
                                            G02textTemp = G02textTemp + "X" + numerical_check(1, X0.ToString()) + "Y" + numerical_check(1, Y0.ToString()) + "Z" + numerical_check(1, Z0.ToString());
                                        } else {
                                            G02textTemp = "G01X" + numerical_check(1, X0.ToString()) +
                                                "Y" + numerical_check(1, Y0.ToString()) +
                                                "Z" + numerical_check(1, Z0.ToString());
                                        }
                                    } else {
                                        if (NumberTemp != 0) {
                                            G02textTemp = "G01Y" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 + angleGen) + XTemp).ToString()) +
                                                "Z" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 + angleGen) + YTemp).ToString()) + "\n";
                                            for (NumberchecktempNum = 2; NumberchecktempNum < NumberTemp; NumberchecktempNum++) {
                                                G02textTemp = G02textTemp + "Y" + numerical_check(1, (distance * (float)Math.Cos(angleSTART * 3.14159f / 180 + angleGen * NumberchecktempNum) + XTemp).ToString()) +
                                                    "Z" + numerical_check(1, (distance * (float)Math.Sin(angleSTART * 3.14159f / 180 + angleGen * NumberchecktempNum) + YTemp).ToString()) + "\n";
                                            }
                                            G02textTemp = G02textTemp + "Y" + numerical_check(1, Y0.ToString()) +
                                                "Z" + numerical_check(1, Z0.ToString());
                                        } else {
                                            G02textTemp = "G01Y" + numerical_check(1, Y0.ToString()) +
                                                "Z" + numerical_check(1, Z0.ToString());
                                        }
                                    }
                                }
                            }
                        }

                        // In absolutMODE, an axis is written when its word appeared on the line or
                        // its value changed.
                        if (absolutMODE == true) {
                            if ((Xsyn == true) || (X0 != X0buff)) {
                                Xsignal = "X" + numerical_check(1, X0.ToString());
                            }
                            if ((Ysyn == true) || (Y0 != Y0buff)) {
                                Ysignal = "Y" + numerical_check(1, Y0.ToString());
                            }
                            if ((Zsyn == true) || (Z0 != Z0buff)) {
                                Zsignal = "Z" + numerical_check(1, Z0.ToString());
                            }
                        } else {
                            // Otherwise, each axis is written the first time a word for it appears
                            // (the Xsyn2/Ysyn2/Zsyn2 flags). After that it is written only when
                            // its value differs from the previous row, so X10 repeated on the next
                            // line is dropped. For an arc, these words go only into the header
                            // comment.
                            if (Xsyn2 == false) {
                                if (X0 != X0buff)
                                    Xsignal = "X" + numerical_check(1, X0.ToString());
                            } else {
                                if (Xsyn == true) {
                                    Xsignal = "X" + numerical_check(1, X0.ToString());
                                    Xsyn2 = false;
                                }
                            }
                            if (Ysyn2 == false) {
                                if (Y0 != Y0buff)
                                    Ysignal = "Y" + numerical_check(1, Y0.ToString());
                            } else {
                                if (Ysyn == true) {
                                    Ysignal = "Y" + numerical_check(1, Y0.ToString());
                                    Ysyn2 = false;
                                }
                            }
                            if (Zsyn2 == false) {
                                if (Z0 != Z0buff)
                                    Zsignal = "Z" + numerical_check(1, Z0.ToString());
                            } else {
                                if (Zsyn == true) {
                                    Zsignal = "Z" + numerical_check(1, Z0.ToString());
                                    Zsyn2 = false;
                                }
                            }
                        }
                    }
                    // Skipped when an error set NCleng to mojiima, so the failing line is left out
                    // and the loop ends.
                    if (NCleng != mojiima) {
                        if (Gmode <= 1) {
                            // Straight-move row: G words, changed coordinates, then passed-through
                            // characters and the comment or G28 tail.
                            kari[gyoucnt] = Ssignals + Xsignal + Ysignal + Zsignal + Comentsignal + Msignals;
                        } else {
                            // An arc row keeps the original block as a parenthesised comment,
                            // ending in " -- G01DIV", the step count, "X" and Gen. The generated
                            // G01 lines follow on new lines. Passed-through text such as a feed
                            // word lands at the end of the last generated line. The row holds
                            // embedded newlines, so the output has more lines than kari has
                            // entries.
                            kari[gyoucnt] = "(" + Ssignals + Xsignal + Ysignal + Zsignal + Isignal + Jsignal + Ksignal + Rsignal + " -- G01DIV" + NumberTemp.ToString() + "X" + Gen.ToString() + ")\n" +
                                G02textTemp + Comentsignal + Msignals;
                            G02textTemp = "";
                        }
                        Ssignals = "";
                        Xsignal = "";
                        Ysignal = "";
                        Zsignal = "";
                        Isignal = "";
                        Jsignal = "";
                        Ksignal = "";
                        Rsignal = "";
                        Comentsignal = "";
                        Msignals = "";
                        // Steps past the newline and starts the next row. The end point just
                        // written becomes the start point for the next line.
                        mojiima++;
                        gyoucnt++;
                        X0buff = X0;
                        Y0buff = Y0;
                        Z0buff = Z0;
                        progressBar1.Value = gyoucnt;
                        // Word flags and offsets are per line. Gmode, planeflag, G90mode and
                        // absolutMODE are not reset here and carry over as modal state.
                        Xsyn = false;
                        Ysyn = false;
                        Zsyn = false;
                        Isyn = false;
                        Jsyn = false;
                        Ksyn = false;
                        Rsyn = false;
                        Ibuff = 0;
                        Jbuff = 0;
                        Kbuff = 0;
                    }
                }
            }
            // At least gyou rows are joined, and more when error rows pushed gyoucnt further.
            // Slots never filled are null, which String.Join writes as empty strings, so rows
            // after an error come out blank.
            Numbercheckchartemp = string.Join("\n", kari, 0, Math.Max(gyoucnt, gyou));
            progressBar1.Value = 0;
            return Numbercheckchartemp;
        }
    }
}
